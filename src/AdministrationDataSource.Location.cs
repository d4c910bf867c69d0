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
        #region File: Location.cs

        public LocationInfoCollection GetAllLocationInfos(SecurityCredentials credentials, SecurityCredentials adminCredentials)
        {
            throw NotYet("departments and locations");
        }

        public bool IsDuplicateLocation(SecurityCredentials credentials, string name, int locationId)
        {
            throw NotYet("departments and locations");
        }

        public object CreateLocation(SecurityCredentials credentials, DBSession session, Location o)
        {
            throw NotYet("departments and locations");
        }

        public void UpdateLocation(SecurityCredentials credentials, DBSession session, Location o)
        {
            throw NotYet("departments and locations");
        }

        public void DeleteLocation(SecurityCredentials credentials, DBSession session, Location o)
        {
            throw NotYet("departments and locations");
        }

        public Location GetLocation(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("departments and locations");
        }

        public LocationInfo GetLocationInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("departments and locations");
        }

        public Location GetLocation(SecurityCredentials credentials, DBSession session, string name)
        {
            throw NotYet("departments and locations");
        }

        public LocationCollection GetAllLocations(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("departments and locations");
        }

        public LocationInfoCollection GetAllLocationInfos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("departments and locations");
        }

        public Location Convert(SecurityCredentials credentials, DBSession session, LocationInfo info)
        {
            throw NotYet("departments and locations");
        }

        public void PersistLocation(SecurityCredentials credentials, DBSession session, Location o)
        {
            throw NotYet("departments and locations");
        }

        public LocationCollection FindLocationsByName(SecurityCredentials credentials, DBSession session, string locationName)
        {
            throw NotYet("departments and locations");
        }

        #endregion
    }
}
