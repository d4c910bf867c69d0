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
        #region File: Commands.cs

        public string GetPreviewReport(SecurityCredentials credentials, DBSession dbSession, string configurationFileName, string moduleSectionName, string templateSectionName, string styleSheetFileName, int recordId)
        {
            return RenderPreviewReport(dbSession, configurationFileName, moduleSectionName, templateSectionName, styleSheetFileName, recordId);
        }

        public int GetNewAnnouncementCount(SecurityCredentials credentials, DBSession dbSession, DateTime lastCheckDate)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public GridViewCollection FindHardwareTreeViews(SecurityCredentials credentials, DBSession dbSession, string systemAssetTypeName, int technicianId)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public GridView FindHardwareTreeView(SecurityCredentials credentials, DBSession dbSession, string systemAssetTypeName, int technicianId, int viewId)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public GridView GetDefaultHardwareTreeView(SecurityCredentials credentials, DBSession dbSession, string systemAssetTypeName)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public GridViewCollection FindTechnicianGridViews(SecurityCredentials credentials, DBSession dbSession, string gridViewName, int technicianId)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public GridView GetDefaultGridView(SecurityCredentials credentials, DBSession dbSession, string gridKey)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void PersistGuidedTaskLog(SecurityCredentials credentials, DBSession session, GuidedTaskLog o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public GuidedTaskLog GetGuidedTaskLog(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public GuidedTaskLogCollection GetGuidedTaskLogsByTechnicianId(SecurityCredentials credentials, DBSession session, int technicianId)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public GuidedTaskLogCollection GetAllGuidedTaskLogsByTechnicianId(SecurityCredentials credentials, DBSession session, int technicianId)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion
    }
}
