using System;
using System.Collections.Generic;
using BrariVan.Core.BOM;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A Department row.
    /// </summary>
    [Serializable]
    public class Department : NamedBusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="Department"/>.
    /// </summary>
    [Serializable]
    public class DepartmentInfo : NamedBusinessObjectInfo
    {
    }

    [Serializable]
    public class DepartmentCollection : List<Department>
    {
    }

    [Serializable]
    public class DepartmentInfoCollection : List<DepartmentInfo>
    {
    }
}
