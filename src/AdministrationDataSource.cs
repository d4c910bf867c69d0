using System;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.Component;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// Does the Administration component's work against the product's database. The interceptor
    /// hands every business call to it with the caller's credentials in front; its methods are
    /// spread over the partial files named after the regions of <see cref="IAdministrationSecureDelegator"/>.
    /// </summary>
    public partial class AdministrationDataSource : IAdministrationSecureDelegator
    {
        #region Framework

        public void OnInit(object initData)
        {
        }

        public void OnReinit(object initData)
        {
        }

        public void OnRegister()
        {
        }

        public void OnDispose()
        {
        }

        public void OnRelease()
        {
        }

        public InstanceInformation GetInstanceInformation()
        {
            return new InstanceInformation();
        }

        public void Dispose()
        {
            OnDispose();
        }

        #endregion

        private static NotSupportedException NotYet(string job)
        {
            return new NotSupportedException("Not available until this job lands: " + job + ".");
        }

        /// <summary>
        /// Runs a read for a method that is given no session, in a session opened for the
        /// credentials and closed afterwards.
        /// </summary>
        private static T WithSession<T>(SecurityCredentials credentials, Func<DBSession, T> read)
        {
            DBSession session = DBSession.OpenNew(credentials);
            try
            {
                using (session.Connect())
                {
                    return read(session);
                }
            }
            finally
            {
                session.Close();
            }
        }
    }
}
