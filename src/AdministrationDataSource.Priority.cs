/*
 * Exposes Priority records: all light PriorityInfo views, one view or record by key, records by
 * name, and storing or deleting a record. Each method hands the caller's session to
 * DataAccessObject<Priority> or to the class's shared GetInfo, FindByName, Save and Remove
 * helpers.
 */
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: Priority.cs

        public PriorityInfoCollection GetAllPriorityInfos(SecurityCredentials credentials, DBSession session)
        {
            // Into puts the PriorityInfo views into the new typed collection that is returned.
            return DataAccessObject<Priority>.Instance().GetAllInfos<PriorityInfo>(session).Into(new PriorityInfoCollection());
        }

        public PriorityInfo GetPriorityInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<Priority, PriorityInfo>(session, id);
        }

        public Priority Convert(SecurityCredentials credentials, DBSession session, PriorityInfo info)
        {
            // Only info.Id is read, so the record comes from the store and no other field of the
            // view plays a part.
            return DataAccessObject<Priority>.Instance().Get(session, info.Id);
        }

        public void PersistPriority(SecurityCredentials credentials, DBSession session, Priority o)
        {
            Save(session, o);
        }

        public PriorityCollection FindPrioritiesByName(SecurityCredentials credentials, DBSession session, string priorityName)
        {
            return FindByName<Priority>(session, priorityName).Into(new PriorityCollection());
        }

        public Priority GetPriority(SecurityCredentials credentials, DBSession session, object id)
        {
            return DataAccessObject<Priority>.Instance().Get(session, id);
        }

        public void DeletePriority(SecurityCredentials credentials, DBSession session, Priority o)
        {
            Remove(session, o);
        }

        #endregion
    }
}
