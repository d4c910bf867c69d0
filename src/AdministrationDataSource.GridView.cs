using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: GridView.cs

        public GridViewCollection FindGridViews(SecurityCredentials credentials, DBSession session, string gridKey, string type, System.Nullable<int> technicianId)
        {
            // A view with no technician is shared. A technician id selects that technician's views and the
            // shared ones; a null technician id selects every view of the grid and type, whoever owns it.
            return DataAccessObject<GridView>.Instance().Find(session, "GridKey = @p0 AND Type = @p1 AND (@p2 IS NULL OR TechnicianId IS NULL OR TechnicianId = @p2)", gridKey, type, technicianId).Into(new GridViewCollection());
        }

        public void DeleteGridView(SecurityCredentials credentials, DBSession session, GridView o)
        {
            Remove(session, o);
        }

        public GridView CreateAndLoadGridView(SecurityCredentials credentials, DBSession session, GridView o)
        {
            Save(session, o);
            return DataAccessObject<GridView>.Instance().Get(session, o.Id);
        }

        #endregion
    }
}
