/*
 * Serves the data source's report, announcement-count, grid-view and guided-task-log queries.
 * Hardware tree views are grid views stored under GridView.HardwareTreeKey with the asset type
 * name as their Type, so the hardware methods build on FindGridViews and read the same GridView
 * store as the other view methods. Guided task logs are saved through the shared Save helper and
 * read with the generic data access object, filtered by technician.
 */
using System;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: Commands.cs

        public string GetPreviewReport(SecurityCredentials credentials, DBSession dbSession, string configurationFileName, string moduleSectionName, string templateSectionName, string styleSheetFileName, int recordId)
        {
            // Passes every argument except the credentials straight to RenderPreviewReport.
            return RenderPreviewReport(dbSession, configurationFileName, moduleSectionName, templateSectionName, styleSheetFileName, recordId);
        }

        public int GetNewAnnouncementCount(SecurityCredentials credentials, DBSession dbSession, DateTime lastCheckDate)
        {
            // The date is bound the way the store keeps every date, turned to UTC (Unspecified counts as
            // local time), so a date of any Kind compares with the stored ones.
            return DataAccessObject<Announcement>.Instance().Count(dbSession, "PostedDate > @p0", lastCheckDate);
        }

        public GridViewCollection FindHardwareTreeViews(SecurityCredentials credentials, DBSession dbSession, string systemAssetTypeName, int technicianId)
        {
            // The technician id, an int here, widens to the int? that FindGridViews takes.
            return FindGridViews(credentials, dbSession, GridView.HardwareTreeKey, systemAssetTypeName, technicianId);
        }

        public GridView FindHardwareTreeView(SecurityCredentials credentials, DBSession dbSession, string systemAssetTypeName, int technicianId, int viewId)
        {
            // The view is picked in memory, by Id, from the views of this asset type and
            // technician. A view id that belongs to another technician or asset type is not
            // matched here.
            return FindHardwareTreeViews(credentials, dbSession, systemAssetTypeName, technicianId).Find(view => view.Id == viewId);
        }

        public GridView GetDefaultHardwareTreeView(SecurityCredentials credentials, DBSession dbSession, string systemAssetTypeName)
        {
            // If no row is marked default, FirstOrDefault gives the default value for GridView. If
            // several rows are marked default, the first one the query yields wins.
            return DataAccessObject<GridView>.Instance().Find(dbSession, "GridKey = @p0 AND Type = @p1 AND IsDefault = 1", GridView.HardwareTreeKey, systemAssetTypeName).FirstOrDefault();
        }

        public GridViewCollection FindTechnicianGridViews(SecurityCredentials credentials, DBSession dbSession, string gridViewName, int technicianId)
        {
            // gridViewName is compared with the GridKey column, and technicianId with
            // TechnicianId.
            return DataAccessObject<GridView>.Instance().Find(dbSession, "GridKey = @p0 AND TechnicianId = @p1", gridViewName, technicianId).Into(new GridViewCollection());
        }

        public GridView GetDefaultGridView(SecurityCredentials credentials, DBSession dbSession, string gridKey)
        {
            // Unlike the hardware tree default above, this filters on the key alone, so views of
            // every Type under that key compete.
            return DataAccessObject<GridView>.Instance().Find(dbSession, "GridKey = @p0 AND IsDefault = 1", gridKey).FirstOrDefault();
        }

        public void PersistGuidedTaskLog(SecurityCredentials credentials, DBSession session, GuidedTaskLog o)
        {
            Save(session, o);
        }

        public GuidedTaskLog GetGuidedTaskLog(SecurityCredentials credentials, DBSession session, object id)
        {
            return DataAccessObject<GuidedTaskLog>.Instance().Get(session, id);
        }

        public GuidedTaskLogCollection GetGuidedTaskLogsByTechnicianId(SecurityCredentials credentials, DBSession session, int technicianId)
        {
            // Current progress only: the entries a reset has retired are left out.
            return DataAccessObject<GuidedTaskLog>.Instance().Find(session, "TechnicianId = @p0 AND IsReset = 0", technicianId).Into(new GuidedTaskLogCollection());
        }

        public GuidedTaskLogCollection GetAllGuidedTaskLogsByTechnicianId(SecurityCredentials credentials, DBSession session, int technicianId)
        {
            // FindBy matches on the TechnicianId column alone, so reset entries are returned too.
            return DataAccessObject<GuidedTaskLog>.Instance().FindBy(session, "TechnicianId", technicianId).Into(new GuidedTaskLogCollection());
        }

        #endregion
    }
}
