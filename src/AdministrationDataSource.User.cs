using System;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration
{
    /// <remarks>
    /// Users: not found reads as null. A job given a session saves its writes through it.
    /// Edit locks: a user is locked by writing the holder's lock identifier, an opaque string, into
    /// the row. Locking again under the same identifier succeeds; a user locked under another
    /// identifier is not locked, and the lock job returns null for it (the batch change lists it as
    /// failed to lock). Unlocking does not ask who holds the lock.
    /// </remarks>
    public partial class AdministrationDataSource
    {
        #region File: User.cs

        /// <summary>
        /// Stores a new user and writes its key back to it. A user created with self-service access
        /// takes an EndUser licence.
        /// </summary>
        public void CreateUser(SecurityCredentials credentials, DBSession session, User user)
        {
            SaveUser(credentials, session, user, user.SelfServiceAuthorized);
        }

        /// <summary>
        /// Deletes the user, which frees its self-service licence.
        /// </summary>
        public void DeleteUser(SecurityCredentials credentials, DBSession session, User user)
        {
            RefuseIfPolicyReviewer(session, user.Id);
            Remove(session, user);
        }

        /// <summary>
        /// Locks the user under the identifier and returns it; null when there is no such user or
        /// another identifier holds its lock.
        /// </summary>
        public User LockUserById(SecurityCredentials credentials, DBSession session, int id, string lockIdentifier)
        {
            User user = UserDAO.Instance().Get(session, id);
            string storedLock = user == null ? null : session.Scalar("SELECT LockIdentifier FROM User WHERE Id = @p0", id) as string;
            if (user == null || (!String.IsNullOrEmpty(storedLock) && storedLock != lockIdentifier))
            {
                return null;
            }
            user.LockIdentifier = lockIdentifier;
            session.SaveChanges();
            return user;
        }

        /// <summary>
        /// Releases the lock on the user, if there is such a user.
        /// </summary>
        public void UnlockUserById(SecurityCredentials credentials, DBSession session, int id)
        {
            User user = UserDAO.Instance().Get(session, id);
            if (user != null)
            {
                UnlockUser(credentials, session, user);
            }
        }

        /// <summary>
        /// Gets the users of the department.
        /// </summary>
        public UserCollection GetUsers(SecurityCredentials credentials, DBSession session, DepartmentInfo department)
        {
            return UserDAO.Instance().FindBy(session, "DepartmentId", department.Id).Into(new UserCollection());
        }

        /// <summary>
        /// Gets the user with that key.
        /// </summary>
        public User GetUser(SecurityCredentials credentials, DBSession session, object id)
        {
            return UserDAO.Instance().Get(session, id);
        }

        /// <summary>
        /// Gets the user with that key, locked under the caller's login name when obtainLock is set
        /// (null then when someone else holds the lock).
        /// </summary>
        public User GetUser(SecurityCredentials credentials, DBSession session, object id, bool obtainLock)
        {
            if (obtainLock)
            {
                return LockUserById(credentials, session, System.Convert.ToInt32(id), credentials.LoginName);
            }
            return GetUser(credentials, session, id);
        }

        /// <summary>
        /// Gets the light view of the user with that key.
        /// </summary>
        public UserInfo GetUserInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<User, UserInfo>(session, id);
        }

        /// <summary>
        /// Gets the users of the Windows account (DOMAIN\account).
        /// </summary>
        public UserCollection FindByDomainUser(SecurityCredentials credentials, DBSession session, string domainuser)
        {
            return UserDAO.Instance().FindBy(session, "DomainUser", domainuser).Into(new UserCollection());
        }

        /// <summary>
        /// Gets the first user of the Windows account (DOMAIN\account).
        /// </summary>
        public User GetByDomainUser(SecurityCredentials credentials, DBSession session, string domainUser)
        {
            return FindByDomainUser(credentials, session, domainUser).FirstOrDefault();
        }

        /// <summary>
        /// Gets the first user of the Windows security identifier.
        /// </summary>
        public User GetUserBySID(SecurityCredentials credentials, DBSession session, string sid)
        {
            return FindBySID(credentials, session, sid).FirstOrDefault();
        }

        /// <summary>
        /// Gets the users of the Windows security identifier.
        /// </summary>
        public UserCollection FindBySID(SecurityCredentials credentials, DBSession session, string sid)
        {
            return UserDAO.Instance().FindBy(session, "Sid", sid).Into(new UserCollection());
        }

        /// <summary>
        /// Gets the user the light view shows.
        /// </summary>
        public User Convert(SecurityCredentials credentials, DBSession session, UserInfo info)
        {
            return GetUser(credentials, session, info.Id);
        }

        /// <summary>
        /// Stores the user, new or not. Giving it self-service access takes an EndUser licence.
        /// </summary>
        public void PersistUser(SecurityCredentials credentials, DBSession session, User o)
        {
            SaveUser(credentials, session, o, o.SelfServiceAuthorized);
        }

        /// <summary>
        /// Releases the lock on the user; false when it was not locked.
        /// </summary>
        public bool UnlockUser(SecurityCredentials credentials, DBSession session, User lockableObject)
        {
            User user = UserDAO.Instance().Get(session, lockableObject.Id);
            bool locked = user != null && !String.IsNullOrEmpty(user.LockIdentifier);
            lockableObject.LockIdentifier = null;
            if (locked)
            {
                user.LockIdentifier = null;
                session.SaveChanges();
            }
            return locked;
        }

        /// <summary>
        /// Gets the users with that login id.
        /// </summary>
        public UserCollection FindUsersByLogin(SecurityCredentials credentials, DBSession session, string login)
        {
            return UserDAO.Instance().FindBy(session, "Login", login).Into(new UserCollection());
        }

        /// <summary>
        /// Gets the first user with that login id.
        /// </summary>
        public User GetUserByLogin(SecurityCredentials credentials, DBSession session, string login)
        {
            return FindUsersByLogin(credentials, session, login).FirstOrDefault();
        }

        /// <summary>
        /// Gets the first user with that full name.
        /// </summary>
        public User GetUserByFullName(SecurityCredentials credentials, DBSession session, string fullName)
        {
            return UserDAO.Instance().FindBy(session, "FullName", fullName).FirstOrDefault();
        }

        /// <summary>
        /// Gets every user.
        /// </summary>
        public UserCollection GetAllUsers(SecurityCredentials credentials, DBSession session)
        {
            return UserDAO.Instance().GetAll(session).Into(new UserCollection());
        }

        /// <summary>
        /// Counts the assets assigned to the user.
        /// </summary>
        public int GetAssetCount(SecurityCredentials credentials, DBSession session, User user)
        {
            return UserDAO.Instance().GetAssetCount(session, user);
        }

        /// <summary>
        /// Creates the user with self-service access, which takes an EndUser licence, when the
        /// self-service configuration allows users to be created so.
        /// </summary>
        public void AutoCreateSelfServiceUser(SecurityCredentials credentials, User user)
        {
            if (!IsSelfServiceAutoCreateAllowed(credentials))
            {
                throw new InvalidOperationException("The self-service configuration does not allow users to be created automatically.");
            }
            WithSession(credentials, session =>
            {
                SaveUser(credentials, session, user, true);
                return user;
            });
        }

        /// <summary>
        /// Tells whether no user has that login id yet (compared without case).
        /// </summary>
        public bool IsUserLoginIdAvailable(SecurityCredentials credentials, string loginId)
        {
            return WithSession(credentials, session => FindUsersByLogin(credentials, session, loginId).Count == 0);
        }

        /// <summary>
        /// Finds the Windows account of the user with that security identifier; null when none.
        /// </summary>
        public bool TryGetDomainUserBySid(SecurityCredentials credentials, string sid, out string domainUser)
        {
            User user = WithSession(credentials, session => GetUserBySID(credentials, session, sid));
            domainUser = user == null ? null : user.DomainUser;
            return user != null;
        }

        #endregion

        #region Self-service licence

        /// <summary>
        /// Stores the user with the self-service access given, asking for an EndUser licence when
        /// the stored user does not hold one yet; the user is left as it was when none is free.
        /// </summary>
        private void SaveUser(SecurityCredentials credentials, DBSession session, User user, bool selfServiceAuthorized)
        {
            if (selfServiceAuthorized && UserDAO.Instance().Count(session, "Id = @p0 AND SelfServiceAuthorized = 1", user.Id) == 0
                && GetAvailableLicenseCount(credentials, LicenseTypeValue.EndUser) <= 0)
            {
                throw new LicenseUnavailableException(AdministrationErrorCode.NoEndUserLicenseAvailableError);
            }
            user.SelfServiceAuthorized = selfServiceAuthorized;
            Save(session, user);
        }

        #endregion
    }
}
