/*
 * Locations are managed the same way as departments: create, update, delete and persist go through
 * Insert, Save and Remove, and look-ups work by key, by name or over all rows. IsDuplicateLocation
 * checks the Name column against the other keys. GetAllLocationInfos has two overloads: the one
 * taking two sets of credentials opens its own session under the admin credentials and hands that
 * session to the other overload.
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
        #region File: Location.cs

        public LocationInfoCollection GetAllLocationInfos(SecurityCredentials credentials, SecurityCredentials adminCredentials)
        {
            // The session is opened under adminCredentials, while the first credentials are passed
            // on unchanged to the overload that takes a session.
            return WithSession(adminCredentials, session => GetAllLocationInfos(credentials, session));
        }

        public bool IsDuplicateLocation(SecurityCredentials credentials, string name, int locationId)
        {
            // locationId is the key of the location being edited, so its own current name does not
            // count against it. For example, with locationId 7, a name held only by location 7 is
            // not a duplicate.
            return IsDuplicate<Location>(credentials, "Name", name, locationId);
        }

        public object CreateLocation(SecurityCredentials credentials, DBSession session, Location o)
        {
            return Insert(session, o);
        }

        public void UpdateLocation(SecurityCredentials credentials, DBSession session, Location o)
        {
            // Calls the same Save as PersistLocation, so both names have the same effect.
            Save(session, o);
        }

        public void DeleteLocation(SecurityCredentials credentials, DBSession session, Location o)
        {
            Remove(session, o);
        }

        public Location GetLocation(SecurityCredentials credentials, DBSession session, object id)
        {
            return DataAccessObject<Location>.Instance().Get(session, id);
        }

        public LocationInfo GetLocationInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<Location, LocationInfo>(session, id);
        }

        public Location GetLocation(SecurityCredentials credentials, DBSession session, string name)
        {
            // Takes the first location FindLocationsByName returns for the name, or null when
            // there is none.
            return FindLocationsByName(credentials, session, name).FirstOrDefault();
        }

        public LocationCollection GetAllLocations(SecurityCredentials credentials, DBSession session)
        {
            // Loads full Location entities; GetAllLocationInfos below loads the light info views
            // instead.
            return DataAccessObject<Location>.Instance().GetAll(session).Into(new LocationCollection());
        }

        public LocationInfoCollection GetAllLocationInfos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<Location>.Instance().GetAllInfos<LocationInfo>(session).Into(new LocationInfoCollection());
        }

        public Location Convert(SecurityCredentials credentials, DBSession session, LocationInfo info)
        {
            // The cast to object selects the key overload rather than the by-name one, so the full
            // location is reloaded by info.Id.
            return GetLocation(credentials, session, (object)info.Id);
        }

        public void PersistLocation(SecurityCredentials credentials, DBSession session, Location o)
        {
            Save(session, o);
        }

        public LocationCollection FindLocationsByName(SecurityCredentials credentials, DBSession session, string locationName)
        {
            return FindByName<Location>(session, locationName).Into(new LocationCollection());
        }

        #endregion
    }
}
