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
        #region File: LicenseTypeInfo.cs

        public LicenseTypeInfoCollection GetAllLicenseTypeInfos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("users and technicians");
        }

        #endregion

        #region File: LicenseType.cs

        public LicenseType Convert(SecurityCredentials credentials, DBSession session, LicenseTypeInfo info)
        {
            throw NotYet("users and technicians");
        }

        #endregion
    }
}
