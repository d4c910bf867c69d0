/*
 * Runs technician handling in the Administration component against a new home folder for each
 * test. TestHome creates that folder, and Dispose deletes it. Each test stores technicians through
 * a helper that asks for no licence. The test then reads them back through a second session, or
 * through overloads that take no session, to check lookups, duplicate checks, login state and
 * deletion. The licence tests seed a held licence with raw SQL. They expect every request for a
 * further Named or EndUser licence to end in LicenseUnavailableException.
 */
using System;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Business.Administration.Tests
{
    public sealed class TechnicianTests : IDisposable
    {
        /// <summary>
        /// This field is initialised before the constructor body runs, so BRARIVAN_HOME already
        /// points at the new folder when Open and Session are called.
        /// </summary>
        private readonly TestHome _home = new TestHome();
        private readonly Administration _admin;
        private readonly DBSession _session;

        public TechnicianTests()
        {
            // Opening the component as "ann" makes ann the caller, and
            // TechnicianAccessIsTheCallersOwnRecord relies on that.
            _admin = _home.Open("ann");
            _session = _home.Session();
        }

        public void Dispose()
        {
            // The component is disposed before the home, which then closes its sessions and
            // deletes the folder.
            _admin.Dispose();
            _home.Dispose();
        }

        /// <summary>
        /// Every identifying field comes from login: "ann" gives the name "ann Tech", the domain
        /// user CORP\ann and the SID "S-1-5-ann". Department 3 is the one the department query
        /// filters on. Saving with LicenseTypeValue.None asks for no licence, so creation succeeds
        /// here.
        /// </summary>
        private Technician Create(string login, string eMail = null)
        {
            Technician technician = new Technician();
            technician.Name = login + " Tech";
            technician.Login = login;
            technician.DomainUser = @"CORP\" + login;
            technician.Sid = "S-1-5-" + login;
            technician.EMail = eMail;
            technician.DepartmentId = 3;
            _admin.PersistTechnician(_session, technician, LicenseTypeValue.None);
            return technician;
        }

        [Fact]
        public void TechniciansAreCreatedWithoutLicenceFoundEachWayAndDeleted()
        {
            Technician ann = Create("ann", "ann@example.com");
            Technician bob = Create("bob");
            // Saving bob again with LoggedIn set makes bob the only logged-in technician, as the
            // login checks below expect.
            bob.LoggedIn = true;
            _admin.PersistTechnician(_session, bob, LicenseTypeValue.None);
            DBSession other = _home.Session();

            Assert.Equal(LicenseTypeValue.None, _admin.GetTechnician(other, ann.Id).LicenseType);
            Assert.Equal("ann", _admin.GetTechnicianInfo(other, ann.Id).Login);
            // The name, login and domain-user lookups get text in a different case, so they are
            // expected to match regardless of case.
            Assert.Equal(ann.Id, _admin.GetTechnicianByName(other, "ANN tech").Id);
            Assert.Equal(ann.Id, _admin.GetTechnicianByLogin(other, "Ann").Id);
            Assert.Equal(ann.Id, _admin.GetTechnicianByDomainUser(other, @"corp\ann").Id);
            Assert.Equal(ann.Id, _admin.GetTechnicianBySID(other, "S-1-5-ann").Id);
            Assert.Equal(ann.Id, _admin.GetTechnicianInfoByLogin(other, "ann").Id);
            Assert.Equal(ann.Id, Assert.Single(_admin.FindTechnicianInfosByName(other, "ann Tech")).Id);
            Assert.Equal(ann.Id, Assert.Single(_admin.FindTechniciansByName(other, "ann Tech")).Id);
            Assert.Equal(ann.Id, Assert.Single(_admin.FindTechniciansByLogin(other, "ann")).Id);
            Assert.Equal(ann.Id, Assert.Single(_admin.FindTechniciansByDomainUser(other, @"CORP\ann")).Id);
            Assert.Equal(ann.Id, Assert.Single(_admin.FindTechniciansBySID(other, "S-1-5-ann")).Id);
            // Only ann was given an e-mail address, so she is the single match.
            Assert.Equal(ann.Id, Assert.Single(_admin.FindTechniciansWithEmail(other)).Id);
            Assert.Equal(bob.Id, Assert.Single(_admin.GetAllLoggedInTechnicians(other)).Id);
            Assert.True(_admin.IsTechnicianLoggedIn(other, bob));
            Assert.False(_admin.IsTechnicianLoggedIn(other, ann));
            Assert.Equal(ann.Id, _admin.Convert(other, _admin.GetTechnicianInfo(other, ann.Id)).Id);
            Assert.Equal(2, _admin.GetAllTechnicians(other).Count);
            Assert.Equal(2, _admin.GetTechnicians(other, new DepartmentInfo { Id = 3 }).Count);
            Assert.Equal(2, _admin.GetAllTechnicianInfos(other).Count);
            // The overload that takes credentials instead of a session, here for a different
            // login, is also expected to return both technicians.
            Assert.Equal(2, _admin.GetAllTechnicianInfos(new SecurityCredentials("other")).Count);
            string found;
            Assert.True(_admin.TryGetTechnicianDomainUserBySid("S-1-5-bob", out found));
            Assert.Equal(@"CORP\bob", found);
            Assert.True(_admin.TryGetTechnicianLoginBySid("S-1-5-bob", out found));
            Assert.Equal("bob", found);
            // A miss is expected to return false and set the out value to null, rather than keep
            // "bob" from the call before.
            Assert.False(_admin.TryGetTechnicianLoginBySid("S-1-5-none", out found));
            Assert.Null(found);

            _admin.DeleteTechnician(_session, bob);
            Assert.Null(_admin.GetTechnician(_home.Session(), bob.Id));
        }

        [Fact]
        public void DuplicateNamesAndLoginsAreThoseOfAnotherTechnician()
        {
            Technician ann = Create("ann");

            // An id of 0 or -1 excludes no one, so ann's name and login count as duplicates.
            // Passing ann's own id excludes her record, so her own values are not duplicates.
            Assert.True(_admin.IsDuplicateTechnicianName("ANN TECH", 0));
            Assert.False(_admin.IsDuplicateTechnicianName("ann Tech", ann.Id));
            Assert.True(_admin.IsDuplicateTechnicianLogin("Ann", -1));
            Assert.False(_admin.IsDuplicateTechnicianLogin("ann", ann.Id));
            Assert.False(_admin.IsDuplicateTechnicianLogin("bob", 0));
        }

        [Fact]
        public void LicenceCountsEndInTheRefusalAndAllocatedOnesAreCounted()
        {
            Technician ann = Create("ann");
            Create("bob");
            // Writing the column directly gives ann a stored licence that no allocation check
            // granted. The allocated Named count below is therefore 1, and bob is the one None.
            _session.Execute("UPDATE Technician SET LicenseType = 1 WHERE Id = @p0", ann.Id);

            // Even the total count ends in the refusal here. Its Code is compared by reference,
            // and its inner exception is of the same type.
            LicenseUnavailableException ex = Assert.Throws<LicenseUnavailableException>(() => _admin.GetTotalLicenseCount(LicenseTypeValue.Named));
            Assert.Same(AdministrationErrorCode.NoTechnicianLicenseAvailableError, ex.Code);
            Assert.Equal("An operation required an available Named license and none was available.", ex.Message);
            Assert.IsType<LicenseUnavailableException>(ex.InnerException);
            ex = Assert.Throws<LicenseUnavailableException>(() => _admin.GetAvailableLicenseCount(LicenseTypeValue.EndUser));
            Assert.Same(AdministrationErrorCode.NoEndUserLicenseAvailableError, ex.Code);
            Assert.Equal(1, _admin.GetAllocatedLicenseCount(LicenseTypeValue.Named));
            Assert.Equal(1, _admin.GetAllocatedLicenseCount(LicenseTypeValue.None));
        }

        [Fact]
        public void LicenceChangesEndInTheRefusal()
        {
            Technician ann = Create("ann");
            Technician held = Create("held");
            // held gets its licence by raw SQL and is then reloaded, so the object passed on
            // carries the stored licence type.
            _session.Execute("UPDATE Technician SET LicenseType = 1 WHERE Id = @p0", held.Id);
            held = _admin.GetTechnician(_home.Session(), held.Id);

            // Both the change and the availability check throw rather than return false, and ann's
            // stored type stays None.
            Assert.Throws<LicenseUnavailableException>(() => _admin.SetLicenseType(_session, ann, LicenseTypeValue.Named));
            Assert.Throws<LicenseUnavailableException>(() => _admin.IsTechnicianLicenseAvailable(_session, ann, LicenseTypeValue.Named));
            Assert.Equal(LicenseTypeValue.None, _admin.GetTechnician(_home.Session(), ann.Id).LicenseType);
            // A technician who already holds Named is reported available, and so is ann's request
            // for None.
            Assert.True(_admin.IsTechnicianLicenseAvailable(_session, held, LicenseTypeValue.Named));
            Assert.True(_admin.IsTechnicianLicenseAvailable(_session, ann, LicenseTypeValue.None));
            held.EMail = "held@example.com";
            // Saving held with the Named type it already holds succeeds. Setting None afterwards
            // gives the licence up, which is why held joins ann among the refused ids below.
            _admin.PersistTechnician(_session, held, LicenseTypeValue.Named);
            _admin.SetLicenseType(_session, held, LicenseTypeValue.None);

            IdCollection noLicence, unknown;
            // Existing technicians that are refused a licence go to noLicence. An id with no
            // stored technician, here 999, goes to unknown.
            _admin.ChangeTechnicianLicenseTypeInBatch(_session, new IdCollection { ann.Id, held.Id, 999 }, LicenseTypeValue.Named, out noLicence, out unknown);
            Assert.Equal(new[] { ann.Id, held.Id }, noLicence);
            Assert.Equal(new[] { 999 }, unknown);
        }

        [Fact]
        public void NamedTechnicianWithoutLoginIsRefused()
        {
            Technician blank = Create("");
            Technician fresh = new Technician();
            fresh.Name = "No login";

            // Asking for Named with no login is refused before anything is stored, so fresh keeps
            // Id 0.
            AdministrationException ex = Assert.Throws<AdministrationException>(() => _admin.PersistTechnician(_session, fresh, LicenseTypeValue.Named));
            Assert.Same(AdministrationErrorCode.NamedTechnicianCannotHaveBlankLoginError, ex.Code);
            Assert.Equal(0, fresh.Id);
            IdCollection noLicence, unknown;
            // blank has an empty login, and the batch is expected to report it as unknown rather
            // than as refused a licence.
            _admin.ChangeTechnicianLicenseTypeInBatch(_session, new IdCollection { blank.Id }, LicenseTypeValue.Named, out noLicence, out unknown);
            Assert.Empty(noLicence);
            Assert.Equal(new[] { blank.Id }, unknown);
        }

        [Fact]
        public void TechnicianAccessIsTheCallersOwnRecord()
        {
            Technician ann = Create("ann");
            Technician bob = Create("bob");

            Assert.True(_admin.CheckAccessToTechnician(_admin.GetTechnicianInfo(_session, ann.Id)));
            Assert.False(_admin.CheckAccessToTechnician(_admin.GetTechnicianInfo(_session, bob.Id)));
        }

        [Fact]
        public void LicenceTypesAreListedAndConverted()
        {
            LicenseTypeInfoCollection infos = _admin.GetAllLicenseTypeInfos(_session);

            // Named and EndUser are listed in that order, and None is not listed.
            Assert.Equal(new[] { "Named", "EndUser" }, infos.ConvertAll(i => i.Name));
            Assert.Equal(LicenseTypeValue.EndUser, _admin.Convert(_session, infos[1]).Value);
        }
    }
}
