/*
 * Covers the look-up list, change-management policy, announcement, grid view, guided task log and
 * system log operations of the Administration component. xUnit builds a new instance for each
 * test, so each test gets its own TestHome, component and write session. Most tests write through
 * that session and read back through a second session from the home. They check ordering,
 * case-insensitive name matching, defaults and public flags, and how deletes and resets behave.
 * The Rules region checks reviewer replacement and the delete guard on users, date kinds in
 * announcement counts, and which technician sees which grid view.
 */
using System;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Business.Administration.Tests
{
    /// <summary>
    /// Look-up lists, change-management policies, announcements, grid views, guided task logs and
    /// the system log, through the component.
    /// </summary>
    public sealed class LookupTests : IDisposable
    {
        /// <summary>
        /// A fixed UTC instant used as the log date of every message and as the cut-off for
        /// announcement counts; announcements are placed hours or minutes around it.
        /// </summary>
        private static readonly DateTime Noon = new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc);

        private readonly TestHome _home = new TestHome();
        private readonly Administration _admin;
        /// <summary>
        /// The session that all writes of one test share; reads mostly use a fresh session from the
        /// home.
        /// </summary>
        private readonly DBSession _session;

        public LookupTests()
        {
            _admin = _home.Open();
            _session = _home.Session();
        }

        public void Dispose()
        {
            _home.Dispose();
        }

        #region Jobs

        [Fact]
        public void LookUpListIsKeptAndFoundByName()
        {
            // 'Green' and 'green' differ only in case, so the name search can be shown to match
            // both.
            foreach (string name in new[] { "Red", "Green", "green" })
            {
                UserLookup3 item = new UserLookup3();
                item.Name = name;
                _admin.PersistUserLookup3(_session, item);
            }

            DBSession other = _home.Session();
            // The search ignores case and returns matches in insertion order.
            UserLookup3Collection greens = _admin.FindUserLookup3ByName(other, "GREEN");
            Assert.Equal(new[] { "Green", "green" }, greens.Select(i => i.Name));
            UserLookup3InfoCollection infos = _admin.GetAllUserLookup3Infos(other);
            // Infos come back in insertion order (Red, Green, green), and each can be resolved
            // either by Convert or by id.
            Assert.Equal("Red", _admin.Convert(other, infos[0]).Name);
            Assert.Equal("Green", _admin.GetUserLookup3Info(other, infos[1].Id).Name);
            Assert.Equal("green", _admin.GetUserLookup3(other, infos[2].Id).Name);

            // greens[0] is 'Green' and greens[1] is 'green'. PersistUserLookup3 updates the
            // existing item here, leaving Red and Blue.
            _admin.DeleteUserLookup3(other, greens[0]);
            greens[1].Name = "Blue";
            _admin.PersistUserLookup3(other, greens[1]);

            Assert.Equal(new[] { "Red", "Blue" }, _admin.GetAllUserLookup3Infos(_home.Session()).Select(i => i.Name));
        }

        [Fact]
        public void PoliciesHaveADefaultAndPublicOnesAndKeepTheirReviewers()
        {
            User alice = NewUser("alice");
            // Standard is default and public, with reviewers alice.Id and 8; Urgent is public
            // only; Internal is neither, with reviewer 9. CreatePolicy returns the new id.
            object standard = _admin.CreatePolicy(_session, NewPolicy("Standard", true, true, alice.Id, 8));
            _admin.CreatePolicy(_session, NewPolicy("Urgent", false, true));
            _admin.PersistPolicy(_session, NewPolicy("Internal", false, false, 9));

            DBSession other = _home.Session();
            Assert.Equal(standard, _admin.GetDefaultPolicy(other).Id);
            // Reviewer ids come back in the order they were added.
            Assert.Equal(new[] { alice.Id, 8 }, _admin.GetDefaultPolicy(other).ReviewerIds);
            Assert.Equal("Standard", _admin.GetDefaultPolicyInfo(other).Name);
            // Internal is left out of both public lists but appears in the full list.
            Assert.Equal(new[] { "Standard", "Urgent" }, _admin.GetAllPublicPolicies(other).Select(p => p.Name));
            Assert.Equal(new[] { "Standard", "Urgent" }, _admin.GetAllPublicPolicyInfos(other).Select(p => p.Name));
            Assert.Equal(new[] { "Standard", "Urgent", "Internal" }, _admin.GetAllPolicyInfos(other).Select(p => p.Name));

            PolicyInfo info = _admin.GetPolicyInfo(other, "internal");
            Assert.Equal(new[] { 9 }, _admin.Convert(other, info).ReviewerIds);
            // The object cast selects the id overload instead of the name overload.
            Assert.Equal("Internal", _admin.GetPolicyInfo(other, (object)info.Id).Name);
            Assert.Equal("Urgent", _admin.GetPolicy(other, "URGENT").Name);
            Assert.Single(_admin.FindPolicyInfosByName(other, "urgent"));

            // Alice is a reviewer of Standard, so deleting her is refused with the policy error
            // code.
            AdministrationException refused = Assert.Throws<AdministrationException>(() => _admin.DeleteUser(other, alice));
            Assert.Same(AdministrationErrorCode.UserBelongsToChangeManagementPolicyError, refused.Code);
        }

        [Fact]
        public void AnnouncementsAreFilteredForSelfServiceAndCountedSinceADate()
        {
            // Outage is posted an hour before Noon and is self-service; Upgrade is an hour after
            // and is not; Welcome is two hours after and is self-service.
            Announcement outage = NewAnnouncement("Outage", Noon.AddHours(-1), true);
            _admin.CreateAnnouncement(_session, outage);
            _admin.CreateAnnouncement(_session, NewAnnouncement("Upgrade", Noon.AddHours(1), false));
            object welcome = _admin.CreateAnnouncement(_session, NewAnnouncement("Welcome", Noon.AddHours(2), true));

            DBSession other = _home.Session();
            Assert.Equal(new[] { "Outage", "Upgrade", "Welcome" }, _admin.GetAllAnnouncements(other).Select(a => a.Title));
            Assert.Equal(new[] { "Outage", "Welcome" }, _admin.GetAllSelfServiceAnnouncements(other).Select(a => a.Title));
            // Only announcements posted after Noon are counted, here Upgrade and Welcome.
            Assert.Equal(2, _admin.GetNewAnnouncementCount(other, Noon));

            // Moving Outage past Noon and deleting Welcome keeps the count at 2, now made up of
            // Upgrade and Outage.
            outage.PostedDate = Noon.AddHours(3);
            _admin.PersistAnnouncement(_session, outage);
            _admin.DeleteAnnouncement(other, _admin.GetAnnouncement(other, welcome));

            other = _home.Session();
            Assert.Equal(2, _admin.GetNewAnnouncementCount(other, Noon));
            // A deleted announcement gives null rather than an exception.
            Assert.Null(_admin.GetAnnouncement(other, welcome));
        }

        [Fact]
        public void GridAndHardwareTreeViewsHaveDefaults()
        {
            // Tickets gets a shared default view and a technician-1 view; the hardware tree key
            // gets the same pair for the Workstation type.
            GridView tickets = _admin.CreateAndLoadGridView(_session, NewView("Tickets", "Columns", null, true));
            _admin.CreateAndLoadGridView(_session, NewView("Tickets", "Columns", 1, false));
            GridView workstations = _admin.CreateAndLoadGridView(_session, NewView(GridView.HardwareTreeKey, "Workstation", null, true));
            GridView mine = _admin.CreateAndLoadGridView(_session, NewView(GridView.HardwareTreeKey, "Workstation", 1, false));

            DBSession other = _home.Session();
            Assert.Equal(tickets.Id, _admin.GetDefaultGridView(other, "Tickets").Id);
            Assert.Equal(workstations.Id, _admin.GetDefaultHardwareTreeView(other, "Workstation").Id);
            // Technician 1 gets the shared default first, then their own view.
            Assert.Equal(new[] { workstations.Id, mine.Id }, _admin.FindHardwareTreeViews(other, "Workstation", 1).Select(v => v.Id));
            Assert.Equal("layout", _admin.FindHardwareTreeView(other, "Workstation", 1, mine.Id).Layout);
            // No view of that type exists, so the result is null.
            Assert.Null(_admin.GetDefaultHardwareTreeView(other, "Server"));

            _admin.DeleteGridView(other, _admin.GetDefaultGridView(other, "Tickets"));
            Assert.Null(_admin.GetDefaultGridView(_home.Session(), "Tickets"));
        }

        [Fact]
        public void GuidedTaskLogsBeforeAndAfterAReset()
        {
            // Technician 1 logs Setup at step 2 and Tickets at step 1; technician 2 logs Setup at
            // step 3.
            GuidedTaskLog setup = NewLog(1, "Setup", 2);
            _admin.PersistGuidedTaskLog(_session, setup);
            _admin.PersistGuidedTaskLog(_session, NewLog(1, "Tickets", 1));
            _admin.PersistGuidedTaskLog(_session, NewLog(2, "Setup", 3));
            Assert.Equal(2, _admin.GetGuidedTaskLogsByTechnicianId(_session, 1).Count);
            Assert.Equal(2, _admin.GetAllGuidedTaskLogsByTechnicianId(_session, 1).Count);

            // The reset goes through the credentials overload and affects only technician 1.
            _admin.ResetGuidedTaskProgressForTechnician(new SecurityCredentials("tech"), 1);
            _admin.PersistGuidedTaskLog(_session, NewLog(1, "Setup", 1));

            DBSession other = _home.Session();
            // Only the log added after the reset is returned, with step 1.
            Assert.Equal(new[] { 1 }, _admin.GetGuidedTaskLogsByTechnicianId(other, 1).Select(l => l.Step));
            // The full list keeps the two reset logs, flagged, ahead of the new one. A reset
            // therefore marks logs rather than deleting them, and the first Setup log is still
            // found by id below.
            Assert.Equal(new[] { true, true, false }, _admin.GetAllGuidedTaskLogsByTechnicianId(other, 1).Select(l => l.IsReset));
            Assert.Single(_admin.GetGuidedTaskLogsByTechnicianId(other, 2));
            Assert.Equal("Setup", _admin.GetGuidedTaskLog(other, setup.Id).TaskName);
        }

        [Fact]
        public void SystemLogMessageIsReadBack()
        {
            SystemLogMessage first = NewMessage("Mail", "Server unreachable");
            SystemLogMessage second = NewMessage("Import", "42 users imported");
            // Messages are written through the generic data access object rather than the
            // component, and SaveChanges is called before they are read back through other
            // sessions.
            DataAccessObject<SystemLogMessage>.Instance().Persist(_session, first);
            DataAccessObject<SystemLogMessage>.Instance().Persist(_session, second);
            _session.SaveChanges();

            SystemLogMessage read = _admin.GetSystemLogMessage(_home.Session(), second.Id);
            Assert.Equal("Import", read.Source);
            Assert.Equal("42 users imported", read.Message);
            // LogDate comes back equal to the UTC Noon it was saved with.
            Assert.Equal(Noon, read.LogDate);
            Assert.Equal("Mail", _admin.GetSystemLogMessage(_home.Session(), first.Id).Source);
        }

        #endregion

        #region Rules

        [Fact]
        public void ReviewersAreReplacedOnUpdateAndGoWithThePolicy()
        {
            User alice = NewUser("alice");
            User bob = NewUser("bob");
            Policy policy = NewPolicy("Standard", true, true, alice.Id, bob.Id);
            _admin.CreatePolicy(_session, policy);
            // The update replaces the stored reviewer list with the current one. After reload only
            // bob remains, so alice can be deleted while bob, still a reviewer, cannot.
            policy.ReviewerIds.Remove(alice.Id);
            _admin.UpdatePolicy(_session, policy);
            Assert.Equal(new[] { bob.Id }, _admin.GetPolicy(_home.Session(), (object)policy.Id).ReviewerIds);
            _admin.DeleteUser(_session, alice);
            Assert.Throws<AdministrationException>(() => _admin.DeleteUser(_session, bob));

            // Deleting the policy lifts the guard on bob; afterwards the policy is not found by
            // id.
            _admin.DeletePolicy(_session, policy);
            _admin.DeleteUser(_session, bob);
            Assert.Null(_admin.GetPolicy(_home.Session(), (object)policy.Id));
        }

        [Fact]
        public void NewAnnouncementCountTakesAnyDateKind()
        {
            _admin.CreateAnnouncement(_session, NewAnnouncement("Before", Noon.AddMinutes(-1), false));
            _admin.CreateAnnouncement(_session, NewAnnouncement("After", Noon.AddMinutes(1), false));
            // The same instant as Noon but with Local kind; Before and After sit one minute on
            // either side of it.
            DateTime local = Noon.ToLocalTime();

            Assert.Equal(1, _admin.GetNewAnnouncementCount(_session, local));
            // The Unspecified copy holds the local clock reading, and the expected count of 1
            // means it is read as local time.
            Assert.Equal(1, _admin.GetNewAnnouncementCount(_session, DateTime.SpecifyKind(local, DateTimeKind.Unspecified)));
            // From an hour before Noon, both announcements are counted.
            Assert.Equal(2, _admin.GetNewAnnouncementCount(_session, Noon.AddHours(-1)));
        }

        [Fact]
        public void NullTechnicianIdFindsEveryViewAndAnIdFindsOwnAndSharedOnes()
        {
            // Creates one shared Tickets Columns view, one each for technicians 1 and 2, a Filter
            // view for technician 1 and a tree view for technician 2.
            GridView shared = _admin.CreateAndLoadGridView(_session, NewView("Tickets", "Columns", null, false));
            GridView first = _admin.CreateAndLoadGridView(_session, NewView("Tickets", "Columns", 1, false));
            GridView second = _admin.CreateAndLoadGridView(_session, NewView("Tickets", "Columns", 2, false));
            _admin.CreateAndLoadGridView(_session, NewView("Tickets", "Filter", 1, false));
            _admin.CreateAndLoadGridView(_session, NewView(GridView.HardwareTreeKey, "Workstation", 2, false));

            // A null technician id returns all three Columns views; a given id returns the shared
            // view plus that technician's own.
            Assert.Equal(new[] { shared.Id, first.Id, second.Id }, _admin.FindGridViews(_session, "Tickets", "Columns", null).Select(v => v.Id));
            Assert.Equal(new[] { shared.Id, second.Id }, _admin.FindGridViews(_session, "Tickets", "Columns", 2).Select(v => v.Id));
            // Technician 1 owns two Tickets views, Columns and Filter, and two are expected.
            Assert.Equal(2, _admin.FindTechnicianGridViews(_session, "Tickets", 1).Count);
            int otherOnesTree = _admin.FindHardwareTreeViews(_session, "Workstation", 2)[0].Id;
            // Looking up technician 2's tree view by id as technician 1 gives null.
            Assert.Null(_admin.FindHardwareTreeView(_session, "Workstation", 1, otherOnesTree));
        }

        #endregion

        private User NewUser(string login)
        {
            User user = new User();
            user.Login = login;
            _admin.CreateUser(_session, user);
            return user;
        }

        /// <summary>
        /// Reviewer ids are added in the order given, which the tests compare against.
        /// </summary>
        private static Policy NewPolicy(string name, bool isDefault, bool isPublic, params int[] reviewerIds)
        {
            Policy policy = new Policy();
            policy.Name = name;
            policy.IsDefault = isDefault;
            policy.IsPublic = isPublic;
            policy.ReviewerIds.AddRange(reviewerIds);
            return policy;
        }

        private static Announcement NewAnnouncement(string title, DateTime postedDate, bool isSelfService)
        {
            Announcement announcement = new Announcement();
            announcement.Title = title;
            announcement.Message = title + " notice";
            announcement.PostedDate = postedDate;
            announcement.IsSelfService = isSelfService;
            return announcement;
        }

        /// <summary>
        /// The view's name is set to its type, and every view gets the layout 'layout' that one
        /// test reads back.
        /// </summary>
        private static GridView NewView(string gridKey, string type, int? technicianId, bool isDefault)
        {
            GridView view = new GridView();
            view.Name = type;
            view.GridKey = gridKey;
            view.Type = type;
            view.TechnicianId = technicianId;
            view.IsDefault = isDefault;
            view.Layout = "layout";
            return view;
        }

        private static GuidedTaskLog NewLog(int technicianId, string taskName, int step)
        {
            GuidedTaskLog log = new GuidedTaskLog();
            log.TechnicianId = technicianId;
            log.TaskName = taskName;
            log.Step = step;
            return log;
        }

        private static SystemLogMessage NewMessage(string source, string message)
        {
            SystemLogMessage logMessage = new SystemLogMessage();
            logMessage.LogDate = Noon;
            logMessage.Source = source;
            logMessage.Message = message;
            return logMessage;
        }
    }
}
