namespace BrariVan.Business.Administration
{
  using System;
  using System.Collections;
  using System.Data;
  using BrariVan.Core.BOM;
  using BrariVan.Core.BOM.Administration;
  using BrariVan.Core.Credential;
  using BrariVan.Core.DataAccess;
  using BrariVan.Core.Search;
  using BrariVan.Core.DAO;
  using BrariVan.Framework.Component;
  using BrariVan.Framework.ErrorHandling;
  using BrariVan.Core.Configuration;
  using BrariVan.Core.Security;
  using BrariVan.Core.BOM.SystemLog;
  using BrariVan.Core.SystemNotification;
  using BrariVan.Core.Localization;
  using BrariVan.Core.BOM.ChangeManagement;
  using BrariVan.Core.DirectoryImporter;
  using BrariVan.Utility.Common;
  using BrariVan.Core.BOM.Common;
  using System.IO;

  /// <summary>
  /// The secure delegator interface for Administration component.
  /// </summary>
  public interface IAdministrationSecureDelegator : IDisposable
  {
    #region File: User.cs File Specific

    /// <summary>
    /// See <see cref="AdministrationDataSource.CreateUser"/>.
    /// </summary>
    void CreateUser(SecurityCredentials credentials, DBSession session, User user);

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteUser"/>.
    /// </summary>
    void DeleteUser(SecurityCredentials credentials, DBSession session, User user);

    /// <summary>
    /// See <see cref="AdministrationDataSource.LockUserById"/>.
    /// </summary>
    User LockUserById(SecurityCredentials credentials, DBSession session, int id, string lockIdentifier);

    /// <summary>
    /// See <see cref="AdministrationDataSource.UnlockUserById"/>.
    /// </summary>
    void UnlockUserById(SecurityCredentials credentials, DBSession session, int id);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUsers"/>.
    /// </summary>
    UserCollection GetUsers(SecurityCredentials credentials, DBSession session, DepartmentInfo department);

    #endregion File: User.cs File Specific

    #region File: Commands.cs File Specific

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetPreviewReport"/>.
    /// </summary>
    string GetPreviewReport(SecurityCredentials credentials, DBSession dbSession, string configurationFileName, string moduleSectionName, string templateSectionName, string styleSheetFileName, int recordId);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetNewAnnouncementCount"/>.
    /// </summary>
    int GetNewAnnouncementCount(SecurityCredentials credentials, DBSession dbSession, DateTime lastCheckDate);

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindHardwareTreeViews"/>.
    /// </summary>
    GridViewCollection FindHardwareTreeViews(SecurityCredentials credentials, DBSession dbSession, string systemAssetTypeName, int technicianId);

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindHardwareTreeView"/>.
    /// </summary>
    GridView FindHardwareTreeView(SecurityCredentials credentials, DBSession dbSession, string systemAssetTypeName, int technicianId, int viewId);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetDefaultHardwareTreeView"/>.
    /// </summary>
    GridView GetDefaultHardwareTreeView(SecurityCredentials credentials, DBSession dbSession, string systemAssetTypeName);

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindTechnicianGridViews"/>.
    /// </summary>
    GridViewCollection FindTechnicianGridViews(SecurityCredentials credentials, DBSession dbSession, string gridViewName, int technicianId);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetDefaultGridView"/>.
    /// </summary>
    GridView GetDefaultGridView(SecurityCredentials credentials, DBSession dbSession, string gridKey);

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistGuidedTaskLog"/>.
    /// </summary>
    void PersistGuidedTaskLog(SecurityCredentials credentials, DBSession session, GuidedTaskLog o);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetGuidedTaskLog"/>.
    /// </summary>
    GuidedTaskLog GetGuidedTaskLog(SecurityCredentials credentials, DBSession session, object id);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetGuidedTaskLogsByTechnicianId"/>.
    /// </summary>
    GuidedTaskLogCollection GetGuidedTaskLogsByTechnicianId(SecurityCredentials credentials, DBSession session, int technicianId);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllGuidedTaskLogsByTechnicianId"/>.
    /// </summary>
    GuidedTaskLogCollection GetAllGuidedTaskLogsByTechnicianId(SecurityCredentials credentials, DBSession session, int technicianId);

    #endregion File: Commands.cs File Specific

    #region File: User.cs File Specific

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUser"/>.
    /// </summary>
    User GetUser(SecurityCredentials credentials, DBSession session, object id);

    #endregion File: User.cs File Specific

    #region File: User.cs File Specific

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUser"/>.
    /// </summary>
    User GetUser(SecurityCredentials credentials, DBSession session, object id, bool obtainLock);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserInfo"/>.
    /// </summary>
    UserInfo GetUserInfo(SecurityCredentials credentials, DBSession session, object id);

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindByDomainUser"/>.
    /// </summary>
    UserCollection FindByDomainUser(SecurityCredentials credentials, DBSession session, string domainuser);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetByDomainUser"/>.
    /// </summary>
    User GetByDomainUser(SecurityCredentials credentials, DBSession session, string domainUser);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserBySID"/>.
    /// </summary>
    User GetUserBySID(SecurityCredentials credentials, DBSession session, string sid);

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindBySID"/>.
    /// </summary>
    UserCollection FindBySID(SecurityCredentials credentials, DBSession session, string sid);

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    User Convert(SecurityCredentials credentials, DBSession session, UserInfo info);

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistUser"/>.
    /// </summary>
    void PersistUser(SecurityCredentials credentials, DBSession session, User o);

    /// <summary>
    /// See <see cref="AdministrationDataSource.UnlockUser"/>.
    /// </summary>
    bool UnlockUser(SecurityCredentials credentials, DBSession session, User lockableObject);

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindUsersByLogin"/>.
    /// </summary>
    UserCollection FindUsersByLogin(SecurityCredentials credentials, DBSession session, string login);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserByLogin"/>.
    /// </summary>
    User GetUserByLogin(SecurityCredentials credentials, DBSession session, string login);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserByFullName"/>.
    /// </summary>
    User GetUserByFullName(SecurityCredentials credentials, DBSession session, string fullName);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllUsers"/>.
    /// </summary>
    UserCollection GetAllUsers(SecurityCredentials credentials, DBSession session);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAssetCount"/>.
    /// </summary>
    int GetAssetCount(SecurityCredentials credentials, DBSession session, User user);

    #endregion File: User.cs File Specific

