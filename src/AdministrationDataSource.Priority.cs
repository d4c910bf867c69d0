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
        #region File: Priority.cs

        public PriorityInfoCollection GetAllPriorityInfos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public PriorityInfo GetPriorityInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public Priority Convert(SecurityCredentials credentials, DBSession session, PriorityInfo info)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void PersistPriority(SecurityCredentials credentials, DBSession session, Priority o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public PriorityCollection FindPrioritiesByName(SecurityCredentials credentials, DBSession session, string priorityName)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public Priority GetPriority(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void DeletePriority(SecurityCredentials credentials, DBSession session, Priority o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion
    }
}
