using System;
using System.Collections;
using System.Data;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.Search;
using BrariVan.Utility.Common;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: Network.cs

        public object CreateNetwork(SecurityCredentials credentials, DBSession session, Network o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void UpdateNetwork(SecurityCredentials credentials, DBSession session, Network o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void DeleteNetwork(SecurityCredentials credentials, DBSession session, Network o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public Network GetNetwork(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public NetworkInfo GetNetworkInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public Network GetNetwork(SecurityCredentials credentials, DBSession session, string name)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public NetworkInfoCollection GetAllNetworkInfos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public Network Convert(SecurityCredentials credentials, DBSession session, NetworkInfo info)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void PersistNetwork(SecurityCredentials credentials, DBSession session, Network o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public NetworkCollection FindNetworksByName(SecurityCredentials credentials, DBSession session, string networkName)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion
    }
}
