using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A Department row.
    /// </summary>
    [Serializable]
    public class Department : NamedBusinessObject
    {
        private int? _departmentNumberId;

        /// <summary>
        /// Gets or sets the key of the department number the department is linked to, or null.
        /// </summary>
        public int? DepartmentNumberId
        {
            get { return _departmentNumberId; }
            set { SetValue(ref _departmentNumberId, value); }
        }
    }

    /// <summary>
    /// The light view of a <see cref="Department"/>.
    /// </summary>
    [Serializable]
    public class DepartmentInfo : NamedBusinessObjectInfo
    {
        private int? _departmentNumberId;

        /// <summary>
        /// Gets or sets the key of the linked department number, or null.
        /// </summary>
        public int? DepartmentNumberId
        {
            get { return _departmentNumberId; }
            set { _departmentNumberId = value; }
        }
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
