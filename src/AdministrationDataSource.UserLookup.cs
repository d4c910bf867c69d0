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
        #region File: UserLookup1.cs

        public UserLookup1InfoCollection GetAllUserLookup1Infos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup1Info GetUserLookup1Info(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup1 Convert(SecurityCredentials credentials, DBSession session, UserLookup1Info info)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void PersistUserLookup1(SecurityCredentials credentials, DBSession session, UserLookup1 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup1 GetUserLookup1(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void DeleteUserLookup1(SecurityCredentials credentials, DBSession session, UserLookup1 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup1Collection FindUserLookup1ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion

        #region File: UserLookup2.cs

        public UserLookup2InfoCollection GetAllUserLookup2Infos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup2Info GetUserLookup2Info(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup2 Convert(SecurityCredentials credentials, DBSession session, UserLookup2Info info)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void PersistUserLookup2(SecurityCredentials credentials, DBSession session, UserLookup2 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup2 GetUserLookup2(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void DeleteUserLookup2(SecurityCredentials credentials, DBSession session, UserLookup2 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup2Collection FindUserLookup2ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion

        #region File: UserLookup3.cs

        public UserLookup3InfoCollection GetAllUserLookup3Infos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup3Info GetUserLookup3Info(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup3 Convert(SecurityCredentials credentials, DBSession session, UserLookup3Info info)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void PersistUserLookup3(SecurityCredentials credentials, DBSession session, UserLookup3 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup3 GetUserLookup3(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void DeleteUserLookup3(SecurityCredentials credentials, DBSession session, UserLookup3 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup3Collection FindUserLookup3ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion

        #region File: UserLookup4.cs

        public UserLookup4InfoCollection GetAllUserLookup4Infos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup4Info GetUserLookup4Info(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup4 Convert(SecurityCredentials credentials, DBSession session, UserLookup4Info info)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void PersistUserLookup4(SecurityCredentials credentials, DBSession session, UserLookup4 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup4 GetUserLookup4(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void DeleteUserLookup4(SecurityCredentials credentials, DBSession session, UserLookup4 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup4Collection FindUserLookup4ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion

        #region File: UserLookup5.cs

        public UserLookup5InfoCollection GetAllUserLookup5Infos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup5Info GetUserLookup5Info(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup5 Convert(SecurityCredentials credentials, DBSession session, UserLookup5Info info)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void PersistUserLookup5(SecurityCredentials credentials, DBSession session, UserLookup5 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup5 GetUserLookup5(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void DeleteUserLookup5(SecurityCredentials credentials, DBSession session, UserLookup5 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup5Collection FindUserLookup5ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion

        #region File: UserLookup6.cs

        public UserLookup6InfoCollection GetAllUserLookup6Infos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup6Info GetUserLookup6Info(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup6 Convert(SecurityCredentials credentials, DBSession session, UserLookup6Info info)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void PersistUserLookup6(SecurityCredentials credentials, DBSession session, UserLookup6 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup6 GetUserLookup6(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void DeleteUserLookup6(SecurityCredentials credentials, DBSession session, UserLookup6 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup6Collection FindUserLookup6ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion

        #region File: UserLookup7.cs

        public UserLookup7InfoCollection GetAllUserLookup7Infos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup7Info GetUserLookup7Info(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup7 Convert(SecurityCredentials credentials, DBSession session, UserLookup7Info info)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void PersistUserLookup7(SecurityCredentials credentials, DBSession session, UserLookup7 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup7 GetUserLookup7(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void DeleteUserLookup7(SecurityCredentials credentials, DBSession session, UserLookup7 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup7Collection FindUserLookup7ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion

        #region File: UserLookup8.cs

        public UserLookup8InfoCollection GetAllUserLookup8Infos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup8Info GetUserLookup8Info(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup8 Convert(SecurityCredentials credentials, DBSession session, UserLookup8Info info)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void PersistUserLookup8(SecurityCredentials credentials, DBSession session, UserLookup8 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup8 GetUserLookup8(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void DeleteUserLookup8(SecurityCredentials credentials, DBSession session, UserLookup8 o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public UserLookup8Collection FindUserLookup8ByName(SecurityCredentials credentials, DBSession session, string udfName)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion
    }
}
