using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: LicenseTypeInfo.cs

        /// <summary>
        /// Gets the light views of every licence type.
        /// </summary>
        public LicenseTypeInfoCollection GetAllLicenseTypeInfos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<LicenseType>.Instance().GetAllInfos<LicenseTypeInfo>(session).Into(new LicenseTypeInfoCollection());
        }

        #endregion

        #region File: LicenseType.cs

        /// <summary>
        /// Gets the licence type the light view shows.
        /// </summary>
        public LicenseType Convert(SecurityCredentials credentials, DBSession session, LicenseTypeInfo info)
        {
            return DataAccessObject<LicenseType>.Instance().Get(session, info.Id);
        }

        #endregion
    }
}
