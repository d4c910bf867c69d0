using System;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;

namespace BrariVan.Business.Administration
{
    /// <remarks>
    /// Technicians and licences. How many licences of a kind the product holds is the licence
    /// service's to say; what is given out is counted in the database (technicians of the licence
    /// type, users with self-service access). A licence is asked for whenever a technician or user
    /// is given one it does not hold yet; a refusal ends in <see cref="LicenseUnavailableException"/>.
    /// </remarks>
    public partial class AdministrationDataSource
    {
        #region File: Technician.cs

        /// <summary>
        /// Gets the technician with that key.
        /// </summary>
        public Technician GetTechnician(SecurityCredentials credentials, DBSession session, object id)
        {
            return TechnicianDAO.Instance().Get(session, id);
        }

        /// <summary>
        /// Gets the light view of the technician with that key.
        /// </summary>
        public TechnicianInfo GetTechnicianInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            return GetInfo<Technician, TechnicianInfo>(session, id);
        }

        /// <summary>
        /// Gets the technicians of the Windows account (DOMAIN\account).
        /// </summary>
        public TechnicianCollection FindTechniciansByDomainUser(SecurityCredentials credentials, DBSession session, string domainuser)
        {
            return TechnicianDAO.Instance().FindBy(session, "DomainUser", domainuser).Into(new TechnicianCollection());
        }

        /// <summary>
        /// Gets the first technician of the Windows account (DOMAIN\account).
        /// </summary>
        public Technician GetTechnicianByDomainUser(SecurityCredentials credentials, DBSession session, string domainUser)
        {
            return FindTechniciansByDomainUser(credentials, session, domainUser).FirstOrDefault();
        }

        /// <summary>
        /// Gets the first technician of the Windows security identifier.
        /// </summary>
        public Technician GetTechnicianBySID(SecurityCredentials credentials, DBSession session, string sid)
        {
            return FindTechniciansBySID(credentials, session, sid).FirstOrDefault();
        }

        /// <summary>
        /// Gets the technicians of the Windows security identifier.
        /// </summary>
        public TechnicianCollection FindTechniciansBySID(SecurityCredentials credentials, DBSession session, string sid)
        {
            return TechnicianDAO.Instance().FindBy(session, "Sid", sid).Into(new TechnicianCollection());
        }

        /// <summary>
        /// Gets the first technician with that name.
        /// </summary>
        public Technician GetTechnicianByName(SecurityCredentials credentials, DBSession session, string name)
        {
            return FindTechniciansByName(credentials, session, name).FirstOrDefault();
        }

        /// <summary>
        /// Gets the first technician with that login.
        /// </summary>
        public Technician GetTechnicianByLogin(SecurityCredentials credentials, DBSession session, string login)
        {
            return FindTechniciansByLogin(credentials, session, login).FirstOrDefault();
        }

        /// <summary>
        /// Gets the light views of the technicians with that name.
        /// </summary>
        public TechnicianInfoCollection FindTechnicianInfosByName(SecurityCredentials credentials, DBSession session, string name)
        {
            return TechnicianDAO.Instance().FindInfos<TechnicianInfo>(session, "Name = @p0 COLLATE NOCASE", name).Into(new TechnicianInfoCollection());
        }

        /// <summary>
        /// Gets the light view of the first technician with that login.
        /// </summary>
        public TechnicianInfo GetTechnicianInfoByLogin(SecurityCredentials credentials, DBSession session, string login)
        {
            return TechnicianDAO.Instance().FindInfos<TechnicianInfo>(session, "Login = @p0 COLLATE NOCASE", login).FirstOrDefault();
        }

        /// <summary>
        /// Gets the technicians with that name.
        /// </summary>
        public TechnicianCollection FindTechniciansByName(SecurityCredentials credentials, DBSession session, string name)
        {
            return FindByName<Technician>(session, name).Into(new TechnicianCollection());
        }

        /// <summary>
        /// Gets the technicians with that login.
        /// </summary>
        public TechnicianCollection FindTechniciansByLogin(SecurityCredentials credentials, DBSession session, string login)
        {
            return TechnicianDAO.Instance().FindBy(session, "Login", login).Into(new TechnicianCollection());
        }

        /// <summary>
        /// Gets every technician.
        /// </summary>
        public TechnicianCollection GetAllTechnicians(SecurityCredentials credentials, DBSession session)
        {
            return TechnicianDAO.Instance().GetAll(session).Into(new TechnicianCollection());
        }

        /// <summary>
        /// Gets the technicians that are signed in.
        /// </summary>
        public TechnicianCollection GetAllLoggedInTechnicians(SecurityCredentials credentials, DBSession session)
        {
            return TechnicianDAO.Instance().FindBy(session, "LoggedIn", true).Into(new TechnicianCollection());
        }

