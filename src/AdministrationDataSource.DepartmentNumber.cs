/*
 * Department numbers are handled here much as departments are: writes go through the shared
 * Insert, Save and Remove helpers, reads through DataAccessObject<DepartmentNumber> or GetInfo.
 * Look-ups by number text pass through FindDepartmentNumbersByNumber, and Convert turns a light
 * info view back into the full entity by key. Each method works in the DBSession the caller passes
 * in; none opens a session of its own.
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
        #region File: DepartmentNumber.cs

        public object CreateDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o)
        {
            // The result is the key that Insert hands back for the new record, which callers can
            // use at once.
            return Insert(session, o);
        }

        public void UpdateDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o)
        {
            // Calls the same Save as PersistDepartmentNumber, so both names have the same effect.
            Save(session, o);
        }

        public void DeleteDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o)
        {
            Remove(session, o);
        }

        public DepartmentNumber GetDepartmentNumber(SecurityCredentials credentials, DBSession session, object id)
        {
            // The key is passed through untyped, as an object, to the data access object.
            return DataAccessObject<DepartmentNumber>.Instance().Get(session, id);
        }

        public DepartmentNumberInfo GetDepartmentNumberInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<DepartmentNumber, DepartmentNumberInfo>(session, id);
        }

        public DepartmentNumber GetDepartmentNumber(SecurityCredentials credentials, DBSession session, string number)
        {
            // When several records carry the same number text, the first one FindBy returns is
            // taken; no match gives null through FirstOrDefault.
            return FindDepartmentNumbersByNumber(credentials, session, number).FirstOrDefault();
        }

        public DepartmentNumberCollection FindDepartmentNumbersByNumber(SecurityCredentials credentials, DBSession session, string number)
        {
            // Matches on the Number column only, with the text handed over unchanged.
            return DataAccessObject<DepartmentNumber>.Instance().FindBy(session, "Number", number).Into(new DepartmentNumberCollection());
        }

        public DepartmentNumberCollection GetAllDepartmentNumbers(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<DepartmentNumber>.Instance().GetAll(session).Into(new DepartmentNumberCollection());
        }

        public void PersistDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o)
        {
            Save(session, o);
        }

        public DepartmentNumberInfoCollection GetAllDepartmentNumberInfos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<DepartmentNumber>.Instance().GetAllInfos<DepartmentNumberInfo>(session).Into(new DepartmentNumberInfoCollection());
        }

        public DepartmentNumber Convert(SecurityCredentials credentials, DBSession session, DepartmentNumberInfo info)
        {
            // The cast to object selects the key overload among the three GetDepartmentNumber
            // overloads (by key, by number text, by department info).
            return GetDepartmentNumber(credentials, session, (object)info.Id);
        }

        #endregion
    }
}
