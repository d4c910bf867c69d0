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
        #region File: Technician.cs

        public Technician GetTechnician(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("users and technicians");
        }

        public TechnicianInfo GetTechnicianInfo(SecurityCredentials credentials, DBSession session, object id)
        {
            throw NotYet("users and technicians");
        }

        public TechnicianCollection FindTechniciansByDomainUser(SecurityCredentials credentials, DBSession session, string domainuser)
        {
            throw NotYet("users and technicians");
        }

        public Technician GetTechnicianByDomainUser(SecurityCredentials credentials, DBSession session, string domainUser)
        {
            throw NotYet("users and technicians");
        }

        public Technician GetTechnicianBySID(SecurityCredentials credentials, DBSession session, string sid)
        {
            throw NotYet("users and technicians");
        }

        public TechnicianCollection FindTechniciansBySID(SecurityCredentials credentials, DBSession session, string sid)
        {
            throw NotYet("users and technicians");
        }

        public Technician GetTechnicianByName(SecurityCredentials credentials, DBSession session, string name)
        {
            throw NotYet("users and technicians");
        }

        public Technician GetTechnicianByLogin(SecurityCredentials credentials, DBSession session, string login)
        {
            throw NotYet("users and technicians");
        }

        public TechnicianInfoCollection FindTechnicianInfosByName(SecurityCredentials credentials, DBSession session, string name)
        {
            throw NotYet("users and technicians");
        }

        public TechnicianInfo GetTechnicianInfoByLogin(SecurityCredentials credentials, DBSession session, string login)
        {
            throw NotYet("users and technicians");
        }

        public TechnicianCollection FindTechniciansByName(SecurityCredentials credentials, DBSession session, string name)
        {
            throw NotYet("users and technicians");
        }

        public TechnicianCollection FindTechniciansByLogin(SecurityCredentials credentials, DBSession session, string login)
        {
            throw NotYet("users and technicians");
        }

        public TechnicianCollection GetAllTechnicians(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("users and technicians");
        }

        public TechnicianCollection GetAllLoggedInTechnicians(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("users and technicians");
        }

        public TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("users and technicians");
        }

        public Technician Convert(SecurityCredentials credentials, DBSession session, TechnicianInfo info)
        {
            throw NotYet("users and technicians");
        }

        public void AllocateSelfServiceLicense(SecurityCredentials credentials, DBSession session, User user, bool selfServiceAuthorized)
        {
            throw NotYet("users and technicians");
        }

        public TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials credentials, SecurityCredentials dbSession)
        {
            throw NotYet("users and technicians");
        }

        public void PersistTechnician(SecurityCredentials credentials, DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            throw NotYet("users and technicians");
        }

        public void ChangeUserSelfServiceLicenseInBatch(SecurityCredentials credentials, DBSession session, IdCollection userIds, bool newSelfServiceState, bool acquireLockFirst, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedToLockIds, out IdCollection failedUnknownIds)
        {
            throw NotYet("users and technicians");
        }

        public void DeleteTechnician(SecurityCredentials credentials, DBSession session, Technician technician)
        {
            throw NotYet("users and technicians");
        }

        public bool IsTechnicianLoggedIn(SecurityCredentials credentials, DBSession session, Technician technician)
        {
            throw NotYet("users and technicians");
        }

        public void SetLicenseType(SecurityCredentials credentials, DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            throw NotYet("users and technicians");
        }

        public void ChangeTechnicianLicenseTypeInBatch(SecurityCredentials credentials, DBSession session, IdCollection technicianIds, LicenseTypeValue newLicenseTypeValue, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedIdsUnknown)
        {
            throw NotYet("users and technicians");
        }

        public TechnicianCollection GetTechnicians(SecurityCredentials credentials, DBSession session, DepartmentInfo department)
        {
            throw NotYet("users and technicians");
        }

        public bool IsTechnicianLicenseAvailable(SecurityCredentials credentials, DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            throw NotYet("users and technicians");
        }

        public bool CheckAccessToTechnician(SecurityCredentials credentials, TechnicianInfo technicianInfo)
        {
            throw NotYet("users and technicians");
        }

        public bool TryGetTechnicianDomainUserBySid(SecurityCredentials credentials, string sid, out string domainUser)
        {
            throw NotYet("users and technicians");
        }

        public bool TryGetTechnicianLoginBySid(SecurityCredentials credentials, string sid, out string login)
        {
            throw NotYet("users and technicians");
        }

        public int GetTotalLicenseCount(SecurityCredentials credentials, LicenseTypeValue licenseTypeValue)
        {
            throw NotYet("users and technicians");
        }

        public int GetAllocatedLicenseCount(SecurityCredentials credentials, LicenseTypeValue licenseTypeValue)
        {
            throw NotYet("users and technicians");
        }

        public int GetAvailableLicenseCount(SecurityCredentials credentials, LicenseTypeValue licenseTypeValue)
        {
            throw NotYet("users and technicians");
        }

        public bool IsDuplicateTechnicianName(SecurityCredentials credentials, string name, int technicianId)
        {
            throw NotYet("users and technicians");
        }

        public bool IsDuplicateTechnicianLogin(SecurityCredentials credentials, string login, int technicianId)
        {
            throw NotYet("users and technicians");
        }

        #endregion
    }
}
