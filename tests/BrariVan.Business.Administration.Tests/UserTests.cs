/*
 * Runs user handling in the Administration component, opened under the default "admin" login,
 * against a new home folder for each test. Users are stored through a helper that sets no
 * self-service flag and are read back through new sessions. The tests cover lookups, record locks
 * keyed by an identifier string and licence refusal for self-service. They also cover batch
 * changes that sort ids into result lists, auto-creation gated by configuration, asset counts and
 * the invoice view.
 */
using System;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Business.Administration.Tests
{
    public sealed class UserTests : IDisposable
    {
        private readonly TestHome _home = new TestHome();
        private readonly Administration _admin;
        private readonly DBSession _session;

        public UserTests()
        {
            // The default login "admin" is also the identifier that GetUser uses when asked to
            // lock, as the lock test expects.
            _admin = _home.Open();
            _session = _home.Session();
        }

        public void Dispose()
        {
            _admin.Dispose();
            _home.Dispose();
        }

        /// <summary>
        /// Fields come from login: "jdoe" gives the full name "jdoe Doe", the domain user CORP\jdoe
        /// and the SID "S-1-5-jdoe". Department 7 is the one the department query filters on. No
        /// self-service flag is set, so no licence is needed.
        /// </summary>
        private User Create(string login)
        {
            User user = new User();
            user.Login = login;
            user.FullName = login + " Doe";
            user.DomainUser = @"CORP\" + login;
            user.Sid = "S-1-5-" + login;
            user.DepartmentId = 7;
            _admin.CreateUser(_session, user);
            return user;
        }

        [Fact]
        public void UsersAreCreatedFoundEachWayPersistedAndDeleted()
        {
            User user = Create("jdoe");
            Create("other");
            DBSession other = _home.Session();

            Assert.Equal("jdoe Doe", _admin.GetUser(other, user.Id).FullName);
            // The login and domain-user lookups, and the login availability check, get text in a
            // different case and are expected to ignore it.
            Assert.Equal(user.Id, _admin.GetUserByLogin(other, "JDOE").Id);
            Assert.Equal(user.Id, _admin.GetUserByFullName(other, "jdoe Doe").Id);
            Assert.Equal(user.Id, _admin.GetByDomainUser(other, @"corp\jdoe").Id);
            Assert.Equal(user.Id, _admin.GetUserBySID(other, "S-1-5-jdoe").Id);
            Assert.Equal(user.Id, Assert.Single(_admin.FindByDomainUser(other, @"CORP\jdoe")).Id);
            Assert.Equal(user.Id, Assert.Single(_admin.FindBySID(other, "S-1-5-jdoe")).Id);
            Assert.Equal(user.Id, Assert.Single(_admin.FindUsersByLogin(other, "jdoe")).Id);
            Assert.Equal(user.Id, _admin.Convert(other, _admin.GetUserInfo(other, user.Id)).Id);
            Assert.Equal(2, _admin.GetUsers(other, new DepartmentInfo { Id = 7 }).Count);
            Assert.Equal(2, _admin.GetAllUsers(other).Count);
            Assert.False(_admin.IsUserLoginIdAvailable("JDoe"));
            Assert.True(_admin.IsUserLoginIdAvailable("nobody"));
            string domainUser;
            Assert.True(_admin.TryGetDomainUserBySid("S-1-5-jdoe", out domainUser));
            Assert.Equal(@"CORP\jdoe", domainUser);
            // A miss returns false and sets the out value to null.
            Assert.False(_admin.TryGetDomainUserBySid("S-1-5-none", out domainUser));
            Assert.Null(domainUser);
            Assert.Null(_admin.GetUser(other, 999));

            user.EMail = "jdoe@example.com";
            _admin.PersistUser(_session, user);
            Assert.Equal("jdoe@example.com", _admin.GetUser(_home.Session(), user.Id).EMail);
            _admin.DeleteUser(_session, user);
            Assert.Null(_admin.GetUser(_home.Session(), user.Id));
        }

        [Fact]
        public void UsersAreLockedAndUnlockedByTheirIdentifier()
        {
            User user = Create("jdoe");

            // Locking returns the user carrying the given identifier. Locking again with the same
            // identifier from another session succeeds, while a different identifier gets null
            // while the lock is held.
            Assert.Equal("desk-1", _admin.LockUserById(_session, user.Id, "desk-1").LockIdentifier);
            Assert.NotNull(_admin.LockUserById(_home.Session(), user.Id, "desk-1"));
            Assert.Null(_admin.LockUserById(_home.Session(), user.Id, "desk-2"));
            // GetUser with locking also gets null here, because it locks under the caller's login,
            // "admin", not desk-1.
            Assert.Null(_admin.GetUser(_home.Session(), user.Id, true));
            _admin.UnlockUserById(_session, user.Id);
            Assert.Null(_admin.GetUser(_home.Session(), user.Id).LockIdentifier);

            Assert.Equal("admin", _admin.GetUser(_session, user.Id, true).LockIdentifier);
            // Unlocking a freshly loaded copy returns true, and the next call, made once the lock
            // is gone, returns false.
            Assert.True(_admin.UnlockUser(_home.Session(), _admin.GetUser(_home.Session(), user.Id)));
            Assert.False(_admin.UnlockUser(_home.Session(), user));
            // first loads the user before another session locks it as desk-B. first's later
            // attempt with desk-A therefore gets null, and so does an unknown id.
            DBSession first = _home.Session();
            _admin.GetUser(first, user.Id);
            _admin.LockUserById(_home.Session(), user.Id, "desk-B");
            Assert.Null(_admin.LockUserById(first, user.Id, "desk-A"));
            Assert.Null(_admin.LockUserById(_session, 999, "desk-1"));
        }

        [Fact]
        public void SelfServiceLicencesEndInTheLicenceRefusal()
        {
            User user = Create("jdoe");

            // Allocation throws the refusal, wrapping an exception of the same type. Neither the
            // object nor the stored row ends up authorized.
            LicenseUnavailableException ex = Assert.Throws<LicenseUnavailableException>(() => _admin.AllocateSelfServiceLicense(_session, user, true));
            Assert.Same(AdministrationErrorCode.NoEndUserLicenseAvailableError, ex.Code);
            Assert.IsType<LicenseUnavailableException>(ex.InnerException);
            Assert.False(user.SelfServiceAuthorized);
            Assert.False(_admin.GetUser(_home.Session(), user.Id).SelfServiceAuthorized);

            User portal = new User();
            portal.Login = "portal";
            portal.SelfServiceAuthorized = true;
            // A new user already flagged for self-service needs the same licence, so creation is
            // refused and nothing is stored.
            Assert.Throws<LicenseUnavailableException>(() => _admin.CreateUser(_session, portal));
            Assert.Null(_admin.GetUserByLogin(_home.Session(), "portal"));
        }

        [Fact]
        public void UsersHoldingSelfServiceKeepItAndGiveItBack()
        {
            User user = Create("jdoe");
            // The raw update grants self-service without allocation, and the reload carries that
            // flag into the object saved next.
            _session.Execute("UPDATE User SET SelfServiceAuthorized = 1 WHERE Id = @p0", user.Id);
            user = _admin.GetUser(_home.Session(), user.Id);

            Assert.Equal(1, _admin.GetAllocatedLicenseCount(LicenseTypeValue.EndUser));
            // Saving the user with the flag unchanged leaves the count alone. Passing false gives
            // the licence back, so the count drops from 1 to 0.
            _admin.PersistUser(_session, user);
            _admin.AllocateSelfServiceLicense(_session, user, false);
            Assert.Equal(0, _admin.GetAllocatedLicenseCount(LicenseTypeValue.EndUser));
        }

        [Fact]
        public void BatchSelfServiceChangeListsRefusedLockedAndUnknownIds()
        {
            User free = Create("free");
            User locked = Create("locked");
            _admin.LockUserById(_session, locked.Id, "desk-2");
            IdCollection ids = new IdCollection { free.Id, locked.Id, 999 };
            IdCollection noLicence, notLocked, unknown;

            // With the licence and locking both asked for, free is refused a licence. locked is
            // held under desk-2 and goes to notLocked, and 999 goes to unknown. free is left
            // unlocked afterwards.
            _admin.ChangeUserSelfServiceLicenseInBatch(_session, ids, true, true, out noLicence, out notLocked, out unknown);

            Assert.Equal(new[] { free.Id }, noLicence);
            Assert.Equal(new[] { locked.Id }, notLocked);
            Assert.Equal(new[] { 999 }, unknown);
            Assert.Null(_admin.GetUser(_home.Session(), free.Id).LockIdentifier);

            // Removing self-service without locking refuses nobody, and only the missing id is
            // reported.
            _admin.ChangeUserSelfServiceLicenseInBatch(_session, ids, false, false, out noLicence, out notLocked, out unknown);
            Assert.Empty(noLicence);
            Assert.Empty(notLocked);
            Assert.Equal(new[] { 999 }, unknown);
        }

        [Fact]
        public void AutoCreatedSelfServiceUsersNeedTheConfigurationAndALicence()
        {
            User user = new User();
            user.Login = "portal";

            // Auto-creation is off by default and throws InvalidOperationException. Once it is
            // turned on and saved, the licence refusal stops it instead, and no user is stored.
            Assert.False(_admin.IsSelfServiceAutoCreateAllowed());
            Assert.Throws<InvalidOperationException>(() => _admin.AutoCreateSelfServiceUser(user));
            SelfServiceConfiguration configuration = Administration.ConfigurationManager.GetSelfServiceConfiguration(new SecurityCredentials("admin"));
            configuration.AllowAutoCreate = true;
            configuration.SaveChanges();
            Assert.True(_admin.IsSelfServiceAutoCreateAllowed());
            LicenseUnavailableException ex = Assert.Throws<LicenseUnavailableException>(() => _admin.AutoCreateSelfServiceUser(user));
            Assert.Same(AdministrationErrorCode.NoEndUserLicenseAvailableError, ex.Code);
            Assert.Null(_admin.GetUserByLogin(_home.Session(), "portal"));
        }

        [Fact]
        public void AssetsOfAUserAreCounted()
        {
            User user = Create("jdoe");
            // Three asset rows are inserted: two for jdoe and one for the next id. The count for
            // jdoe is therefore 2.
            _session.Execute("INSERT INTO Asset (UserId) VALUES (@p0), (@p0), (@p1)", user.Id, user.Id + 1);

            Assert.Equal(2, _admin.GetAssetCount(_session, user));
        }

        [Fact]
        public void UserWithInvoiceInfoHasItsDepartmentNumberAndLocation()
        {
            DepartmentNumber number = new DepartmentNumber();
            number.Number = "D-100";
            Department department = new Department();
            department.Name = "Sales";
            // The ids returned by the Create methods are cast to int and stored on the linking
            // fields. The department number id goes on the department, and the department and
            // location ids go on the user, which is then saved again.
            department.DepartmentNumberId = (int)_admin.CreateDepartmentNumber(_session, number);
            Location location = new Location();
            location.Name = "Leeds";
            User user = Create("jdoe");
            user.DepartmentId = (int)_admin.CreateDepartment(_session, department);
            user.LocationId = (int)_admin.CreateLocation(_session, location);
            _admin.PersistUser(_session, user);
            User bare = Create("bare");

            UserWithInvoiceInfo info = _admin.GetUserWithInvoiceInfo(_home.Session(), user.Id);
            Assert.Equal("jdoe", info.User.Login);
            Assert.Equal("Sales", info.Department.Name);
            Assert.Equal("D-100", info.DepartmentNumber.Number);
            Assert.Equal("Leeds", info.Location.Name);
            // The test expects bare to have null department, department number and location parts,
            // and an unknown id to give no info at all.
            info = _admin.GetUserWithInvoiceInfo(_home.Session(), bare.Id);
            Assert.Null(info.Department);
            Assert.Null(info.DepartmentNumber);
            Assert.Null(info.Location);
            Assert.Null(_admin.GetUserWithInvoiceInfo(_home.Session(), 999));
        }
    }
}
