/*
 * Stores and reads Announcement records for the data source. Create, delete and save go through
 * the shared Insert, Remove and Save helpers. Reads go through the generic data access object for
 * Announcement, and the multi-row reads are copied into an AnnouncementCollection.
 */
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: Announcement.cs

        public object CreateAnnouncement(SecurityCredentials credentials, DBSession session, Announcement o)
        {
            // Hands back whatever Insert returns, as an object.
            return Insert(session, o);
        }

        public void DeleteAnnouncement(SecurityCredentials credentials, DBSession session, Announcement o)
        {
            Remove(session, o);
        }

        public AnnouncementCollection GetAllAnnouncements(SecurityCredentials credentials, DBSession session)
        {
            // Into fills a new AnnouncementCollection, so each call returns its own collection.
            return DataAccessObject<Announcement>.Instance().GetAll(session).Into(new AnnouncementCollection());
        }

        public AnnouncementCollection GetAllSelfServiceAnnouncements(SecurityCredentials credentials, DBSession session)
        {
            // A fixed filter with no bound values. Only rows whose IsSelfService equals 1 are
            // returned.
            return DataAccessObject<Announcement>.Instance().Find(session, "IsSelfService = 1").Into(new AnnouncementCollection());
        }

        public void PersistAnnouncement(SecurityCredentials credentials, DBSession session, Announcement o)
        {
            Save(session, o);
        }

        public Announcement GetAnnouncement(SecurityCredentials credentials, DBSession session, object id)
        {
            return DataAccessObject<Announcement>.Instance().Get(session, id);
        }

        #endregion
    }
}