    #region File: Technician.cs

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetTechnician"/>.
    /// </summary>
    Technician GetTechnician(SecurityCredentials credentials, DBSession session, object id);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetTechnicianInfo"/>.
    /// </summary>
    TechnicianInfo GetTechnicianInfo(SecurityCredentials credentials, DBSession session, object id);

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindTechniciansByDomainUser"/>.
    /// </summary>
    TechnicianCollection FindTechniciansByDomainUser(SecurityCredentials credentials, DBSession session, string domainuser);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetTechnicianByDomainUser"/>.
    /// </summary>
    Technician GetTechnicianByDomainUser(SecurityCredentials credentials, DBSession session, string domainUser);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetTechnicianBySID"/>.
    /// </summary>
    Technician GetTechnicianBySID(SecurityCredentials credentials, DBSession session, string sid);

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindTechniciansBySID"/>.
    /// </summary>
    TechnicianCollection FindTechniciansBySID(SecurityCredentials credentials, DBSession session, string sid);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetTechnicianByName"/>.
    /// </summary>
    Technician GetTechnicianByName(SecurityCredentials credentials, DBSession session, string name);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetTechnicianByLogin"/>.
    /// </summary>
    Technician GetTechnicianByLogin(SecurityCredentials credentials, DBSession session, string login);

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindTechnicianInfosByName"/>.
    /// </summary>
    TechnicianInfoCollection FindTechnicianInfosByName(SecurityCredentials credentials, DBSession session, string name);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetTechnicianInfoByLogin"/>.
    /// </summary>
    TechnicianInfo GetTechnicianInfoByLogin(SecurityCredentials credentials, DBSession session, string login);

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindTechniciansByName"/>.
    /// </summary>
    TechnicianCollection FindTechniciansByName(SecurityCredentials credentials, DBSession session, string name);

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindTechniciansByLogin"/>.
    /// </summary>
    TechnicianCollection FindTechniciansByLogin(SecurityCredentials credentials, DBSession session, string login);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllTechnicians"/>.
    /// </summary>
    TechnicianCollection GetAllTechnicians(SecurityCredentials credentials, DBSession session);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllLoggedInTechnicians"/>.
    /// </summary>
    TechnicianCollection GetAllLoggedInTechnicians(SecurityCredentials credentials, DBSession session);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllTechnicianInfos"/>.
    /// </summary>
    TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials credentials, DBSession session);

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    Technician Convert(SecurityCredentials credentials, DBSession session, TechnicianInfo info);

