using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.DAO.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: Configuration.cs

        /// <summary>
        /// Tells whether the self-service configuration allows users to be created automatically.
        /// </summary>
        public bool IsSelfServiceAutoCreateAllowed(SecurityCredentials credentials)
        {
            return Administration.ConfigurationManager.GetSelfServiceConfiguration(credentials).AllowAutoCreate;
        }

        /// <summary>
        /// Gets the technicians that have an e-mail address.
        /// </summary>
        public TechnicianCollection FindTechniciansWithEmail(SecurityCredentials credentials, DBSession session)
        {
            return TechnicianDAO.Instance().Find(session, "EMail IS NOT NULL AND EMail <> ''").Into(new TechnicianCollection());
        }

        /// <summary>
        /// Gets the user with its department, the department's number and its location; null when
        /// there is no such user.
        /// </summary>
        public UserWithInvoiceInfo GetUserWithInvoiceInfo(SecurityCredentials credentials, DBSession session, int id)
        {
            User user = UserDAO.Instance().Get(session, id);
            if (user == null)
            {
                return null;
            }
            UserWithInvoiceInfo info = new UserWithInvoiceInfo();
            info.User = user;
            info.Department = DataAccessObject<Department>.Instance().Get(session, user.DepartmentId);
            info.DepartmentNumber = info.Department == null ? null : DataAccessObject<DepartmentNumber>.Instance().Get(session, info.Department.DepartmentNumberId);
            info.Location = DataAccessObject<Location>.Instance().Get(session, user.LocationId);
            return info;
        }

        #endregion
    }
}
