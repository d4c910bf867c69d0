using System;
using System.Collections.Generic;
using BrariVan.Core.BOM;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A Policy row.
    /// </summary>
    [Serializable]
    public class Policy : NamedBusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="Policy"/>.
    /// </summary>
    [Serializable]
    public class PolicyInfo : NamedBusinessObjectInfo
    {
    }

    [Serializable]
    public class PolicyCollection : List<Policy>
    {
    }

    [Serializable]
    public class PolicyInfoCollection : List<PolicyInfo>
    {
    }
}
