/*
 * Networks follow the same create, read, update and delete pattern as locations. Unlike locations,
 * there is no overload that opens its own session and no duplicate-name check. Both name look-ups
 * go to FindByName, so they match names in the same way.
 */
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
        #region File: Network.cs

        public object CreateNetwork(SecurityCredentials credentials, DBSession session, Network o)
        {
            // The result is the key that Insert hands back for the new network.
            return Insert(session, o);
        }

        public void UpdateNetwork(SecurityCredentials credentials, DBSession session, Network o)
        {
            // Calls the same Save as PersistNetwork, so both names have the same effect.
            Save(session, o);
        }

        public void DeleteNetwork(SecurityCredentials credentials, DBSession session, Network o)
        {
            Remove(session, o);
        }

        public Network GetNetwork(SecurityCredentials credentials, DBSession session, object id)
        {
            return DataAccessObject<Network>.Instance().Get(session, id);
        }

        public NetworkInfo GetNetworkInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<Network, NetworkInfo>(session, id);
        }

        public Network GetNetwork(SecurityCredentials credentials, DBSession session, string name)
        {
            // Uses the same query as FindNetworksByName but keeps only the first match, or null
            // when nothing matches.
            return FindByName<Network>(session, name).FirstOrDefault();
        }

        public NetworkInfoCollection GetAllNetworkInfos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<Network>.Instance().GetAllInfos<NetworkInfo>(session).Into(new NetworkInfoCollection());
        }

        public Network Convert(SecurityCredentials credentials, DBSession session, NetworkInfo info)
        {
            // Loads the entity by key directly through the data access object, which gives the
            // same result as GetNetwork(id).
            return DataAccessObject<Network>.Instance().Get(session, info.Id);
        }

        public void PersistNetwork(SecurityCredentials credentials, DBSession session, Network o)
        {
            Save(session, o);
        }

        public NetworkCollection FindNetworksByName(SecurityCredentials credentials, DBSession session, string networkName)
        {
            return FindByName<Network>(session, networkName).Into(new NetworkCollection());
        }

        #endregion
    }
}
