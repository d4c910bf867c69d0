using System;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// An Attachment row: the record of a file attached to an owner, such as a request, known by
    /// the owner's type id and id.
    /// </summary>
    [Serializable]
    public class Attachment : NamedBusinessObject
    {
        private int _ownerTypeId;
        private int _ownerId;

        /// <summary>
        /// Gets or sets the id of the owner's type.
        /// </summary>
        public int OwnerTypeId
        {
            get { return _ownerTypeId; }
            set { SetValue(ref _ownerTypeId, value); }
        }

        /// <summary>
        /// Gets or sets the id of the owner.
        /// </summary>
        public int OwnerId
        {
            get { return _ownerId; }
            set { SetValue(ref _ownerId, value); }
        }
    }
}
