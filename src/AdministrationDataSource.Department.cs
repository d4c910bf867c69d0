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
        #region File: Department.cs

        public DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials credentials, SecurityCredentials adminCredentials)
        {
            throw NotYet("departments and locations");
        }

        public Department GetDepartment(SecurityCredentials credentials, DBSession session, string departmentName)
        {
            throw NotYet("departments and locations");
        }

        public DepartmentInfo FindFirstDepartmentInfo(SecurityCredentials credentials, DBSession session, DepartmentNumber deparmentNumber)
        {
            throw NotYet("departments and locations");
        }

        public DepartmentCollection GetDepartments(SecurityCredentials credentials, DBSession session, DepartmentNumber departmentNumber)
        {
            throw NotYet("departments and locations");
        }

        public bool CanDepartmentPopulateDepartmentNumber(SecurityCredentials credentials, DepartmentInfo currentDepartment, DepartmentNumberInfo currentDepartmentNumber)
        {
            throw NotYet("departments and locations");
        }

        public bool CanDepartmentNumberPopulateDepartment(SecurityCredentials credentials, DepartmentInfo department, DepartmentNumberInfo departmentNumber)
        {
            throw NotYet("departments and locations");
        }

        public DepartmentNumber GetDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentInfo departmentInfo)
        {
            throw NotYet("departments and locations");
        }

        public bool IsDuplicateDepartment(SecurityCredentials credentials, string name, int departmentId)
        {
            throw NotYet("departments and locations");
        }

        public object CreateDepartment(SecurityCredentials credentials, DBSession session, Department o)
        {
            throw NotYet("departments and locations");
        }

        public void UpdateDepartment(SecurityCredentials credentials, DBSession session, Department o)
        {
            throw NotYet("departments and locations");
        }

        public void DeleteDepartment(SecurityCredentials credentials, DBSession session, Department o)
        {
            throw NotYet("departments and locations");
        }

        public Department GetDepartment(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("departments and locations");
        }

        public DepartmentInfo GetDepartmentInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("departments and locations");
        }

        public DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("departments and locations");
        }

        public Department Convert(SecurityCredentials credentials, DBSession session, DepartmentInfo info)
        {
            throw NotYet("departments and locations");
        }

        public void PersistDepartment(SecurityCredentials credentials, DBSession session, Department o)
        {
            throw NotYet("departments and locations");
        }

        public DepartmentCollection FindDepartmentsByName(SecurityCredentials credentials, DBSession session, string name)
        {
            throw NotYet("departments and locations");
        }

        #endregion
    }
}
