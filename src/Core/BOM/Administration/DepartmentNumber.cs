using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A DepartmentNumber row.
    /// </summary>
    [Serializable]
    public class DepartmentNumber : BusinessObject
    {
        private string _number;

        /// <summary>
        /// Gets or sets the number, as the users write it.
        /// </summary>
        public string Number
        {
            get { return _number; }
            set { SetValue(ref _number, value); }
        }
    }

    /// <summary>
    /// The light view of a <see cref="DepartmentNumber"/>.
    /// </summary>
    [Serializable]
    public class DepartmentNumberInfo : BusinessObjectInfo
    {
        private string _number;

        /// <summary>
        /// Gets or sets the number.
        /// </summary>
        public string Number
        {
            get { return _number; }
            set { _number = value; }
        }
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
