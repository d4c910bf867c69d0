using System;
using System.Collections.Generic;
using BrariVan.Core.BOM;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A DepartmentNumber row.
    /// </summary>
    [Serializable]
    public class DepartmentNumber : BusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="DepartmentNumber"/>.
    /// </summary>
    [Serializable]
    public class DepartmentNumberInfo : BusinessObjectInfo
    {
    }

    [Serializable]
    public class DepartmentNumberCollection : List<DepartmentNumber>
    {
    }

    [Serializable]
    public class DepartmentNumberInfoCollection : List<DepartmentNumberInfo>
    {
    }
}
