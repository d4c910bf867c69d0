/*
 * Declares a set of paired before-and-after hooks around administration operations on users,
 * technicians, licenses, policies, locations, vendors, networks, departments, priorities, numbered
 * lookups, announcements, attachments, directory import, reports and grid views. Each Pre hook has
 * a Post twin with the identical parameter list. Every member is abstract and returns void, so a
 * concrete observer has to supply a body for each one, and a hook can pass a value back only
 * through its out parameters. The class holds no fields and no shared state, and nothing in it
 * fixes which code invokes the hooks or in what order.
 */
using System;
using System.Diagnostics;

using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.Component;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.Credential;
using BrariVan.Core.Search;
using BrariVan.Core.DirectoryImporter;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// Marks the type as non-user code, so a debugger with Just My Code enabled steps over it.
    /// Every member here is abstract and has no body, so any code that actually runs when a hook
    /// fires lives in the overriding classes.
    /// </summary>
    [DebuggerNonUserCode]
    public abstract class AbstractAdministrationObserver
    {
        /// <summary>
        /// Because every hook is abstract, adding one more Pre/Post pair to this class breaks the
        /// build of every existing subclass until each one supplies both bodies. Each hook returns
        /// void, so an override cannot replace the result of the operation its name refers to.
        /// </summary>
        public abstract void PreCreateUser(DBSession session, User user);
        public abstract void PostCreateUser(DBSession session, User user);

        public abstract void PreDeleteUser(DBSession session, User user);
        public abstract void PostDeleteUser(DBSession session, User user);

        /// <summary>
        /// selfServiceAuthorized is a bool passed by value, so each hook gets its own copy, and an
        /// override that reassigns it changes nothing the caller can see.
        /// </summary>
        public abstract void PreAllocateSelfServiceLicense(DBSession session, User user, bool selfServiceAuthorized);
        public abstract void PostAllocateSelfServiceLicense(DBSession session, User user, bool selfServiceAuthorized);

        /// <summary>
        /// Both batch hooks declare three out collections, so C# requires every override to assign
        /// all three before it returns normally, even when it has nothing to report. A caller that
        /// passes the same variables first to the Pre hook and then to the Post hook keeps only
        /// what the later call assigned, because an out argument is overwritten rather than merged.
        /// </summary>
        public abstract void PreChangeUserSelfServiceLicenseInBatch(DBSession session, IdCollection userIds, bool newSelfServiceState, bool acquireLockFirst, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedToLockIds, out IdCollection failedUnknownIds);
        public abstract void PostChangeUserSelfServiceLicenseInBatch(DBSession session, IdCollection userIds, bool newSelfServiceState, bool acquireLockFirst, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedToLockIds, out IdCollection failedUnknownIds);
        
        /// <summary>
        /// The lock pair receives an int id and a lockIdentifier string. The unlock-by-id pair
        /// below receives only the id, so an unlock override cannot read the identifier from its
        /// arguments.
        /// </summary>
        public abstract void PreLockUserById(DBSession session, int id, string lockIdentifier);
        public abstract void PostLockUserById(DBSession session, int id, string lockIdentifier);

        public abstract void PreUnlockUserById(DBSession session, int id);
        public abstract void PostUnlockUserById(DBSession session, int id);

        /// <summary>
        /// The users-by-department pair takes a DepartmentInfo rather than an id or a name. The
        /// technicians-by-department pair further down has the same parameter shape.
        /// </summary>
        public abstract void PreGetUsers(DBSession session, DepartmentInfo department);
        public abstract void PostGetUsers(DBSession session, DepartmentInfo department);

        public abstract void PreGetUserWithInvoiceInfo(DBSession session, int id);
        public abstract void PostGetUserWithInvoiceInfo(DBSession session, int id);

        /// <summary>
        /// Unlike most hooks, this pair and the login-id, SID and auto-create-allowed pairs below
        /// receive no DBSession. An override that needs data access cannot get a session from its
        /// arguments.
        /// </summary>
        public abstract void PreAutoCreateSelfServiceUser(User user);
        public abstract void PostAutoCreateSelfServiceUser(User user);

        public abstract void PreIsUserLoginIdAvailable(string loginId);
        public abstract void PostIsUserLoginIdAvailable(string loginId);

        /// <summary>
        /// Even the Pre hook declares domainUser as out, so its override has to assign domainUser
        /// on every normal return path or the subclass will not compile. Whatever it assigns is
        /// written into the caller's variable.
        /// </summary>
        public abstract void PreTryGetDomainUserBySid(string sid, out string domainUser);
        public abstract void PostTryGetDomainUserBySid(string sid, out string domainUser);

        /// <summary>
        /// This pair has no parameters, so an override learns only that the call happened and
        /// nothing about its inputs.
        /// </summary>
        public abstract void PreIsSelfServiceAutoCreateAllowed();
        public abstract void PostIsSelfServiceAutoCreateAllowed();
        /// <summary>
        /// Finding technicians with e-mail passes only the session, so no filter value reaches the
        /// override.
        /// </summary>
        public abstract void PreFindTechniciansWithEmail(DBSession session);
        public abstract void PostFindTechniciansWithEmail(DBSession session);
        /// <summary>
        /// This overload takes SecurityCredentials. It is distinct from the DBSession overload
        /// further down, and both must be overridden.
        /// </summary>
        public abstract void PreGetAllTechnicianInfos(SecurityCredentials adminCredentials);
        public abstract void PostGetAllTechnicianInfos(SecurityCredentials adminCredentials);

        /// <summary>
        /// Persisting a technician passes the LicenseTypeValue as a separate argument next to the
        /// technician. The set-license-type and license-availability pairs below do the same.
        /// </summary>
        public abstract void PrePersistTechnician(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);
        public abstract void PostPersistTechnician(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);

        public abstract void PreDeleteTechnician(DBSession session, Technician technician);
        public abstract void PostDeleteTechnician(DBSession session, Technician technician);

        public abstract void PreIsTechnicianLoggedIn(DBSession session, Technician technician);
        public abstract void PostIsTechnicianLoggedIn(DBSession session, Technician technician);

        public abstract void PreSetLicenseType(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);
        public abstract void PostSetLicenseType(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);

        /// <summary>
        /// This batch pair declares two out collections, one fewer than the user batch pair, and
        /// has no lock-first flag. Each override must still assign both collections before it
        /// returns normally.
        /// </summary>
        public abstract void PreChangeTechnicianLicenseTypeInBatch(DBSession session, IdCollection technicianIds, LicenseTypeValue newLicenseTypeValue, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedIdsUnknown);
        public abstract void PostChangeTechnicianLicenseTypeInBatch(DBSession session, IdCollection technicianIds, LicenseTypeValue newLicenseTypeValue, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedIdsUnknown);

        public abstract void PreGetTechnicians(DBSession session, DepartmentInfo department);
        public abstract void PostGetTechnicians(DBSession session, DepartmentInfo department);

        public abstract void PreIsTechnicianLicenseAvailable(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);
        public abstract void PostIsTechnicianLicenseAvailable(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);
        /// <summary>
        /// The access-check pair receives only a TechnicianInfo, with no session and no
        /// credentials.
        /// </summary>
        public abstract void PreCheckAccessToTechnician(TechnicianInfo technicianInfo);
        public abstract void PostCheckAccessToTechnician(TechnicianInfo technicianInfo);

        /// <summary>
        /// In both SID lookups for technicians, the domain-user one and the login one, the Pre hook
        /// and the Post hook alike declare the string result as out. All four overrides therefore
        /// have to assign that string.
        /// </summary>
        public abstract void PreTryGetTechnicianDomainUserBySid(string sid, out string domainUser);
        public abstract void PostTryGetTechnicianDomainUserBySid(string sid, out string domainUser);

        public abstract void PreTryGetTechnicianLoginBySid(string sid, out string login);
        public abstract void PostTryGetTechnicianLoginBySid(string sid, out string login);

        /// <summary>
        /// The three license-count pairs take only a LicenseTypeValue. An override sees which
        /// license type the call concerns and nothing else.
        /// </summary>
        public abstract void PreGetTotalLicenseCount(LicenseTypeValue licenseTypeValue);
        public abstract void PostGetTotalLicenseCount(LicenseTypeValue licenseTypeValue);

        public abstract void PreGetAllocatedLicenseCount(LicenseTypeValue licenseTypeValue);
        public abstract void PostGetAllocatedLicenseCount(LicenseTypeValue licenseTypeValue);

        public abstract void PreGetAvailableLicenseCount(LicenseTypeValue licenseTypeValue);
        public abstract void PostGetAvailableLicenseCount(LicenseTypeValue licenseTypeValue);
        
        /// <summary>
        /// The credential-based pairs for locations and departments are distinct overloads from the
        /// DBSession-based PreGetAllLocationInfos and PreGetAllDepartmentInfos further down. The
        /// compiler picks one from the declared type of the first argument, and each overload needs
        /// its own override.
        /// </summary>
        public abstract void PreGetAllLocationInfos(SecurityCredentials adminCredentials);
        public abstract void PostGetAllLocationInfos(SecurityCredentials adminCredentials);

        public abstract void PreGetAllDepartmentInfos(SecurityCredentials adminCredentials);
        public abstract void PostGetAllDepartmentInfos(SecurityCredentials adminCredentials);

        /// <summary>
        /// PreGetDepartment is overloaded on string here and on object further down, and the
        /// compiler picks from the argument's declared type. A name held in a string variable binds
        /// here, but the same string held in an object variable binds to the object overload. An
        /// int id such as 42 is boxed and also goes to the object overload. A bare null binds here,
        /// because string is the more specific of the two types.
        /// </summary>
        public abstract void PreGetDepartment(DBSession session, string departmentName);
        public abstract void PostGetDepartment(DBSession session, string departmentName);

        /// <summary>
        /// FindFirstDepartmentInfo and GetDepartments both take the DepartmentNumber object itself,
        /// so their parameter lists match and they differ only by name.
        /// </summary>
        public abstract void PreFindFirstDepartmentInfo(DBSession session, DepartmentNumber departmentNumber);
        public abstract void PostFindFirstDepartmentInfo(DBSession session, DepartmentNumber departmentNumber);

        public abstract void PreGetDepartments(DBSession session, DepartmentNumber departmentNumber);
        public abstract void PostGetDepartments(DBSession session, DepartmentNumber departmentNumber);
        /// <summary>
        /// This pair and the next both take the DepartmentInfo first and the DepartmentNumberInfo
        /// second, even though the method names mention department and number in opposite orders.
        /// Positional callers must keep that order whichever pair they call.
        /// </summary>
        public abstract void PreCanDepartmentPopulateDepartmentNumber(DepartmentInfo currentDepartment, DepartmentNumberInfo currentDepartmentNumber);
        public abstract void PostCanDepartmentPopulateDepartmentNumber(DepartmentInfo currentDepartment, DepartmentNumberInfo currentDepartmentNumber);
        public abstract void PreCanDepartmentNumberPopulateDepartment(DepartmentInfo department, DepartmentNumberInfo departmentNumber);
        public abstract void PostCanDepartmentNumberPopulateDepartment(DepartmentInfo department, DepartmentNumberInfo departmentNumber);
        /// <summary>
        /// PreGetDepartmentNumber has three overloads: this DepartmentInfo one, plus an object one
        /// and a string one further down. A DepartmentInfo argument binds here, because an exact
        /// type match beats conversion to object. A string binds to the string overload, and any
        /// other argument, such as a boxed int id, binds to the object overload.
        /// </summary>
        public abstract void PreGetDepartmentNumber(DBSession session, DepartmentInfo departmentInfo);
        public abstract void PostGetDepartmentNumber(DBSession session, DepartmentInfo departmentInfo);

        /// <summary>
        /// The four duplicate-check pairs each take a candidate string and an int id, with no
        /// session. The int is copied, so nothing an override does to it reaches the caller.
        /// </summary>
        public abstract void PreIsDuplicateTechnicianName(string name, int technicianId);
        public abstract void PostIsDuplicateTechnicianName(string name, int technicianId);

        public abstract void PreIsDuplicateTechnicianLogin(string login, int technicianId);
        public abstract void PostIsDuplicateTechnicianLogin(string login, int technicianId);

        public abstract void PreIsDuplicateDepartment(string name, int departmentId);
        public abstract void PostIsDuplicateDepartment(string name, int departmentId);

        public abstract void PreIsDuplicateLocation(string name, int locationId);
        public abstract void PostIsDuplicateLocation(string name, int locationId);

        /// <summary>
        /// String and string name the same System.String type, so the spelling in these search
        /// hooks has no effect on overriding or on overload resolution.
        /// </summary>
        public abstract void PreSearchUsers(DBSession session, String searchTerms);
        public abstract void PostSearchUsers(DBSession session, String searchTerms);

        /// <summary>
        /// These two PreGetUserSearchResults overloads differ only by the trailing IdCollection,
        /// which has no default value. A call that passes filteredOutIds binds to this
        /// three-parameter form, a call that omits it binds to the two-parameter form, and each
        /// form needs its own override.
        /// </summary>
        public abstract void PreGetUserSearchResults(DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds);
        public abstract void PostGetUserSearchResults(DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds);

        public abstract void PreGetUserSearchResults(DBSession session, SearchHandler searchHandler);
        public abstract void PostGetUserSearchResults(DBSession session, SearchHandler searchHandler);

        public abstract void PreSearchDepartments(DBSession session, String searchTerms);
        public abstract void PostSearchDepartments(DBSession session, String searchTerms);
        
        public abstract void PreGetDepartmentSearchResults(DBSession session, SearchHandler searchHandler);
        public abstract void PostGetDepartmentSearchResults(DBSession session, SearchHandler searchHandler);

        public abstract void PreSearchLocations(DBSession session, String searchTerms);
        public abstract void PostSearchLocations(DBSession session, String searchTerms);
        
        public abstract void PreGetLocationSearchResults(DBSession session, SearchHandler searchHandler);
        public abstract void PostGetLocationSearchResults(DBSession session, SearchHandler searchHandler);

        public abstract void PreSearchTechnicians(DBSession session, String searchTerms);
        public abstract void PostSearchTechnicians(DBSession session, String searchTerms);

        /// <summary>
        /// PreGetTechnicianSearchResults has a credentials-plus-handler overload and a handler-only
        /// overload. Neither takes a DBSession, unlike the user, department and location
        /// search-result hooks above.
        /// </summary>
        public abstract void PreGetTechnicianSearchResults(SecurityCredentials securityCredentials , SearchHandler searchHandler);
        public abstract void PostGetTechnicianSearchResults(SecurityCredentials securityCredentials , SearchHandler searchHandler);
        
        public abstract void PreGetTechnicianSearchResults(SearchHandler searchHandler);
        public abstract void PostGetTechnicianSearchResults(SearchHandler searchHandler);

        /// <summary>
        /// The file attachment hooks take no DBSession and identify an attachment by repository
        /// name, an int Id and an attachment name. The plural delete pair drops the attachment
        /// name, and the create pair puts the file bytes in front of the other three.
        /// </summary>
        public abstract void PreGetFileAttachment(string repositoryName, int Id, string attachmentName);
        public abstract void PostGetFileAttachment(string repositoryName, int Id, string attachmentName);

        public abstract void PreDeleteFileAttachment(string repositoryName, int Id, string attachmentName);
        public abstract void PostDeleteFileAttachment(string repositoryName, int Id, string attachmentName);

        public abstract void PreDeleteFileAttachments(string repositoryName, int Id);
        public abstract void PostDeleteFileAttachments(string repositoryName, int Id);

        /// <summary>
        /// fileContent is an array, so the override receives a reference to the caller's array
        /// object rather than a copy of its bytes. Writing into its elements changes what the
        /// caller holds, while reassigning the parameter does not. The signature does not constrain
        /// its length, so an empty array or null both compile.
        /// </summary>
        public abstract void PreCreateFileAttachment(byte[] fileContent, string repositoryName, int Id, string attachmentName);
        public abstract void PostCreateFileAttachment(byte[] fileContent, string repositoryName, int Id, string attachmentName);

        /// <summary>
        /// The guided task reset pair takes the client's credentials and, as a separate int, the id
        /// of the technician to reset.
        /// </summary>
        public abstract void PreResetGuidedTaskProgressForTechnician(SecurityCredentials clientCredentials, int technicianIdToReset);
        public abstract void PostResetGuidedTaskProgressForTechnician(SecurityCredentials clientCredentials, int technicianIdToReset);

        /// <summary>
        /// Directory import receives only a bool, copied per call. The two directory pairs after it
        /// each take a DirectoryLocation and no session.
        /// </summary>
        public abstract void PreImportDirectoryData(bool isRequestedMonitoringCycle);
        public abstract void PostImportDirectoryData(bool isRequestedMonitoringCycle);

        public abstract void PreSearchForDirectoryObjects(DirectoryLocation location);
        public abstract void PostSearchForDirectoryObjects(DirectoryLocation location);

        public abstract void PreFetchDirectorySchema(DirectoryLocation directoryLocation);
        public abstract void PostFetchDirectorySchema(DirectoryLocation directoryLocation);

        /// <summary>
        /// The preview report pairs take four strings followed by an int record id. Swapping any
        /// two of the string arguments still compiles, so positional callers must keep the declared
        /// order.
        /// </summary>
        public abstract void PreGetPreviewReport(DBSession dbSession, string configurationFileName,
                          string moduleSectionName,
                          string templateSectionName,
                          string styleSheetFileName, int recordId);
        public abstract void PostGetPreviewReport(DBSession dbSession, string configurationFileName,
                          string moduleSectionName,
                          string templateSectionName,
                          string styleSheetFileName, int recordId);

        /// <summary>
        /// DateTime is a value type, so each hook gets its own copy of lastCheckDate. An override
        /// that reassigns it, for example to lastCheckDate.AddDays(-1), changes only its local copy
        /// and not the caller's value.
        /// </summary>
        public abstract void PreGetNewAnnouncementCount(DBSession dbSession, DateTime lastCheckDate);
        public abstract void PostGetNewAnnouncementCount(DBSession dbSession, DateTime lastCheckDate);

        /// <summary>
        /// FindHardwareTreeViews and FindHardwareTreeView are separately named methods, not
        /// overloads. The singular form adds an int viewId after the technician id, and the
        /// default-view pair below drops the technician id entirely.
        /// </summary>
        public abstract void PreFindHardwareTreeViews(DBSession dbSession, string systemAssetTypeName, int technicianId);
        public abstract void PostFindHardwareTreeViews(DBSession dbSession, string systemAssetTypeName, int technicianId);

        public abstract void PreFindHardwareTreeView(DBSession dbSession, string systemAssetTypeName, int technicianId, int viewId);
        public abstract void PostFindHardwareTreeView(DBSession dbSession, string systemAssetTypeName, int technicianId, int viewId);

        public abstract void PreGetDefaultHardwareTreeView(DBSession dbSession, string systemAssetTypeName);
        public abstract void PostGetDefaultHardwareTreeView(DBSession dbSession, string systemAssetTypeName);

        /// <summary>
        /// These grid view pairs take a gridViewName or gridKey string. The FindGridViews pair near
        /// the end adds a type string and a nullable technician id.
        /// </summary>
        public abstract void PreFindTechnicianGridViews(DBSession dbSession, string gridViewName, int technicianId);
        public abstract void PostFindTechnicianGridViews(DBSession dbSession, string gridViewName, int technicianId);

        public abstract void PreGetDefaultGridView(DBSession dbSession, string gridKey);
        public abstract void PostGetDefaultGridView(DBSession dbSession, string gridKey);

        /// <summary>
        /// The guided task log hooks mix parameter shapes: persist takes the GuidedTaskLog, the
        /// single get takes an untyped object id, and the two by-technician pairs take an int.
        /// Because the single get accepts object, an int id is boxed, and an id of any type
        /// compiles.
        /// </summary>
        public abstract void PrePersistGuidedTaskLog(DBSession session, GuidedTaskLog o);
        public abstract void PostPersistGuidedTaskLog(DBSession session, GuidedTaskLog o);

        public abstract void PreGetGuidedTaskLog(DBSession session, object id);
        public abstract void PostGetGuidedTaskLog(DBSession session, object id);

        public abstract void PreGetGuidedTaskLogsByTechnicianId(DBSession session, int technicianId);
        public abstract void PostGetGuidedTaskLogsByTechnicianId(DBSession session, int technicianId);

        public abstract void PreGetAllGuidedTaskLogsByTechnicianId(DBSession session, int technicianId);
        public abstract void PostGetAllGuidedTaskLogsByTechnicianId(DBSession session, int technicianId);

        /// <summary>
        /// PreGetUser has a two-argument overload and a three-argument overload, and obtainLock has
        /// no default value. A call with two arguments therefore binds to the first and a call with
        /// a bool third argument binds to the second. Both take the id as object, so an int such as
        /// 7 is boxed.
        /// </summary>
        public abstract void PreGetUser(DBSession session, object id);
        public abstract void PostGetUser(DBSession session, object id);

        public abstract void PreGetUser(DBSession session, object id, bool obtainLock);
        public abstract void PostGetUser(DBSession session, object id, bool obtainLock);

        public abstract void PreGetUserInfo(DBSession session, object id);
        public abstract void PostGetUserInfo(DBSession session, object id);

        /// <summary>
        /// The parameter is spelled domainuser in this pair and domainUser in the next. Overrides
        /// may rename their parameters, but a call made through an AbstractAdministrationObserver
        /// reference matches named arguments against the names declared here. So domainuser: works
        /// for this pair, domainUser: works for the next, and swapping them is a compile error.
        /// </summary>
        public abstract void PreFindByDomainUser(DBSession session, string domainuser);
        public abstract void PostFindByDomainUser(DBSession session, string domainuser);

        public abstract void PreGetByDomainUser(DBSession session, string domainUser);
        public abstract void PostGetByDomainUser(DBSession session, string domainUser);

        /// <summary>
        /// GetUserBySID and FindBySID both take the session and the SID as a plain string, so they
        /// differ only by name.
        /// </summary>
        public abstract void PreGetUserBySID(DBSession session, string sid);
        public abstract void PostGetUserBySID(DBSession session, string sid);

        public abstract void PreFindBySID(DBSession session, string sid);
        public abstract void PostFindBySID(DBSession session, string sid);

        /// <summary>
        /// PreConvert and PostConvert each come in eighteen overloads, one per info type: user,
        /// technician, policy, location, vendor, network, department, department number, priority,
        /// the eight numbered lookups and license type. The overload is fixed at compile time from
        /// the argument's declared type, so an info held in a variable of a more general type will
        /// not reach its matching hook without a cast. A subclass must override all thirty-six.
        /// </summary>
        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.UserInfo info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.UserInfo info);

        /// <summary>
        /// Persist and unlock for users take the User itself, whereas PreUnlockUserById near the
        /// top takes only an int. The two unlock shapes are separate abstract pairs, and each needs
        /// its own override.
        /// </summary>
        public abstract void PrePersistUser(DBSession session, User o);
        public abstract void PostPersistUser(DBSession session, User o);

        public abstract void PreUnlockUser(DBSession session, User lockableObject);
        public abstract void PostUnlockUser(DBSession session, User lockableObject);

        /// <summary>
        /// The login, full-name and all-users lookups take only the session plus, where present,
        /// one string key.
        /// </summary>
        public abstract void PreFindUsersByLogin(DBSession session, string login);
        public abstract void PostFindUsersByLogin(DBSession session, string login);

        public abstract void PreGetUserByLogin(DBSession session, string login);
        public abstract void PostGetUserByLogin(DBSession session, string login);

        public abstract void PreGetUserByFullName(DBSession session, string fullName);
        public abstract void PostGetUserByFullName(DBSession session, string fullName);

        public abstract void PreGetAllUsers(DBSession session);
        public abstract void PostGetAllUsers(DBSession session);

        /// <summary>
        /// The fully qualified User type here is the same User used by the unqualified hooks,
        /// because BrariVan.Core.BOM.Administration is imported above.
        /// </summary>
        public abstract void PreGetAssetCount(DBSession session, BrariVan.Core.BOM.Administration.User user);
        public abstract void PostGetAssetCount(DBSession session, BrariVan.Core.BOM.Administration.User user);

        /// <summary>
        /// The technician get pair and the info get pair below take an untyped object id. Any value
        /// compiles there, so the caller and the override have to agree on the id's real type.
        /// </summary>
        public abstract void PreGetTechnician(DBSession session, object id);
        public abstract void PostGetTechnician(DBSession session, object id);

        public abstract void PreGetTechnicianInfo(DBSession session, object id);
        public abstract void PostGetTechnicianInfo(DBSession session, object id);

        /// <summary>
        /// This run of technician lookups keys on a domain user, a SID, a name or a login, each
        /// passed as one string. The Get and Find forms for the same key have identical parameter
        /// lists, so they can be told apart only by name, never by argument types.
        /// </summary>
        public abstract void PreFindTechniciansByDomainUser(DBSession session, string domainuser);
        public abstract void PostFindTechniciansByDomainUser(DBSession session, string domainuser);

        public abstract void PreGetTechnicianByDomainUser(DBSession session, string domainUser);
        public abstract void PostGetTechnicianByDomainUser(DBSession session, string domainUser);

        public abstract void PreGetTechnicianBySID(DBSession session, string sid);
        public abstract void PostGetTechnicianBySID(DBSession session, string sid);

        public abstract void PreFindTechniciansBySID(DBSession session, string sid);
        public abstract void PostFindTechniciansBySID(DBSession session, string sid);

        public abstract void PreGetTechnicianByName(DBSession session, string name);
        public abstract void PostGetTechnicianByName(DBSession session, string name);

        public abstract void PreGetTechnicianByLogin(DBSession session, string login);
        public abstract void PostGetTechnicianByLogin(DBSession session, string login);

        public abstract void PreFindTechnicianInfosByName(DBSession session, string name);
        public abstract void PostFindTechnicianInfosByName(DBSession session, string name);

        public abstract void PreGetTechnicianInfoByLogin(DBSession session, string login);
        public abstract void PostGetTechnicianInfoByLogin(DBSession session, string login);

        public abstract void PreFindTechniciansByName(DBSession session, string name);
        public abstract void PostFindTechniciansByName(DBSession session, string name);

        public abstract void PreFindTechniciansByLogin(DBSession session, string login);
        public abstract void PostFindTechniciansByLogin(DBSession session, string login);

        /// <summary>
        /// The DBSession overload of PreGetAllTechnicianInfos is declared just below. A call whose
        /// first argument is declared DBSession binds to it, while one declared SecurityCredentials
        /// binds to the overload near the top.
        /// </summary>
        public abstract void PreGetAllTechnicians(DBSession session);
        public abstract void PostGetAllTechnicians(DBSession session);

        public abstract void PreGetAllLoggedInTechnicians(DBSession session);
        public abstract void PostGetAllLoggedInTechnicians(DBSession session);

        public abstract void PreGetAllTechnicianInfos(DBSession session);
        public abstract void PostGetAllTechnicianInfos(DBSession session);

        /// <summary>
        /// Technician info conversion is one of the eighteen PreConvert overloads and follows the
        /// same compile-time binding rule described at the user info overload.
        /// </summary>
        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.TechnicianInfo info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.TechnicianInfo info);

        /// <summary>
        /// Policies get four separate write pairs, create, update, delete and persist, each with
        /// its own override. Locations, vendors, networks, departments and department numbers have
        /// the same four. Priorities and the numbered lookups have only persist and delete, and
        /// announcements have create, delete and persist.
        /// </summary>
        public abstract void PreCreatePolicy(DBSession session, Policy o);
        public abstract void PostCreatePolicy(DBSession session, Policy o);

        public abstract void PreUpdatePolicy(DBSession session, Policy o);
        public abstract void PostUpdatePolicy(DBSession session, Policy o);

        public abstract void PreDeletePolicy(DBSession session, Policy o);
        public abstract void PostDeletePolicy(DBSession session, Policy o);

        /// <summary>
        /// PreGetPolicy is overloaded on object and string. An int id such as 3 is boxed and binds
        /// to the object overload, while a name typed as string binds to the string overload. A
        /// bare null also binds to the string overload, because string is more specific than
        /// object.
        /// </summary>
        public abstract void PreGetPolicy(DBSession session, object id);
        public abstract void PostGetPolicy(DBSession session, object id);

        public abstract void PreGetPolicy(DBSession session, string name);
        public abstract void PostGetPolicy(DBSession session, string name);

        public abstract void PreGetAllPublicPolicies(DBSession session);
        public abstract void PostGetAllPublicPolicies(DBSession session);

        public abstract void PrePersistPolicy(DBSession session, Policy o);
        public abstract void PostPersistPolicy(DBSession session, Policy o);

        /// <summary>
        /// Both default-policy pairs, for the policy and for its info form, take only the session,
        /// so no key reaches an override.
        /// </summary>
        public abstract void PreGetDefaultPolicy(DBSession session);
        public abstract void PostGetDefaultPolicy(DBSession session);

        public abstract void PreFindPoliciesByName(DBSession session, string name);
        public abstract void PostFindPoliciesByName(DBSession session, string name);

        /// <summary>
        /// PolicyInfo has its own object and string overloads, here and further down. As with
        /// PreGetPolicy, a string-typed argument binds to the string overload, and other arguments,
        /// a boxed int among them, bind to the object overload.
        /// </summary>
        public abstract void PreGetPolicyInfo(DBSession session, object id);
        public abstract void PostGetPolicyInfo(DBSession session, object id);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.PolicyInfo info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.PolicyInfo info);

        public abstract void PreGetAllPolicyInfos(DBSession session);
        public abstract void PostGetAllPolicyInfos(DBSession session);

        public abstract void PreFindPolicyInfosByName(DBSession session, string name);
        public abstract void PostFindPolicyInfosByName(DBSession session, string name);

        public abstract void PreGetDefaultPolicyInfo(DBSession session);
        public abstract void PostGetDefaultPolicyInfo(DBSession session);

        public abstract void PreGetAllPublicPolicyInfos(DBSession session);
        public abstract void PostGetAllPublicPolicyInfos(DBSession session);

        public abstract void PreGetPolicyInfo(DBSession session, string name);
        public abstract void PostGetPolicyInfo(DBSession session, string name);

        /// <summary>
        /// Locations have the four write pairs listed for policies, and each takes the Location
        /// object rather than an id.
        /// </summary>
        public abstract void PreCreateLocation(DBSession session, Location o);
        public abstract void PostCreateLocation(DBSession session, Location o);

        public abstract void PreUpdateLocation(DBSession session, Location o);
        public abstract void PostUpdateLocation(DBSession session, Location o);

        public abstract void PreDeleteLocation(DBSession session, Location o);
        public abstract void PostDeleteLocation(DBSession session, Location o);

        /// <summary>
        /// PreGetLocation and PreGetLocationInfo are separate names, and only PreGetLocation is
        /// overloaded on object and string. It uses the same binding rule as the policy getters.
        /// </summary>
        public abstract void PreGetLocation(DBSession session, object id);
        public abstract void PostGetLocation(DBSession session, object id);

        public abstract void PreGetLocationInfo(DBSession session, object id);
        public abstract void PostGetLocationInfo(DBSession session, object id);

        public abstract void PreGetLocation(DBSession session, string name);
        public abstract void PostGetLocation(DBSession session, string name);

        public abstract void PreGetAllLocations(DBSession session);
        public abstract void PostGetAllLocations(DBSession session);

        public abstract void PreGetAllLocationInfos(DBSession session);
        public abstract void PostGetAllLocationInfos(DBSession session);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.LocationInfo info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.LocationInfo info);

        public abstract void PrePersistLocation(DBSession session, Location o);
        public abstract void PostPersistLocation(DBSession session, Location o);

        /// <summary>
        /// The name-search pairs for locations, vendors, networks and departments each take one
        /// name string, and only the parameter name differs between them.
        /// </summary>
        public abstract void PreFindLocationsByName(DBSession session, string locationName);
        public abstract void PostFindLocationsByName(DBSession session, string locationName);

        public abstract void PreCreateVendor(DBSession session, Vendor o);
        public abstract void PostCreateVendor(DBSession session, Vendor o);

        public abstract void PrePersistVendor(DBSession session, Vendor o);
        public abstract void PostPersistVendor(DBSession session, Vendor o);

        public abstract void PreUpdateVendor(DBSession session, Vendor o);
        public abstract void PostUpdateVendor(DBSession session, Vendor o);

        public abstract void PreDeleteVendor(DBSession session, Vendor o);
        public abstract void PostDeleteVendor(DBSession session, Vendor o);

        /// <summary>
        /// The vendor getters are split into object and string overloads, as for policies and
        /// locations: a string-typed name binds to the string form and a boxed id binds to the
        /// object form.
        /// </summary>
        public abstract void PreGetVendor(DBSession session, object id);
        public abstract void PostGetVendor(DBSession session, object id);

        public abstract void PreGetVendorInfo(DBSession session, object id);
        public abstract void PostGetVendorInfo(DBSession session, object id);

        public abstract void PreFindVendorsByName(DBSession session, string vendorName);
        public abstract void PostFindVendorsByName(DBSession session, string vendorName);

        public abstract void PreGetVendor(DBSession session, string name);
        public abstract void PostGetVendor(DBSession session, string name);

        public abstract void PreGetAllVendorInfos(DBSession session);
        public abstract void PostGetAllVendorInfos(DBSession session);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.VendorInfo info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.VendorInfo info);

        /// <summary>
        /// The network delete pair spells its type as BrariVan.Core.BOM.Administration.Network,
        /// while create, update and persist use the short name. An override's parameter must name
        /// the same type as the abstract declaration, whichever spelling is used.
        /// </summary>
        public abstract void PreCreateNetwork(DBSession session, Network o);
        public abstract void PostCreateNetwork(DBSession session, Network o);

        public abstract void PreUpdateNetwork(DBSession session, Network o);
        public abstract void PostUpdateNetwork(DBSession session, Network o);

        public abstract void PreDeleteNetwork(DBSession session, BrariVan.Core.BOM.Administration.Network o);
        public abstract void PostDeleteNetwork(DBSession session, BrariVan.Core.BOM.Administration.Network o);
        /// <summary>
        /// The network getters use the same object/string overload split as the policy, location
        /// and vendor getters.
        /// </summary>
        public abstract void PreGetNetwork(DBSession session, object id);
        public abstract void PostGetNetwork(DBSession session, object id);

        public abstract void PreGetNetworkInfo(DBSession session, object id);
        public abstract void PostGetNetworkInfo(DBSession session, object id);

        public abstract void PreGetNetwork(DBSession session, string name);
        public abstract void PostGetNetwork(DBSession session, string name);

        public abstract void PreGetAllNetworkInfos(DBSession session);
        public abstract void PostGetAllNetworkInfos(DBSession session);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.NetworkInfo info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.NetworkInfo info);

        public abstract void PrePersistNetwork(DBSession session, Network o);
        public abstract void PostPersistNetwork(DBSession session, Network o);

        public abstract void PreFindNetworksByName(DBSession session, string networkName);
        public abstract void PostFindNetworksByName(DBSession session, string networkName);

        public abstract void PreCreateDepartment(DBSession session, Department o);
        public abstract void PostCreateDepartment(DBSession session, Department o);

        public abstract void PreUpdateDepartment(DBSession session, Department o);
        public abstract void PostUpdateDepartment(DBSession session, Department o);

        public abstract void PreDeleteDepartment(DBSession session, Department o);
        public abstract void PostDeleteDepartment(DBSession session, Department o);

        /// <summary>
        /// This object overload pairs with the string overload of PreGetDepartment near the top. An
        /// int id is boxed and binds here, while a name typed as string goes to the other overload.
        /// </summary>
        public abstract void PreGetDepartment(DBSession session, object id);
        public abstract void PostGetDepartment(DBSession session, object id);

        public abstract void PreGetDepartmentInfo(DBSession session, object id);
        public abstract void PostGetDepartmentInfo(DBSession session, object id);

        public abstract void PreGetAllDepartmentInfos(DBSession session);
        public abstract void PostGetAllDepartmentInfos(DBSession session);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.DepartmentInfo info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.DepartmentInfo info);

        public abstract void PrePersistDepartment(DBSession session, Department o);
        public abstract void PostPersistDepartment(DBSession session, Department o);

        public abstract void PreFindDepartmentsByName(DBSession session, string name);
        public abstract void PostFindDepartmentsByName(DBSession session, string name);

        public abstract void PreCreateDepartmentNumber(DBSession session, DepartmentNumber o);
        public abstract void PostCreateDepartmentNumber(DBSession session, DepartmentNumber o);

        public abstract void PreUpdateDepartmentNumber(DBSession session, DepartmentNumber o);
        public abstract void PostUpdateDepartmentNumber(DBSession session, DepartmentNumber o);

        public abstract void PreDeleteDepartmentNumber(DBSession session, DepartmentNumber o);
        public abstract void PostDeleteDepartmentNumber(DBSession session, DepartmentNumber o);

        /// <summary>
        /// Together with the DepartmentInfo and string overloads, this makes three
        /// PreGetDepartmentNumber shapes. This one receives any argument that is declared neither
        /// string nor DepartmentInfo, an int id for instance.
        /// </summary>
        public abstract void PreGetDepartmentNumber(DBSession session, object id);
        public abstract void PostGetDepartmentNumber(DBSession session, object id);

        public abstract void PreGetDepartmentNumberInfo(DBSession session, object id);
        public abstract void PostGetDepartmentNumberInfo(DBSession session, object id);

        public abstract void PreGetDepartmentNumber(DBSession session, string number);
        public abstract void PostGetDepartmentNumber(DBSession session, string number);

        /// <summary>
        /// Finding department numbers by number takes the number as a string, the same shape as the
        /// string getter above under a different name.
        /// </summary>
        public abstract void PreFindDepartmentNumbersByNumber(DBSession session, string number);
        public abstract void PostFindDepartmentNumbersByNumber(DBSession session, string number);

        public abstract void PreGetAllDepartmentNumbers(DBSession session);
        public abstract void PostGetAllDepartmentNumbers(DBSession session);

        public abstract void PrePersistDepartmentNumber(DBSession session, DepartmentNumber o);
        public abstract void PostPersistDepartmentNumber(DBSession session, DepartmentNumber o);

        public abstract void PreGetAllDepartmentNumberInfos(DBSession session);
        public abstract void PostGetAllDepartmentNumberInfos(DBSession session);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.DepartmentNumberInfo info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.DepartmentNumberInfo info);

        public abstract void PreGetAllPriorityInfos(DBSession session);
        public abstract void PostGetAllPriorityInfos(DBSession session);

        public abstract void PreGetPriorityInfo(DBSession session, object id);
        public abstract void PostGetPriorityInfo(DBSession session, object id);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.PriorityInfo info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.PriorityInfo info);

        /// <summary>
        /// Priority writes have only persist and delete pairs, with no create or update hook. The
        /// single get takes an untyped object id.
        /// </summary>
        public abstract void PrePersistPriority(DBSession session, Priority o);
        public abstract void PostPersistPriority(DBSession session, Priority o);

        public abstract void PreFindPrioritiesByName(DBSession session, string priorityName);
        public abstract void PostFindPrioritiesByName(DBSession session, string priorityName);

        public abstract void PreGetPriority(DBSession session, object id);
        public abstract void PostGetPriority(DBSession session, object id);

        public abstract void PreDeletePriority(DBSession session, Priority o);
        public abstract void PostDeletePriority(DBSession session, Priority o);
        
        /// <summary>
        /// The UserLookup1 family is the first of eight identically shaped families, numbered 1 to
        /// 8. Each family has seven Pre/Post pairs: list all infos, get one info, convert an info,
        /// persist, get by object id, delete, and find by name. That makes fourteen abstract
        /// members per family and 112 across the eight, all of which a subclass must override.
        /// </summary>
        public abstract void PreGetAllUserLookup1Infos(DBSession session);
        public abstract void PostGetAllUserLookup1Infos(DBSession session);

        public abstract void PreGetUserLookup1Info(DBSession session, object id);
        public abstract void PostGetUserLookup1Info(DBSession session, object id);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup1Info info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup1Info info);

        public abstract void PrePersistUserLookup1(DBSession session, UserLookup1 o);
        public abstract void PostPersistUserLookup1(DBSession session, UserLookup1 o);

        public abstract void PreGetUserLookup1(DBSession session, object id);
        public abstract void PostGetUserLookup1(DBSession session, object id);

        public abstract void PreDeleteUserLookup1(DBSession session, UserLookup1 o);
        public abstract void PostDeleteUserLookup1(DBSession session, UserLookup1 o);

        /// <summary>
        /// The find hook names its string udfName, as do the matching hooks in every later lookup
        /// family. Positional callers are unaffected, but a named argument at a call site has to
        /// use udfName.
        /// </summary>
        public abstract void PreFindUserLookup1ByName(DBSession session, string udfName);
        public abstract void PostFindUserLookup1ByName(DBSession session, string udfName);
        

        
        /// <summary>
        /// Family 2 repeats family 1 member for member, with UserLookup2 and UserLookup2Info in
        /// place of the family 1 types. A change to one family's hooks leaves the other families
        /// unchanged.
        /// </summary>
        public abstract void PreGetAllUserLookup2Infos(DBSession session);
        public abstract void PostGetAllUserLookup2Infos(DBSession session);

        public abstract void PreGetUserLookup2Info(DBSession session, object id);
        public abstract void PostGetUserLookup2Info(DBSession session, object id);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup2Info info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup2Info info);

        public abstract void PrePersistUserLookup2(DBSession session, UserLookup2 o);
        public abstract void PostPersistUserLookup2(DBSession session, UserLookup2 o);

        public abstract void PreGetUserLookup2(DBSession session, object id);
        public abstract void PostGetUserLookup2(DBSession session, object id);

        public abstract void PreDeleteUserLookup2(DBSession session, UserLookup2 o);
        public abstract void PostDeleteUserLookup2(DBSession session, UserLookup2 o);

        public abstract void PreFindUserLookup2ByName(DBSession session, string udfName);
        public abstract void PostFindUserLookup2ByName(DBSession session, string udfName);
        
        

        
        /// <summary>
        /// Family 3 follows the same seven-pair layout with UserLookup3 types.
        /// </summary>
        public abstract void PreGetAllUserLookup3Infos(DBSession session);
        public abstract void PostGetAllUserLookup3Infos(DBSession session);

        public abstract void PreGetUserLookup3Info(DBSession session, object id);
        public abstract void PostGetUserLookup3Info(DBSession session, object id);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup3Info info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup3Info info);

        public abstract void PrePersistUserLookup3(DBSession session, UserLookup3 o);
        public abstract void PostPersistUserLookup3(DBSession session, UserLookup3 o);

        public abstract void PreGetUserLookup3(DBSession session, object id);
        public abstract void PostGetUserLookup3(DBSession session, object id);

        public abstract void PreDeleteUserLookup3(DBSession session, UserLookup3 o);
        public abstract void PostDeleteUserLookup3(DBSession session, UserLookup3 o);

        public abstract void PreFindUserLookup3ByName(DBSession session, string udfName);
        public abstract void PostFindUserLookup3ByName(DBSession session, string udfName);
        
        

        
        public abstract void PreGetAllUserLookup4Infos(DBSession session);
        public abstract void PostGetAllUserLookup4Infos(DBSession session);

        public abstract void PreGetUserLookup4Info(DBSession session, object id);
        public abstract void PostGetUserLookup4Info(DBSession session, object id);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup4Info info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup4Info info);

        public abstract void PrePersistUserLookup4(DBSession session, UserLookup4 o);
        public abstract void PostPersistUserLookup4(DBSession session, UserLookup4 o);

        public abstract void PreGetUserLookup4(DBSession session, object id);
        public abstract void PostGetUserLookup4(DBSession session, object id);

        public abstract void PreDeleteUserLookup4(DBSession session, UserLookup4 o);
        public abstract void PostDeleteUserLookup4(DBSession session, UserLookup4 o);

        public abstract void PreFindUserLookup4ByName(DBSession session, string udfName);
        public abstract void PostFindUserLookup4ByName(DBSession session, string udfName);
        
        

        
        /// <summary>
        /// Family 5 follows the same seven-pair layout with UserLookup5 types. Its PreConvert
        /// overload is chosen by the UserLookup5Info argument type, like every other PreConvert
        /// overload.
        /// </summary>
        public abstract void PreGetAllUserLookup5Infos(DBSession session);
        public abstract void PostGetAllUserLookup5Infos(DBSession session);

        public abstract void PreGetUserLookup5Info(DBSession session, object id);
        public abstract void PostGetUserLookup5Info(DBSession session, object id);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup5Info info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup5Info info);

        public abstract void PrePersistUserLookup5(DBSession session, UserLookup5 o);
        public abstract void PostPersistUserLookup5(DBSession session, UserLookup5 o);

        public abstract void PreGetUserLookup5(DBSession session, object id);
        public abstract void PostGetUserLookup5(DBSession session, object id);

        public abstract void PreDeleteUserLookup5(DBSession session, UserLookup5 o);
        public abstract void PostDeleteUserLookup5(DBSession session, UserLookup5 o);

        public abstract void PreFindUserLookup5ByName(DBSession session, string udfName);
        public abstract void PostFindUserLookup5ByName(DBSession session, string udfName);
        
        

        
        public abstract void PreGetAllUserLookup6Infos(DBSession session);
        public abstract void PostGetAllUserLookup6Infos(DBSession session);

        public abstract void PreGetUserLookup6Info(DBSession session, object id);
        public abstract void PostGetUserLookup6Info(DBSession session, object id);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup6Info info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup6Info info);

        public abstract void PrePersistUserLookup6(DBSession session, UserLookup6 o);
        public abstract void PostPersistUserLookup6(DBSession session, UserLookup6 o);

        public abstract void PreGetUserLookup6(DBSession session, object id);
        public abstract void PostGetUserLookup6(DBSession session, object id);

        public abstract void PreDeleteUserLookup6(DBSession session, UserLookup6 o);
        public abstract void PostDeleteUserLookup6(DBSession session, UserLookup6 o);

        public abstract void PreFindUserLookup6ByName(DBSession session, string udfName);
        public abstract void PostFindUserLookup6ByName(DBSession session, string udfName);
        
        

        
        public abstract void PreGetAllUserLookup7Infos(DBSession session);
        public abstract void PostGetAllUserLookup7Infos(DBSession session);

        public abstract void PreGetUserLookup7Info(DBSession session, object id);
        public abstract void PostGetUserLookup7Info(DBSession session, object id);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup7Info info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup7Info info);

        public abstract void PrePersistUserLookup7(DBSession session, UserLookup7 o);
        public abstract void PostPersistUserLookup7(DBSession session, UserLookup7 o);

        public abstract void PreGetUserLookup7(DBSession session, object id);
        public abstract void PostGetUserLookup7(DBSession session, object id);

        public abstract void PreDeleteUserLookup7(DBSession session, UserLookup7 o);
        public abstract void PostDeleteUserLookup7(DBSession session, UserLookup7 o);

        public abstract void PreFindUserLookup7ByName(DBSession session, string udfName);
        public abstract void PostFindUserLookup7ByName(DBSession session, string udfName);
        
        

        
        /// <summary>
        /// Family 8 is the last numbered family and follows the same seven-pair layout with
        /// UserLookup8 types.
        /// </summary>
        public abstract void PreGetAllUserLookup8Infos(DBSession session);
        public abstract void PostGetAllUserLookup8Infos(DBSession session);

        public abstract void PreGetUserLookup8Info(DBSession session, object id);
        public abstract void PostGetUserLookup8Info(DBSession session, object id);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup8Info info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.UserLookup8Info info);

        public abstract void PrePersistUserLookup8(DBSession session, UserLookup8 o);
        public abstract void PostPersistUserLookup8(DBSession session, UserLookup8 o);

        public abstract void PreGetUserLookup8(DBSession session, object id);
        public abstract void PostGetUserLookup8(DBSession session, object id);

        public abstract void PreDeleteUserLookup8(DBSession session, UserLookup8 o);
        public abstract void PostDeleteUserLookup8(DBSession session, UserLookup8 o);

        public abstract void PreFindUserLookup8ByName(DBSession session, string udfName);
        public abstract void PostFindUserLookup8ByName(DBSession session, string udfName);

        
        /// <summary>
        /// Announcements have create, delete and persist pairs but no update pair, and the single
        /// get below takes an untyped object id.
        /// </summary>
        public abstract void PreCreateAnnouncement(DBSession session, Announcement o);
        public abstract void PostCreateAnnouncement(DBSession session, Announcement o);

        public abstract void PreDeleteAnnouncement(DBSession session, Announcement o);
        public abstract void PostDeleteAnnouncement(DBSession session, Announcement o);

        public abstract void PreGetAllAnnouncements(DBSession session);
        public abstract void PostGetAllAnnouncements(DBSession session);

        /// <summary>
        /// Self-service announcements have their own list-all pair, separate from the general one,
        /// with the same session-only shape.
        /// </summary>
        public abstract void PreGetAllSelfServiceAnnouncements(DBSession session);
        public abstract void PostGetAllSelfServiceAnnouncements(DBSession session);

        public abstract void PrePersistAnnouncement(DBSession session, Announcement o);
        public abstract void PostPersistAnnouncement(DBSession session, Announcement o);

        public abstract void PreGetAnnouncement(DBSession session, object id);
        public abstract void PostGetAnnouncement(DBSession session, object id);
        

        /// <summary>
        /// License types have only a list-all pair and a Convert overload here, with no persist,
        /// delete or single-get hooks.
        /// </summary>
        public abstract void PreGetAllLicenseTypeInfos(DBSession session);
        public abstract void PostGetAllLicenseTypeInfos(DBSession session);

        public abstract void PreConvert(DBSession session, BrariVan.Core.BOM.Administration.LicenseTypeInfo info);
        public abstract void PostConvert(DBSession session, BrariVan.Core.BOM.Administration.LicenseTypeInfo info);

        /// <summary>
        /// The system log message get takes the session and an untyped object id, so any id value
        /// compiles.
        /// </summary>
        public abstract void PreGetSystemLogMessage(DBSession session, object id);
        public abstract void PostGetSystemLogMessage(DBSession session, object id);

        /// <summary>
        /// technicianId is an int?, so null is a value distinct from 0, and an override can test
        /// HasValue to tell a call with no technician id from one with id 0. Reading .Value when it
        /// is null throws InvalidOperationException, while GetValueOrDefault() returns 0.
        /// </summary>
        public abstract void PreFindGridViews(DBSession session, string gridKey, string type, int? technicianId);
        public abstract void PostFindGridViews(DBSession session, string gridKey, string type, int? technicianId);

        /// <summary>
        /// Grid view writes come as a delete pair and a create-and-load pair, both taking the
        /// GridView itself, with no separate persist or update pair.
        /// </summary>
        public abstract void PreDeleteGridView(DBSession session, GridView o);
        public abstract void PostDeleteGridView(DBSession session, GridView o);

        public abstract void PreCreateAndLoadGridView(DBSession session, GridView o);
        public abstract void PostCreateAndLoadGridView(DBSession session, GridView o);

        /// <summary>
        /// Attachment lookup takes two ints, an owner type id and an owner id, both copied by
        /// value. Passing them in swapped order still compiles, since both are int.
        /// </summary>
        public abstract void PreFindAttachments(DBSession session, int ownerTypeId, int ownerId);
        public abstract void PostFindAttachments(DBSession session, int ownerTypeId, int ownerId);
    }
}
