using System;
using System.Collections.Generic;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A Policy row.
    /// </summary>
    [Serializable]
    public class Policy : NamedBusinessObject
    {
        private bool _isDefault;
        private bool _isPublic;
        private readonly IdCollection _reviewerIds = new IdCollection();

        /// <summary>
        /// Gets or sets whether this is the policy that applies when none is chosen.
        /// </summary>
        public bool IsDefault
        {
            get { return _isDefault; }
            set { SetValue(ref _isDefault, value); }
        }

        /// <summary>
        /// Gets or sets whether every technician may choose the policy.
        /// </summary>
        public bool IsPublic
        {
            get { return _isPublic; }
            set { SetValue(ref _isPublic, value); }
        }

        /// <summary>
        /// Gets the ids of the users who review under this policy; saved with the policy.
        /// </summary>
        public IdCollection ReviewerIds
        {
            get { return _reviewerIds; }
        }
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
