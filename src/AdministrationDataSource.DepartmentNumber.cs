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
        #region File: DepartmentNumber.cs

        public object CreateDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o)
        {
            throw NotYet("departments and locations");
        }

        public void UpdateDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o)
        {
            throw NotYet("departments and locations");
        }

        public void DeleteDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o)
        {
            throw NotYet("departments and locations");
        }

        public DepartmentNumber GetDepartmentNumber(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("departments and locations");
        }

        public DepartmentNumberInfo GetDepartmentNumberInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("departments and locations");
        }

        public DepartmentNumber GetDepartmentNumber(SecurityCredentials credentials, DBSession session, string number)
        {
            throw NotYet("departments and locations");
        }

        public DepartmentNumberCollection FindDepartmentNumbersByNumber(SecurityCredentials credentials, DBSession session, string number)
        {
            throw NotYet("departments and locations");
        }

        public DepartmentNumberCollection GetAllDepartmentNumbers(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("departments and locations");
        }

        public void PersistDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o)
        {
            throw NotYet("departments and locations");
        }

        public DepartmentNumberInfoCollection GetAllDepartmentNumberInfos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("departments and locations");
        }

        public DepartmentNumber Convert(SecurityCredentials credentials, DBSession session, DepartmentNumberInfo info)
        {
            throw NotYet("departments and locations");
        }

        #endregion
    }
}
