/*
 * Tests searching users, technicians, departments and locations, and rendering a preview report of
 * one user. Each test opens an Administration from a fresh home and one connected session with
 * admin credentials, which every call shares. A Search method returns a handler whose MatchedIds
 * hold the hits. The matching Get…SearchResults call then turns that handler into a DataSet,
 * optionally leaving out given ids.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using Xunit;

namespace BrariVan.Business.Administration.Tests
{
    public sealed class SearchTests : IDisposable
    {
        private readonly TestHome _home = new TestHome();
        private readonly Administration _admin;
        private readonly DBSession _session;

        public SearchTests()
        {
            _admin = _home.Open();
            // The session is connected once here and closed in Dispose before the Administration
            // it was used with.
            _session = DBSession.OpenNew(new SecurityCredentials("admin")).Connect();
        }

        public void Dispose()
        {
            _session.Close();
            _admin.Dispose();
            _home.Dispose();
        }

        private static string[] Names(DataSet results)
        {
            // Reads the Name column of the first table, so it suits only result sets that carry
            // that column as a string.
            return results.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["Name"]).ToArray();
        }

        private User NewUser(string login, string fullName)
        {
            User user = new User { Login = login, FullName = fullName };
            // Creating the user assigns its Id, which the tests then compare with the search hits.
            _admin.CreateUser(_session, user);
            return user;
        }

        [Fact]
        public void UsersAreFoundLessTheFilteredOutIds()
        {
            User ann = NewUser("ann", "Ann Smith");
            NewUser("bob", "Bob Jones");
            User cy = NewUser("cy", "Cy Smithers");

            SearchHandler found = _admin.SearchUsers(_session, "smith");

            // "smith" matches, ignoring case, as part of the full names "Ann Smith" and "Cy
            // Smithers". The hits come back in creation order.
            Assert.Equal(new[] { ann.Id, cy.Id }, found.MatchedIds);
            // Leaving out Ann's id keeps only Cy's row. Without an exclusion list both matched
            // rows are returned.
            DataTable rows = _admin.GetUserSearchResults(_session, found, new IdCollection { ann.Id }).Tables["User"];
            Assert.Equal(new object[] { "cy" }, rows.Rows.Cast<DataRow>().Select(r => r["Login"]));
            Assert.Equal(2, _admin.GetUserSearchResults(_session, found).Tables["User"].Rows.Count);
        }

        [Fact]
        public void TechniciansAreFound()
        {
            _admin.PersistTechnician(_session, new Technician { Name = "Dana Fix", Login = "dana" }, LicenseTypeValue.None);
            _admin.PersistTechnician(_session, new Technician { Name = "Eli Mend", Login = "eli" }, LicenseTypeValue.None);

            SearchHandler found = _admin.SearchTechnicians(_session, "ELI");

            Assert.Equal(new[] { "Eli Mend" }, Names(_admin.GetTechnicianSearchResults(found)));
            // Results read with clerk credentials contain the same technician.
            Assert.Equal(new[] { "Eli Mend" }, Names(_admin.GetTechnicianSearchResults(new SecurityCredentials("clerk"), found)));
            // The licence type comes back as the enum name "None", as a string.
            Assert.Equal("None", _admin.GetTechnicianSearchResults(found).Tables[0].Rows[0]["LicenseType"]);
        }

        private string Report(string moduleSectionName, string templateSectionName, int recordId)
        {
            // Renders one record through the template section of PreviewReports.xml with
            // UserPreview.xsl.
            return _admin.GetPreviewReport(_session, "PreviewReports.xml", moduleSectionName, templateSectionName, "UserPreview.xsl", recordId);
        }

        [Fact]
        public void PreviewReportShowsTheRecord()
        {
            NewUser("ann", "Ann Smith");
            User bob = NewUser("bob", "Bob Jones");

            string report = Report("Administration", "User", bob.Id);

            Assert.Contains("<td>Bob Jones</td>", report);
            Assert.DoesNotContain("Ann", report);
        }

        [Fact]
        public void ReportFilesInTheHomeFolderComeFirst()
        {
            User ann = NewUser("ann", "Ann Smith");
            // A stylesheet in the home folder is used instead of the default one. Its text output
            // shows the data root Report/User/Login.
            File.WriteAllText(Path.Combine(_home.Folder, "UserPreview.xsl"), "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>"
                + "<xsl:output method='text'/><xsl:template match='/'>Login: <xsl:value-of select='Report/User/Login'/></xsl:template></xsl:stylesheet>");

            Assert.Equal("Login: ann", Report("Administration", "User", ann.Id));
            // A record id with no user gives a null report. An unknown template section throws
            // ArgumentException, and a missing report file throws FileNotFoundException.
            Assert.Null(Report("Administration", "User", ann.Id + 1));
            Assert.Throws<ArgumentException>(() => Report("Administration", "Nothing", ann.Id));
            Assert.Throws<FileNotFoundException>(() => _admin.GetPreviewReport(_session, "Missing.xml", "Administration", "User", "UserPreview.xsl", ann.Id));
        }

        [Fact]
        public void DepartmentsAndLocationsAreFound()
        {
            _admin.CreateDepartment(_session, new Department { Name = "Sales" });
            _admin.CreateDepartment(_session, new Department { Name = "Support" });
            _admin.CreateLocation(_session, new Location { Name = "Berlin" });
            _admin.CreateLocation(_session, new Location { Name = "Paris" });

            // "port" matches inside "Support" but not "Sales", and "PAR" finds "Paris" regardless
            // of case.
            Assert.Equal(new[] { "Support" }, Names(_admin.GetDepartmentSearchResults(_session, _admin.SearchDepartments(_session, "port"))));
            Assert.Equal(new[] { "Paris" }, Names(_admin.GetLocationSearchResults(_session, _admin.SearchLocations(_session, "PAR"))));
        }

        [Fact]
        public void EveryTermMustMatchAndNoTermsMatchEverything()
        {
            _admin.CreateLocation(_session, new Location { Name = "Berlin North" });
            _admin.CreateLocation(_session, new Location { Name = "Berlin South" });
            _admin.CreateLocation(_session, new Location { Name = "Paris" });

            // Terms are split on whitespace, with extra spaces ignored. Each term must match, in
            // any order.
            Assert.Equal(new[] { "Berlin South" }, Names(_admin.GetLocationSearchResults(_session, _admin.SearchLocations(_session, " south  berlin "))));
            Assert.Empty(_admin.SearchLocations(_session, "berlin west").MatchedIds);
            // A percent sign is matched literally, so it finds nothing.
            Assert.Empty(_admin.SearchLocations(_session, "%").MatchedIds);
            // A null or blank search text matches all three locations.
            Assert.Equal(3, _admin.SearchLocations(_session, null).MatchedIds.Count);
            Assert.Equal(3, _admin.SearchLocations(_session, " ").MatchedIds.Count);
        }
    }
}
