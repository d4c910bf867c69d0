using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A GridView row.
    /// </summary>
    [Serializable]
    public class GridView : NamedBusinessObject
    {
        /// <summary>
        /// The grid key of the hardware tree views; their <see cref="Type"/> is the system asset type name.
        /// </summary>
        public const string HardwareTreeKey = "HardwareTree";

        private string _gridKey;
        private string _type;
        private int? _technicianId;
        private bool _isDefault;
        private string _layout;

        /// <summary>
        /// Gets or sets the key of the grid the view belongs to.
        /// </summary>
        public string GridKey
        {
            get { return _gridKey; }
            set { SetValue(ref _gridKey, value); }
        }

        /// <summary>
        /// Gets or sets the kind of view; for hardware tree views, the system asset type name.
        /// </summary>
        public string Type
        {
            get { return _type; }
            set { SetValue(ref _type, value); }
        }

        /// <summary>
        /// Gets or sets the technician who owns the view; null for a view shared by every technician.
        /// </summary>
        public int? TechnicianId
        {
            get { return _technicianId; }
            set { SetValue(ref _technicianId, value); }
        }

        /// <summary>
        /// Gets or sets whether this is the default view of its grid (and type).
        /// </summary>
        public bool IsDefault
        {
            get { return _isDefault; }
            set { SetValue(ref _isDefault, value); }
        }

        /// <summary>
        /// Gets or sets the saved layout of the grid.
        /// </summary>
        public string Layout
        {
            get { return _layout; }
            set { SetValue(ref _layout, value); }
        }
    }

    [Serializable]
    public class GridViewCollection : List<GridView>
    {
    }
}
