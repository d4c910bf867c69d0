using System;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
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

        #region Shared helpers

        // Every write is saved on the caller's session at once, so a new object has its key when the
        // call returns.

        /// <summary>
        /// Runs the work of a method that is given no session, in a session opened for the
        /// credentials and closed afterwards.
        /// </summary>
        private static T WithSession<T>(SecurityCredentials credentials, Func<DBSession, T> work)
        {
            DBSession session = DBSession.OpenNew(credentials);
            try
            {
                using (session.Connect())
                {
                    return work(session);
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>
        /// True when another object (another key) already has the value in the column, compared
        /// without case.
        /// </summary>
        private static bool IsDuplicate<T>(SecurityCredentials credentials, string column, string value, int id) where T : BusinessObject
        {
            return WithSession(credentials, session => DataAccessObject<T>.Instance().Count(session, column + " = @p0 COLLATE NOCASE AND Id <> @p1", value, id) > 0);
        }

        /// <summary>
        /// Saves the object now: inserted when new, else updated.
        /// </summary>
        private static void Save<T>(DBSession session, T o) where T : BusinessObject
        {
            DataAccessObject<T>.Instance().Persist(session, o);
            session.SaveChanges();
        }

        /// <summary>
        /// Inserts the object now and returns its new key.
        /// </summary>
        private static object Insert<T>(DBSession session, T o) where T : BusinessObject
        {
            Save(session, o);
            return o.Id;
        }

        /// <summary>
        /// Deletes the object now.
        /// </summary>
        private static void Remove<T>(DBSession session, T o) where T : BusinessObject
        {
            DataAccessObject<T>.Instance().Delete(session, o);
            session.SaveChanges();
        }

        /// <summary>
        /// Gets the light view of the object with that key, or null.
        /// </summary>
        private static TInfo GetInfo<T, TInfo>(DBSession session, object id) where T : BusinessObject where TInfo : BusinessObjectInfo
        {
            return DataAccessObject<T>.Instance().FindInfos<TInfo>(session, "Id = @p0", System.Convert.ToInt32(id)).FirstOrDefault();
        }

        /// <summary>
        /// Gets the objects with that name, compared without case.
        /// </summary>
        private static List<T> FindByName<T>(DBSession session, string name) where T : NamedBusinessObject
        {
            return DataAccessObject<T>.Instance().FindBy(session, "Name", name);
        }

        #endregion
    }
}
