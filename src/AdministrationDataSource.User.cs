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
        #region File: User.cs

        public void CreateUser(SecurityCredentials credentials, DBSession session, User user)
        {
            throw NotYet("users and technicians");
        }

        public void DeleteUser(SecurityCredentials credentials, DBSession session, User user)
        {
            throw NotYet("users and technicians");
        }

        public User LockUserById(SecurityCredentials credentials, DBSession session, int id, string lockIdentifier)
        {
            throw NotYet("users and technicians");
        }

        public void UnlockUserById(SecurityCredentials credentials, DBSession session, int id)
        {
            throw NotYet("users and technicians");
        }

        public UserCollection GetUsers(SecurityCredentials credentials, DBSession session, DepartmentInfo department)
        {
            throw NotYet("users and technicians");
        }

        public User GetUser(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("users and technicians");
        }

        public User GetUser(SecurityCredentials credentials, DBSession session, object id, bool obtainLock)
        {
            throw NotYet("users and technicians");
        }

        public UserInfo GetUserInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("users and technicians");
        }

        public UserCollection FindByDomainUser(SecurityCredentials credentials, DBSession session, string domainuser)
        {
            throw NotYet("users and technicians");
        }

        public User GetByDomainUser(SecurityCredentials credentials, DBSession session, string domainUser)
        {
            throw NotYet("users and technicians");
        }

        public User GetUserBySID(SecurityCredentials credentials, DBSession session, string sid)
        {
            throw NotYet("users and technicians");
        }

        public UserCollection FindBySID(SecurityCredentials credentials, DBSession session, string sid)
        {
            throw NotYet("users and technicians");
        }

        public User Convert(SecurityCredentials credentials, DBSession session, UserInfo info)
        {
            throw NotYet("users and technicians");
        }

        public void PersistUser(SecurityCredentials credentials, DBSession session, User o)
        {
            throw NotYet("users and technicians");
        }

        public bool UnlockUser(SecurityCredentials credentials, DBSession session, User lockableObject)
        {
            throw NotYet("users and technicians");
        }

        public UserCollection FindUsersByLogin(SecurityCredentials credentials, DBSession session, string login)
        {
            throw NotYet("users and technicians");
        }

        public User GetUserByLogin(SecurityCredentials credentials, DBSession session, string login)
        {
            throw NotYet("users and technicians");
        }

        public User GetUserByFullName(SecurityCredentials credentials, DBSession session, string fullName)
        {
            throw NotYet("users and technicians");
        }

        public UserCollection GetAllUsers(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("users and technicians");
        }

        public int GetAssetCount(SecurityCredentials credentials, DBSession session, User user)
        {
            throw NotYet("users and technicians");
        }

        public void AutoCreateSelfServiceUser(SecurityCredentials credentials, User user)
        {
            throw NotYet("users and technicians");
        }

        public bool IsUserLoginIdAvailable(SecurityCredentials credentials, string loginId)
        {
            throw NotYet("users and technicians");
        }

        public bool TryGetDomainUserBySid(SecurityCredentials credentials, string sid, out string domainUser)
        {
            throw NotYet("users and technicians");
        }

        #endregion
    }
}
