/*
 * Implements the Administration service as a pass-through. Each data override puts the
 * SecurityCredentials held in _credentials in front of the caller's arguments, calls the matching
 * method on SecureDelegator, and returns its result; out parameters pass straight through. OnInit
 * supplies the credentials, so OnInit and the SecureDelegator setter must both run before any data
 * call, since none of the forwarding methods checks for null. The lifecycle hooks pass on to the
 * delegator, and Dispose clears all three instance fields. Two static flags limit release and
 * dispose failures to one warning each until a later call on the same path succeeds.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.Search;
using BrariVan.Framework.Component;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// The debugger treats this class as non-user code, so with Just My Code enabled it steps over
    /// these forwarding bodies and lands in the delegator instead. Breakpoints set inside this
    /// class may not be hit under that setting.
    /// </summary>
    [DebuggerNonUserCode]
    public class AdministrationInterceptor : Administration
    {
        /// <summary>
        /// Set only by OnInit and cleared by Dispose. Every data method passes it as the first
        /// argument to the delegator. If OnInit has not run, or Dispose has run, that argument is
        /// null.
        /// </summary>
        private BrariVan.Core.Credential.SecurityCredentials _credentials;

        /// <summary>
        /// Backing field for SecureDelegator. It is the single target of all forwarded calls, so
        /// while it is null any data method or GetInstanceInformation throws
        /// NullReferenceException.
        /// </summary>
        private BrariVan.Business.Administration.IAdministrationSecureDelegator _secureDelegator;

        /// <summary>
        /// Held only for the Observer property and cleared by Dispose. Nothing else in this class
        /// reads it.
        /// </summary>
        private AbstractAdministrationObserver _observer;

        /// <summary>
        /// Static, so it is shared by every instance in the process. While true, the next failed
        /// OnRelease writes a warning; the first failure sets it false, and a successful release
        /// sets it back to true.
        /// </summary>
        private static bool _logOnReleaseError = true;

        /// <summary>
        /// Static like the release flag and shared by all instances. It gates the warning written
        /// when the delegator's OnDispose throws inside Dispose, and it resets to true only after a
        /// dispose that reaches the delegator without throwing.
        /// </summary>
        private static bool _logOnDisposeError = true;

        /// <summary>
        /// Plain get and set with no validation. Nothing in this class assigns it except Dispose,
        /// which sets it to null, so whoever creates the instance must assign a delegator before
        /// use.
        /// </summary>
        public BrariVan.Business.Administration.IAdministrationSecureDelegator SecureDelegator
        {
            get
            {
                return this._secureDelegator;
            }
            set
            {
                this._secureDelegator = value;
            }
        }

        /// <summary>
        /// Reports a fixed placeholder name because this in-process interceptor has no host of its
        /// own to expose.
        /// </summary>
        public override string Host
        {
            get
            {
                return "N/A";
            }
            // Assignments are discarded, so reading Host after setting it still yields "N/A".
            set
            {
            }
        }

        /// <summary>
        /// Reports -1 as a fixed value, showing there is no port; like Host it ignores whatever is
        /// assigned.
        /// </summary>
        public override int Port
        {
            get
            {
                return -1;
            }
            // Empty setter: a value assigned here is lost and the getter keeps returning -1.
            set
            {
            }
        }

        /// <summary>
        /// Pattern for the data methods that follow: the stored credentials go first, then the
        /// caller's arguments in their original order. Any exception the delegator throws reaches
        /// the caller unchanged, because nothing here catches it.
        /// </summary>
        public override void CreateUser(DBSession session, User user)
        {
            this.SecureDelegator.CreateUser(this._credentials, session, user);
        }

        /// <summary>
        /// The delegator receives the same User object the caller passed. Whatever the delegator
        /// changes on it is visible to the caller afterwards.
        /// </summary>
        public override void DeleteUser(DBSession session, User user)
        {
            this.SecureDelegator.DeleteUser(this._credentials, session, user);
        }

        /// <summary>
        /// The boolean goes through unchanged; this class neither checks licence availability nor
        /// reads the user.
        /// </summary>
        public override void AllocateSelfServiceLicense(DBSession session, User user, bool selfServiceAuthorized)
        {
            this.SecureDelegator.AllocateSelfServiceLicense(this._credentials, session, user, selfServiceAuthorized);
        }

        /// <summary>
        /// The three out collections are handed to the delegator as out arguments, so the caller
        /// receives exactly what the delegator assigns. The delegator must assign all three before
        /// returning normally.
        /// </summary>
        public override void ChangeUserSelfServiceLicenseInBatch(DBSession session, IdCollection userIds, bool newSelfServiceState, bool acquireLockFirst, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedToLockIds, out IdCollection failedUnknownIds)
        {
            this.SecureDelegator.ChangeUserSelfServiceLicenseInBatch(this._credentials, session, userIds, newSelfServiceState, acquireLockFirst, out failedIdsNotEnoughLicenses, out failedToLockIds, out failedUnknownIds);
        }

        /// <summary>
        /// Passes the lock identifier string to the delegator as given. The User returned is the
        /// delegator's result, including null if it returns null.
        /// </summary>
        public override User LockUserById(DBSession session, int id, string lockIdentifier)
        {
            return this.SecureDelegator.LockUserById(this._credentials, session, id, lockIdentifier);
        }

        /// <summary>
        /// Unlocks by numeric id only, with no lock identifier, unlike LockUserById above. Pairing
        /// a lock with its unlock depends on the delegator.
        /// </summary>
        public override void UnlockUserById(DBSession session, int id)
        {
            this.SecureDelegator.UnlockUserById(this._credentials, session, id);
        }

        /// <summary>
        /// The department argument may be whatever the caller holds, null included; this method
        /// does not check it before forwarding.
        /// </summary>
        public override UserCollection GetUsers(DBSession session, DepartmentInfo department)
        {
            return this.SecureDelegator.GetUsers(this._credentials, session, department);
        }

        /// <summary>
        /// Returns the delegator's object for the given numeric id without caching it, so each call
        /// reaches the delegator again.
        /// </summary>
        public override UserWithInvoiceInfo GetUserWithInvoiceInfo(DBSession session, int id)
        {
            return this.SecureDelegator.GetUserWithInvoiceInfo(this._credentials, session, id);
        }

        /// <summary>
        /// One of the calls with no DBSession parameter: the delegator gets only the credentials
        /// and the user.
        /// </summary>
        public override void AutoCreateSelfServiceUser(User user)
        {
            this.SecureDelegator.AutoCreateSelfServiceUser(this._credentials, user);
        }

        /// <summary>
        /// The login string goes through as given; an empty or null login reaches the delegator
        /// unaltered.
        /// </summary>
        public override bool IsUserLoginIdAvailable(string loginId)
        {
            return this.SecureDelegator.IsUserLoginIdAvailable(this._credentials, loginId);
        }

        /// <summary>
        /// The out string is bound directly to the delegator's out argument, so its value on a
        /// false return is whatever the delegator left in it.
        /// </summary>
        public override bool TryGetDomainUserBySid(string sid, out string domainUser)
        {
            return this.SecureDelegator.TryGetDomainUserBySid(this._credentials, sid, out domainUser);
        }

        /// <summary>
        /// Takes no arguments from the caller; the stored credentials are the only input the
        /// delegator receives.
        /// </summary>
        public override bool IsSelfServiceAutoCreateAllowed()
        {
            return this.SecureDelegator.IsSelfServiceAutoCreateAllowed(this._credentials);
        }

        /// <summary>
        /// Takes only a session. Filtering by e-mail is left to the delegator, since this method
        /// adds nothing.
        /// </summary>
        public override TechnicianCollection FindTechniciansWithEmail(DBSession session)
        {
            return this.SecureDelegator.FindTechniciansWithEmail(this._credentials, session);
        }

        /// <summary>
        /// The parameter is a SecurityCredentials. It is forwarded as a second credential after
        /// this instance's own, and the delegator decides which one applies.
        /// </summary>
        public override TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials adminCredentials)
        {
            return this.SecureDelegator.GetAllTechnicianInfos(this._credentials, adminCredentials);
        }

        /// <summary>
        /// Technician and licence type pass through together in one call, so the delegator sees
        /// both values in a single request.
        /// </summary>
        public override void PersistTechnician(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            this.SecureDelegator.PersistTechnician(this._credentials, session, technician, licenseTypeValue);
        }

        /// <summary>
        /// Forwards the same Technician instance; no lookup by id takes place here.
        /// </summary>
        public override void DeleteTechnician(DBSession session, Technician technician)
        {
            this.SecureDelegator.DeleteTechnician(this._credentials, session, technician);
        }

        /// <summary>
        /// The answer comes wholly from the delegator. This class keeps no login state that could
        /// change it.
        /// </summary>
        public override bool IsTechnicianLoggedIn(DBSession session, Technician technician)
        {
            return this.SecureDelegator.IsTechnicianLoggedIn(this._credentials, session, technician);
        }

        /// <summary>
        /// Same argument shape as PersistTechnician but a separate delegator method, so the two can
        /// differ in what they save.
        /// </summary>
        public override void SetLicenseType(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            this.SecureDelegator.SetLicenseType(this._credentials, session, technician, licenseTypeValue);
        }

        /// <summary>
        /// Two out collections rather than the three of the user batch; both bind directly to the
        /// delegator's out parameters.
        /// </summary>
        public override void ChangeTechnicianLicenseTypeInBatch(DBSession session, IdCollection technicianIds, LicenseTypeValue newLicenseTypeValue, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedIdsUnknown)
        {
            this.SecureDelegator.ChangeTechnicianLicenseTypeInBatch(this._credentials, session, technicianIds, newLicenseTypeValue, out failedIdsNotEnoughLicenses, out failedIdsUnknown);
        }

        /// <summary>
        /// Mirrors GetUsers for technicians, with the department argument passed through as
        /// received.
        /// </summary>
        public override TechnicianCollection GetTechnicians(DBSession session, DepartmentInfo department)
        {
            return this.SecureDelegator.GetTechnicians(this._credentials, session, department);
        }

        /// <summary>
        /// Returns the delegator's boolean for this technician and licence type; no count is
        /// computed here.
        /// </summary>
        public override bool IsTechnicianLicenseAvailable(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            return this.SecureDelegator.IsTechnicianLicenseAvailable(this._credentials, session, technician, licenseTypeValue);
        }

        /// <summary>
        /// Takes a TechnicianInfo rather than a Technician. The stored credentials and that info
        /// object are the whole input to the access decision.
        /// </summary>
        public override bool CheckAccessToTechnician(TechnicianInfo technicianInfo)
        {
            return this.SecureDelegator.CheckAccessToTechnician(this._credentials, technicianInfo);
        }

        /// <summary>
        /// Same out-parameter pass-through as TryGetDomainUserBySid, but against the technician
        /// method of the delegator.
        /// </summary>
        public override bool TryGetTechnicianDomainUserBySid(string sid, out string domainUser)
        {
            return this.SecureDelegator.TryGetTechnicianDomainUserBySid(this._credentials, sid, out domainUser);
        }

        /// <summary>
        /// Returns a login rather than a domain user. The out value on failure is whatever the
        /// delegator assigned.
        /// </summary>
        public override bool TryGetTechnicianLoginBySid(string sid, out string login)
        {
            return this.SecureDelegator.TryGetTechnicianLoginBySid(this._credentials, sid, out login);
        }

        /// <summary>
        /// Each of the three licence counts is a separate delegator call. Available is not derived
        /// here from total minus allocated, so the three results can come from separate reads.
        /// </summary>
        public override int GetTotalLicenseCount(LicenseTypeValue licenseTypeValue)
        {
            return this.SecureDelegator.GetTotalLicenseCount(this._credentials, licenseTypeValue);
        }

        /// <summary>
        /// Passes only the credentials and the licence type; no session is supplied for this count.
        /// </summary>
        public override int GetAllocatedLicenseCount(LicenseTypeValue licenseTypeValue)
        {
            return this.SecureDelegator.GetAllocatedLicenseCount(this._credentials, licenseTypeValue);
        }

        /// <summary>
        /// Fetched directly from the delegator rather than computed from the two counts above.
        /// </summary>
        public override int GetAvailableLicenseCount(LicenseTypeValue licenseTypeValue)
        {
            return this.SecureDelegator.GetAvailableLicenseCount(this._credentials, licenseTypeValue);
        }

        /// <summary>
        /// Like GetAllTechnicianInfos with a credential argument, the caller's credential follows
        /// the stored one. The overload at GetAllLocationInfos(DBSession) takes a session instead
        /// and passes no second credential.
        /// </summary>
        public override LocationInfoCollection GetAllLocationInfos(SecurityCredentials adminCredentials)
        {
            return this.SecureDelegator.GetAllLocationInfos(this._credentials, adminCredentials);
        }

        /// <summary>
        /// Pairs with GetAllDepartmentInfos(DBSession) further down; overload resolution on the
        /// argument type picks which delegator method is called.
        /// </summary>
        public override DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials adminCredentials)
        {
            return this.SecureDelegator.GetAllDepartmentInfos(this._credentials, adminCredentials);
        }

        /// <summary>
        /// Looks up by name; GetDepartment(DBSession, object) further down looks up by id. Both
        /// forward to the delegator's matching overload.
        /// </summary>
        public override Department GetDepartment(DBSession session, string departmentName)
        {
            return this.SecureDelegator.GetDepartment(this._credentials, session, departmentName);
        }

        /// <summary>
        /// Returns a single DepartmentInfo for a DepartmentNumber, whereas GetDepartments below
        /// returns a collection for the same input.
        /// </summary>
        public override DepartmentInfo FindFirstDepartmentInfo(DBSession session, DepartmentNumber departmentNumber)
        {
            return this.SecureDelegator.FindFirstDepartmentInfo(this._credentials, session, departmentNumber);
        }

        public override DepartmentCollection GetDepartments(DBSession session, DepartmentNumber departmentNumber)
        {
            return this.SecureDelegator.GetDepartments(this._credentials, session, departmentNumber);
        }

        /// <summary>
        /// Takes no session, only info objects. The two Can methods differ in direction, and each
        /// goes to its own delegator method.
        /// </summary>
        public override bool CanDepartmentPopulateDepartmentNumber(DepartmentInfo currentDepartment, DepartmentNumberInfo currentDepartmentNumber)
        {
            return this.SecureDelegator.CanDepartmentPopulateDepartmentNumber(this._credentials, currentDepartment, currentDepartmentNumber);
        }

        /// <summary>
        /// Same pair of info objects as the previous method but a different delegator method; the
        /// argument order is department first in both.
        /// </summary>
        public override bool CanDepartmentNumberPopulateDepartment(DepartmentInfo department, DepartmentNumberInfo departmentNumber)
        {
            return this.SecureDelegator.CanDepartmentNumberPopulateDepartment(this._credentials, department, departmentNumber);
        }

        /// <summary>
        /// Input is a DepartmentInfo. The object and string overloads further down look up by id
        /// and by number text.
        /// </summary>
        public override DepartmentNumber GetDepartmentNumber(DBSession session, DepartmentInfo departmentInfo)
        {
            return this.SecureDelegator.GetDepartmentNumber(this._credentials, session, departmentInfo);
        }

        /// <summary>
        /// The id goes with the name so the delegator can tell the record being edited apart from
        /// another with the same name; this class does no comparison itself.
        /// </summary>
        public override bool IsDuplicateTechnicianName(string name, int technicianId)
        {
            return this.SecureDelegator.IsDuplicateTechnicianName(this._credentials, name, technicianId);
        }

        /// <summary>
        /// Same id-with-value shape as IsDuplicateTechnicianName, applied to the login.
        /// </summary>
        public override bool IsDuplicateTechnicianLogin(string login, int technicianId)
        {
            return this.SecureDelegator.IsDuplicateTechnicianLogin(this._credentials, login, technicianId);
        }

        /// <summary>
        /// Each duplicate check sends the credentials, the candidate text and an id, with no
        /// session.
        /// </summary>
        public override bool IsDuplicateDepartment(string name, int departmentId)
        {
            return this.SecureDelegator.IsDuplicateDepartment(this._credentials, name, departmentId);
        }

        /// <summary>
        /// Completes the four duplicate checks; all of them forward straight to the delegator.
        /// </summary>
        public override bool IsDuplicateLocation(string name, int locationId)
        {
            return this.SecureDelegator.IsDuplicateLocation(this._credentials, name, locationId);
        }

        /// <summary>
        /// Returns the delegator's SearchHandler. The GetUserSearchResults overloads below take
        /// that handler back to fetch rows.
        /// </summary>
        public override SearchHandler SearchUsers(DBSession session, string searchTerms)
        {
            return this.SecureDelegator.SearchUsers(this._credentials, session, searchTerms);
        }

        /// <summary>
        /// Passes an IdCollection of ids to leave out. The two-argument overload below is a
        /// separate delegator method, not this one with an empty collection.
        /// </summary>
        public override DataSet GetUserSearchResults(DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds)
        {
            return this.SecureDelegator.GetUserSearchResults(this._credentials, session, searchHandler, filteredOutIds);
        }

        /// <summary>
        /// Calls the delegator's overload without a filter collection.
        /// </summary>
        public override DataSet GetUserSearchResults(DBSession session, SearchHandler searchHandler)
        {
            return this.SecureDelegator.GetUserSearchResults(this._credentials, session, searchHandler);
        }

        /// <summary>
        /// Search and result calls for departments, locations and technicians follow the same
        /// two-step pattern as users: search first, then fetch a DataSet with the handler.
        /// </summary>
        public override SearchHandler SearchDepartments(DBSession session, string searchTerms)
        {
            return this.SecureDelegator.SearchDepartments(this._credentials, session, searchTerms);
        }

        public override DataSet GetDepartmentSearchResults(DBSession session, SearchHandler searchHandler)
        {
            return this.SecureDelegator.GetDepartmentSearchResults(this._credentials, session, searchHandler);
        }

        /// <summary>
        /// Location search mirrors department search, session and text passed as given.
        /// </summary>
        public override SearchHandler SearchLocations(DBSession session, string searchTerms)
        {
            return this.SecureDelegator.SearchLocations(this._credentials, session, searchTerms);
        }

        public override DataSet GetLocationSearchResults(DBSession session, SearchHandler searchHandler)
        {
            return this.SecureDelegator.GetLocationSearchResults(this._credentials, session, searchHandler);
        }

        /// <summary>
        /// Technician search takes a session, but its result methods below take no session.
        /// </summary>
        public override SearchHandler SearchTechnicians(DBSession session, string searchTerms)
        {
            return this.SecureDelegator.SearchTechnicians(this._credentials, session, searchTerms);
        }

        /// <summary>
        /// Passes two credentials, the stored one first and the caller's second, together with the
        /// handler.
        /// </summary>
        public override DataSet GetTechnicianSearchResults(SecurityCredentials securityCredentials, SearchHandler searchHandler)
        {
            return this.SecureDelegator.GetTechnicianSearchResults(this._credentials, securityCredentials, searchHandler);
        }

        /// <summary>
        /// Sends only the stored credentials and the handler.
        /// </summary>
        public override DataSet GetTechnicianSearchResults(SearchHandler searchHandler)
        {
            return this.SecureDelegator.GetTechnicianSearchResults(this._credentials, searchHandler);
        }

        /// <summary>
        /// Attachment calls take a repository name, an owner id and an attachment name, and no
        /// session. The byte array returned is the delegator's own result.
        /// </summary>
        public override byte[] GetFileAttachment(string repositoryName, int Id, string attachmentName)
        {
            return this.SecureDelegator.GetFileAttachment(this._credentials, repositoryName, Id, attachmentName);
        }

        /// <summary>
        /// Deletes one named attachment; DeleteFileAttachments below omits the name and covers
        /// every attachment for the id.
        /// </summary>
        public override void DeleteFileAttachment(string repositoryName, int Id, string attachmentName)
        {
            this.SecureDelegator.DeleteFileAttachment(this._credentials, repositoryName, Id, attachmentName);
        }

        public override void DeleteFileAttachments(string repositoryName, int Id)
        {
            this.SecureDelegator.DeleteFileAttachments(this._credentials, repositoryName, Id);
        }

        /// <summary>
        /// The content array is passed before the identifying arguments, matching the delegator's
        /// parameter order.
        /// </summary>
        public override void CreateFileAttachment(byte[] fileContent, string repositoryName, int Id, string attachmentName)
        {
            this.SecureDelegator.CreateFileAttachment(this._credentials, fileContent, repositoryName, Id, attachmentName);
        }

        /// <summary>
        /// Stored credentials first, then the caller's credentials and the id of the technician
        /// whose progress is reset.
        /// </summary>
        public override void ResetGuidedTaskProgressForTechnician(SecurityCredentials clientCredentials, int technicianIdToReset)
        {
            this.SecureDelegator.ResetGuidedTaskProgressForTechnician(this._credentials, clientCredentials, technicianIdToReset);
        }

        /// <summary>
        /// The boolean goes through as received. The import itself happens in the delegator,
        /// synchronously with respect to this call.
        /// </summary>
        public override void ImportDirectoryData(bool isRequestedMonitoringCycle)
        {
            this.SecureDelegator.ImportDirectoryData(this._credentials, isRequestedMonitoringCycle);
        }

        /// <summary>
        /// Takes a DirectoryLocation and returns the delegator's collection; no session is
        /// involved.
        /// </summary>
        public override DirectoryObjectCollection SearchForDirectoryObjects(DirectoryLocation location)
        {
            return this.SecureDelegator.SearchForDirectoryObjects(this._credentials, location);
        }

        /// <summary>
        /// Same directory location input as the search above, returning a StringList from the
        /// delegator.
        /// </summary>
        public override StringList FetchDirectorySchema(DirectoryLocation directoryLocation)
        {
            return this.SecureDelegator.FetchDirectorySchema(this._credentials, directoryLocation);
        }

        /// <summary>
        /// The five string and id arguments keep their order exactly; swapping any of the file or
        /// section names would be caught only by the delegator.
        /// </summary>
        public override string GetPreviewReport(DBSession dbSession, string configurationFileName, string moduleSectionName, string templateSectionName, string styleSheetFileName, int recordId)
        {
            return this.SecureDelegator.GetPreviewReport(this._credentials, dbSession, configurationFileName, moduleSectionName, templateSectionName, styleSheetFileName, recordId);
        }

        /// <summary>
        /// The date goes through unchanged, so any time zone handling is the delegator's.
        /// </summary>
        public override int GetNewAnnouncementCount(DBSession dbSession, System.DateTime lastCheckDate)
        {
            return this.SecureDelegator.GetNewAnnouncementCount(this._credentials, dbSession, lastCheckDate);
        }

        /// <summary>
        /// Returns every matching view; FindHardwareTreeView below narrows to one by viewId.
        /// </summary>
        public override GridViewCollection FindHardwareTreeViews(DBSession dbSession, string systemAssetTypeName, int technicianId)
        {
            return this.SecureDelegator.FindHardwareTreeViews(this._credentials, dbSession, systemAssetTypeName, technicianId);
        }

        public override GridView FindHardwareTreeView(DBSession dbSession, string systemAssetTypeName, int technicianId, int viewId)
        {
            return this.SecureDelegator.FindHardwareTreeView(this._credentials, dbSession, systemAssetTypeName, technicianId, viewId);
        }

        /// <summary>
        /// No technician id here, unlike the two Find methods above.
        /// </summary>
        public override GridView GetDefaultHardwareTreeView(DBSession dbSession, string systemAssetTypeName)
        {
            return this.SecureDelegator.GetDefaultHardwareTreeView(this._credentials, dbSession, systemAssetTypeName);
        }

        /// <summary>
        /// Lookup by grid view name and technician; GetDefaultGridView below uses a grid key and no
        /// technician.
        /// </summary>
        public override GridViewCollection FindTechnicianGridViews(DBSession dbSession, string gridViewName, int technicianId)
        {
            return this.SecureDelegator.FindTechnicianGridViews(this._credentials, dbSession, gridViewName, technicianId);
        }

        public override GridView GetDefaultGridView(DBSession dbSession, string gridKey)
        {
            return this.SecureDelegator.GetDefaultGridView(this._credentials, dbSession, gridKey);
        }

        /// <summary>
        /// The guided task methods take a DBSession and forward the log object or id unchanged.
        /// </summary>
        public override void PersistGuidedTaskLog(DBSession session, GuidedTaskLog o)
        {
            this.SecureDelegator.PersistGuidedTaskLog(this._credentials, session, o);
        }

        public override GuidedTaskLog GetGuidedTaskLog(DBSession session, object id)
        {
            return this.SecureDelegator.GetGuidedTaskLog(this._credentials, session, id);
        }

        /// <summary>
        /// GetGuidedTaskLogsByTechnicianId and GetAllGuidedTaskLogsByTechnicianId take identical
        /// arguments but call two separate delegator methods.
        /// </summary>
        public override GuidedTaskLogCollection GetGuidedTaskLogsByTechnicianId(DBSession session, int technicianId)
        {
            return this.SecureDelegator.GetGuidedTaskLogsByTechnicianId(this._credentials, session, technicianId);
        }

        public override GuidedTaskLogCollection GetAllGuidedTaskLogsByTechnicianId(DBSession session, int technicianId)
        {
            return this.SecureDelegator.GetAllGuidedTaskLogsByTechnicianId(this._credentials, session, technicianId);
        }

        /// <summary>
        /// Id is typed object, so any key type the delegator accepts can be passed; no conversion
        /// happens here.
        /// </summary>
        public override User GetUser(DBSession session, object id)
        {
            return this.SecureDelegator.GetUser(this._credentials, session, id);
        }

        /// <summary>
        /// The obtainLock flag selects nothing in this class; it goes to the delegator's
        /// three-argument GetUser overload.
        /// </summary>
        public override User GetUser(DBSession session, object id, bool obtainLock)
        {
            return this.SecureDelegator.GetUser(this._credentials, session, id, obtainLock);
        }

        public override UserInfo GetUserInfo(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserInfo(this._credentials, session, id);
        }

        public override UserCollection FindByDomainUser(DBSession session, string domainuser)
        {
            return this.SecureDelegator.FindByDomainUser(this._credentials, session, domainuser);
        }

        public override User GetByDomainUser(DBSession session, string domainUser)
        {
            return this.SecureDelegator.GetByDomainUser(this._credentials, session, domainUser);
        }

        public override User GetUserBySID(DBSession session, string sid)
        {
            return this.SecureDelegator.GetUserBySID(this._credentials, session, sid);
        }

        public override UserCollection FindBySID(DBSession session, string sid)
        {
            return this.SecureDelegator.FindBySID(this._credentials, session, sid);
        }

        /// <summary>
        /// Every Convert overload here shares one name; the compile-time type of info picks which
        /// delegator Convert runs.
        /// </summary>
        public override User Convert(DBSession session, UserInfo info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        /// <summary>
        /// Persist is a separate call from create and update; this class gives no hint whether the
        /// delegator inserts or updates.
        /// </summary>
        public override void PersistUser(DBSession session, User o)
        {
            this.SecureDelegator.PersistUser(this._credentials, session, o);
        }

        /// <summary>
        /// Returns the delegator's boolean. This overload takes the User object, while
        /// UnlockUserById above takes an id.
        /// </summary>
        public override bool UnlockUser(DBSession session, User lockableObject)
        {
            return this.SecureDelegator.UnlockUser(this._credentials, session, lockableObject);
        }

        /// <summary>
        /// Find methods return collections while Get methods return one object; each pair goes to
        /// its own delegator method.
        /// </summary>
        public override UserCollection FindUsersByLogin(DBSession session, string login)
        {
            return this.SecureDelegator.FindUsersByLogin(this._credentials, session, login);
        }

        public override User GetUserByLogin(DBSession session, string login)
        {
            return this.SecureDelegator.GetUserByLogin(this._credentials, session, login);
        }

        public override User GetUserByFullName(DBSession session, string fullName)
        {
            return this.SecureDelegator.GetUserByFullName(this._credentials, session, fullName);
        }

        /// <summary>
        /// Returns whatever collection the delegator builds; no paging or filtering is applied
        /// here.
        /// </summary>
        public override UserCollection GetAllUsers(DBSession session)
        {
            return this.SecureDelegator.GetAllUsers(this._credentials, session);
        }

        public override int GetAssetCount(DBSession session, User user)
        {
            return this.SecureDelegator.GetAssetCount(this._credentials, session, user);
        }

        /// <summary>
        /// The technician lookups repeat the user lookups by id, domain user, SID, name and login,
        /// each forwarding unchanged.
        /// </summary>
        public override Technician GetTechnician(DBSession session, object id)
        {
            return this.SecureDelegator.GetTechnician(this._credentials, session, id);
        }

        public override TechnicianInfo GetTechnicianInfo(DBSession session, object id)
        {
            return this.SecureDelegator.GetTechnicianInfo(this._credentials, session, id);
        }

        public override TechnicianCollection FindTechniciansByDomainUser(DBSession session, string domainuser)
        {
            return this.SecureDelegator.FindTechniciansByDomainUser(this._credentials, session, domainuser);
        }

        public override Technician GetTechnicianByDomainUser(DBSession session, string domainUser)
        {
            return this.SecureDelegator.GetTechnicianByDomainUser(this._credentials, session, domainUser);
        }

        public override Technician GetTechnicianBySID(DBSession session, string sid)
        {
            return this.SecureDelegator.GetTechnicianBySID(this._credentials, session, sid);
        }

        public override TechnicianCollection FindTechniciansBySID(DBSession session, string sid)
        {
            return this.SecureDelegator.FindTechniciansBySID(this._credentials, session, sid);
        }

        public override Technician GetTechnicianByName(DBSession session, string name)
        {
            return this.SecureDelegator.GetTechnicianByName(this._credentials, session, name);
        }

        public override Technician GetTechnicianByLogin(DBSession session, string login)
        {
            return this.SecureDelegator.GetTechnicianByLogin(this._credentials, session, login);
        }

        public override TechnicianInfoCollection FindTechnicianInfosByName(DBSession session, string name)
        {
            return this.SecureDelegator.FindTechnicianInfosByName(this._credentials, session, name);
        }

        public override TechnicianInfo GetTechnicianInfoByLogin(DBSession session, string login)
        {
            return this.SecureDelegator.GetTechnicianInfoByLogin(this._credentials, session, login);
        }

        public override TechnicianCollection FindTechniciansByName(DBSession session, string name)
        {
            return this.SecureDelegator.FindTechniciansByName(this._credentials, session, name);
        }

        public override TechnicianCollection FindTechniciansByLogin(DBSession session, string login)
        {
            return this.SecureDelegator.FindTechniciansByLogin(this._credentials, session, login);
        }

        /// <summary>
        /// GetAllTechnicians and GetAllLoggedInTechnicians differ only in which delegator method
        /// they call.
        /// </summary>
        public override TechnicianCollection GetAllTechnicians(DBSession session)
        {
            return this.SecureDelegator.GetAllTechnicians(this._credentials, session);
        }

        public override TechnicianCollection GetAllLoggedInTechnicians(DBSession session)
        {
            return this.SecureDelegator.GetAllLoggedInTechnicians(this._credentials, session);
        }

        /// <summary>
        /// Session-based overload; the one near the top of the class takes a SecurityCredentials
        /// instead.
        /// </summary>
        public override TechnicianInfoCollection GetAllTechnicianInfos(DBSession session)
        {
            return this.SecureDelegator.GetAllTechnicianInfos(this._credentials, session);
        }

        public override Technician Convert(DBSession session, TechnicianInfo info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        /// <summary>
        /// Create methods return object, the delegator's result passed back without a cast.
        /// </summary>
        public override object CreatePolicy(DBSession session, Policy o)
        {
            return this.SecureDelegator.CreatePolicy(this._credentials, session, o);
        }

        public override void UpdatePolicy(DBSession session, Policy o)
        {
            this.SecureDelegator.UpdatePolicy(this._credentials, session, o);
        }

        public override void DeletePolicy(DBSession session, Policy o)
        {
            this.SecureDelegator.DeletePolicy(this._credentials, session, o);
        }

        public override Policy GetPolicy(DBSession session, object id)
        {
            return this.SecureDelegator.GetPolicy(this._credentials, session, id);
        }

        /// <summary>
        /// The string overload looks up by name, the object overload above by id.
        /// </summary>
        public override Policy GetPolicy(DBSession session, string name)
        {
            return this.SecureDelegator.GetPolicy(this._credentials, session, name);
        }

        public override PolicyCollection GetAllPublicPolicies(DBSession session)
        {
            return this.SecureDelegator.GetAllPublicPolicies(this._credentials, session);
        }

        public override void PersistPolicy(DBSession session, Policy o)
        {
            this.SecureDelegator.PersistPolicy(this._credentials, session, o);
        }

        /// <summary>
        /// GetDefaultPolicy returns a full Policy; GetDefaultPolicyInfo below returns the info
        /// form.
        /// </summary>
        public override Policy GetDefaultPolicy(DBSession session)
        {
            return this.SecureDelegator.GetDefaultPolicy(this._credentials, session);
        }

        public override PolicyCollection FindPoliciesByName(DBSession session, string name)
        {
            return this.SecureDelegator.FindPoliciesByName(this._credentials, session, name);
        }

        public override PolicyInfo GetPolicyInfo(DBSession session, object id)
        {
            return this.SecureDelegator.GetPolicyInfo(this._credentials, session, id);
        }

        public override Policy Convert(DBSession session, PolicyInfo info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        public override PolicyInfoCollection GetAllPolicyInfos(DBSession session)
        {
            return this.SecureDelegator.GetAllPolicyInfos(this._credentials, session);
        }

        public override PolicyInfoCollection FindPolicyInfosByName(DBSession session, string name)
        {
            return this.SecureDelegator.FindPolicyInfosByName(this._credentials, session, name);
        }

        public override PolicyInfo GetDefaultPolicyInfo(DBSession session)
        {
            return this.SecureDelegator.GetDefaultPolicyInfo(this._credentials, session);
        }

        public override PolicyInfoCollection GetAllPublicPolicyInfos(DBSession session)
        {
            return this.SecureDelegator.GetAllPublicPolicyInfos(this._credentials, session);
        }

        public override PolicyInfo GetPolicyInfo(DBSession session, string name)
        {
            return this.SecureDelegator.GetPolicyInfo(this._credentials, session, name);
        }

        /// <summary>
        /// Locations, vendors, networks, departments and department numbers each have create,
        /// update, delete, get, convert and persist calls in the same forwarding shape.
        /// </summary>
        public override object CreateLocation(DBSession session, Location o)
        {
            return this.SecureDelegator.CreateLocation(this._credentials, session, o);
        }

        public override void UpdateLocation(DBSession session, Location o)
        {
            this.SecureDelegator.UpdateLocation(this._credentials, session, o);
        }

        public override void DeleteLocation(DBSession session, Location o)
        {
            this.SecureDelegator.DeleteLocation(this._credentials, session, o);
        }

        public override Location GetLocation(DBSession session, object id)
        {
            return this.SecureDelegator.GetLocation(this._credentials, session, id);
        }

        public override LocationInfo GetLocationInfo(DBSession session, object id)
        {
            return this.SecureDelegator.GetLocationInfo(this._credentials, session, id);
        }

        public override Location GetLocation(DBSession session, string name)
        {
            return this.SecureDelegator.GetLocation(this._credentials, session, name);
        }

        public override LocationCollection GetAllLocations(DBSession session)
        {
            return this.SecureDelegator.GetAllLocations(this._credentials, session);
        }

        public override LocationInfoCollection GetAllLocationInfos(DBSession session)
        {
            return this.SecureDelegator.GetAllLocationInfos(this._credentials, session);
        }

        public override Location Convert(DBSession session, LocationInfo info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        public override void PersistLocation(DBSession session, Location o)
        {
            this.SecureDelegator.PersistLocation(this._credentials, session, o);
        }

        public override LocationCollection FindLocationsByName(DBSession session, string locationName)
        {
            return this.SecureDelegator.FindLocationsByName(this._credentials, session, locationName);
        }

        /// <summary>
        /// Vendor calls follow the location pattern, with the create result returned as object.
        /// </summary>
        public override object CreateVendor(DBSession session, Vendor o)
        {
            return this.SecureDelegator.CreateVendor(this._credentials, session, o);
        }

        public override void PersistVendor(DBSession session, Vendor o)
        {
            this.SecureDelegator.PersistVendor(this._credentials, session, o);
        }

        public override void UpdateVendor(DBSession session, Vendor o)
        {
            this.SecureDelegator.UpdateVendor(this._credentials, session, o);
        }

        public override void DeleteVendor(DBSession session, Vendor o)
        {
            this.SecureDelegator.DeleteVendor(this._credentials, session, o);
        }

        public override Vendor GetVendor(DBSession session, object id)
        {
            return this.SecureDelegator.GetVendor(this._credentials, session, id);
        }

        public override VendorInfo GetVendorInfo(DBSession session, object id)
        {
            return this.SecureDelegator.GetVendorInfo(this._credentials, session, id);
        }

        public override VendorCollection FindVendorsByName(DBSession session, string vendorName)
        {
            return this.SecureDelegator.FindVendorsByName(this._credentials, session, vendorName);
        }

        public override Vendor GetVendor(DBSession session, string name)
        {
            return this.SecureDelegator.GetVendor(this._credentials, session, name);
        }

        public override VendorInfoCollection GetAllVendorInfos(DBSession session)
        {
            return this.SecureDelegator.GetAllVendorInfos(this._credentials, session);
        }

        public override Vendor Convert(DBSession session, VendorInfo info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        /// <summary>
        /// Network calls follow the same pattern; name lookups return collections.
        /// </summary>
        public override object CreateNetwork(DBSession session, Network o)
        {
            return this.SecureDelegator.CreateNetwork(this._credentials, session, o);
        }

        public override void UpdateNetwork(DBSession session, Network o)
        {
            this.SecureDelegator.UpdateNetwork(this._credentials, session, o);
        }

        public override void DeleteNetwork(DBSession session, Network o)
        {
            this.SecureDelegator.DeleteNetwork(this._credentials, session, o);
        }

        public override Network GetNetwork(DBSession session, object id)
        {
            return this.SecureDelegator.GetNetwork(this._credentials, session, id);
        }

        public override NetworkInfo GetNetworkInfo(DBSession session, object id)
        {
            return this.SecureDelegator.GetNetworkInfo(this._credentials, session, id);
        }

        public override Network GetNetwork(DBSession session, string name)
        {
            return this.SecureDelegator.GetNetwork(this._credentials, session, name);
        }

        public override NetworkInfoCollection GetAllNetworkInfos(DBSession session)
        {
            return this.SecureDelegator.GetAllNetworkInfos(this._credentials, session);
        }

        public override Network Convert(DBSession session, NetworkInfo info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        public override void PersistNetwork(DBSession session, Network o)
        {
            this.SecureDelegator.PersistNetwork(this._credentials, session, o);
        }

        public override NetworkCollection FindNetworksByName(DBSession session, string networkName)
        {
            return this.SecureDelegator.FindNetworksByName(this._credentials, session, networkName);
        }

        /// <summary>
        /// Department create, update and delete forward the same Department instance the caller
        /// supplied.
        /// </summary>
        public override object CreateDepartment(DBSession session, Department o)
        {
            return this.SecureDelegator.CreateDepartment(this._credentials, session, o);
        }

        public override void UpdateDepartment(DBSession session, Department o)
        {
            this.SecureDelegator.UpdateDepartment(this._credentials, session, o);
        }

        public override void DeleteDepartment(DBSession session, Department o)
        {
            this.SecureDelegator.DeleteDepartment(this._credentials, session, o);
        }

        public override Department GetDepartment(DBSession session, object id)
        {
            return this.SecureDelegator.GetDepartment(this._credentials, session, id);
        }

        public override DepartmentInfo GetDepartmentInfo(DBSession session, object id)
        {
            return this.SecureDelegator.GetDepartmentInfo(this._credentials, session, id);
        }

        public override DepartmentInfoCollection GetAllDepartmentInfos(DBSession session)
        {
            return this.SecureDelegator.GetAllDepartmentInfos(this._credentials, session);
        }

        public override Department Convert(DBSession session, DepartmentInfo info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        public override void PersistDepartment(DBSession session, Department o)
        {
            this.SecureDelegator.PersistDepartment(this._credentials, session, o);
        }

        public override DepartmentCollection FindDepartmentsByName(DBSession session, string name)
        {
            return this.SecureDelegator.FindDepartmentsByName(this._credentials, session, name);
        }

        /// <summary>
        /// Department number calls include a string lookup that forwards the number text as given.
        /// </summary>
        public override object CreateDepartmentNumber(DBSession session, DepartmentNumber o)
        {
            return this.SecureDelegator.CreateDepartmentNumber(this._credentials, session, o);
        }

        public override void UpdateDepartmentNumber(DBSession session, DepartmentNumber o)
        {
            this.SecureDelegator.UpdateDepartmentNumber(this._credentials, session, o);
        }

        public override void DeleteDepartmentNumber(DBSession session, DepartmentNumber o)
        {
            this.SecureDelegator.DeleteDepartmentNumber(this._credentials, session, o);
        }

        public override DepartmentNumber GetDepartmentNumber(DBSession session, object id)
        {
            return this.SecureDelegator.GetDepartmentNumber(this._credentials, session, id);
        }

        public override DepartmentNumberInfo GetDepartmentNumberInfo(DBSession session, object id)
        {
            return this.SecureDelegator.GetDepartmentNumberInfo(this._credentials, session, id);
        }

        public override DepartmentNumber GetDepartmentNumber(DBSession session, string number)
        {
            return this.SecureDelegator.GetDepartmentNumber(this._credentials, session, number);
        }

        public override DepartmentNumberCollection FindDepartmentNumbersByNumber(DBSession session, string number)
        {
            return this.SecureDelegator.FindDepartmentNumbersByNumber(this._credentials, session, number);
        }

        public override DepartmentNumberCollection GetAllDepartmentNumbers(DBSession session)
        {
            return this.SecureDelegator.GetAllDepartmentNumbers(this._credentials, session);
        }

        public override void PersistDepartmentNumber(DBSession session, DepartmentNumber o)
        {
            this.SecureDelegator.PersistDepartmentNumber(this._credentials, session, o);
        }

        public override DepartmentNumberInfoCollection GetAllDepartmentNumberInfos(DBSession session)
        {
            return this.SecureDelegator.GetAllDepartmentNumberInfos(this._credentials, session);
        }

        public override DepartmentNumber Convert(DBSession session, DepartmentNumberInfo info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        /// <summary>
        /// Priorities have no create or update call here, only persist, get, find, convert and
        /// delete.
        /// </summary>
        public override PriorityInfoCollection GetAllPriorityInfos(DBSession session)
        {
            return this.SecureDelegator.GetAllPriorityInfos(this._credentials, session);
        }

        public override PriorityInfo GetPriorityInfo(DBSession session, object id)
        {
            return this.SecureDelegator.GetPriorityInfo(this._credentials, session, id);
        }

        public override Priority Convert(DBSession session, PriorityInfo info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        public override void PersistPriority(DBSession session, Priority o)
        {
            this.SecureDelegator.PersistPriority(this._credentials, session, o);
        }

        public override PriorityCollection FindPrioritiesByName(DBSession session, string priorityName)
        {
            return this.SecureDelegator.FindPrioritiesByName(this._credentials, session, priorityName);
        }

        public override Priority GetPriority(DBSession session, object id)
        {
            return this.SecureDelegator.GetPriority(this._credentials, session, id);
        }

        public override void DeletePriority(DBSession session, Priority o)
        {
            this.SecureDelegator.DeletePriority(this._credentials, session, o);
        }

        /// <summary>
        /// UserLookup1 through UserLookup8 each have seven identically shaped methods: all infos,
        /// one info, convert, persist, get, delete and find by name.
        /// </summary>
        public override UserLookup1InfoCollection GetAllUserLookup1Infos(DBSession session)
        {
            return this.SecureDelegator.GetAllUserLookup1Infos(this._credentials, session);
        }

        public override UserLookup1Info GetUserLookup1Info(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup1Info(this._credentials, session, id);
        }

        public override UserLookup1 Convert(DBSession session, UserLookup1Info info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        public override void PersistUserLookup1(DBSession session, UserLookup1 o)
        {
            this.SecureDelegator.PersistUserLookup1(this._credentials, session, o);
        }

        public override UserLookup1 GetUserLookup1(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup1(this._credentials, session, id);
        }

        public override void DeleteUserLookup1(DBSession session, UserLookup1 o)
        {
            this.SecureDelegator.DeleteUserLookup1(this._credentials, session, o);
        }

        public override UserLookup1Collection FindUserLookup1ByName(DBSession session, string udfName)
        {
            return this.SecureDelegator.FindUserLookup1ByName(this._credentials, session, udfName);
        }

        /// <summary>
        /// UserLookup2 repeats the UserLookup1 set; only the types and delegator method names
        /// differ.
        /// </summary>
        public override UserLookup2InfoCollection GetAllUserLookup2Infos(DBSession session)
        {
            return this.SecureDelegator.GetAllUserLookup2Infos(this._credentials, session);
        }

        public override UserLookup2Info GetUserLookup2Info(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup2Info(this._credentials, session, id);
        }

        public override UserLookup2 Convert(DBSession session, UserLookup2Info info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        public override void PersistUserLookup2(DBSession session, UserLookup2 o)
        {
            this.SecureDelegator.PersistUserLookup2(this._credentials, session, o);
        }

        public override UserLookup2 GetUserLookup2(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup2(this._credentials, session, id);
        }

        public override void DeleteUserLookup2(DBSession session, UserLookup2 o)
        {
            this.SecureDelegator.DeleteUserLookup2(this._credentials, session, o);
        }

        public override UserLookup2Collection FindUserLookup2ByName(DBSession session, string udfName)
        {
            return this.SecureDelegator.FindUserLookup2ByName(this._credentials, session, udfName);
        }

        /// <summary>
        /// UserLookup3; the udfName argument on its find method passes through unchanged as in the
        /// other lookups.
        /// </summary>
        public override UserLookup3InfoCollection GetAllUserLookup3Infos(DBSession session)
        {
            return this.SecureDelegator.GetAllUserLookup3Infos(this._credentials, session);
        }

        public override UserLookup3Info GetUserLookup3Info(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup3Info(this._credentials, session, id);
        }

        public override UserLookup3 Convert(DBSession session, UserLookup3Info info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        public override void PersistUserLookup3(DBSession session, UserLookup3 o)
        {
            this.SecureDelegator.PersistUserLookup3(this._credentials, session, o);
        }

        public override UserLookup3 GetUserLookup3(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup3(this._credentials, session, id);
        }

        public override void DeleteUserLookup3(DBSession session, UserLookup3 o)
        {
            this.SecureDelegator.DeleteUserLookup3(this._credentials, session, o);
        }

        public override UserLookup3Collection FindUserLookup3ByName(DBSession session, string udfName)
        {
            return this.SecureDelegator.FindUserLookup3ByName(this._credentials, session, udfName);
        }

        /// <summary>
        /// UserLookup4 follows the same seven-method pattern.
        /// </summary>
        public override UserLookup4InfoCollection GetAllUserLookup4Infos(DBSession session)
        {
            return this.SecureDelegator.GetAllUserLookup4Infos(this._credentials, session);
        }

        public override UserLookup4Info GetUserLookup4Info(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup4Info(this._credentials, session, id);
        }

        public override UserLookup4 Convert(DBSession session, UserLookup4Info info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        public override void PersistUserLookup4(DBSession session, UserLookup4 o)
        {
            this.SecureDelegator.PersistUserLookup4(this._credentials, session, o);
        }

        public override UserLookup4 GetUserLookup4(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup4(this._credentials, session, id);
        }

        public override void DeleteUserLookup4(DBSession session, UserLookup4 o)
        {
            this.SecureDelegator.DeleteUserLookup4(this._credentials, session, o);
        }

        public override UserLookup4Collection FindUserLookup4ByName(DBSession session, string udfName)
        {
            return this.SecureDelegator.FindUserLookup4ByName(this._credentials, session, udfName);
        }

        /// <summary>
        /// UserLookup5 follows the same pattern.
        /// </summary>
        public override UserLookup5InfoCollection GetAllUserLookup5Infos(DBSession session)
        {
            return this.SecureDelegator.GetAllUserLookup5Infos(this._credentials, session);
        }

        public override UserLookup5Info GetUserLookup5Info(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup5Info(this._credentials, session, id);
        }

        public override UserLookup5 Convert(DBSession session, UserLookup5Info info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        public override void PersistUserLookup5(DBSession session, UserLookup5 o)
        {
            this.SecureDelegator.PersistUserLookup5(this._credentials, session, o);
        }

        public override UserLookup5 GetUserLookup5(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup5(this._credentials, session, id);
        }

        public override void DeleteUserLookup5(DBSession session, UserLookup5 o)
        {
            this.SecureDelegator.DeleteUserLookup5(this._credentials, session, o);
        }

        public override UserLookup5Collection FindUserLookup5ByName(DBSession session, string udfName)
        {
            return this.SecureDelegator.FindUserLookup5ByName(this._credentials, session, udfName);
        }

        /// <summary>
        /// UserLookup6 follows the same pattern.
        /// </summary>
        public override UserLookup6InfoCollection GetAllUserLookup6Infos(DBSession session)
        {
            return this.SecureDelegator.GetAllUserLookup6Infos(this._credentials, session);
        }

        public override UserLookup6Info GetUserLookup6Info(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup6Info(this._credentials, session, id);
        }

        public override UserLookup6 Convert(DBSession session, UserLookup6Info info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        public override void PersistUserLookup6(DBSession session, UserLookup6 o)
        {
            this.SecureDelegator.PersistUserLookup6(this._credentials, session, o);
        }

        public override UserLookup6 GetUserLookup6(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup6(this._credentials, session, id);
        }

        public override void DeleteUserLookup6(DBSession session, UserLookup6 o)
        {
            this.SecureDelegator.DeleteUserLookup6(this._credentials, session, o);
        }

        public override UserLookup6Collection FindUserLookup6ByName(DBSession session, string udfName)
        {
            return this.SecureDelegator.FindUserLookup6ByName(this._credentials, session, udfName);
        }

        /// <summary>
        /// UserLookup7 follows the same pattern.
        /// </summary>
        public override UserLookup7InfoCollection GetAllUserLookup7Infos(DBSession session)
        {
            return this.SecureDelegator.GetAllUserLookup7Infos(this._credentials, session);
        }

        public override UserLookup7Info GetUserLookup7Info(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup7Info(this._credentials, session, id);
        }

        public override UserLookup7 Convert(DBSession session, UserLookup7Info info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        public override void PersistUserLookup7(DBSession session, UserLookup7 o)
        {
            this.SecureDelegator.PersistUserLookup7(this._credentials, session, o);
        }

        public override UserLookup7 GetUserLookup7(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup7(this._credentials, session, id);
        }

        public override void DeleteUserLookup7(DBSession session, UserLookup7 o)
        {
            this.SecureDelegator.DeleteUserLookup7(this._credentials, session, o);
        }

        public override UserLookup7Collection FindUserLookup7ByName(DBSession session, string udfName)
        {
            return this.SecureDelegator.FindUserLookup7ByName(this._credentials, session, udfName);
        }

        /// <summary>
        /// UserLookup8 closes the numbered lookups; a change to one set usually needs the same
        /// change in all eight.
        /// </summary>
        public override UserLookup8InfoCollection GetAllUserLookup8Infos(DBSession session)
        {
            return this.SecureDelegator.GetAllUserLookup8Infos(this._credentials, session);
        }

        public override UserLookup8Info GetUserLookup8Info(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup8Info(this._credentials, session, id);
        }

        public override UserLookup8 Convert(DBSession session, UserLookup8Info info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        public override void PersistUserLookup8(DBSession session, UserLookup8 o)
        {
            this.SecureDelegator.PersistUserLookup8(this._credentials, session, o);
        }

        public override UserLookup8 GetUserLookup8(DBSession session, object id)
        {
            return this.SecureDelegator.GetUserLookup8(this._credentials, session, id);
        }

        public override void DeleteUserLookup8(DBSession session, UserLookup8 o)
        {
            this.SecureDelegator.DeleteUserLookup8(this._credentials, session, o);
        }

        public override UserLookup8Collection FindUserLookup8ByName(DBSession session, string udfName)
        {
            return this.SecureDelegator.FindUserLookup8ByName(this._credentials, session, udfName);
        }

        /// <summary>
        /// Announcements have create, delete, get, list and persist calls. The self-service list is
        /// a separate delegator method rather than a filter applied here.
        /// </summary>
        public override object CreateAnnouncement(DBSession session, Announcement o)
        {
            return this.SecureDelegator.CreateAnnouncement(this._credentials, session, o);
        }

        public override void DeleteAnnouncement(DBSession session, Announcement o)
        {
            this.SecureDelegator.DeleteAnnouncement(this._credentials, session, o);
        }

        public override AnnouncementCollection GetAllAnnouncements(DBSession session)
        {
            return this.SecureDelegator.GetAllAnnouncements(this._credentials, session);
        }

        public override AnnouncementCollection GetAllSelfServiceAnnouncements(DBSession session)
        {
            return this.SecureDelegator.GetAllSelfServiceAnnouncements(this._credentials, session);
        }

        public override void PersistAnnouncement(DBSession session, Announcement o)
        {
            this.SecureDelegator.PersistAnnouncement(this._credentials, session, o);
        }

        public override Announcement GetAnnouncement(DBSession session, object id)
        {
            return this.SecureDelegator.GetAnnouncement(this._credentials, session, id);
        }

        /// <summary>
        /// Licence types can only be listed and converted through this class.
        /// </summary>
        public override LicenseTypeInfoCollection GetAllLicenseTypeInfos(DBSession session)
        {
            return this.SecureDelegator.GetAllLicenseTypeInfos(this._credentials, session);
        }

        public override LicenseType Convert(DBSession session, LicenseTypeInfo info)
        {
            return this.SecureDelegator.Convert(this._credentials, session, info);
        }

        /// <summary>
        /// Reads one system log message by id through the delegator.
        /// </summary>
        public override SystemLogMessage GetSystemLogMessage(DBSession session, object id)
        {
            return this.SecureDelegator.GetSystemLogMessage(this._credentials, session, id);
        }

        /// <summary>
        /// technicianId is nullable, so the caller can pass null and the delegator receives null
        /// rather than a default number.
        /// </summary>
        public override GridViewCollection FindGridViews(DBSession session, string gridKey, string type, int? technicianId)
        {
            return this.SecureDelegator.FindGridViews(this._credentials, session, gridKey, type, technicianId);
        }

        public override void DeleteGridView(DBSession session, GridView o)
        {
            this.SecureDelegator.DeleteGridView(this._credentials, session, o);
        }

        /// <summary>
        /// Returns the delegator's GridView, which may be a different object from the one passed
        /// in.
        /// </summary>
        public override GridView CreateAndLoadGridView(DBSession session, GridView o)
        {
            return this.SecureDelegator.CreateAndLoadGridView(this._credentials, session, o);
        }

        /// <summary>
        /// Returns a non-generic IList exactly as the delegator produced it.
        /// </summary>
        public override IList FindAttachments(DBSession session, int ownerTypeId, int ownerId)
        {
            return this.SecureDelegator.FindAttachments(this._credentials, session, ownerTypeId, ownerId);
        }

        /// <summary>
        /// Must run before any data method, since this is the only place _credentials is set. It
        /// does not touch SecureDelegator.
        /// </summary>
        public override void OnInit(object initData)
        {
            // Explicit cast: a null initData stores null, while any object that is not a
            // SecurityCredentials throws InvalidCastException and leaves the previous credentials
            // in place.
            this._credentials = (BrariVan.Core.Credential.SecurityCredentials)initData;
        }

        /// <summary>
        /// Unlike OnInit, this does not change _credentials here; the new init data goes only to
        /// the delegator.
        /// </summary>
        public override void OnReinit(object initData)
        {
            // Skips the call when no delegator is set, so reinitialising after Dispose does
            // nothing instead of throwing.
            if (SecureDelegator != null)
            {
                SecureDelegator.OnReinit(initData);
            }
        }

        /// <summary>
        /// Routes the lifecycle dispose hook into Dispose, so both paths clear the fields the same
        /// way.
        /// </summary>
        public override void OnDispose()
        {
            this.Dispose();
        }

        /// <summary>
        /// Forwards registration only when a delegator exists; otherwise it returns quietly.
        /// </summary>
        public override void OnRegister()
        {
            if (SecureDelegator != null)
            {
                SecureDelegator.OnRegister();
            }
        }

        /// <summary>
        /// No null check here, unlike OnRegister: with no delegator the call throws
        /// NullReferenceException, which the catch below handles like any other release failure.
        /// </summary>
        public override void OnRelease()
        {
            try
            {
                // Runs first so the flag below is reset only if the release did not throw.
                this.SecureDelegator.OnRelease();
                // A successful release re-arms logging. Example: fail (warn, flag false), fail
                // (silent), succeed (flag true), fail (warn again).
                AdministrationInterceptor._logOnReleaseError = true;
            }
            catch (System.Exception ex)
            {
                // Reads the static flag, so a failure on any instance can silence warnings from
                // every other instance until one succeeds.
                if (AdministrationInterceptor._logOnReleaseError)
                {
                    // Only the exception message goes into the warning; the exception is not
                    // rethrown, so OnRelease returns normally.
                    BrariVan.Utility.Common.Logging.Log.Warn(Administration.ServiceLoggingCategory, "Problems releasing Secure Delegator. Details: " + ex.Message);
                    // Suppresses repeat warnings until the next successful release.
                    AdministrationInterceptor._logOnReleaseError = false;
                }
            }
        }

        /// <summary>
        /// Public and also reached via OnDispose. Exceptions from the delegator are logged and
        /// swallowed, and the finally block clears the fields whether or not the delegator's
        /// OnDispose threw.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                // A second Dispose finds the delegator already null and skips to the finally block
                // without logging.
                if (this.SecureDelegator != null)
                {
                    // Forwards the dispose hook so the delegator can end its own work before this
                    // instance lets go of it.
                    this.SecureDelegator.OnDispose();
                    // Re-arms the dispose warning only after the delegator's OnDispose returns;
                    // when no delegator is set, the flag is left as it was.
                    AdministrationInterceptor._logOnDisposeError = true;
                }
            }
            catch (System.Exception ex)
            {
                // Shared static flag, so one failing instance silences dispose warnings from all
                // instances until a dispose succeeds.
                if (AdministrationInterceptor._logOnDisposeError)
                {
                    BrariVan.Utility.Common.Logging.Log.Warn(Administration.ServiceLoggingCategory, "Problems disposing Secure Delegator. Details: " + ex.Message);
                    AdministrationInterceptor._logOnDisposeError = false;
                }
            }
            finally
            {
                // Cleared in finally so the instance releases the delegator even when OnDispose
                // threw. Any later data call then throws NullReferenceException.
                this.SecureDelegator = null;
                // With credentials cleared, a new OnInit is needed before this instance can pass
                // credentials again.
                this._credentials = null;
                // Drops the observer reference as well, so after Dispose the Observer property
                // reads null until set again.
                this._observer = null;
            }
        }

        /// <summary>
        /// The only forwarding method that does not pass the stored credentials. Like the data
        /// methods it throws if no delegator is set.
        /// </summary>
        public override InstanceInformation GetInstanceInformation()
        {
            return this.SecureDelegator.GetInstanceInformation();
        }

        /// <summary>
        /// Plain storage around _observer; this class only holds the value and clears it in
        /// Dispose.
        /// </summary>
        public override BrariVan.Business.Administration.AbstractAdministrationObserver Observer
        {
            get
            {
                return this._observer;
            }
            set
            {
                this._observer = value;
            }
        }
    }
}
