using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Data access for technicians.
    /// </summary>
    public class TechnicianDAO : DataAccessObject<Technician>
    {
        private static readonly TechnicianDAO _instance = new TechnicianDAO();

        /// <summary>
        /// Gets the shared instance.
        /// </summary>
        public static new TechnicianDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// Gets the light views of every technician.
        /// </summary>
        public TechnicianInfoCollection GetAllInfos(DBSession session)
        {
            return GetAllInfos<TechnicianInfo>(session).Into(new TechnicianInfoCollection());
        }
    }
}
