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
        #region File: Policy.cs

        public object CreatePolicy(SecurityCredentials credentials, DBSession session, Policy o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void UpdatePolicy(SecurityCredentials credentials, DBSession session, Policy o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void DeletePolicy(SecurityCredentials credentials, DBSession session, Policy o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public Policy GetPolicy(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public Policy GetPolicy(SecurityCredentials credentials, DBSession session, string name)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public PolicyCollection GetAllPublicPolicies(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public void PersistPolicy(SecurityCredentials credentials, DBSession session, Policy o)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public Policy GetDefaultPolicy(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public PolicyCollection FindPoliciesByName(SecurityCredentials credentials, DBSession session, string name)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public PolicyInfo GetPolicyInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public Policy Convert(SecurityCredentials credentials, DBSession session, PolicyInfo info)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public PolicyInfoCollection GetAllPolicyInfos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public PolicyInfoCollection FindPolicyInfosByName(SecurityCredentials credentials, DBSession session, string name)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public PolicyInfo GetDefaultPolicyInfo(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public PolicyInfoCollection GetAllPublicPolicyInfos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        public PolicyInfo GetPolicyInfo(SecurityCredentials credentials, DBSession session, string name)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion
    }
}