    /// <summary>
    /// Sets the self-service license for a single user, with selfServiceAuthorized giving the state
    /// to apply. Use ChangeUserSelfServiceLicenseInBatch to change many users and get back the ids
    /// that failed.
    /// </summary>
    void AllocateSelfServiceLicense(SecurityCredentials credentials, DBSession session, User user, bool selfServiceAuthorized);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllTechnicianInfos"/>.
    /// </summary>
    TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials credentials, SecurityCredentials adminCredentials);

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistTechnician"/>.
    /// </summary>
    void PersistTechnician(SecurityCredentials credentials, DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);

    /// <summary>
    /// Changes the self-service license state of many users in one call, with newSelfServiceState
    /// as the target state for every id in userIds. Ids that could not be changed are returned in
    /// three separate collections, so callers can tell a shortage of licenses apart from a lock
    /// that could not be taken and from any other failure. acquireLockFirst decides whether a lock
    /// is taken on each user before the change.
    /// </summary>
    void ChangeUserSelfServiceLicenseInBatch(SecurityCredentials credentials, DBSession session, IdCollection userIds, bool newSelfServiceState, bool acquireLockFirst, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedToLockIds, out IdCollection failedUnknownIds);

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteTechnician"/>.
    /// </summary>
    void DeleteTechnician(SecurityCredentials credentials, DBSession session, Technician technician);

    /// <summary>
    /// See <see cref="AdministrationDataSource.IsTechnicianLoggedIn"/>.
    /// </summary>
    bool IsTechnicianLoggedIn(SecurityCredentials credentials, DBSession session, Technician technician);

    /// <summary>
    /// See <see cref="AdministrationDataSource.SetLicenseType"/>.
    /// </summary>
    void SetLicenseType(SecurityCredentials credentials, DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);

    /// <summary>
    /// See <see cref="AdministrationDataSource.ChangeTechnicianLicenseTypeInBatch"/>.
    /// </summary>
    void ChangeTechnicianLicenseTypeInBatch(SecurityCredentials credentials, DBSession session, IdCollection technicianIds, LicenseTypeValue newLicenseTypeValue, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedIdsUnknown);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetTechnicians"/>.
    /// </summary>
    TechnicianCollection GetTechnicians(SecurityCredentials credentials, DBSession session, DepartmentInfo department);

    /// <summary>
    /// See <see cref="AdministrationDataSource.IsTechnicianLicenseAvailable"/>.
    /// </summary>
    bool IsTechnicianLicenseAvailable(SecurityCredentials credentials, DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);

    /// <summary>
    /// See <see cref="AdministrationDataSource.CheckAccessToTechnician"/>.
    /// </summary>
    bool CheckAccessToTechnician(SecurityCredentials credentials, TechnicianInfo technicianInfo);

    /// <summary>
    /// See <see cref="AdministrationDataSource.TryGetTechnicianDomainUserBySid"/>.
    /// </summary>
    bool TryGetTechnicianDomainUserBySid(SecurityCredentials credentials, string sid, out string domainUser);

    /// <summary>
    /// See <see cref="AdministrationDataSource.TryGetTechnicianLoginBySid"/>.
    /// </summary>
    bool TryGetTechnicianLoginBySid(SecurityCredentials credentials, string sid, out string login);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetTotalLicenseCount"/>.
    /// </summary>
    int GetTotalLicenseCount(SecurityCredentials credentials, LicenseTypeValue licenseTypeValue);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllocatedLicenseCount"/>.
    /// </summary>
    int GetAllocatedLicenseCount(SecurityCredentials credentials, LicenseTypeValue licenseTypeValue);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAvailableLicenseCount"/>.
    /// </summary>
    int GetAvailableLicenseCount(SecurityCredentials credentials, LicenseTypeValue licenseTypeValue);

    #endregion File: Technician.cs

    #region File: Location.cs

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllLocationInfos"/>.
    /// </summary>
    LocationInfoCollection GetAllLocationInfos(SecurityCredentials credentials, SecurityCredentials adminCredentials);

    #endregion File: Location.cs

    #region File: Department.cs

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllDepartmentInfos"/>.
    /// </summary>
    DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials credentials, SecurityCredentials adminCredentials);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetDepartment"/>.
    /// </summary>
    Department GetDepartment(SecurityCredentials credentials, DBSession session, string departmentName);

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindFirstDepartmentInfo"/>.
    /// </summary>
    DepartmentInfo FindFirstDepartmentInfo(SecurityCredentials credentials, DBSession session, DepartmentNumber departmentNumber);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetDepartments"/>.
    /// </summary>
    DepartmentCollection GetDepartments(SecurityCredentials credentials, DBSession session, DepartmentNumber departmentNumber);

    /// <summary>
    /// See <see cref="AdministrationDataSource.CanDepartmentPopulateDepartmentNumber"/>.
    /// </summary>
    bool CanDepartmentPopulateDepartmentNumber(SecurityCredentials credentials, DepartmentInfo currentDepartment, DepartmentNumberInfo currentDepartmentNumber);

    /// <summary>
    /// See <see cref="AdministrationDataSource.CanDepartmentNumberPopulateDepartment"/>.
    /// </summary>
    bool CanDepartmentNumberPopulateDepartment(SecurityCredentials credentials, DepartmentInfo department, DepartmentNumberInfo departmentNumber);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetDepartmentNumber"/>.
    /// </summary>
    DepartmentNumber GetDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentInfo departmentInfo);

    #endregion File: Department.cs

    #region File: Technician.cs File Specific

    /// <summary>
    /// See <see cref="AdministrationDataSource.IsDuplicateTechnicianName"/>.
    /// </summary>
    bool IsDuplicateTechnicianName(SecurityCredentials credentials, string name, int technicianId);

    /// <summary>
    /// See <see cref="AdministrationDataSource.IsDuplicateTechnicianLogin"/>.
    /// </summary>
    bool IsDuplicateTechnicianLogin(SecurityCredentials credentials, string login, int technicianId);

    #endregion File: Technician.cs File Specific

    #region File: Department.cs File Specific

    /// <summary>
    /// See <see cref="AdministrationDataSource.IsDuplicateDepartment"/>.
    /// </summary>
    bool IsDuplicateDepartment(SecurityCredentials credentials, string name, int departmentId);

    #endregion File: Department.cs File Specific

    #region File: Location.cs File Specific

    /// <summary>
    /// See <see cref="AdministrationDataSource.IsDuplicateLocation"/>.
    /// </summary>
    bool IsDuplicateLocation(SecurityCredentials credentials, string name, int locationId);

    #endregion File: Location.cs File Specific

    #region File: User.cs File Specific

    /// <summary>
    /// See <see cref="AdministrationDataSource.AutoCreateSelfServiceUser"/>.
    /// </summary>
    void AutoCreateSelfServiceUser(SecurityCredentials credentials, User user);

    /// <summary>
    /// See <see cref="AdministrationDataSource.IsUserLoginIdAvailable"/>.
    /// </summary>
    bool IsUserLoginIdAvailable(SecurityCredentials credentials, string loginId);

    /// <summary>
    /// See <see cref="AdministrationDataSource.TryGetDomainUserBySid"/>.
    /// </summary>
    bool TryGetDomainUserBySid(SecurityCredentials credentials, string sid, out string domainUser);

    #endregion File: User.cs File Specific

    #region File: Configuration.cs File Specific

    /// <summary>
    /// See <see cref="AdministrationDataSource.IsSelfServiceAutoCreateAllowed"/>.
    /// </summary>
    bool IsSelfServiceAutoCreateAllowed(SecurityCredentials credentials);

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindTechniciansWithEmail"/>.
    /// </summary>
    TechnicianCollection FindTechniciansWithEmail(SecurityCredentials credentials, DBSession session);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserWithInvoiceInfo"/>.
    /// </summary>
    UserWithInvoiceInfo GetUserWithInvoiceInfo(SecurityCredentials credentials, DBSession session, int id);

    #endregion File: Configuration.cs File Specific

    #region File: Search.cs File Specific

    /// <summary>
    /// See <see cref="AdministrationDataSource.SearchUsers"/>.
    /// </summary>
    SearchHandler SearchUsers(SecurityCredentials credentials, DBSession session, string searchTerms);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserSearchResults"/>.
    /// </summary>
    DataSet GetUserSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserSearchResults"/>.
    /// </summary>
    DataSet GetUserSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler);

    /// <summary>
    /// See <see cref="AdministrationDataSource.SearchDepartments"/>.
    /// </summary>
    SearchHandler SearchDepartments(SecurityCredentials credentials, DBSession session, string searchTerms);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetDepartmentSearchResults"/>.
    /// </summary>
    DataSet GetDepartmentSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler);

    /// <summary>
    /// See <see cref="AdministrationDataSource.SearchLocations"/>.
    /// </summary>
    SearchHandler SearchLocations(SecurityCredentials credentials, DBSession session, string searchTerms);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetLocationSearchResults"/>.
    /// </summary>
    DataSet GetLocationSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler);

    /// <summary>
    /// See <see cref="AdministrationDataSource.SearchTechnicians"/>.
    /// </summary>
    SearchHandler SearchTechnicians(SecurityCredentials credentials, DBSession session, string searchTerms);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetTechnicianSearchResults"/>.
    /// </summary>
    DataSet GetTechnicianSearchResults(SecurityCredentials credentials, SecurityCredentials securityCredentials, SearchHandler searchHandler);

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetTechnicianSearchResults"/>.
    /// </summary>
    DataSet GetTechnicianSearchResults(SecurityCredentials credentials, SearchHandler searchHandler);

    #endregion File: Search.cs File Specific

    #region File: FileAttachment.cs File Specific

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetFileAttachment"/>.
    /// </summary>
    byte[] GetFileAttachment(SecurityCredentials credentials, string repositoryName, int Id, string attachmentName);

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteFileAttachment"/>.
    /// </summary>
    void DeleteFileAttachment(SecurityCredentials credentials, string repositoryName, int Id, string attachmentName);

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteFileAttachments"/>.
    /// </summary>
    void DeleteFileAttachments(SecurityCredentials credentials, string repositoryName, int Id);

    /// <summary>
    /// See <see cref="AdministrationDataSource.CreateFileAttachment"/>.
    /// </summary>
    void CreateFileAttachment(SecurityCredentials credentials, byte[] fileContent, string repositoryName, int Id, string attachmentName);

    #endregion File: FileAttachment.cs File Specific

    #region File: GuidedTask.cs File Specific

    /// <summary>
    /// See <see cref="AdministrationDataSource.ResetGuidedTaskProgressForTechnician"/>.
    /// </summary>
    void ResetGuidedTaskProgressForTechnician(SecurityCredentials credentials, SecurityCredentials clientCredentials, int technicianIdToReset);

    #endregion File: GuidedTask.cs File Specific

    #region File: DirectoryImport.cs File Specific

    /// <summary>
    /// See <see cref="AdministrationDataSource.ImportDirectoryData"/>.
    /// </summary>
    void ImportDirectoryData(SecurityCredentials credentials, bool isRequestedMonitoringCycle);

    /// <summary>
    /// See <see cref="AdministrationDataSource.SearchForDirectoryObjects"/>.
    /// </summary>
    DirectoryObjectCollection SearchForDirectoryObjects(SecurityCredentials credentials, DirectoryLocation location);

    /// <summary>
    /// See <see cref="AdministrationDataSource.FetchDirectorySchema"/>.
    /// </summary>
    StringList FetchDirectorySchema(SecurityCredentials credentials, DirectoryLocation directoryLocation);

    #endregion File: DirectoryImport.cs File Specific

    #region Generated Code

    #region File: Department.cs

    // Department.CreateDepartment(o)
    #region CreateDepartment(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.CreateDepartment"/>.
    /// </summary>
    object CreateDepartment(SecurityCredentials credentials, DBSession session, Department o);

    #endregion CreateDepartment(o)

    // Department.UpdateDepartment(o)
    #region UpdateDepartment(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.UpdateDepartment"/>.
    /// </summary>
    void UpdateDepartment(SecurityCredentials credentials, DBSession session, Department o);

    #endregion UpdateDepartment(o)

    // Department.DeleteDepartment(o)
    #region DeleteDepartment(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteDepartment"/>.
    /// </summary>
    void DeleteDepartment(SecurityCredentials credentials, DBSession session, Department o);

    #endregion DeleteDepartment(o)

    // Department.GetDepartment(id)
    #region GetDepartment(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetDepartment"/>.
    /// </summary>
    Department GetDepartment(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetDepartment(id)

    // Department.GetDepartmentInfo(id)
    #region GetDepartmentInfo(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetDepartmentInfo"/>.
    /// </summary>
    DepartmentInfo GetDepartmentInfo(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetDepartmentInfo(id)

    // Department.GetAllDepartmentInfos()
    #region GetAllDepartmentInfos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllDepartmentInfos"/>.
    /// </summary>
    DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllDepartmentInfos

    // Department.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    Department Convert(SecurityCredentials credentials, DBSession session, DepartmentInfo info);

    #endregion Convert(info)

    // Department.PersistDepartment(o)
    #region PersistDepartment(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistDepartment"/>.
    /// </summary>
    void PersistDepartment(SecurityCredentials credentials, DBSession session, Department o);

    #endregion PersistDepartment(o)

    // Department.FindDepartmentsByName(departmentName)
    #region FindDepartmentsByName(departmentName)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindDepartmentsByName"/>.
    /// </summary>
    DepartmentCollection FindDepartmentsByName(SecurityCredentials credentials, DBSession session, string name);

    #endregion FindDepartmentsByName(departmentName)

    #endregion File: Department.cs

    #region File: DepartmentNumber.cs

    // DepartmentNumber.CreateDepartmentNumber(o)
    #region CreateDepartmentNumber(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.CreateDepartmentNumber"/>.
    /// </summary>
    object CreateDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o);

    #endregion CreateDepartmentNumber(o)

    // DepartmentNumber.UpdateDepartmentNumber(o)
    #region UpdateDepartmentNumber(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.UpdateDepartmentNumber"/>.
    /// </summary>
    void UpdateDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o);

    #endregion UpdateDepartmentNumber(o)

    // DepartmentNumber.DeleteDepartmentNumber(o)
    #region DeleteDepartmentNumber(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteDepartmentNumber"/>.
    /// </summary>
    void DeleteDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o);

    #endregion DeleteDepartmentNumber(o)

    // DepartmentNumber.GetDepartmentNumber(id)
    #region GetDepartmentNumber(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetDepartmentNumber"/>.
    /// </summary>
    DepartmentNumber GetDepartmentNumber(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetDepartmentNumber(id)

    // DepartmentNumber.GetDepartmentNumberInfo(id)
    #region GetDepartmentNumberInfo(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetDepartmentNumberInfo"/>.
    /// </summary>
    DepartmentNumberInfo GetDepartmentNumberInfo(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetDepartmentNumberInfo(id)

    // DepartmentNumber.GetDepartmentNumber(number)
    #region GetDepartmentNumber(number)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetDepartmentNumber"/>.
    /// </summary>
    DepartmentNumber GetDepartmentNumber(SecurityCredentials credentials, DBSession session, string number);

    #endregion GetDepartmentNumber(number)

    // DepartmentNumber.FindDepartmentNumbersByNumber(number)
    #region FindDepartmentNumbersByNumber(number)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindDepartmentNumbersByNumber"/>.
    /// </summary>
    DepartmentNumberCollection FindDepartmentNumbersByNumber(SecurityCredentials credentials, DBSession session, string number);

    #endregion FindDepartmentNumbersByNumber(number)

    // DepartmentNumber.GetAllDepartmentNumbers()
    #region GetAllDepartmentNumbers

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllDepartmentNumbers"/>.
    /// </summary>
    DepartmentNumberCollection GetAllDepartmentNumbers(SecurityCredentials credentials, DBSession session);

    #endregion GetAllDepartmentNumbers

    // DepartmentNumber.PersistDepartmentNumber(o)
    #region PersistDepartmentNumber(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistDepartmentNumber"/>.
    /// </summary>
    void PersistDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o);

    #endregion PersistDepartmentNumber(o)

    // DepartmentNumber.GetAllDepartmentNumberInfos()
    #region GetAllDepartmentNumberInfos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllDepartmentNumberInfos"/>.
    /// </summary>
    DepartmentNumberInfoCollection GetAllDepartmentNumberInfos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllDepartmentNumberInfos

    // DepartmentNumber.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    DepartmentNumber Convert(SecurityCredentials credentials, DBSession session, DepartmentNumberInfo info);

    #endregion Convert(info)

    #endregion File: DepartmentNumber.cs

    #region File: Location.cs

    // Location.CreateLocation(o)
    #region CreateLocation(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.CreateLocation"/>.
    /// </summary>
    object CreateLocation(SecurityCredentials credentials, DBSession session, Location o);

    #endregion CreateLocation(o)

    // Location.UpdateLocation(o)
    #region UpdateLocation(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.UpdateLocation"/>.
    /// </summary>
    void UpdateLocation(SecurityCredentials credentials, DBSession session, Location o);

    #endregion UpdateLocation(o)

    // Location.DeleteLocation(o)
    #region DeleteLocation(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteLocation"/>.
    /// </summary>
    void DeleteLocation(SecurityCredentials credentials, DBSession session, Location o);

    #endregion DeleteLocation(o)

    // Location.GetLocation(id)
    #region GetLocation(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetLocation"/>.
    /// </summary>
    Location GetLocation(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetLocation(id)

    // Location.GetLocationInfo(id)
    #region GetLocationInfo(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetLocationInfo"/>.
    /// </summary>
    LocationInfo GetLocationInfo(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetLocationInfo(id)

    // Location.GetLocation(name)
    #region GetLocation(name)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetLocation"/>.
    /// </summary>
    Location GetLocation(SecurityCredentials credentials, DBSession session, string name);

    #endregion GetLocation(name)

    // Location.GetAllLocations()
    #region GetAllLocations

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllLocations"/>.
    /// </summary>
    LocationCollection GetAllLocations(SecurityCredentials credentials, DBSession session);

    #endregion GetAllLocations

    // Location.GetAllLocationInfos()
    #region GetAllLocationInfos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllLocationInfos"/>.
    /// </summary>
    LocationInfoCollection GetAllLocationInfos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllLocationInfos

    // Location.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    Location Convert(SecurityCredentials credentials, DBSession session, LocationInfo info);

    #endregion Convert(info)

    // Location.PersistLocation(o)
    #region PersistLocation(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistLocation"/>.
    /// </summary>
    void PersistLocation(SecurityCredentials credentials, DBSession session, Location o);

    #endregion PersistLocation(o)

    // Location.FindLocationsByName(locationName)
    #region FindLocationsByName(locationName)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindLocationsByName"/>.
    /// </summary>
    LocationCollection FindLocationsByName(SecurityCredentials credentials, DBSession session, string locationName);

    #endregion FindLocationsByName(locationName)

    #endregion File: Location.cs

    #region File: Priority.cs

    // Priority.GetAllPriorityInfos()
    #region GetAllPriorityInfos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllPriorityInfos"/>.
    /// </summary>
    PriorityInfoCollection GetAllPriorityInfos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllPriorityInfos

    // Priority.GetPriorityInfo(id)
    #region GetPriorityInfo(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetPriorityInfo"/>.
    /// </summary>
    PriorityInfo GetPriorityInfo(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetPriorityInfo(id)

    // Priority.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    Priority Convert(SecurityCredentials credentials, DBSession session, PriorityInfo info);

    #endregion Convert(info)

    // Priority.PersistPriority(o)
    #region PersistPriority(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistPriority"/>.
    /// </summary>
    void PersistPriority(SecurityCredentials credentials, DBSession session, Priority o);

    #endregion PersistPriority(o)

    // Priority.FindPrioritiesByName(priorityName)
    #region FindPrioritiesByName(priorityName)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindPrioritiesByName"/>.
    /// </summary>
    PriorityCollection FindPrioritiesByName(SecurityCredentials credentials, DBSession session, string priorityName);

    #endregion FindPrioritiesByName(priorityName)

    // Priority.GetPriority(id)
    #region GetPriority(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetPriority"/>.
    /// </summary>
    Priority GetPriority(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetPriority(id)

    // Priority.DeletePriority(o)
    #region DeletePriority(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeletePriority"/>.
    /// </summary>
    void DeletePriority(SecurityCredentials credentials, DBSession session, Priority o);

    #endregion DeletePriority(o)

    #endregion File: Priority.cs

    #region File: UserLookup1.cs

    // UserLookup1.GetAllUserLookup1Infos()
    #region GetAllUserLookup1Infos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllUserLookup1Infos"/>.
    /// </summary>
    UserLookup1InfoCollection GetAllUserLookup1Infos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllUserLookup1Infos

    // UserLookup1.GetUserLookup1Info(id)
    #region GetUserLookup1Info(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup1Info"/>.
    /// </summary>
    UserLookup1Info GetUserLookup1Info(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup1Info(id)

    // UserLookup1.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    UserLookup1 Convert(SecurityCredentials credentials, DBSession session, UserLookup1Info info);

    #endregion Convert(info)

    // UserLookup1.PersistUserLookup1(o)
    #region PersistUserLookup1(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistUserLookup1"/>.
    /// </summary>
    void PersistUserLookup1(SecurityCredentials credentials, DBSession session, UserLookup1 o);

    #endregion PersistUserLookup1(o)

    // UserLookup1.GetUserLookup1(id)
    #region GetUserLookup1(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup1"/>.
    /// </summary>
    UserLookup1 GetUserLookup1(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup1(id)

    // UserLookup1.DeleteUserLookup1(o)
    #region DeleteUserLookup1(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteUserLookup1"/>.
    /// </summary>
    void DeleteUserLookup1(SecurityCredentials credentials, DBSession session, UserLookup1 o);

    #endregion DeleteUserLookup1(o)

    // UserLookup1.FindUserLookup1ByName(name)
    #region FindUserLookup1ByName(name)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindUserLookup1ByName"/>.
    /// </summary>
    UserLookup1Collection FindUserLookup1ByName(SecurityCredentials credentials, DBSession session, string udfName);

    #endregion FindUserLookup1ByName(name)

    #endregion File: UserLookup1.cs

    #region File: UserLookup2.cs

    // UserLookup2.GetAllUserLookup2Infos()
    #region GetAllUserLookup2Infos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllUserLookup2Infos"/>.
    /// </summary>
    UserLookup2InfoCollection GetAllUserLookup2Infos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllUserLookup2Infos

    // UserLookup2.GetUserLookup2Info(id)
    #region GetUserLookup2Info(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup2Info"/>.
    /// </summary>
    UserLookup2Info GetUserLookup2Info(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup2Info(id)

    // UserLookup2.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    UserLookup2 Convert(SecurityCredentials credentials, DBSession session, UserLookup2Info info);

    #endregion Convert(info)

    // UserLookup2.PersistUserLookup2(o)
    #region PersistUserLookup2(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistUserLookup2"/>.
    /// </summary>
    void PersistUserLookup2(SecurityCredentials credentials, DBSession session, UserLookup2 o);

    #endregion PersistUserLookup2(o)

    // UserLookup2.GetUserLookup2(id)
    #region GetUserLookup2(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup2"/>.
    /// </summary>
    UserLookup2 GetUserLookup2(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup2(id)

    // UserLookup2.DeleteUserLookup2(o)
    #region DeleteUserLookup2(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteUserLookup2"/>.
    /// </summary>
    void DeleteUserLookup2(SecurityCredentials credentials, DBSession session, UserLookup2 o);

    #endregion DeleteUserLookup2(o)

    // UserLookup2.FindUserLookup2ByName(name)
    #region FindUserLookup2ByName(name)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindUserLookup2ByName"/>.
    /// </summary>
    UserLookup2Collection FindUserLookup2ByName(SecurityCredentials credentials, DBSession session, string udfName);

    #endregion FindUserLookup2ByName(name)

    #endregion File: UserLookup2.cs

    #region File: UserLookup3.cs

    // UserLookup3.GetAllUserLookup3Infos()
    #region GetAllUserLookup3Infos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllUserLookup3Infos"/>.
    /// </summary>
    UserLookup3InfoCollection GetAllUserLookup3Infos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllUserLookup3Infos

    // UserLookup3.GetUserLookup3Info(id)
    #region GetUserLookup3Info(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup3Info"/>.
    /// </summary>
    UserLookup3Info GetUserLookup3Info(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup3Info(id)

    // UserLookup3.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    UserLookup3 Convert(SecurityCredentials credentials, DBSession session, UserLookup3Info info);

    #endregion Convert(info)

    // UserLookup3.PersistUserLookup3(o)
    #region PersistUserLookup3(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistUserLookup3"/>.
    /// </summary>
    void PersistUserLookup3(SecurityCredentials credentials, DBSession session, UserLookup3 o);

    #endregion PersistUserLookup3(o)

    // UserLookup3.GetUserLookup3(id)
    #region GetUserLookup3(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup3"/>.
    /// </summary>
    UserLookup3 GetUserLookup3(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup3(id)

    // UserLookup3.DeleteUserLookup3(o)
    #region DeleteUserLookup3(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteUserLookup3"/>.
    /// </summary>
    void DeleteUserLookup3(SecurityCredentials credentials, DBSession session, UserLookup3 o);

    #endregion DeleteUserLookup3(o)

    // UserLookup3.FindUserLookup3ByName(name)
    #region FindUserLookup3ByName(name)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindUserLookup3ByName"/>.
    /// </summary>
    UserLookup3Collection FindUserLookup3ByName(SecurityCredentials credentials, DBSession session, string udfName);

    #endregion FindUserLookup3ByName(name)

    #endregion File: UserLookup3.cs

    #region File: UserLookup4.cs

    // UserLookup4.GetAllUserLookup4Infos()
    #region GetAllUserLookup4Infos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllUserLookup4Infos"/>.
    /// </summary>
    UserLookup4InfoCollection GetAllUserLookup4Infos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllUserLookup4Infos

    // UserLookup4.GetUserLookup4Info(id)
    #region GetUserLookup4Info(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup4Info"/>.
    /// </summary>
    UserLookup4Info GetUserLookup4Info(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup4Info(id)

    // UserLookup4.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    UserLookup4 Convert(SecurityCredentials credentials, DBSession session, UserLookup4Info info);

    #endregion Convert(info)

    // UserLookup4.PersistUserLookup4(o)
    #region PersistUserLookup4(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistUserLookup4"/>.
    /// </summary>
    void PersistUserLookup4(SecurityCredentials credentials, DBSession session, UserLookup4 o);

    #endregion PersistUserLookup4(o)

    // UserLookup4.GetUserLookup4(id)
    #region GetUserLookup4(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup4"/>.
    /// </summary>
    UserLookup4 GetUserLookup4(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup4(id)

    // UserLookup4.DeleteUserLookup4(o)
    #region DeleteUserLookup4(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteUserLookup4"/>.
    /// </summary>
    void DeleteUserLookup4(SecurityCredentials credentials, DBSession session, UserLookup4 o);

    #endregion DeleteUserLookup4(o)

    // UserLookup4.FindUserLookup4ByName(name)
    #region FindUserLookup4ByName(name)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindUserLookup4ByName"/>.
    /// </summary>
    UserLookup4Collection FindUserLookup4ByName(SecurityCredentials credentials, DBSession session, string udfName);

    #endregion FindUserLookup4ByName(name)

    #endregion File: UserLookup4.cs

    #region File: UserLookup5.cs

    // UserLookup5.GetAllUserLookup5Infos()
    #region GetAllUserLookup5Infos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllUserLookup5Infos"/>.
    /// </summary>
    UserLookup5InfoCollection GetAllUserLookup5Infos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllUserLookup5Infos

    // UserLookup5.GetUserLookup5Info(id)
    #region GetUserLookup5Info(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup5Info"/>.
    /// </summary>
    UserLookup5Info GetUserLookup5Info(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup5Info(id)

    // UserLookup5.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    UserLookup5 Convert(SecurityCredentials credentials, DBSession session, UserLookup5Info info);

    #endregion Convert(info)

    // UserLookup5.PersistUserLookup5(o)
    #region PersistUserLookup5(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistUserLookup5"/>.
    /// </summary>
    void PersistUserLookup5(SecurityCredentials credentials, DBSession session, UserLookup5 o);

    #endregion PersistUserLookup5(o)

    // UserLookup5.GetUserLookup5(id)
    #region GetUserLookup5(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup5"/>.
    /// </summary>
    UserLookup5 GetUserLookup5(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup5(id)

    // UserLookup5.DeleteUserLookup5(o)
    #region DeleteUserLookup5(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteUserLookup5"/>.
    /// </summary>
    void DeleteUserLookup5(SecurityCredentials credentials, DBSession session, UserLookup5 o);

    #endregion DeleteUserLookup5(o)

    // UserLookup5.FindUserLookup5ByName(name)
    #region FindUserLookup5ByName(name)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindUserLookup5ByName"/>.
    /// </summary>
    UserLookup5Collection FindUserLookup5ByName(SecurityCredentials credentials, DBSession session, string udfName);

    #endregion FindUserLookup5ByName(name)

    #endregion File: UserLookup5.cs

    #region File: UserLookup6.cs

    // UserLookup6.GetAllUserLookup6Infos()
    #region GetAllUserLookup6Infos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllUserLookup6Infos"/>.
    /// </summary>
    UserLookup6InfoCollection GetAllUserLookup6Infos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllUserLookup6Infos

    // UserLookup6.GetUserLookup6Info(id)
    #region GetUserLookup6Info(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup6Info"/>.
    /// </summary>
    UserLookup6Info GetUserLookup6Info(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup6Info(id)

    // UserLookup6.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    UserLookup6 Convert(SecurityCredentials credentials, DBSession session, UserLookup6Info info);

    #endregion Convert(info)

    // UserLookup6.PersistUserLookup6(o)
    #region PersistUserLookup6(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistUserLookup6"/>.
    /// </summary>
    void PersistUserLookup6(SecurityCredentials credentials, DBSession session, UserLookup6 o);

    #endregion PersistUserLookup6(o)

    // UserLookup6.GetUserLookup6(id)
    #region GetUserLookup6(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup6"/>.
    /// </summary>
    UserLookup6 GetUserLookup6(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup6(id)

    // UserLookup6.DeleteUserLookup6(o)
    #region DeleteUserLookup6(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteUserLookup6"/>.
    /// </summary>
    void DeleteUserLookup6(SecurityCredentials credentials, DBSession session, UserLookup6 o);

    #endregion DeleteUserLookup6(o)

    // UserLookup6.FindUserLookup6ByName(name)
    #region FindUserLookup6ByName(name)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindUserLookup6ByName"/>.
    /// </summary>
    UserLookup6Collection FindUserLookup6ByName(SecurityCredentials credentials, DBSession session, string udfName);

    #endregion FindUserLookup6ByName(name)

    #endregion File: UserLookup6.cs

    #region File: UserLookup7.cs

    // UserLookup7.GetAllUserLookup7Infos()
    #region GetAllUserLookup7Infos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllUserLookup7Infos"/>.
    /// </summary>
    UserLookup7InfoCollection GetAllUserLookup7Infos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllUserLookup7Infos

    // UserLookup7.GetUserLookup7Info(id)
    #region GetUserLookup7Info(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup7Info"/>.
    /// </summary>
    UserLookup7Info GetUserLookup7Info(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup7Info(id)

    // UserLookup7.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    UserLookup7 Convert(SecurityCredentials credentials, DBSession session, UserLookup7Info info);

    #endregion Convert(info)

    // UserLookup7.PersistUserLookup7(o)
    #region PersistUserLookup7(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistUserLookup7"/>.
    /// </summary>
    void PersistUserLookup7(SecurityCredentials credentials, DBSession session, UserLookup7 o);

    #endregion PersistUserLookup7(o)

    // UserLookup7.GetUserLookup7(id)
    #region GetUserLookup7(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup7"/>.
    /// </summary>
    UserLookup7 GetUserLookup7(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup7(id)

    // UserLookup7.DeleteUserLookup7(o)
    #region DeleteUserLookup7(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteUserLookup7"/>.
    /// </summary>
    void DeleteUserLookup7(SecurityCredentials credentials, DBSession session, UserLookup7 o);

    #endregion DeleteUserLookup7(o)

    // UserLookup7.FindUserLookup7ByName(name)
    #region FindUserLookup7ByName(name)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindUserLookup7ByName"/>.
    /// </summary>
    UserLookup7Collection FindUserLookup7ByName(SecurityCredentials credentials, DBSession session, string udfName);

    #endregion FindUserLookup7ByName(name)

    #endregion File: UserLookup7.cs

    #region File: UserLookup8.cs

    // UserLookup8.GetAllUserLookup8Infos()
    #region GetAllUserLookup8Infos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllUserLookup8Infos"/>.
    /// </summary>
    UserLookup8InfoCollection GetAllUserLookup8Infos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllUserLookup8Infos

    // UserLookup8.GetUserLookup8Info(id)
    #region GetUserLookup8Info(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup8Info"/>.
    /// </summary>
    UserLookup8Info GetUserLookup8Info(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup8Info(id)

    // UserLookup8.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    UserLookup8 Convert(SecurityCredentials credentials, DBSession session, UserLookup8Info info);

    #endregion Convert(info)

    // UserLookup8.PersistUserLookup8(o)
    #region PersistUserLookup8(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistUserLookup8"/>.
    /// </summary>
    void PersistUserLookup8(SecurityCredentials credentials, DBSession session, UserLookup8 o);

    #endregion PersistUserLookup8(o)

    // UserLookup8.GetUserLookup8(id)
    #region GetUserLookup8(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetUserLookup8"/>.
    /// </summary>
    UserLookup8 GetUserLookup8(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetUserLookup8(id)

    // UserLookup8.DeleteUserLookup8(o)
    #region DeleteUserLookup8(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteUserLookup8"/>.
    /// </summary>
    void DeleteUserLookup8(SecurityCredentials credentials, DBSession session, UserLookup8 o);

    #endregion DeleteUserLookup8(o)

    // UserLookup8.FindUserLookup8ByName(name)
    #region FindUserLookup8ByName(name)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindUserLookup8ByName"/>.
    /// </summary>
    UserLookup8Collection FindUserLookup8ByName(SecurityCredentials credentials, DBSession session, string udfName);

    #endregion FindUserLookup8ByName(name)

    #endregion File: UserLookup8.cs

    #region File: Policy.cs

    // Policy.CreatePolicy(o)
    #region CreatePolicy(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.CreatePolicy"/>.
    /// </summary>
    object CreatePolicy(SecurityCredentials credentials, DBSession session, Policy o);

    #endregion CreatePolicy(o)

    // Policy.UpdatePolicy(o)
    #region UpdatePolicy(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.UpdatePolicy"/>.
    /// </summary>
    void UpdatePolicy(SecurityCredentials credentials, DBSession session, Policy o);

    #endregion UpdatePolicy(o)

    // Policy.DeletePolicy(o)
    #region DeletePolicy(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeletePolicy"/>.
    /// </summary>
    void DeletePolicy(SecurityCredentials credentials, DBSession session, Policy o);

    #endregion DeletePolicy(o)

    // Policy.GetPolicy(id)
    #region GetPolicy(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetPolicy"/>.
    /// </summary>
    Policy GetPolicy(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetPolicy(id)

    // Policy.GetPolicy(name)
    #region GetPolicy(name)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetPolicy"/>.
    /// </summary>
    Policy GetPolicy(SecurityCredentials credentials, DBSession session, string name);

    #endregion GetPolicy(name)

    // Policy.GetAllPublicPolicies()
    #region GetAllPublicPolicies

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllPublicPolicies"/>.
    /// </summary>
    PolicyCollection GetAllPublicPolicies(SecurityCredentials credentials, DBSession session);

    #endregion GetAllPublicPolicies

    // Policy.PersistPolicy(o)
    #region PersistPolicy(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistPolicy"/>.
    /// </summary>
    void PersistPolicy(SecurityCredentials credentials, DBSession session, Policy o);

    #endregion PersistPolicy(o)

    // Policy.GetDefaultPolicy()
    #region GetDefaultPolicy

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetDefaultPolicy"/>.
    /// </summary>
    Policy GetDefaultPolicy(SecurityCredentials credentials, DBSession session);

    #endregion GetDefaultPolicy

    // Policy.FindPoliciesByName(policyName)
    #region FindPoliciesByName(policyName)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindPoliciesByName"/>.
    /// </summary>
    PolicyCollection FindPoliciesByName(SecurityCredentials credentials, DBSession session, string name);

    #endregion FindPoliciesByName(policyName)

    // Policy.GetPolicyInfo(id)
    #region GetPolicyInfo(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetPolicyInfo"/>.
    /// </summary>
    PolicyInfo GetPolicyInfo(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetPolicyInfo(id)

    // Policy.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    Policy Convert(SecurityCredentials credentials, DBSession session, PolicyInfo info);

    #endregion Convert(info)

    // Policy.GetAllPolicyInfos()
    #region GetAllPolicyInfos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllPolicyInfos"/>.
    /// </summary>
    PolicyInfoCollection GetAllPolicyInfos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllPolicyInfos

    // Policy.FindPolicyInfosByName(policyName)
    #region FindPolicyInfosByName(policyName)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindPolicyInfosByName"/>.
    /// </summary>
    PolicyInfoCollection FindPolicyInfosByName(SecurityCredentials credentials, DBSession session, string name);

    #endregion FindPolicyInfosByName(policyName)

    // Policy.GetDefaultPolicyInfo()
    #region GetDefaultPolicyInfo

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetDefaultPolicyInfo"/>.
    /// </summary>
    PolicyInfo GetDefaultPolicyInfo(SecurityCredentials credentials, DBSession session);

    #endregion GetDefaultPolicyInfo

    // Policy.GetAllPublicPolicyInfos()
    #region GetAllPublicPolicyInfos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllPublicPolicyInfos"/>.
    /// </summary>
    PolicyInfoCollection GetAllPublicPolicyInfos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllPublicPolicyInfos

    // Policy.GetPolicyInfo(name)
    #region GetPolicyInfo(name)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetPolicyInfo"/>.
    /// </summary>
    PolicyInfo GetPolicyInfo(SecurityCredentials credentials, DBSession session, string name);

    #endregion GetPolicyInfo(name)

    #endregion File: Policy.cs

    #region File: SystemLogMessage.cs

    // SystemLogMessage.GetSystemLogMessage(id)
    #region GetSystemLogMessage(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetSystemLogMessage"/>.
    /// </summary>
    SystemLogMessage GetSystemLogMessage(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetSystemLogMessage(id)

    #endregion File: SystemLogMessage.cs

    #region File: Vendor.cs

    // Vendor.CreateVendor(o)
    #region CreateVendor(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.CreateVendor"/>.
    /// </summary>
    object CreateVendor(SecurityCredentials credentials, DBSession session, Vendor o);

    #endregion CreateVendor(o)

    // Vendor.PersistVendor(o)
    #region PersistVendor(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistVendor"/>.
    /// </summary>
    void PersistVendor(SecurityCredentials credentials, DBSession session, Vendor o);

    #endregion PersistVendor(o)

    // Vendor.UpdateVendor(o)
    #region UpdateVendor(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.UpdateVendor"/>.
    /// </summary>
    void UpdateVendor(SecurityCredentials credentials, DBSession session, Vendor o);

    #endregion UpdateVendor(o)

    // Vendor.DeleteVendor(o)
    #region DeleteVendor(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteVendor"/>.
    /// </summary>
    void DeleteVendor(SecurityCredentials credentials, DBSession session, Vendor o);

    #endregion DeleteVendor(o)

    // Vendor.GetVendor(id)
    #region GetVendor(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetVendor"/>.
    /// </summary>
    Vendor GetVendor(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetVendor(id)

    // Vendor.GetVendorInfo(id)
    #region GetVendorInfo(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetVendorInfo"/>.
    /// </summary>
    VendorInfo GetVendorInfo(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetVendorInfo(id)

    // Vendor.FindVendorsByName(vendorName)
    #region FindVendorsByName(vendorName)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindVendorsByName"/>.
    /// </summary>
    VendorCollection FindVendorsByName(SecurityCredentials credentials, DBSession session, string vendorName);

    #endregion FindVendorsByName(vendorName)

    // Vendor.GetVendor(name)
    #region GetVendor(name)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetVendor"/>.
    /// </summary>
    Vendor GetVendor(SecurityCredentials credentials, DBSession session, string name);

    #endregion GetVendor(name)

    // Vendor.GetAllVendorInfos()
    #region GetAllVendorInfos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllVendorInfos"/>.
    /// </summary>
    VendorInfoCollection GetAllVendorInfos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllVendorInfos

    // Vendor.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    Vendor Convert(SecurityCredentials credentials, DBSession session, VendorInfo info);

    #endregion Convert(info)

    #endregion File: Vendor.cs

    #region File: Network.cs

    // Network.CreateNetwork(o)
    #region CreateNetwork(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.CreateNetwork"/>.
    /// </summary>
    object CreateNetwork(SecurityCredentials credentials, DBSession session, Network o);

    #endregion CreateNetwork(o)

    // Network.UpdateNetwork(o)
    #region UpdateNetwork(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.UpdateNetwork"/>.
    /// </summary>
    void UpdateNetwork(SecurityCredentials credentials, DBSession session, Network o);

    #endregion UpdateNetwork(o)

    // Network.DeleteNetwork(o)
    #region DeleteNetwork(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteNetwork"/>.
    /// </summary>
    void DeleteNetwork(SecurityCredentials credentials, DBSession session, Network o);

    #endregion DeleteNetwork(o)

    // Network.GetNetwork(id)
    #region GetNetwork(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetNetwork"/>.
    /// </summary>
    Network GetNetwork(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetNetwork(id)

    // Network.GetNetworkInfo(id)
    #region GetNetworkInfo(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetNetworkInfo"/>.
    /// </summary>
    NetworkInfo GetNetworkInfo(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetNetworkInfo(id)

    // Network.GetNetwork(name)
    #region GetNetwork(name)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetNetwork"/>.
    /// </summary>
    Network GetNetwork(SecurityCredentials credentials, DBSession session, string name);

    #endregion GetNetwork(name)

    // Network.GetAllNetworkInfos()
    #region GetAllNetworkInfos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllNetworkInfos"/>.
    /// </summary>
    NetworkInfoCollection GetAllNetworkInfos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllNetworkInfos

    // Network.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    Network Convert(SecurityCredentials credentials, DBSession session, NetworkInfo info);

    #endregion Convert(info)

    // Network.PersistNetwork(o)
    #region PersistNetwork(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistNetwork"/>.
    /// </summary>
    void PersistNetwork(SecurityCredentials credentials, DBSession session, Network o);

    #endregion PersistNetwork(o)

    // Network.FindNetworksByName(networkName)
    #region FindNetworksByName(networkName)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindNetworksByName"/>.
    /// </summary>
    NetworkCollection FindNetworksByName(SecurityCredentials credentials, DBSession session, string networkName);

    #endregion FindNetworksByName(networkName)

    #endregion File: Network.cs

    #region File: Announcement.cs

    // Announcement.CreateAnnouncement(o)
    #region CreateAnnouncement(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.CreateAnnouncement"/>.
    /// </summary>
    object CreateAnnouncement(SecurityCredentials credentials, DBSession session, Announcement o);

    #endregion CreateAnnouncement(o)

    // Announcement.DeleteAnnouncement(o)
    #region DeleteAnnouncement(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteAnnouncement"/>.
    /// </summary>
    void DeleteAnnouncement(SecurityCredentials credentials, DBSession session, Announcement o);

    #endregion DeleteAnnouncement(o)

    // Announcement.GetAllAnnouncements()
    #region GetAllAnnouncements

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllAnnouncements"/>.
    /// </summary>
    AnnouncementCollection GetAllAnnouncements(SecurityCredentials credentials, DBSession session);

    #endregion GetAllAnnouncements

    // Announcement.GetAllSelfServiceAnnouncements()
    #region GetAllSelfServiceAnnouncements

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllSelfServiceAnnouncements"/>.
    /// </summary>
    AnnouncementCollection GetAllSelfServiceAnnouncements(SecurityCredentials credentials, DBSession session);

    #endregion GetAllSelfServiceAnnouncements

    // Announcement.PersistAnnouncement(o)
    #region PersistAnnouncement(o)

    /// <summary>
    /// See <see cref="AdministrationDataSource.PersistAnnouncement"/>.
    /// </summary>
    void PersistAnnouncement(SecurityCredentials credentials, DBSession session, Announcement o);

    #endregion PersistAnnouncement(o)

    // Announcement.GetAnnouncement(id)
    #region GetAnnouncement(id)

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAnnouncement"/>.
    /// </summary>
    Announcement GetAnnouncement(SecurityCredentials credentials, DBSession session, object id);

    #endregion GetAnnouncement(id)

    #endregion File: Announcement.cs

    #region File: GridView.cs

    // GridView.FindGridViews(gridKey)
    #region FindGridViews(gridKey)

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindGridViews"/>.
    /// </summary>
    GridViewCollection FindGridViews(SecurityCredentials credentials, DBSession session, string gridKey, string type, System.Nullable<int> technicianId);

    #endregion FindGridViews(gridKey)

    #endregion File: GridView.cs

    #region File: LicenseTypeInfo.cs

    // LicenseTypeInfo.GetAllLicenseTypeInfos()
    #region GetAllLicenseTypeInfos

    /// <summary>
    /// See <see cref="AdministrationDataSource.GetAllLicenseTypeInfos"/>.
    /// </summary>
    LicenseTypeInfoCollection GetAllLicenseTypeInfos(SecurityCredentials credentials, DBSession session);

    #endregion GetAllLicenseTypeInfos

    #endregion File: LicenseTypeInfo.cs

    #region File: LicenseType.cs

    // LicenseType.Convert(info)
    #region Convert(info)

    /// <summary>
    /// See <see cref="AdministrationDataSource.Convert"/>.
    /// </summary>
    LicenseType Convert(SecurityCredentials credentials, DBSession session, LicenseTypeInfo info);

    #endregion Convert(info)

    #endregion File: LicenseType.cs

    #region File: GridView.cs File Specific

    /// <summary>
    /// See <see cref="AdministrationDataSource.DeleteGridView"/>.
    /// </summary>
    void DeleteGridView(SecurityCredentials credentials, DBSession session, GridView o);

    /// <summary>
    /// See <see cref="AdministrationDataSource.CreateAndLoadGridView"/>.
    /// </summary>
    GridView CreateAndLoadGridView(SecurityCredentials credentials, DBSession session, GridView o);

    #endregion File: GridView.cs File Specific

    #region File: Attachment.cs File Specific

    /// <summary>
    /// See <see cref="AdministrationDataSource.FindAttachments"/>.
    /// </summary>
    IList FindAttachments(SecurityCredentials credentials, DBSession session, int ownerTypeId, int ownerId);

    #endregion File: Attachment.cs File Specific

    #endregion Generated Code

    #region Framework

    /// <summary>
    /// See <see cref="IComponent.OnInit"/>.
    /// </summary>
    void OnInit(object initData);
    
    /// <summary>
    /// See <see cref="IComponent.OnReinit"/>.
    /// </summary>
    void OnReinit(object initData);
    
    /// <summary>
    /// See <see cref="IComponent.OnRegister"/>.
    /// </summary>
    void OnRegister();
    
    /// <summary>
    /// See <see cref="IComponent.OnDispose"/>.
    /// </summary>
    void OnDispose();

    /// <summary>
    /// See <see cref="IComponent.OnRelease"/>.
    /// </summary>
    void OnRelease();

    /// <summary>
    /// See <see cref="InstanceInformation"/>.
    /// </summary>
    InstanceInformation GetInstanceInformation();
    
    #endregion Framework
  }
}
