/*
 * Gives the administration layer the same read, save and delete operations for each of the eight
 * user lookup types, UserLookup1 through UserLookup8, one region per type with seven methods that
 * differ only in the type they name. Every method works on the session it is handed and delegates
 * either to the shared helpers or to the type's data access object. Writes go through Save or
 * Remove, which call SaveChanges on that session before returning, and the Info lookups yield null
 * when no row matches. Light Info views and full objects are read separately, and Convert links
 * the two by the view's key.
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
        #region File: UserLookup1.cs

        /// <summary>
        /// Reads only the light views of every UserLookup1 row, not full objects, and returns them
        /// in the typed collection that Into gives back.
        /// </summary>
        public UserLookup1InfoCollection GetAllUserLookup1Infos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<UserLookup1>.Instance().GetAllInfos<UserLookup1Info>(session).Into(new UserLookup1InfoCollection());
        }

        /// <summary>
        /// The key goes through System.Convert.ToInt32 before the query, so 42, 42L and "42" all
        /// find row 42, a null key looks up 0, and a key that is not numeric throws instead of
        /// returning null.
        /// </summary>
        public UserLookup1Info GetUserLookup1Info(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<UserLookup1, UserLookup1Info>(session, id);
        }

        /// <summary>
        /// One of several Convert overloads in this class, and the compiler picks it from the
        /// info's static type. It reloads the full object by info.Id, and a null info throws.
        /// </summary>
        public UserLookup1 Convert(SecurityCredentials credentials, DBSession session, UserLookup1Info info)
        {
            return DataAccessObject<UserLookup1>.Instance().Get(session, info.Id);
        }

        /// <summary>
        /// Save persists and then calls SaveChanges on the session, so the write is committed to
        /// that session at once; a new object is inserted and an existing one updated.
        /// </summary>
        public void PersistUserLookup1(SecurityCredentials credentials, DBSession session, UserLookup1 o)
        {
            Save(session, o);
        }

        public UserLookup1 GetUserLookup1(SecurityCredentials credentials, DBSession session, object id)
        {
            return DataAccessObject<UserLookup1>.Instance().Get(session, id);
        }

        public void DeleteUserLookup1(SecurityCredentials credentials, DBSession session, UserLookup1 o)
        {
            Remove(session, o);
        }

        public UserLookup1Collection FindUserLookup1ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            return FindByName<UserLookup1>(session, udfName).Into(new UserLookup1Collection());
        }

        #endregion

        #region File: UserLookup2.cs

        /// <summary>
        /// Mirrors the UserLookup1 region with UserLookup2 as every type argument, so the notes
        /// there on key conversion, commit timing and overload choice hold here as well.
        /// </summary>
        public UserLookup2InfoCollection GetAllUserLookup2Infos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<UserLookup2>.Instance().GetAllInfos<UserLookup2Info>(session).Into(new UserLookup2InfoCollection());
        }

        public UserLookup2Info GetUserLookup2Info(SecurityCredentials credentials, DBSession session, object id)
        {
            // Only the light view is read, filtered as Id = @p0, and FirstOrDefault makes a
            // missing row come back null.
            return GetInfo<UserLookup2, UserLookup2Info>(session, id);
        }

        public UserLookup2 Convert(SecurityCredentials credentials, DBSession session, UserLookup2Info info)
        {
            return DataAccessObject<UserLookup2>.Instance().Get(session, info.Id);
        }

        public void PersistUserLookup2(SecurityCredentials credentials, DBSession session, UserLookup2 o)
        {
            Save(session, o);
        }

        public UserLookup2 GetUserLookup2(SecurityCredentials credentials, DBSession session, object id)
        {
            // Unlike the Info lookup above, this passes the key to the data access object
            // unconverted, so the key's type must suit that object's Get.
            return DataAccessObject<UserLookup2>.Instance().Get(session, id);
        }

        public void DeleteUserLookup2(SecurityCredentials credentials, DBSession session, UserLookup2 o)
        {
            Remove(session, o);
        }

        public UserLookup2Collection FindUserLookup2ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            return FindByName<UserLookup2>(session, udfName).Into(new UserLookup2Collection());
        }

        #endregion

        #region File: UserLookup3.cs

        public UserLookup3InfoCollection GetAllUserLookup3Infos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<UserLookup3>.Instance().GetAllInfos<UserLookup3Info>(session).Into(new UserLookup3InfoCollection());
        }

        public UserLookup3Info GetUserLookup3Info(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<UserLookup3, UserLookup3Info>(session, id);
        }

        /// <summary>
        /// Convert and GetUserLookup3 run the same Get; Convert only takes the key from an info
        /// already in hand, such as an item of the GetAllUserLookup3Infos result.
        /// </summary>
        public UserLookup3 Convert(SecurityCredentials credentials, DBSession session, UserLookup3Info info)
        {
            return DataAccessObject<UserLookup3>.Instance().Get(session, info.Id);
        }

        public void PersistUserLookup3(SecurityCredentials credentials, DBSession session, UserLookup3 o)
        {
            Save(session, o);
        }

        public UserLookup3 GetUserLookup3(SecurityCredentials credentials, DBSession session, object id)
        {
            return DataAccessObject<UserLookup3>.Instance().Get(session, id);
        }

        /// <summary>
        /// Remove deletes and then calls SaveChanges on the same session, so the delete is
        /// committed to the session before this returns.
        /// </summary>
        public void DeleteUserLookup3(SecurityCredentials credentials, DBSession session, UserLookup3 o)
        {
            Remove(session, o);
        }

        public UserLookup3Collection FindUserLookup3ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            return FindByName<UserLookup3>(session, udfName).Into(new UserLookup3Collection());
        }

        #endregion

        #region File: UserLookup4.cs

        public UserLookup4InfoCollection GetAllUserLookup4Infos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<UserLookup4>.Instance().GetAllInfos<UserLookup4Info>(session).Into(new UserLookup4InfoCollection());
        }

        /// <summary>
        /// A string key such as "7" works here because of the Int32 conversion, while
        /// GetUserLookup4 hands the same "7" to Get as a string.
        /// </summary>
        public UserLookup4Info GetUserLookup4Info(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<UserLookup4, UserLookup4Info>(session, id);
        }

        public UserLookup4 Convert(SecurityCredentials credentials, DBSession session, UserLookup4Info info)
        {
            return DataAccessObject<UserLookup4>.Instance().Get(session, info.Id);
        }

        public void PersistUserLookup4(SecurityCredentials credentials, DBSession session, UserLookup4 o)
        {
            Save(session, o);
        }

        public UserLookup4 GetUserLookup4(SecurityCredentials credentials, DBSession session, object id)
        {
            return DataAccessObject<UserLookup4>.Instance().Get(session, id);
        }

        public void DeleteUserLookup4(SecurityCredentials credentials, DBSession session, UserLookup4 o)
        {
            Remove(session, o);
        }

        /// <summary>
        /// FindByName matches the Name column through FindBy and may return several objects;
        /// nothing in this class keeps names unique, so callers wanting one must pick among them.
        /// </summary>
        public UserLookup4Collection FindUserLookup4ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            return FindByName<UserLookup4>(session, udfName).Into(new UserLookup4Collection());
        }

        #endregion

        #region File: UserLookup5.cs

        /// <summary>
        /// Each region reaches its type's data access object through
        /// DataAccessObject&lt;T&gt;.Instance() on every call, so the methods hold no state of
        /// their own between calls.
        /// </summary>
        public UserLookup5InfoCollection GetAllUserLookup5Infos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<UserLookup5>.Instance().GetAllInfos<UserLookup5Info>(session).Into(new UserLookup5InfoCollection());
        }

        public UserLookup5Info GetUserLookup5Info(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<UserLookup5, UserLookup5Info>(session, id);
        }

        public UserLookup5 Convert(SecurityCredentials credentials, DBSession session, UserLookup5Info info)
        {
            return DataAccessObject<UserLookup5>.Instance().Get(session, info.Id);
        }

        public void PersistUserLookup5(SecurityCredentials credentials, DBSession session, UserLookup5 o)
        {
            Save(session, o);
        }

        public UserLookup5 GetUserLookup5(SecurityCredentials credentials, DBSession session, object id)
        {
            return DataAccessObject<UserLookup5>.Instance().Get(session, id);
        }

        public void DeleteUserLookup5(SecurityCredentials credentials, DBSession session, UserLookup5 o)
        {
            Remove(session, o);
        }

        /// <summary>
        /// udfName is passed on as the Name value to match, so the result is the UserLookup5
        /// objects carrying that name, possibly none.
        /// </summary>
        public UserLookup5Collection FindUserLookup5ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            return FindByName<UserLookup5>(session, udfName).Into(new UserLookup5Collection());
        }

        #endregion

        #region File: UserLookup6.cs

        public UserLookup6InfoCollection GetAllUserLookup6Infos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<UserLookup6>.Instance().GetAllInfos<UserLookup6Info>(session).Into(new UserLookup6InfoCollection());
        }

        /// <summary>
        /// Example: GetUserLookup6Info(credentials, session, 3) looks up Id = 3 and returns its
        /// view, or null when no UserLookup6 row has key 3.
        /// </summary>
        public UserLookup6Info GetUserLookup6Info(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<UserLookup6, UserLookup6Info>(session, id);
        }

        public UserLookup6 Convert(SecurityCredentials credentials, DBSession session, UserLookup6Info info)
        {
            return DataAccessObject<UserLookup6>.Instance().Get(session, info.Id);
        }

        /// <summary>
        /// Writes and deletes for UserLookup6 go through the class-wide Save and Remove helpers, so
        /// each call commits by itself; two calls are two separate SaveChanges, not one batch.
        /// </summary>
        public void PersistUserLookup6(SecurityCredentials credentials, DBSession session, UserLookup6 o)
        {
            Save(session, o);
        }

        public UserLookup6 GetUserLookup6(SecurityCredentials credentials, DBSession session, object id)
        {
            return DataAccessObject<UserLookup6>.Instance().Get(session, id);
        }

        public void DeleteUserLookup6(SecurityCredentials credentials, DBSession session, UserLookup6 o)
        {
            Remove(session, o);
        }

        public UserLookup6Collection FindUserLookup6ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            return FindByName<UserLookup6>(session, udfName).Into(new UserLookup6Collection());
        }

        #endregion

        #region File: UserLookup7.cs

        /// <summary>
        /// Read methods here only query; only PersistUserLookup7 and DeleteUserLookup7 change
        /// stored data.
        /// </summary>
        public UserLookup7InfoCollection GetAllUserLookup7Infos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<UserLookup7>.Instance().GetAllInfos<UserLookup7Info>(session).Into(new UserLookup7InfoCollection());
        }

        public UserLookup7Info GetUserLookup7Info(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<UserLookup7, UserLookup7Info>(session, id);
        }

        /// <summary>
        /// Returns the full UserLookup7 for a view; it must be given a UserLookup7Info, since an
        /// info of another lookup type selects that type's overload instead.
        /// </summary>
        public UserLookup7 Convert(SecurityCredentials credentials, DBSession session, UserLookup7Info info)
        {
            return DataAccessObject<UserLookup7>.Instance().Get(session, info.Id);
        }

        public void PersistUserLookup7(SecurityCredentials credentials, DBSession session, UserLookup7 o)
        {
            Save(session, o);
        }

        public UserLookup7 GetUserLookup7(SecurityCredentials credentials, DBSession session, object id)
        {
            return DataAccessObject<UserLookup7>.Instance().Get(session, id);
        }

        public void DeleteUserLookup7(SecurityCredentials credentials, DBSession session, UserLookup7 o)
        {
            Remove(session, o);
        }

        public UserLookup7Collection FindUserLookup7ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            return FindByName<UserLookup7>(session, udfName).Into(new UserLookup7Collection());
        }

        #endregion

        #region File: UserLookup8.cs

        /// <summary>
        /// Last of the eight lookup regions, with the same seven methods in the same order as the
        /// rest.
        /// </summary>
        public UserLookup8InfoCollection GetAllUserLookup8Infos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<UserLookup8>.Instance().GetAllInfos<UserLookup8Info>(session).Into(new UserLookup8InfoCollection());
        }

        public UserLookup8Info GetUserLookup8Info(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<UserLookup8, UserLookup8Info>(session, id);
        }

        public UserLookup8 Convert(SecurityCredentials credentials, DBSession session, UserLookup8Info info)
        {
            return DataAccessObject<UserLookup8>.Instance().Get(session, info.Id);
        }

        public void PersistUserLookup8(SecurityCredentials credentials, DBSession session, UserLookup8 o)
        {
            Save(session, o);
        }

        public UserLookup8 GetUserLookup8(SecurityCredentials credentials, DBSession session, object id)
        {
            return DataAccessObject<UserLookup8>.Instance().Get(session, id);
        }

        public void DeleteUserLookup8(SecurityCredentials credentials, DBSession session, UserLookup8 o)
        {
            Remove(session, o);
        }

        public UserLookup8Collection FindUserLookup8ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            // The collection can hold several objects, or none when no UserLookup8 has the name.
            return FindByName<UserLookup8>(session, udfName).Into(new UserLookup8Collection());
        }

        #endregion
    }
}
