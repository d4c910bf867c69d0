/*
 * Finds the attachment records that belong to one owner, identified by an owner type id together
 * with an owner id.
 */
using System.Collections;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: Attachment.cs

        /// <summary>
        /// Lists the <see cref="Attachment"/> records of the owner, in key order.
        /// </summary>
        public IList FindAttachments(SecurityCredentials credentials, DBSession session, int ownerTypeId, int ownerId)
        {
            // The two ids are bound as @p0 and @p1 in that order. The result of Find is returned
            // as the IList without being copied into a typed collection.
            return DataAccessObject<Attachment>.Instance().Find(session, "OwnerTypeId = @p0 AND OwnerId = @p1", ownerTypeId, ownerId);
        }

        #endregion
    }
}
