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
        private readonly string _host;
        private readonly int _port;

        /// <summary>
        /// Creates the data source of the component instance reached at the host and port.
        /// </summary>
        public AdministrationDataSource(string host, int port)
        {
            _host = host;
            _port = port;
        }

        #region Framework

        // The data source holds nothing between calls: every call works through the session it is
        // given, or one it opens and closes itself. So the lifecycle calls have nothing to set up
        // or release, and the interceptor, which never calls OnInit, needs none of them first.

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

        /// <summary>
        /// Describes this instance: the component, the remote kind the factory builds, its host and port.
        /// </summary>
        public InstanceInformation GetInstanceInformation()
        {
            InstanceInformation information = new InstanceInformation();
            information.ComponentName = typeof(Administration).Namespace;
            information.InstanceType = ComponentInstanceType.Remote;
            information.Host = _host;
            information.Port = _port;
            return information;
        }

        public void Dispose()
        {
            OnDispose();
        }

        #endregion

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

        private static NotSupportedException NotYet(string job)
        {
            return new NotSupportedException("Not available until this job lands: " + job + ".");
        }
    }
}
