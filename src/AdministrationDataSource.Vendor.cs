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
        #region File: Vendor.cs

        public object CreateVendor(SecurityCredentials credentials, DBSession session, Vendor o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void PersistVendor(SecurityCredentials credentials, DBSession session, Vendor o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void UpdateVendor(SecurityCredentials credentials, DBSession session, Vendor o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void DeleteVendor(SecurityCredentials credentials, DBSession session, Vendor o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public Vendor GetVendor(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public VendorInfo GetVendorInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public VendorCollection FindVendorsByName(SecurityCredentials credentials, DBSession session, string vendorName)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public Vendor GetVendor(SecurityCredentials credentials, DBSession session, string name)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public VendorInfoCollection GetAllVendorInfos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public Vendor Convert(SecurityCredentials credentials, DBSession session, VendorInfo info)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion
    }
}
