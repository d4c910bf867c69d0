using System;
using System.Collections;
using System.Data;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.Search;
using BrariVan.Utility.Common;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: Announcement.cs

        public object CreateAnnouncement(SecurityCredentials credentials, DBSession session, Announcement o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void DeleteAnnouncement(SecurityCredentials credentials, DBSession session, Announcement o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public AnnouncementCollection GetAllAnnouncements(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public AnnouncementCollection GetAllSelfServiceAnnouncements(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void PersistAnnouncement(SecurityCredentials credentials, DBSession session, Announcement o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public Announcement GetAnnouncement(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion
    }
}
