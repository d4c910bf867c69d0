/*
 * Exercises the department and location operations of the Administration component against the
 * store that a TestHome provides. xUnit builds a new instance for each test, so each test gets its
 * own TestHome and component, and Dispose releases the component before the home. The helpers
 * create records through the component and return ids or entities. The tests then look these up by
 * name, id or link, checking case-insensitive matching, the department-number link rules and
 * duplicate detection.
 */
using System;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Business.Administration.Tests
{
    public sealed class DepartmentTests : IDisposable
    {
        private readonly TestHome _home = new TestHome();
        private readonly Administration _admin;

        public DepartmentTests()
        {
            _admin = _home.Open();
        }

        public void Dispose()
        {
            _admin.Dispose();
            _home.Dispose();
        }

        /// <summary>
        /// Creates a department linked to the given number id, or to no number when the id is null,
        /// and returns the entity so the tests can read its Id after creation.
        /// </summary>
        private Department NewDepartment(string name, object numberId)
        {
            Department department = new Department();
            department.Name = name;
            // This is an unboxing cast, so numberId must be null or a boxed int, as NewNumber
            // returns; any other boxed type throws InvalidCastException.
            department.DepartmentNumberId = (int?)numberId;
            _admin.CreateDepartment(_home.Session(), department);
            return department;
        }

        private object NewNumber(string number)
        {
            DepartmentNumber departmentNumber = new DepartmentNumber();
            departmentNumber.Number = number;
            // Returns the id boxed, as the component hands it back; the first test expects it to
            // equal the stored number's Id.
            return _admin.CreateDepartmentNumber(_home.Session(), departmentNumber);
        }

        [Fact]
        public void DepartmentsAndNumbersAreStoredAndLinked()
        {
            object numberId = NewNumber("D-100");
            Department sales = NewDepartment("Sales", numberId);
            NewDepartment("Support", null);

            DBSession session = _home.Session();
            // Name lookups ignore case: 'd-100' finds the number stored as 'D-100', and 'SALES'
            // finds Sales.
            DepartmentNumber number = _admin.GetDepartmentNumber(session, "d-100");
            Assert.Equal(numberId, number.Id);
            Assert.Equal(sales.Id, _admin.GetDepartment(session, "SALES").Id);
            // Support was created with no number, so only Sales is linked to D-100.
            Assert.Equal(new[] { "Sales" }, _admin.GetDepartments(session, number).Select(d => d.Name));
            Assert.Equal("Sales", _admin.FindFirstDepartmentInfo(session, number).Name);
            // The credentials overload takes no session and is expected to see the same
            // departments as a session does.
            DepartmentInfo salesInfo = _admin.GetAllDepartmentInfos(new SecurityCredentials("other")).Single(i => i.Name == "Sales");
            Assert.Equal("D-100", _admin.GetDepartmentNumber(session, salesInfo).Number);
            Assert.Equal(new[] { "Sales", "Support" }, _admin.GetAllDepartmentInfos(session).Select(i => i.Name));

            sales.Name = "Sales EU";
            _admin.UpdateDepartment(_home.Session(), sales);
            // The info still carries the old name, yet the result has the new one, so Convert is
            // expected to reload by the info's id.
            Assert.Equal("Sales EU", _admin.Convert(_home.Session(), salesInfo).Name);
            _admin.DeleteDepartment(_home.Session(), sales);
            // The object cast selects the id overload. By id, a missing department gives null; by
            // name, it throws, as the next test shows.
            Assert.Null(_admin.GetDepartment(_home.Session(), (object)sales.Id));
            Assert.Empty(_admin.GetDepartments(_home.Session(), number));
        }

        [Fact]
        public void MissingDepartmentNameIsReported()
        {
            AdministrationException ex = Assert.Throws<AdministrationException>(() => _admin.GetDepartment(_home.Session(), "Nowhere"));

            // Assert.Same compares references, so the error code must be the same shared instance,
            // not an equal copy.
            Assert.Same(AdministrationErrorCode.NoDepartmentWithThatNameExists, ex.Code);
            Assert.Equal("There is no department whose name is Nowhere in the database.", ex.Message);
        }

        [Fact]
        public void DepartmentRulesFollowTheLinks()
        {
            // A and B share D-1, D-2 belongs to C alone, and Plain has no number; the populate
            // checks below are traced against these links.
            object shared = NewNumber("D-1");
            object own = NewNumber("D-2");
            DepartmentInfo a = _admin.GetDepartmentInfo(_home.Session(), NewDepartment("A", shared).Id);
            NewDepartment("B", shared);
            DepartmentInfo c = _admin.GetDepartmentInfo(_home.Session(), NewDepartment("C", own).Id);
            DepartmentInfo plain = _admin.GetDepartmentInfo(_home.Session(), NewDepartment("Plain", null).Id);
            DepartmentNumberInfo sharedInfo = _admin.GetDepartmentNumberInfo(_home.Session(), shared);
            DepartmentNumberInfo ownInfo = _admin.GetDepartmentNumberInfo(_home.Session(), own);

            Assert.True(_admin.CanDepartmentPopulateDepartmentNumber(a, null));
            Assert.True(_admin.CanDepartmentPopulateDepartmentNumber(a, ownInfo));
            Assert.False(_admin.CanDepartmentPopulateDepartmentNumber(a, sharedInfo));
            Assert.False(_admin.CanDepartmentPopulateDepartmentNumber(plain, null));

            Assert.True(_admin.CanDepartmentNumberPopulateDepartment(null, ownInfo));
            Assert.True(_admin.CanDepartmentNumberPopulateDepartment(plain, ownInfo));
            Assert.False(_admin.CanDepartmentNumberPopulateDepartment(c, ownInfo));
            Assert.False(_admin.CanDepartmentNumberPopulateDepartment(null, sharedInfo));

            // The duplicate check ignores case and skips the department with the given id: 'a'
            // matches A when the id is 0, but not when A's own id is passed.
            Assert.True(_admin.IsDuplicateDepartment("a", 0));
            Assert.False(_admin.IsDuplicateDepartment("A", a.Id));
        }

        [Fact]
        public void LocationsAreStoredAndDuplicatesFound()
        {
            Location office = new Location();
            office.Name = "Office";
            object id = _admin.CreateLocation(_home.Session(), office);
            Location lab = new Location();
            lab.Name = "Lab";
            // PersistLocation fills lab.Id, which the later duplicate, update and listing checks
            // rely on.
            _admin.PersistLocation(_home.Session(), lab);

            DBSession session = _home.Session();
            Assert.Equal(id, _admin.GetLocation(session, "office").Id);
            Assert.Equal(new[] { "Office", "Lab" }, _admin.GetAllLocationInfos(new SecurityCredentials("other")).Select(i => i.Name));
            // Passing Office's id excludes Office but not Lab, so 'LAB' counts as a duplicate.
            Assert.True(_admin.IsDuplicateLocation("LAB", (int)id));
            Assert.False(_admin.IsDuplicateLocation("Lab", lab.Id));

            lab.Name = "Office";
            _admin.UpdateLocation(_home.Session(), lab);
            // Storage accepts two locations with the same name, and FindLocationsByName returns
            // both of them.
            Assert.Equal(2, _admin.FindLocationsByName(_home.Session(), "Office").Count);
            _admin.DeleteLocation(_home.Session(), office);
            Assert.Equal(new[] { lab.Id }, _admin.GetAllLocations(_home.Session()).Select(l => l.Id));
        }
    }
}