        /// <summary>
        /// Gets the light views of every technician.
        /// </summary>
        public TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials credentials, DBSession session)
        {
            return TechnicianDAO.Instance().GetAllInfos(session);
        }

        /// <summary>
        /// Gets the technician the light view shows.
        /// </summary>
        public Technician Convert(SecurityCredentials credentials, DBSession session, TechnicianInfo info)
        {
            return GetTechnician(credentials, session, info.Id);
        }

        /// <summary>
        /// Gives the user self-service access, which takes an EndUser licence, or takes it away.
        /// Use <see cref="ChangeUserSelfServiceLicenseInBatch"/> for many users.
        /// </summary>
        public void AllocateSelfServiceLicense(SecurityCredentials credentials, DBSession session, User user, bool selfServiceAuthorized)
        {
            SaveUser(credentials, session, user, selfServiceAuthorized);
        }

        /// <summary>
        /// Gets the light views of every technician, on a session opened with the second credentials.
        /// </summary>
        public TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials credentials, SecurityCredentials adminCredentials)
        {
            return WithSession(adminCredentials, session => GetAllTechnicianInfos(credentials, session));
        }

        /// <summary>
        /// Stores the technician, new or not, under the licence type. A Named technician needs a
        /// login, and a licence the technician does not hold yet is asked for.
        /// </summary>
        public void PersistTechnician(SecurityCredentials credentials, DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            if (licenseTypeValue == LicenseTypeValue.Named && String.IsNullOrWhiteSpace(technician.Login))
            {
                throw new AdministrationException(AdministrationErrorCode.NamedTechnicianCannotHaveBlankLoginError);
            }
            if (!IsTechnicianLicenseAvailable(credentials, session, technician, licenseTypeValue))
            {
                throw new LicenseUnavailableException(AdministrationErrorCode.NoTechnicianLicenseAvailableError, licenseTypeValue.ToString());
            }
            technician.LicenseType = licenseTypeValue;
            Save(session, technician);
        }

        /// <summary>
        /// Gives every user the self-service state. Unknown ids, users locked by someone else
        /// (when acquireLockFirst is set; the lock taken here is released after the change) and
        /// users no EndUser licence is free for come back in the three lists; the others are changed.
        /// </summary>
        public void ChangeUserSelfServiceLicenseInBatch(SecurityCredentials credentials, DBSession session, IdCollection userIds, bool newSelfServiceState, bool acquireLockFirst, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedToLockIds, out IdCollection failedUnknownIds)
        {
            failedIdsNotEnoughLicenses = new IdCollection();
            failedToLockIds = new IdCollection();
            failedUnknownIds = new IdCollection();
            foreach (int id in userIds)
            {
                User user = UserDAO.Instance().Get(session, id);
                if (user == null)
                {
                    failedUnknownIds.Add(id);
                    continue;
                }
                bool lockTaken = acquireLockFirst && String.IsNullOrEmpty(user.LockIdentifier);
                if (acquireLockFirst && LockUserById(credentials, session, id, credentials.LoginName) == null)
                {
                    failedToLockIds.Add(id);
                    continue;
                }
                try
                {
                    SaveUser(credentials, session, user, newSelfServiceState);
                }
                catch (LicenseUnavailableException)
                {
                    failedIdsNotEnoughLicenses.Add(id);
                }
                if (lockTaken)
                {
                    UnlockUser(credentials, session, user);
                }
            }
        }

        /// <summary>
        /// Deletes the technician, which frees its licence.
        /// </summary>
        public void DeleteTechnician(SecurityCredentials credentials, DBSession session, Technician technician)
        {
            Remove(session, technician);
        }

        /// <summary>
        /// Tells whether the stored technician is signed in.
        /// </summary>
        public bool IsTechnicianLoggedIn(SecurityCredentials credentials, DBSession session, Technician technician)
        {
            return TechnicianDAO.Instance().Count(session, "Id = @p0 AND LoggedIn = 1", technician.Id) > 0;
        }

        /// <summary>
        /// Gives the technician the licence type, as <see cref="PersistTechnician"/> does.
        /// </summary>
        public void SetLicenseType(SecurityCredentials credentials, DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            PersistTechnician(credentials, session, technician, licenseTypeValue);
        }

        /// <summary>
        /// Gives every technician the licence type. Ids no licence is free for come back in the
        /// first list; unknown ids and technicians refused for another reason (a Named technician
        /// without login) in the second; the others are changed.
        /// </summary>
        public void ChangeTechnicianLicenseTypeInBatch(SecurityCredentials credentials, DBSession session, IdCollection technicianIds, LicenseTypeValue newLicenseTypeValue, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedIdsUnknown)
        {
            failedIdsNotEnoughLicenses = new IdCollection();
            failedIdsUnknown = new IdCollection();
            foreach (int id in technicianIds)
            {
                Technician technician = TechnicianDAO.Instance().Get(session, id);
                if (technician == null)
                {
                    failedIdsUnknown.Add(id);
                    continue;
                }
                try
                {
                    SetLicenseType(credentials, session, technician, newLicenseTypeValue);
                }
                catch (LicenseUnavailableException)
                {
                    failedIdsNotEnoughLicenses.Add(id);
                }
                catch (AdministrationException)
                {
                    failedIdsUnknown.Add(id);
                }
            }
        }

        /// <summary>
        /// Gets the technicians of the department.
        /// </summary>
        public TechnicianCollection GetTechnicians(SecurityCredentials credentials, DBSession session, DepartmentInfo department)
        {
            return TechnicianDAO.Instance().FindBy(session, "DepartmentId", department.Id).Into(new TechnicianCollection());
        }

        /// <summary>
        /// Tells whether the technician may hold the licence type: no licence, one the stored
        /// technician already holds, or one of that kind still free.
        /// </summary>
        public bool IsTechnicianLicenseAvailable(SecurityCredentials credentials, DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            return licenseTypeValue == LicenseTypeValue.None
                || TechnicianDAO.Instance().Count(session, "Id = @p0 AND LicenseType = @p1", technician.Id, licenseTypeValue) > 0
                || GetAvailableLicenseCount(credentials, licenseTypeValue) > 0;
        }

        /// <summary>
        /// Tells whether the caller may act on the technician: it is the caller's own record (same
        /// login, compared without case). The product's permission service is not part of this library.
        /// </summary>
        public bool CheckAccessToTechnician(SecurityCredentials credentials, TechnicianInfo technicianInfo)
        {
            return String.Equals(credentials.LoginName, technicianInfo.Login, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Finds the Windows account of the technician with that security identifier; null when none.
        /// </summary>
        public bool TryGetTechnicianDomainUserBySid(SecurityCredentials credentials, string sid, out string domainUser)
        {
            Technician technician = WithSession(credentials, session => GetTechnicianBySID(credentials, session, sid));
            domainUser = technician == null ? null : technician.DomainUser;
            return technician != null;
        }

        /// <summary>
        /// Finds the login of the technician with that security identifier; null when none.
        /// </summary>
        public bool TryGetTechnicianLoginBySid(SecurityCredentials credentials, string sid, out string login)
        {
            Technician technician = WithSession(credentials, session => GetTechnicianBySID(credentials, session, sid));
            login = technician == null ? null : technician.Login;
            return technician != null;
        }

        /// <summary>
        /// Gets how many licences of the kind the product holds, from the licence service.
        /// </summary>
        public int GetTotalLicenseCount(SecurityCredentials credentials, LicenseTypeValue licenseTypeValue)
        {
            try
            {
                using (Licensing licensing = LicensingFactory.GetInstance(credentials))
                {
                    return licensing.GetLicense().GetLicenseCount(licenseTypeValue);
                }
            }
            catch (LicenseUnavailableException refusal)
            {
                if (licenseTypeValue == LicenseTypeValue.EndUser)
                {
                    throw new LicenseUnavailableException(refusal, AdministrationErrorCode.NoEndUserLicenseAvailableError);
                }
                throw new LicenseUnavailableException(refusal, AdministrationErrorCode.NoTechnicianLicenseAvailableError, licenseTypeValue.ToString());
            }
        }

        /// <summary>
        /// Counts the licences of the kind given out: users with self-service access for EndUser,
        /// else technicians of that licence type.
        /// </summary>
        public int GetAllocatedLicenseCount(SecurityCredentials credentials, LicenseTypeValue licenseTypeValue)
        {
            return WithSession(credentials, session => licenseTypeValue == LicenseTypeValue.EndUser
                ? UserDAO.Instance().Count(session, "SelfServiceAuthorized = 1")
                : TechnicianDAO.Instance().Count(session, "LicenseType = @p0", licenseTypeValue));
        }

        /// <summary>
        /// Counts the licences of the kind still free.
        /// </summary>
        public int GetAvailableLicenseCount(SecurityCredentials credentials, LicenseTypeValue licenseTypeValue)
        {
            return Math.Max(0, GetTotalLicenseCount(credentials, licenseTypeValue) - GetAllocatedLicenseCount(credentials, licenseTypeValue));
        }

        /// <summary>
        /// Tells whether a technician other than technicianId has the name (compared without case).
        /// </summary>
        public bool IsDuplicateTechnicianName(SecurityCredentials credentials, string name, int technicianId)
        {
            return IsDuplicate<Technician>(credentials, "Name", name, technicianId);
        }

        /// <summary>
        /// Tells whether a technician other than technicianId has the login (compared without case).
        /// </summary>
        public bool IsDuplicateTechnicianLogin(SecurityCredentials credentials, string login, int technicianId)
        {
            return IsDuplicate<Technician>(credentials, "Login", login, technicianId);
        }

        #endregion
    }
}
