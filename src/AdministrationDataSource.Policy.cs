/*
 * Each policy keeps its reviewers as PolicyReviewer link rows, and each row pairs a policy id with
 * a user id. Every write goes through SavePolicy, which saves the policy and then rebuilds all of
 * its links from ReviewerIds. Every read of a full policy goes through WithReviewers, which
 * refills ReviewerIds from those links, so the list in memory matches the table after each call.
 * The Info reads skip the links entirely. DeletePolicy removes a policy's links before the policy
 * itself.
 */
using System.Collections.Generic;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: Policy.cs

        public object CreatePolicy(SecurityCredentials credentials, DBSession session, Policy o)
        {
            SavePolicy(session, o);
            // o.Id is read only after SavePolicy has saved the policy, so a new policy returns the
            // key it was given on saving.
            return o.Id;
        }

        public void UpdatePolicy(SecurityCredentials credentials, DBSession session, Policy o)
        {
            SavePolicy(session, o);
        }

        public void DeletePolicy(SecurityCredentials credentials, DBSession session, Policy o)
        {
            // The links are deleted first so that no link row is left pointing at the removed
            // policy.
            foreach (PolicyReviewer link in DataAccessObject<PolicyReviewer>.Instance().FindBy(session, "PolicyId", o.Id))
            {
                DataAccessObject<PolicyReviewer>.Instance().Delete(session, link);
            }
            Remove(session, o);
        }

        public Policy GetPolicy(SecurityCredentials credentials, DBSession session, object id)
        {
            // System must be written out because the class's own Convert overloads would otherwise
            // hide System.Convert. For example, a key passed as 42L or as the text "42" becomes
            // 42.
            return WithReviewers(session, DataAccessObject<Policy>.Instance().Find(session, "Id = @p0", System.Convert.ToInt32(id))).FirstOrDefault();
        }

        public Policy GetPolicy(SecurityCredentials credentials, DBSession session, string name)
        {
            return WithReviewers(session, FindByName<Policy>(session, name)).FirstOrDefault();
        }

        public PolicyCollection GetAllPublicPolicies(SecurityCredentials credentials, DBSession session)
        {
            // Public policies are those whose IsPublic flag is stored as 1; each comes back with
            // its reviewers filled in.
            return WithReviewers(session, DataAccessObject<Policy>.Instance().Find(session, "IsPublic = 1"));
        }

        public void PersistPolicy(SecurityCredentials credentials, DBSession session, Policy o)
        {
            SavePolicy(session, o);
        }

        public Policy GetDefaultPolicy(SecurityCredentials credentials, DBSession session)
        {
            // When several policies are flagged as default, the first one returned wins; when none
            // is, the result is null.
            return WithReviewers(session, DataAccessObject<Policy>.Instance().Find(session, "IsDefault = 1")).FirstOrDefault();
        }

        public PolicyCollection FindPoliciesByName(SecurityCredentials credentials, DBSession session, string name)
        {
            // Unlike the Info look-ups, each matching policy also comes back with its reviewer ids
            // filled in.
            return WithReviewers(session, FindByName<Policy>(session, name));
        }

        public PolicyInfo GetPolicyInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<Policy, PolicyInfo>(session, id);
        }

        public Policy Convert(SecurityCredentials credentials, DBSession session, PolicyInfo info)
        {
            return GetPolicy(credentials, session, (object)info.Id);
        }

        public PolicyInfoCollection GetAllPolicyInfos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<Policy>.Instance().GetAllInfos<PolicyInfo>(session).Into(new PolicyInfoCollection());
        }

        public PolicyInfoCollection FindPolicyInfosByName(SecurityCredentials credentials, DBSession session, string name)
        {
            // COLLATE NOCASE makes the name comparison ignore the case of ASCII letters, so
            // "standard" finds "Standard".
            return DataAccessObject<Policy>.Instance().FindInfos<PolicyInfo>(session, "Name = @p0 COLLATE NOCASE", name).Into(new PolicyInfoCollection());
        }

        public PolicyInfo GetDefaultPolicyInfo(SecurityCredentials credentials, DBSession session)
        {
            // Returns only the light view, so no reviewer links are read, unlike GetDefaultPolicy.
            return DataAccessObject<Policy>.Instance().FindInfos<PolicyInfo>(session, "IsDefault = 1").FirstOrDefault();
        }

        public PolicyInfoCollection GetAllPublicPolicyInfos(SecurityCredentials credentials, DBSession session)
        {
            return DataAccessObject<Policy>.Instance().FindInfos<PolicyInfo>(session, "IsPublic = 1").Into(new PolicyInfoCollection());
        }

        public PolicyInfo GetPolicyInfo(SecurityCredentials credentials, DBSession session, string name)
        {
            // Because it goes through FindPolicyInfosByName, this look-up also ignores case; it
            // returns the first match or null.
            return FindPolicyInfosByName(credentials, session, name).FirstOrDefault();
        }

        #endregion

        #region Policy reviewers

        /// <summary>
        /// Refuses with <see cref="AdministrationErrorCode.UserBelongsToChangeManagementPolicyError"/>
        /// while the user reviews under a change-management policy.
        /// </summary>
        private static void RefuseIfPolicyReviewer(DBSession session, int userId)
        {
            // Any link at all for the user, under any policy, is enough to refuse.
            if (DataAccessObject<PolicyReviewer>.Instance().Count(session, "UserId = @p0", userId) > 0)
            {
                throw new AdministrationException(AdministrationErrorCode.UserBelongsToChangeManagementPolicyError);
            }
        }

        /// <summary>
        /// Saves the policy now, then replaces its reviewer links with its <see cref="Policy.ReviewerIds"/>.
        /// </summary>
        private static void SavePolicy(DBSession session, Policy o)
        {
            // The policy is saved first, so a new policy already has its Id before the link rows
            // use it.
            Save(session, o);
            DataAccessObject<PolicyReviewer> reviewers = DataAccessObject<PolicyReviewer>.Instance();
            // All the existing links are deleted and then recreated from ReviewerIds. For example,
            // ReviewerIds {3, 5} with existing links to 3 and 8 ends with links to 3 and 5. A
            // repeated id in the list gives a repeated link.
            foreach (PolicyReviewer link in reviewers.FindBy(session, "PolicyId", o.Id))
            {
                reviewers.Delete(session, link);
            }
            foreach (int userId in o.ReviewerIds)
            {
                PolicyReviewer link = new PolicyReviewer();
                link.PolicyId = o.Id;
                link.UserId = userId;
                reviewers.Persist(session, link);
            }
            // The deletions and new links are stored together by this one SaveChanges.
            session.SaveChanges();
        }

        /// <summary>
        /// Fills the reviewer ids of the policies from their links.
        /// </summary>
        private static PolicyCollection WithReviewers(DBSession session, List<Policy> policies)
        {
            foreach (Policy policy in policies)
            {
                // Clearing the list first stops ids from an earlier load being added a second
                // time.
                policy.ReviewerIds.Clear();
                policy.ReviewerIds.AddRange(DataAccessObject<PolicyReviewer>.Instance().FindBy(session, "PolicyId", policy.Id).Select(link => link.UserId));
            }
            // The List<Policy> that Find returns is copied into the PolicyCollection that callers
            // expect.
            return policies.Into(new PolicyCollection());
        }

        #endregion
    }
}
