using System;

namespace BrariVan.Core.BOM.ChangeManagement
{
    /// <summary>
    /// Links a change-management policy to a user who reviews the changes it governs.
    /// </summary>
    [Serializable]
    public class PolicyReviewer : BusinessObject
    {
        private int _policyId;
        private int _userId;

        /// <summary>
        /// Gets or sets the policy.
        /// </summary>
        public int PolicyId
        {
            get { return _policyId; }
            set { SetValue(ref _policyId, value); }
        }

        /// <summary>
        /// Gets or sets the reviewing user.
        /// </summary>
        public int UserId
        {
            get { return _userId; }
            set { SetValue(ref _userId, value); }
        }
    }
}
