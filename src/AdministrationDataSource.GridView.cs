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
        #region File: GridView.cs

        public GridViewCollection FindGridViews(SecurityCredentials credentials, DBSession session, string gridKey, string type, System.Nullable<int> technicianId)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void DeleteGridView(SecurityCredentials credentials, DBSession session, GridView o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public GridView CreateAndLoadGridView(SecurityCredentials credentials, DBSession session, GridView o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion
    }
}
