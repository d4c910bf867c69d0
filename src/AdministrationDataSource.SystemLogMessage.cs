/*
 * Gives read access to one stored system log message, fetched by key through the generic
 * DataAccessObject<SystemLogMessage> on the caller's session.
 */
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: SystemLogMessage.cs

        public SystemLogMessage GetSystemLogMessage(SecurityCredentials credentials, DBSession session, object id)
        {
            return DataAccessObject<SystemLogMessage>.Instance().Get(session, id);
        }

        #endregion
    }
}
