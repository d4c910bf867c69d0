using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A Priority row.
    /// </summary>
    [Serializable]
    public class Priority : NamedBusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="Priority"/>.
    /// </summary>
    [Serializable]
    public class PriorityInfo : NamedBusinessObjectInfo
    {
    }

    [Serializable]
    public class PriorityCollection : List<Priority>
    {
    }

    [Serializable]
    public class PriorityInfoCollection : List<PriorityInfo>
    {
    }
}
