/*
 * Gives the administration layer create, save, delete and lookup operations for vendors on the
 * caller's session, through the shared Save, Insert, Remove, GetInfo and FindByName helpers; each
 * write commits before it returns.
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
        #region File: Vendor.cs

        /// <summary>
        /// Insert saves and then returns o.Id, so the caller gets the key the save assigned to the
        /// new vendor.
        /// </summary>
        public object CreateVendor(SecurityCredentials credentials, DBSession session, Vendor o)
        {
            return Insert(session, o);
        }

        public void PersistVendor(SecurityCredentials credentials, DBSession session, Vendor o)
        {
            Save(session, o);
        }

        /// <summary>
        /// Same call as PersistVendor: Save inserts a vendor that is not stored yet, so an update
        /// of a new vendor creates it.
        /// </summary>
        public void UpdateVendor(SecurityCredentials credentials, DBSession session, Vendor o)
        {
            Save(session, o);
        }

        public void DeleteVendor(SecurityCredentials credentials, DBSession session, Vendor o)
        {
            Remove(session, o);
        }

        public Vendor GetVendor(SecurityCredentials credentials, DBSession session, object id)
        {
            return DataAccessObject<Vendor>.Instance().Get(session, id);
        }

        public VendorInfo GetVendorInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<Vendor, VendorInfo>(session, id);
        }

        public VendorCollection FindVendorsByName(SecurityCredentials credentials, DBSession session, string vendorName)
        {
            return FindByName<Vendor>(session, vendorName).Into(new VendorCollection());
        }

        /// <summary>
        /// Overload resolution picks this name lookup for any string argument, so
        /// GetVendor(credentials, session, "5") searches for a vendor named 5, not key 5; pass an
        /// int for the key.
        /// </summary>
        public Vendor GetVendor(SecurityCredentials credentials, DBSession session, string name)
        {
            return FindByName<Vendor>(session, name).FirstOrDefault();
        }

        public VendorInfoCollection GetAllVendorInfos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<Vendor>.Instance().GetAllInfos<VendorInfo>(session).Into(new VendorInfoCollection());
        }

        public Vendor Convert(SecurityCredentials credentials, DBSession session, VendorInfo info)
        {
            return DataAccessObject<Vendor>.Instance().Get(session, info.Id);
        }

        #endregion
    }
}
