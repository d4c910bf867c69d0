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
            return results.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["Name"]).ToArray();
        }

        [Fact]
        public void DepartmentsAndLocationsAreFound()
        {
            _admin.CreateDepartment(_session, new Department { Name = "Sales" });
            _admin.CreateDepartment(_session, new Department { Name = "Support" });
            _admin.CreateLocation(_session, new Location { Name = "Berlin" });
            _admin.CreateLocation(_session, new Location { Name = "Paris" });

            Assert.Equal(new[] { "Support" }, Names(_admin.GetDepartmentSearchResults(_session, _admin.SearchDepartments(_session, "port"))));
            Assert.Equal(new[] { "Paris" }, Names(_admin.GetLocationSearchResults(_session, _admin.SearchLocations(_session, "PAR"))));
        }

        [Fact]
        public void EveryTermMustMatchAndNoTermsMatchEverything()
        {
            _admin.CreateLocation(_session, new Location { Name = "Berlin North" });
            _admin.CreateLocation(_session, new Location { Name = "Berlin South" });
            _admin.CreateLocation(_session, new Location { Name = "Paris" });

            Assert.Equal(new[] { "Berlin South" }, Names(_admin.GetLocationSearchResults(_session, _admin.SearchLocations(_session, " south  berlin "))));
            Assert.Empty(_admin.SearchLocations(_session, "berlin west").MatchedIds);
            Assert.Empty(_admin.SearchLocations(_session, "%").MatchedIds);
            Assert.Equal(3, _admin.SearchLocations(_session, null).MatchedIds.Count);
            Assert.Equal(3, _admin.SearchLocations(_session, " ").MatchedIds.Count);
        }
    }
}
