/*
 * Every guided-task log of one technician that is not yet reset gets marked as reset, and all of
 * them are saved together in a single session.
 */
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: GuidedTask.cs

        public void ResetGuidedTaskProgressForTechnician(SecurityCredentials credentials, SecurityCredentials clientCredentials, int technicianIdToReset)
        {
            // The session is opened with the client's credentials, the second ones.
            WithSession(clientCredentials, session =>
            {
                // Only logs with IsReset = 0 are loaded, so a second run finds nothing to change.
                // The flags are stored by the single SaveChanges that follows, not log by log.
                foreach (GuidedTaskLog log in DataAccessObject<GuidedTaskLog>.Instance().Find(session, "TechnicianId = @p0 AND IsReset = 0", technicianIdToReset))
                {
                    log.IsReset = true;
                }
                session.SaveChanges();
                // This value only gives WithSession a result to return, and that result is
                // discarded here.
                return true;
            });
        }

        #endregion
    }
}
