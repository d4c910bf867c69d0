/*
 * Declares, as abstract members, the whole surface of the Administration component. One group
 * holds hosting members: host, port, observer and lifecycle callbacks. The other holds business
 * methods over users, technicians, licenses, departments, locations, vendors, networks, policies,
 * lookup tables, announcements, grid views, attachments, search and directory import. Most
 * business methods take the caller's DBSession as their first argument, so the caller's open
 * session carries the work. Some take no session at all, and a few take SecurityCredentials in its
 * place. A single static configuration manager is held by the type itself rather than by any
 * instance.
 */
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
using BrariVan.Framework.Component;
using BrariVan.Utility.Common;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// The Administration component as its callers see it. <see cref="AdministrationFactory"/> hands
    /// out instances; each business method is the secure delegator's method of the same name, less
    /// the credentials the instance was initialised with.
    /// </summary>
    public abstract class Administration : IDisposable
    {
        /// <summary>
        /// The logging category of the component.
        /// </summary>
        public const string ServiceLoggingCategory = "BrariVan.Business.Administration";

        /// <summary>
        /// The type initializer creates this field the first time Administration is used. Because
        /// it is static readonly, no instance or subclass can replace the reference later.
        /// </summary>
        private static readonly AdministrationConfigurationManager _configurationManager = new AdministrationConfigurationManager();

        /// <summary>
        /// Gets the manager of the component's configuration handlers, shared by every caller.
        /// </summary>
        public static AdministrationConfigurationManager ConfigurationManager
        {
            get { return _configurationManager; }
        }

        #region Component

        /// <summary>
        /// Host and Port are read-write on every instance. This class puts no range or format rule
        /// on them, so any string or int reaches the implementation.
        /// </summary>
        public abstract string Host { get; set; }

        public abstract int Port { get; set; }

        /// <summary>
        /// Settable per instance, so each component instance can carry its own observer.
        /// </summary>
        public abstract AbstractAdministrationObserver Observer { get; set; }

        /// <summary>
        /// initData is typed object, so an implementation has to cast or type-check it before use.
        /// The same holds for OnReinit.
        /// </summary>
        public abstract void OnInit(object initData);

        public abstract void OnReinit(object initData);

        public abstract void OnRegister();

        public abstract void OnDispose();

        public abstract void OnRelease();

        public abstract InstanceInformation GetInstanceInformation();

        /// <summary>
        /// Declared abstract here so that the class satisfies IDisposable while each implementation
        /// supplies the release itself. The example's using block is one caller of this method.
        /// </summary>
        public abstract void Dispose();

        #endregion

        #region Business methods

        public abstract void CreateUser(DBSession session, User user);
        public abstract void DeleteUser(DBSession session, User user);
        /// <summary>
        /// The bool gives the self-service state to apply to this one user.
        /// </summary>
        public abstract void AllocateSelfServiceLicense(DBSession session, User user, bool selfServiceAuthorized);
        /// <summary>
        /// An implementation must assign all three out collections before returning normally. The
        /// ids that fail are reported in separate collections by reason: not enough licenses, could
        /// not be locked, or unknown. acquireLockFirst lets the caller choose whether to lock
        /// before changing.
        /// </summary>
        public abstract void ChangeUserSelfServiceLicenseInBatch(DBSession session, IdCollection userIds, bool newSelfServiceState, bool acquireLockFirst, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedToLockIds, out IdCollection failedUnknownIds);
        /// <summary>
        /// Takes the id of the user to lock and a caller-chosen lock identifier, and returns the
        /// User object.
        /// </summary>
        public abstract User LockUserById(DBSession session, int id, string lockIdentifier);
        public abstract void UnlockUserById(DBSession session, int id);
        /// <summary>
        /// Narrows the users by a DepartmentInfo, not by a full Department.
        /// </summary>
        public abstract UserCollection GetUsers(DBSession session, DepartmentInfo department);
        public abstract UserWithInvoiceInfo GetUserWithInvoiceInfo(DBSession session, int id);
        public abstract void AutoCreateSelfServiceUser(User user);
        /// <summary>
        /// Takes no DBSession, like the other methods here that have none. A caller therefore
        /// cannot make this call part of the work on its own session.
        /// </summary>
        public abstract bool IsUserLoginIdAvailable(string loginId);
        /// <summary>
        /// Follows the Try pattern: the bool tells whether a match was found. The out string must
        /// still be assigned on both outcomes, as C# requires for any out parameter.
        /// </summary>
        public abstract bool TryGetDomainUserBySid(string sid, out string domainUser);
        public abstract bool IsSelfServiceAutoCreateAllowed();
        public abstract TechnicianCollection FindTechniciansWithEmail(DBSession session);
        /// <summary>
        /// This overload takes admin credentials instead of a session. A second
        /// GetAllTechnicianInfos further down takes a DBSession.
        /// </summary>
        public abstract TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials adminCredentials);
        public abstract void PersistTechnician(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);
        public abstract void DeleteTechnician(DBSession session, Technician technician);
        public abstract bool IsTechnicianLoggedIn(DBSession session, Technician technician);
        public abstract void SetLicenseType(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);
        /// <summary>
        /// Works like the user batch method but reports only two kinds of failure, so both out
        /// collections must be assigned before a normal return.
        /// </summary>
        public abstract void ChangeTechnicianLicenseTypeInBatch(DBSession session, IdCollection technicianIds, LicenseTypeValue newLicenseTypeValue, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedIdsUnknown);
        public abstract TechnicianCollection GetTechnicians(DBSession session, DepartmentInfo department);
        public abstract bool IsTechnicianLicenseAvailable(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);
        public abstract bool CheckAccessToTechnician(TechnicianInfo technicianInfo);
        public abstract bool TryGetTechnicianDomainUserBySid(string sid, out string domainUser);
        public abstract bool TryGetTechnicianLoginBySid(string sid, out string login);
        /// <summary>
        /// Total, allocated and available counts for one license type come from three separate
        /// calls. Nothing in this class ties the three values together.
        /// </summary>
        public abstract int GetTotalLicenseCount(LicenseTypeValue licenseTypeValue);
        public abstract int GetAllocatedLicenseCount(LicenseTypeValue licenseTypeValue);
        public abstract int GetAvailableLicenseCount(LicenseTypeValue licenseTypeValue);
        /// <summary>
        /// The credentials overload. The example calls the DBSession overload of
        /// GetAllLocationInfos instead, and the departments method below has the same pair.
        /// </summary>
        public abstract LocationInfoCollection GetAllLocationInfos(SecurityCredentials adminCredentials);
        public abstract DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials adminCredentials);
        /// <summary>
        /// For an argument typed string, overload resolution picks this name overload over
        /// GetDepartment(session, object id). So GetDepartment(session, "7") looks up a department
        /// named 7. To fetch by an id held in a string, cast it to object first.
        /// </summary>
        public abstract Department GetDepartment(DBSession session, string departmentName);
        /// <summary>
        /// Unlike GetDepartments below, which returns a collection for the number, this returns a
        /// single DepartmentInfo.
        /// </summary>
        public abstract DepartmentInfo FindFirstDepartmentInfo(DBSession session, DepartmentNumber departmentNumber);
        public abstract DepartmentCollection GetDepartments(DBSession session, DepartmentNumber departmentNumber);
        /// <summary>
        /// The two Can... methods work on the Info types only, so no session is needed to call
        /// them.
        /// </summary>
        public abstract bool CanDepartmentPopulateDepartmentNumber(DepartmentInfo currentDepartment, DepartmentNumberInfo currentDepartmentNumber);
        public abstract bool CanDepartmentNumberPopulateDepartment(DepartmentInfo department, DepartmentNumberInfo departmentNumber);
        /// <summary>
        /// Given a DepartmentInfo, this overload returns the department's number. The example calls
        /// it for each department it prints.
        /// </summary>
        public abstract DepartmentNumber GetDepartmentNumber(DBSession session, DepartmentInfo departmentInfo);
        /// <summary>
        /// The int names a record already stored. The example passes 0 when checking names for
        /// records not yet stored.
        /// </summary>
        public abstract bool IsDuplicateTechnicianName(string name, int technicianId);
        public abstract bool IsDuplicateTechnicianLogin(string login, int technicianId);
        public abstract bool IsDuplicateDepartment(string name, int departmentId);
        /// <summary>
        /// Takes no session, so the check is not tied to any session the caller holds open.
        /// </summary>
        public abstract bool IsDuplicateLocation(string name, int locationId);
        /// <summary>
        /// Searching is done in two steps. This method returns a SearchHandler, and the caller
        /// passes that handler to GetUserSearchResults to get a DataSet.
        /// </summary>
        public abstract SearchHandler SearchUsers(DBSession session, string searchTerms);
        /// <summary>
        /// This overload also receives a collection of filteredOutIds. The one below takes only the
        /// handler.
        /// </summary>
        public abstract DataSet GetUserSearchResults(DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds);
        public abstract DataSet GetUserSearchResults(DBSession session, SearchHandler searchHandler);
        public abstract SearchHandler SearchDepartments(DBSession session, string searchTerms);
        public abstract DataSet GetDepartmentSearchResults(DBSession session, SearchHandler searchHandler);
        public abstract SearchHandler SearchLocations(DBSession session, string searchTerms);
        public abstract DataSet GetLocationSearchResults(DBSession session, SearchHandler searchHandler);
        public abstract SearchHandler SearchTechnicians(DBSession session, string searchTerms);
        /// <summary>
        /// One overload takes explicit credentials and the other takes only the handler. Neither
        /// takes a session.
        /// </summary>
        public abstract DataSet GetTechnicianSearchResults(SecurityCredentials securityCredentials, SearchHandler searchHandler);
        public abstract DataSet GetTechnicianSearchResults(SearchHandler searchHandler);
        /// <summary>
        /// Attachments are addressed by repository name, owner Id and attachment name, and their
        /// content moves as a byte array. None of the four attachment methods takes a session.
        /// </summary>
        public abstract byte[] GetFileAttachment(string repositoryName, int Id, string attachmentName);
        public abstract void DeleteFileAttachment(string repositoryName, int Id, string attachmentName);
        /// <summary>
        /// Takes no attachment name, so it acts on all attachments held for that Id in the
        /// repository.
        /// </summary>
        public abstract void DeleteFileAttachments(string repositoryName, int Id);
        public abstract void CreateFileAttachment(byte[] fileContent, string repositoryName, int Id, string attachmentName);
        /// <summary>
        /// Takes the client's credentials explicitly, together with the id of the technician to
        /// reset.
        /// </summary>
        public abstract void ResetGuidedTaskProgressForTechnician(SecurityCredentials clientCredentials, int technicianIdToReset);
        /// <summary>
        /// The bool tells the import whether a monitoring cycle requested it. The method returns
        /// nothing.
        /// </summary>
        public abstract void ImportDirectoryData(bool isRequestedMonitoringCycle);
        public abstract DirectoryObjectCollection SearchForDirectoryObjects(DirectoryLocation location);
        /// <summary>
        /// Returns the schema as a StringList for the given directory location.
        /// </summary>
        public abstract StringList FetchDirectorySchema(DirectoryLocation directoryLocation);
        /// <summary>
        /// The record is chosen by recordId. The configuration, module section, template section
        /// and style sheet names are passed through as plain strings.
        /// </summary>
        public abstract string GetPreviewReport(DBSession dbSession, string configurationFileName, string moduleSectionName, string templateSectionName, string styleSheetFileName, int recordId);
        /// <summary>
        /// The data source counts only announcements posted strictly after this date. One posted at
        /// exactly this moment is not counted.
        /// </summary>
        public abstract int GetNewAnnouncementCount(DBSession dbSession, System.DateTime lastCheckDate);
        /// <summary>
        /// The data source treats hardware tree views as grid views stored under
        /// GridView.HardwareTreeKey, with the asset type name used as their Type.
        /// </summary>
        public abstract GridViewCollection FindHardwareTreeViews(DBSession dbSession, string systemAssetTypeName, int technicianId);
        /// <summary>
        /// The data source picks this view by Id from the views that FindHardwareTreeViews returns,
        /// so the view must belong to that asset type and technician.
        /// </summary>
        public abstract GridView FindHardwareTreeView(DBSession dbSession, string systemAssetTypeName, int technicianId, int viewId);
        public abstract GridView GetDefaultHardwareTreeView(DBSession dbSession, string systemAssetTypeName);
        /// <summary>
        /// gridViewName is matched against the grid key of stored views.
        /// </summary>
        public abstract GridViewCollection FindTechnicianGridViews(DBSession dbSession, string gridViewName, int technicianId);
        /// <summary>
        /// In the data source, if several views under a key are marked default, the first one the
        /// query yields is returned.
        /// </summary>
        public abstract GridView GetDefaultGridView(DBSession dbSession, string gridKey);
        public abstract void PersistGuidedTaskLog(DBSession session, GuidedTaskLog o);
        /// <summary>
        /// The id is typed object, as in the other Get...(session, object id) methods here.
        /// </summary>
        public abstract GuidedTaskLog GetGuidedTaskLog(DBSession session, object id);
        /// <summary>
        /// The data source leaves out entries flagged as reset. GetAllGuidedTaskLogsByTechnicianId,
        /// on the next line, includes them.
        /// </summary>
        public abstract GuidedTaskLogCollection GetGuidedTaskLogsByTechnicianId(DBSession session, int technicianId);
        public abstract GuidedTaskLogCollection GetAllGuidedTaskLogsByTechnicianId(DBSession session, int technicianId);
        public abstract User GetUser(DBSession session, object id);
        /// <summary>
        /// Same lookup as the overload above, with a flag that tells whether a lock is obtained.
        /// </summary>
        public abstract User GetUser(DBSession session, object id, bool obtainLock);
        public abstract UserInfo GetUserInfo(DBSession session, object id);
        /// <summary>
        /// The Find... methods return collections and the matching Get... methods return one
        /// object, for domain user, SID and login alike.
        /// </summary>
        public abstract UserCollection FindByDomainUser(DBSession session, string domainuser);
        public abstract User GetByDomainUser(DBSession session, string domainUser);
        public abstract User GetUserBySID(DBSession session, string sid);
        public abstract UserCollection FindBySID(DBSession session, string sid);
        /// <summary>
        /// The Convert overloads differ only in the Info type they accept. The compile-time type of
        /// the argument selects the one that is called.
        /// </summary>
        public abstract User Convert(DBSession session, UserInfo info);
        public abstract void PersistUser(DBSession session, User o);
        /// <summary>
        /// Unlike UnlockUserById, this reports its outcome as a bool and takes the object that was
        /// locked.
        /// </summary>
        public abstract bool UnlockUser(DBSession session, User lockableObject);
        public abstract UserCollection FindUsersByLogin(DBSession session, string login);
        public abstract User GetUserByLogin(DBSession session, string login);
        public abstract User GetUserByFullName(DBSession session, string fullName);
        public abstract UserCollection GetAllUsers(DBSession session);
        /// <summary>
        /// Counts the assets for one User object rather than an id.
        /// </summary>
        public abstract int GetAssetCount(DBSession session, User user);
        public abstract Technician GetTechnician(DBSession session, object id);
        public abstract TechnicianInfo GetTechnicianInfo(DBSession session, object id);
        public abstract TechnicianCollection FindTechniciansByDomainUser(DBSession session, string domainuser);
        public abstract Technician GetTechnicianByDomainUser(DBSession session, string domainUser);
        public abstract Technician GetTechnicianBySID(DBSession session, string sid);
        public abstract TechnicianCollection FindTechniciansBySID(DBSession session, string sid);
        public abstract Technician GetTechnicianByName(DBSession session, string name);
        public abstract Technician GetTechnicianByLogin(DBSession session, string login);
        public abstract TechnicianInfoCollection FindTechnicianInfosByName(DBSession session, string name);
        public abstract TechnicianInfo GetTechnicianInfoByLogin(DBSession session, string login);
        public abstract TechnicianCollection FindTechniciansByName(DBSession session, string name);
        public abstract TechnicianCollection FindTechniciansByLogin(DBSession session, string login);
        public abstract TechnicianCollection GetAllTechnicians(DBSession session);
        /// <summary>
        /// Returns full Technician objects for the technicians that are logged in.
        /// </summary>
        public abstract TechnicianCollection GetAllLoggedInTechnicians(DBSession session);
        public abstract TechnicianInfoCollection GetAllTechnicianInfos(DBSession session);
        public abstract Technician Convert(DBSession session, TechnicianInfo info);
        /// <summary>
        /// The Create... methods return the new record as an object, not as a typed id. The example
        /// does not read this value for locations or departments.
        /// </summary>
        public abstract object CreatePolicy(DBSession session, Policy o);
        public abstract void UpdatePolicy(DBSession session, Policy o);
        public abstract void DeletePolicy(DBSession session, Policy o);
        public abstract Policy GetPolicy(DBSession session, object id);
        /// <summary>
        /// This string-name overload is chosen over GetPolicy(session, object id) for any argument
        /// typed string. The same applies to GetPolicyInfo, GetLocation, GetVendor and GetNetwork.
        /// </summary>
        public abstract Policy GetPolicy(DBSession session, string name);
        public abstract PolicyCollection GetAllPublicPolicies(DBSession session);
        public abstract void PersistPolicy(DBSession session, Policy o);
        /// <summary>
        /// The default policy is available both as a full Policy and, through GetDefaultPolicyInfo,
        /// as a PolicyInfo.
        /// </summary>
        public abstract Policy GetDefaultPolicy(DBSession session);
        public abstract PolicyCollection FindPoliciesByName(DBSession session, string name);
        public abstract PolicyInfo GetPolicyInfo(DBSession session, object id);
        public abstract Policy Convert(DBSession session, PolicyInfo info);
        public abstract PolicyInfoCollection GetAllPolicyInfos(DBSession session);
        public abstract PolicyInfoCollection FindPolicyInfosByName(DBSession session, string name);
        public abstract PolicyInfo GetDefaultPolicyInfo(DBSession session);
        public abstract PolicyInfoCollection GetAllPublicPolicyInfos(DBSession session);
        public abstract PolicyInfo GetPolicyInfo(DBSession session, string name);
        public abstract object CreateLocation(DBSession session, Location o);
        public abstract void UpdateLocation(DBSession session, Location o);
        public abstract void DeleteLocation(DBSession session, Location o);
        public abstract Location GetLocation(DBSession session, object id);
        public abstract LocationInfo GetLocationInfo(DBSession session, object id);
        /// <summary>
        /// As with GetDepartment, GetLocation(session, "12") binds here and searches by name. The
        /// object-id overload a few lines up is used only when the argument is typed object or a
        /// value type such as int.
        /// </summary>
        public abstract Location GetLocation(DBSession session, string name);
        public abstract LocationCollection GetAllLocations(DBSession session);
        public abstract LocationInfoCollection GetAllLocationInfos(DBSession session);
        public abstract Location Convert(DBSession session, LocationInfo info);
        public abstract void PersistLocation(DBSession session, Location o);
        public abstract LocationCollection FindLocationsByName(DBSession session, string locationName);
        public abstract object CreateVendor(DBSession session, Vendor o);
        public abstract void PersistVendor(DBSession session, Vendor o);
        public abstract void UpdateVendor(DBSession session, Vendor o);
        public abstract void DeleteVendor(DBSession session, Vendor o);
        public abstract Vendor GetVendor(DBSession session, object id);
        public abstract VendorInfo GetVendorInfo(DBSession session, object id);
        public abstract VendorCollection FindVendorsByName(DBSession session, string vendorName);
        public abstract Vendor GetVendor(DBSession session, string name);
        public abstract VendorInfoCollection GetAllVendorInfos(DBSession session);
        public abstract Vendor Convert(DBSession session, VendorInfo info);
        public abstract object CreateNetwork(DBSession session, Network o);
        public abstract void UpdateNetwork(DBSession session, Network o);
        public abstract void DeleteNetwork(DBSession session, Network o);
        public abstract Network GetNetwork(DBSession session, object id);
        public abstract NetworkInfo GetNetworkInfo(DBSession session, object id);
        public abstract Network GetNetwork(DBSession session, string name);
        public abstract NetworkInfoCollection GetAllNetworkInfos(DBSession session);
        public abstract Network Convert(DBSession session, NetworkInfo info);
        public abstract void PersistNetwork(DBSession session, Network o);
        public abstract NetworkCollection FindNetworksByName(DBSession session, string networkName);
        /// <summary>
        /// The example fills in Name and DepartmentNumberId before calling this.
        /// </summary>
        public abstract object CreateDepartment(DBSession session, Department o);
        public abstract void UpdateDepartment(DBSession session, Department o);
        public abstract void DeleteDepartment(DBSession session, Department o);
        public abstract Department GetDepartment(DBSession session, object id);
        public abstract DepartmentInfo GetDepartmentInfo(DBSession session, object id);
        public abstract DepartmentInfoCollection GetAllDepartmentInfos(DBSession session);
        public abstract Department Convert(DBSession session, DepartmentInfo info);
        public abstract void PersistDepartment(DBSession session, Department o);
        public abstract DepartmentCollection FindDepartmentsByName(DBSession session, string name);
        public abstract object CreateDepartmentNumber(DBSession session, DepartmentNumber o);
        public abstract void UpdateDepartmentNumber(DBSession session, DepartmentNumber o);
        public abstract void DeleteDepartmentNumber(DBSession session, DepartmentNumber o);
        public abstract DepartmentNumber GetDepartmentNumber(DBSession session, object id);
        public abstract DepartmentNumberInfo GetDepartmentNumberInfo(DBSession session, object id);
        /// <summary>
        /// The example's GetDepartmentNumber(session, "100") binds here because string is the more
        /// specific parameter type. An int id such as 5 is boxed to object and goes to the id
        /// overload instead.
        /// </summary>
        public abstract DepartmentNumber GetDepartmentNumber(DBSession session, string number);
        public abstract DepartmentNumberCollection FindDepartmentNumbersByNumber(DBSession session, string number);
        public abstract DepartmentNumberCollection GetAllDepartmentNumbers(DBSession session);
        public abstract void PersistDepartmentNumber(DBSession session, DepartmentNumber o);
        public abstract DepartmentNumberInfoCollection GetAllDepartmentNumberInfos(DBSession session);
        public abstract DepartmentNumber Convert(DBSession session, DepartmentNumberInfo info);
        /// <summary>
        /// Priorities have no Create or Update method here; they are written through
        /// PersistPriority.
        /// </summary>
        public abstract PriorityInfoCollection GetAllPriorityInfos(DBSession session);
        public abstract PriorityInfo GetPriorityInfo(DBSession session, object id);
        public abstract Priority Convert(DBSession session, PriorityInfo info);
        public abstract void PersistPriority(DBSession session, Priority o);
        public abstract PriorityCollection FindPrioritiesByName(DBSession session, string priorityName);
        public abstract Priority GetPriority(DBSession session, object id);
        public abstract void DeletePriority(DBSession session, Priority o);
        /// <summary>
        /// UserLookup1 through UserLookup8 each get the same seven members, differing only in the
        /// numbered type. Their find methods match on a name passed as udfName.
        /// </summary>
        public abstract UserLookup1InfoCollection GetAllUserLookup1Infos(DBSession session);
        public abstract UserLookup1Info GetUserLookup1Info(DBSession session, object id);
        public abstract UserLookup1 Convert(DBSession session, UserLookup1Info info);
        public abstract void PersistUserLookup1(DBSession session, UserLookup1 o);
        public abstract UserLookup1 GetUserLookup1(DBSession session, object id);
        public abstract void DeleteUserLookup1(DBSession session, UserLookup1 o);
        public abstract UserLookup1Collection FindUserLookup1ByName(DBSession session, string udfName);
        public abstract UserLookup2InfoCollection GetAllUserLookup2Infos(DBSession session);
        public abstract UserLookup2Info GetUserLookup2Info(DBSession session, object id);
        public abstract UserLookup2 Convert(DBSession session, UserLookup2Info info);
        public abstract void PersistUserLookup2(DBSession session, UserLookup2 o);
        public abstract UserLookup2 GetUserLookup2(DBSession session, object id);
        public abstract void DeleteUserLookup2(DBSession session, UserLookup2 o);
        public abstract UserLookup2Collection FindUserLookup2ByName(DBSession session, string udfName);
        public abstract UserLookup3InfoCollection GetAllUserLookup3Infos(DBSession session);
        public abstract UserLookup3Info GetUserLookup3Info(DBSession session, object id);
        public abstract UserLookup3 Convert(DBSession session, UserLookup3Info info);
        public abstract void PersistUserLookup3(DBSession session, UserLookup3 o);
        public abstract UserLookup3 GetUserLookup3(DBSession session, object id);
        public abstract void DeleteUserLookup3(DBSession session, UserLookup3 o);
        public abstract UserLookup3Collection FindUserLookup3ByName(DBSession session, string udfName);
        public abstract UserLookup4InfoCollection GetAllUserLookup4Infos(DBSession session);
        public abstract UserLookup4Info GetUserLookup4Info(DBSession session, object id);
        public abstract UserLookup4 Convert(DBSession session, UserLookup4Info info);
        public abstract void PersistUserLookup4(DBSession session, UserLookup4 o);
        public abstract UserLookup4 GetUserLookup4(DBSession session, object id);
        public abstract void DeleteUserLookup4(DBSession session, UserLookup4 o);
        public abstract UserLookup4Collection FindUserLookup4ByName(DBSession session, string udfName);
        public abstract UserLookup5InfoCollection GetAllUserLookup5Infos(DBSession session);
        public abstract UserLookup5Info GetUserLookup5Info(DBSession session, object id);
        public abstract UserLookup5 Convert(DBSession session, UserLookup5Info info);
        public abstract void PersistUserLookup5(DBSession session, UserLookup5 o);
        public abstract UserLookup5 GetUserLookup5(DBSession session, object id);
        public abstract void DeleteUserLookup5(DBSession session, UserLookup5 o);
        public abstract UserLookup5Collection FindUserLookup5ByName(DBSession session, string udfName);
        public abstract UserLookup6InfoCollection GetAllUserLookup6Infos(DBSession session);
        public abstract UserLookup6Info GetUserLookup6Info(DBSession session, object id);
        public abstract UserLookup6 Convert(DBSession session, UserLookup6Info info);
        public abstract void PersistUserLookup6(DBSession session, UserLookup6 o);
        public abstract UserLookup6 GetUserLookup6(DBSession session, object id);
        public abstract void DeleteUserLookup6(DBSession session, UserLookup6 o);
        public abstract UserLookup6Collection FindUserLookup6ByName(DBSession session, string udfName);
        public abstract UserLookup7InfoCollection GetAllUserLookup7Infos(DBSession session);
        public abstract UserLookup7Info GetUserLookup7Info(DBSession session, object id);
        public abstract UserLookup7 Convert(DBSession session, UserLookup7Info info);
        public abstract void PersistUserLookup7(DBSession session, UserLookup7 o);
        public abstract UserLookup7 GetUserLookup7(DBSession session, object id);
        public abstract void DeleteUserLookup7(DBSession session, UserLookup7 o);
        public abstract UserLookup7Collection FindUserLookup7ByName(DBSession session, string udfName);
        public abstract UserLookup8InfoCollection GetAllUserLookup8Infos(DBSession session);
        public abstract UserLookup8Info GetUserLookup8Info(DBSession session, object id);
        public abstract UserLookup8 Convert(DBSession session, UserLookup8Info info);
        public abstract void PersistUserLookup8(DBSession session, UserLookup8 o);
        public abstract UserLookup8 GetUserLookup8(DBSession session, object id);
        public abstract void DeleteUserLookup8(DBSession session, UserLookup8 o);
        public abstract UserLookup8Collection FindUserLookup8ByName(DBSession session, string udfName);
        /// <summary>
        /// Announcements can be created, deleted, persisted and read. The self-service variant
        /// returns only those flagged for self service in the data source.
        /// </summary>
        public abstract object CreateAnnouncement(DBSession session, Announcement o);
        public abstract void DeleteAnnouncement(DBSession session, Announcement o);
        public abstract AnnouncementCollection GetAllAnnouncements(DBSession session);
        public abstract AnnouncementCollection GetAllSelfServiceAnnouncements(DBSession session);
        public abstract void PersistAnnouncement(DBSession session, Announcement o);
        public abstract Announcement GetAnnouncement(DBSession session, object id);
        /// <summary>
        /// License types can only be read and converted; nothing here writes them.
        /// </summary>
        public abstract LicenseTypeInfoCollection GetAllLicenseTypeInfos(DBSession session);
        public abstract LicenseType Convert(DBSession session, LicenseTypeInfo info);
        public abstract SystemLogMessage GetSystemLogMessage(DBSession session, object id);
        /// <summary>
        /// technicianId is int? so a caller may pass null. The hardware tree methods in the data
        /// source pass an int, which widens to int? implicitly.
        /// </summary>
        public abstract GridViewCollection FindGridViews(DBSession session, string gridKey, string type, int? technicianId);
        public abstract void DeleteGridView(DBSession session, GridView o);
        /// <summary>
        /// Returns a GridView object rather than an id.
        /// </summary>
        public abstract GridView CreateAndLoadGridView(DBSession session, GridView o);
        /// <summary>
        /// Returns a non-generic IList, so callers must cast each item to Attachment.
        /// </summary>
        public abstract IList FindAttachments(DBSession session, int ownerTypeId, int ownerId);

        #endregion
    }
}
