using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration
{
    // Conventions of the department, department-number and location methods: a write (create,
    // update, delete, persist) saves the session it is given at once (session.SaveChanges()), so
    // Create can return the new key; a look-up that finds nothing returns null, except
    // GetDepartment(name), which reports NoDepartmentWithThatNameExists; names and numbers are
    // compared as given, without case. A department is linked to at most one department number
    // (Department.DepartmentNumberId); a number may serve several departments.
    public partial class AdministrationDataSource
    {
        #region File: Department.cs

        /// <summary>
        /// The session is opened with the caller's admin credentials, the second ones.
        /// </summary>
        public DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials credentials, SecurityCredentials adminCredentials)
        {
            return WithSession(adminCredentials, session => GetAllDepartmentInfos(credentials, session));
        }

        public Department GetDepartment(SecurityCredentials credentials, DBSession session, string departmentName)
        {
            Department department = FindByName<Department>(session, departmentName).FirstOrDefault();
            if (department == null)
            {
                throw new AdministrationException(AdministrationErrorCode.NoDepartmentWithThatNameExists, departmentName);
            }
            return department;
        }

        public DepartmentInfo FindFirstDepartmentInfo(SecurityCredentials credentials, DBSession session, DepartmentNumber departmentNumber)
        {
            return DataAccessObject<Department>.Instance().FindInfos<DepartmentInfo>(session, "DepartmentNumberId = @p0", departmentNumber.Id).FirstOrDefault();
        }

        public DepartmentCollection GetDepartments(SecurityCredentials credentials, DBSession session, DepartmentNumber departmentNumber)
        {
            return DataAccessObject<Department>.Instance().FindBy(session, "DepartmentNumberId", departmentNumber.Id).Into(new DepartmentCollection());
        }

        /// <summary>
        /// Choosing the department may fill in the department number when the department is linked
        /// to one and the number shown is empty or another one.
        /// </summary>
        public bool CanDepartmentPopulateDepartmentNumber(SecurityCredentials credentials, DepartmentInfo currentDepartment, DepartmentNumberInfo currentDepartmentNumber)
        {
            return currentDepartment != null && currentDepartment.DepartmentNumberId.HasValue
                && (currentDepartmentNumber == null || currentDepartmentNumber.Id != currentDepartment.DepartmentNumberId.Value);
        }

        /// <summary>
        /// Choosing the department number may fill in the department when exactly one department
        /// is linked to the number and the department shown is empty or not linked to it.
        /// </summary>
        public bool CanDepartmentNumberPopulateDepartment(SecurityCredentials credentials, DepartmentInfo department, DepartmentNumberInfo departmentNumber)
        {
            if (departmentNumber == null || (department != null && department.DepartmentNumberId == departmentNumber.Id))
            {
                return false;
            }
            return WithSession(credentials, session => DataAccessObject<Department>.Instance().Count(session, "DepartmentNumberId = @p0", departmentNumber.Id) == 1);
        }

        public DepartmentNumber GetDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentInfo departmentInfo)
        {
            return departmentInfo.DepartmentNumberId.HasValue ? GetDepartmentNumber(credentials, session, (object)departmentInfo.DepartmentNumberId.Value) : null;
        }

        /// <summary>
        /// True when another department (another key) already has the name.
        /// </summary>
        public bool IsDuplicateDepartment(SecurityCredentials credentials, string name, int departmentId)
        {
            return IsDuplicate<Department>(credentials, "Name", name, departmentId);
        }

        public object CreateDepartment(SecurityCredentials credentials, DBSession session, Department o)
        {
            return Insert(session, o);
        }

        public void UpdateDepartment(SecurityCredentials credentials, DBSession session, Department o)
        {
            Save(session, o);
        }

        public void DeleteDepartment(SecurityCredentials credentials, DBSession session, Department o)
        {
            Remove(session, o);
        }

        public Department GetDepartment(SecurityCredentials credentials, DBSession session, object id)
        {
            return DataAccessObject<Department>.Instance().Get(session, id);
        }

        public DepartmentInfo GetDepartmentInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<Department, DepartmentInfo>(session, id);
        }

        public DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<Department>.Instance().GetAllInfos<DepartmentInfo>(session).Into(new DepartmentInfoCollection());
        }

        public Department Convert(SecurityCredentials credentials, DBSession session, DepartmentInfo info)
        {
            return GetDepartment(credentials, session, (object)info.Id);
        }

        public void PersistDepartment(SecurityCredentials credentials, DBSession session, Department o)
        {
            Save(session, o);
        }

        public DepartmentCollection FindDepartmentsByName(SecurityCredentials credentials, DBSession session, string name)
        {
            return FindByName<Department>(session, name).Into(new DepartmentCollection());
        }

        #endregion
    }
}
