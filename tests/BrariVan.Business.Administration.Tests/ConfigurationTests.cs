/*
 * Tests AdministrationConfigurationManager's configuration objects, each read from its store,
 * changed, saved and read again through a new object to prove persistence. The stores are the
 * component configuration, files in the home folder such as Brarivan.cfg, TIMonitor.ini and
 * RemoteControl.cfg, and database tables reached through DBSession. The Jobs region checks each
 * object's defaults and round trip; the Rules region checks dirty flags, fallbacks for stored
 * values that cannot be read, and the errors raised for broken stores. EditComponent changes the
 * component configuration directly, so a test can mimic values written by something other than the
 * object under test. Each test object gets its own TestHome, disposed with it.
 */
using System;
using System.IO;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.Configuration;
using BrariVan.Core.DAO.Notification;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Business.Administration.Tests
{
    public sealed class ConfigurationTests : IDisposable
    {
        private const string Component = "BrariVan.Business.Administration";
        private readonly TestHome _home = new TestHome();
        private readonly SecurityCredentials _admin = new SecurityCredentials("admin");

        private static AdministrationConfigurationManager Manager
        {
            // A static property, so every test goes through the same manager; the round trips rely
            // on each access here giving a newly read object.
            get { return Administration.ConfigurationManager; }
        }

        public void Dispose()
        {
            _home.Dispose();
        }

        private string ReadHomeFile(string name)
        {
            return File.ReadAllText(Path.Combine(_home.Folder, name));
        }

        /// <summary>
        /// The whole root is read, edited and saved, so the change is in the saved configuration
        /// before the next read through the manager.
        /// </summary>
        private static void EditComponent(string component, Action<ConfigurationSection> edit)
        {
            ConfigurationSection root = RampComponentConfiguration.GetComponentConfiguration(component);
            edit(root);
            RampComponentConfiguration.SaveComponentConfiguration(component, root);
        }

        #region Jobs

        [Fact]
        public void LegacyDatabaseUserAndPasswordAreSavedInBrarivanCfg()
        {
            LegacyConfiguration legacy = Manager.LegacyConfiguration;
            // With no Brarivan.cfg written yet, the user reads as an empty string, not null.
            Assert.Equal("", legacy.DBUser);
            legacy.DBUser = "sa";
            legacy.DBPassword = "s3cret";
            legacy.SaveChanges();

            LegacyConfiguration read = Manager.LegacyConfiguration;
            Assert.Equal("sa", read.DBUser);
            Assert.Equal("s3cret", read.DBPassword);
            // Saving only database credentials still writes the self-service attachments flag,
            // with its default 1, into the same file.
            Assert.Contains("SSAllowAttachments=1", ReadHomeFile("Brarivan.cfg"));
        }

        [Fact]
        public void SelfServiceSettingsAreSavedInTheDatabaseAndBrarivanCfg()
        {
            SelfServiceConfiguration selfService = Manager.GetSelfServiceConfiguration(_admin);
            Assert.False(selfService.OSSPMode);
            Assert.True(selfService.CompleteEnabled);
            Assert.True(selfService.ShowRunAudit);
            Assert.False(selfService.AllowAutoCreate);
            Assert.True(selfService.AllowAttachments);
            Assert.False(selfService.IsWebInstalled);
            using (DBSession session = DBSession.OpenNew(_admin).Connect())
            {
                // Ties the self-service settings to exactly four rows under this filter; storing a
                // setting in a new row or moving one elsewhere changes the count.
                Assert.Equal(4, ConfigurationEntryDAO.Instance().Count(session, "ConfigurationTypeId = 1 AND ConfigurationDataTypeId = 1"));
            }

            selfService.OSSPMode = true;
            selfService.AllowAutoCreate = true;
            selfService.AllowAttachments = false;
            selfService.SaveChanges();
            // Setting the web component's URL is what makes the next read report the site as
            // installed and the URL as not the legacy one.
            EditComponent("BrariVan.Application.Web", root => root.GetSubsection("WebServer").SetParameterValue("webServerURL", "http://web.example.com/"));

            SelfServiceConfiguration read = Manager.GetSelfServiceConfiguration(_admin);
            Assert.True(read.OSSPMode);
            Assert.True(read.AllowAutoCreate);
            Assert.True(read.CompleteEnabled);
            Assert.False(read.AllowAttachments);
            // Solution attachments still read true after attachments were turned off, so the two
            // flags are stored apart.
            Assert.True(read.AllowSolutionAttachments);
            Assert.Equal("http://web.example.com/", read.WebServerURL);
            Assert.False(read.isUsingLegacyWebServerURL);
            Assert.True(read.IsWebInstalled);
        }

        [Fact]
        public void ServerTimeoutIsFoundOnlyByItsExactId()
        {
            EmailServerTimeoutCollection timeouts = Manager.Pop3EmailConfiguration.TimeoutValuesCollection;

            Assert.Equal("10", timeouts.GetDetailByServerTimeout("10").ServerTimeoutId);
            // Ids are compared as exact strings, so "010" does not find "10"; a lookup that finds
            // nothing gives null.
            Assert.Null(timeouts.GetDetailByServerTimeout("010"));
            Assert.Null(timeouts.GetDetailByServerTimeout(""));
        }

        [Fact]
        public void Pop3SettingsAreSavedWithTheTimeoutAndAnEncryptedPassword()
        {
            Pop3EmailConfiguration pop3 = Manager.Pop3EmailConfiguration;
            // The timeout entries keep their configured order, and a new configuration selects the
            // one with id "1".
            Assert.Equal(new[] { "1", "2", "5", "10" }, pop3.TimeoutValuesCollection.Select(t => t.ServerTimeoutId));
            Assert.Equal(110, pop3.Pop3Port);
            Assert.Equal(995, pop3.DefaultSSLPop3Port);
            Assert.Equal("1", pop3.EmailServerTimeout.ServerTimeoutId);
            pop3.PopServer = "pop.example.com";
            pop3.AccountName = "helpdesk";
            pop3.AccountPassword = "p@ss";
            pop3.Pop3UseSSL = true;
            pop3.Pop3Port = 995;
            // The timeout is chosen by looking up an entry of the list, not by setting a number.
            pop3.EmailServerTimeout = pop3.TimeoutValuesCollection.GetDetailByServerTimeout("5");
            pop3.BeginEdit();
            pop3.SmtpServer = "smtp.example.com";
            pop3.SmtpPort = 587;
            // CancelEdit puts back the values kept at BeginEdit, so the SMTP edits are undone
            // while the POP3 edits made before BeginEdit stay and are saved.
            pop3.CancelEdit();
            Assert.Null(pop3.SmtpServer);
            Assert.Equal(25, pop3.SmtpPort);
            pop3.SaveChanges();

            Pop3EmailConfiguration read = Manager.Pop3EmailConfiguration;
            Assert.Equal("pop.example.com", read.PopServer);
            Assert.Equal("helpdesk", read.AccountName);
            Assert.Equal("p@ss", read.AccountPassword);
            Assert.True(read.Pop3UseSSL);
            Assert.Equal(995, read.Pop3Port);
            // The chosen entry also shows as a number, 5 here.
            Assert.Equal(5, read.ServerTimeoutValue);
            Assert.Equal("5", read.EmailServerTimeout.ServerTimeoutId);
            Assert.Null(read.SmtpServer);
            read.ServerTimeoutValue = 2;
            read.SaveChanges();
            // Setting the number to one that matches an entry, 2, selects that entry on the next
            // read.
            Assert.Equal("2", Manager.Pop3EmailConfiguration.EmailServerTimeout.ServerTimeoutId);
            read.ServerTimeoutValue = 3;
            read.SaveChanges();
            // A number with no matching entry, 3, is still kept and read back as the number.
            Assert.Equal(3, Manager.Pop3EmailConfiguration.ServerTimeoutValue);
            string ini = ReadHomeFile("TIMonitor.ini");
            Assert.DoesNotContain("p@ss", ini);
            // The password key is written, but its value is not the plain text.
            Assert.Contains("Password=", ini);
        }

        [Fact]
        public void LotusNotesSettingsAreSaved()
        {
            LotusEmailConfiguration lotus = Manager.LotusEmailConfiguration;
            // An unset Lotus password reads as null, not as an empty string.
            Assert.Null(lotus.LotusPassword);
            lotus.LotusServer = "notes/acme";
            lotus.LotusUserName = "helpdesk";
            lotus.LotusPassword = "n0tes";
            lotus.SaveChanges();

            LotusEmailConfiguration read = Manager.LotusEmailConfiguration;
            Assert.Equal("notes/acme", read.LotusServer);
            Assert.Equal("helpdesk", read.LotusUserName);
            Assert.Equal("n0tes", read.LotusPassword);
            // As with POP3, the Lotus password does not appear as plain text in TIMonitor.ini.
            Assert.DoesNotContain("n0tes", ReadHomeFile("TIMonitor.ini"));
        }

        [Fact]
        public void SurveyUrlAndLoginCountAreSaved()
        {
            InProductSurveyConfiguration survey = Manager.InProductSurveyConfiguration;
            Assert.Equal("", survey.SurveyURL);
            // A new survey configuration has an empty URL and the not-initialized marker for the
            // login count.
            Assert.Equal(InProductSurveyConfiguration.NumberOfLoginsNotInitialized, survey.NumberOfLoginsForSurvey);
            survey.SurveyURL = "https://survey.example.com/?";
            survey.SaveChanges();
            // The login count is an attribute of the inProductSurvey parameter on the root
            // section, set directly to mimic another writer.
            EditComponent(Component, root => root.SetParameterAttributeValue("inProductSurvey", "logins", "25"));

            InProductSurveyConfiguration read = Manager.InProductSurveyConfiguration;
            Assert.Equal("https://survey.example.com/?", read.SurveyURL);
            Assert.Equal(25, read.NumberOfLoginsForSurvey);
            read.NumberOfLoginsForSurvey = 3;
            read.SaveChanges();
            // A count written from outside is read and can then be changed and saved through the
            // object.
            Assert.Equal(3, Manager.InProductSurveyConfiguration.NumberOfLoginsForSurvey);
        }

        [Fact]
        public void TechnicianPreferencesStartWithDefaultsAndAreSaved()
        {
            // Preferences are kept per technician name; a name that has never been saved gets the
            // defaults below.
            TechnicianPreferencesConfiguration preferences = Manager.GetTechnicianPreferencesConfiguration("jdoe");
            Assert.Equal("BrariVan.Application.AddIn.Administration.ExperienceModule", preferences.StartupModuleName);
            Assert.False(preferences.AutoRefreshHomePage);
            Assert.Equal(5, preferences.AutoRefreshHomePageInterval);
            Assert.True(preferences.ShowGettingStartedWindow);
            Assert.Equal(0, preferences.LoginsCount);
            preferences.AutoRefreshHomePage = true;
            preferences.AutoRefreshHomePageInterval = 30;
            preferences.ShowGettingStartedWindow = false;
            preferences.SaveChanges();

            TechnicianPreferencesConfiguration read = Manager.GetTechnicianPreferencesConfiguration("jdoe");
            Assert.True(read.AutoRefreshHomePage);
            Assert.Equal(30, read.AutoRefreshHomePageInterval);
            Assert.False(read.ShowGettingStartedWindow);
            // The startup module was never changed, so its default is read back unchanged after
            // the save.
            Assert.Equal("BrariVan.Application.AddIn.Administration.ExperienceModule", read.StartupModuleName);

            read.AutoRefreshHomePageInterval = 1441;
            read.SaveChanges();
            Assert.Equal(5, Manager.GetTechnicianPreferencesConfiguration("jdoe").AutoRefreshHomePageInterval);
            // The saved 1441 does not survive: the next read for this technician gives the default
            // 5, as does a technician who never saved anything.
            Assert.Equal(5, Manager.GetTechnicianPreferencesConfiguration("other").AutoRefreshHomePageInterval);
        }

        [Fact]
        public void CheckUpdatesSettingsAreSavedAndTheTechniciansListed()
        {
            using (DBSession session = DBSession.OpenNew(_admin).Connect())
            {
                // Two technicians with default values, so the information list has exactly two
                // entries.
                session.Execute("INSERT INTO Technician DEFAULT VALUES");
                session.Execute("INSERT INTO Technician DEFAULT VALUES");
            }
            CheckUpdatesConfiguration updates = Manager.GetCheckUpdatesConfiguration(_admin);
            Assert.Equal(2, updates.TechnicianInfoCollection.Count);
            Assert.IsType<TechnicianInfo>(updates.TechnicianInfoCollection[0]);
            Assert.True(updates.EnableUpdate);
            Assert.True(updates.CreateWO);
            Assert.Equal(1, updates.Interval);
            updates.EnableUpdate = false;
            updates.Interval = 7;
            // LastRun is a double and must come back exactly, 46000.25 here.
            updates.LastRun = 46000.25;
            updates.Notify = "admin";
            updates.SaveChanges();

            CheckUpdatesConfiguration read = Manager.GetCheckUpdatesConfiguration(_admin);
            Assert.False(read.EnableUpdate);
            Assert.True(read.CreateWO);
            Assert.Equal(7, read.Interval);
            Assert.Equal(46000.25, read.LastRun);
            Assert.Equal("admin", read.Notify);
            // These settings are written to TIMonitor.ini, which gains an [InternetMail] section.
            Assert.Contains("[InternetMail]", ReadHomeFile("TIMonitor.ini"));
        }

        [Fact]
        public void RemoteControlIconSwitchIsSaved()
        {
            RemoteControlConfiguration remote = Manager.RemoteControlConfiguration;
            Assert.True(remote.DisplayIcon);
            remote.DisplayIcon = false;
            remote.SaveChanges();

            Assert.False(Manager.RemoteControlConfiguration.DisplayIcon);
            // The whole file is compared: with the icon off, RemoteControl.cfg holds only
            // "/SILENT".
            Assert.Equal("/SILENT", ReadHomeFile("RemoteControl.cfg"));
        }

        [Fact]
        public void NotificationSenderIsSavedAndItsDefaultsRead()
        {
            EmailNotificationsConfiguration notifications = Manager.EmailNotificationConfiguration;
            notifications.FromAddress = "helpdesk@example.com";
            notifications.FromAddressDisplayName = "Help Desk";
            notifications.SaveChanges();

            EmailNotificationsConfiguration read = Manager.EmailNotificationConfiguration;
            Assert.Equal("helpdesk@example.com", read.FromAddress);
            Assert.Equal("Help Desk", read.FromAddressDisplayName);
            EmailNotificationsConfiguration defaults = (EmailNotificationsConfiguration)read.GetDefaultValues();
            Assert.Equal("", defaults.FromAddress);
            // GetDefaultValues gives an object of empty defaults that the saved sender does not
            // affect.
            Assert.Equal("", defaults.FromAddressDisplayName);
        }

        [Fact]
        public void NotificationTemplateIsEditedAndSavedThroughTheSession()
        {
            DBSession setup = DBSession.OpenNew(_admin);
            TemplateDAO.Instance().Persist(setup, new Template { Name = "Assigned", RecipientType = RecipientType.User, Subject = "Old" });
            setup.SaveChanges();
            // The template is saved through its own session and closed before the configuration
            // opens a separate one.
            setup.Close();

            NotificationTemplateConfiguration templates = Manager.GetNotificationTemplateConfiguration(DBSession.OpenNew(_admin));
            Template template = templates.GetTemplate("Assigned", RecipientType.User);
            // Repeated lookups give the same instance, so an edit through the returned object is
            // what marks the configuration dirty.
            Assert.Same(template, templates.GetTemplate("Assigned", RecipientType.User));
            Assert.False(templates.IsDirty);
            template.Subject = "New";
            Assert.True(templates.IsDirty);
            templates.SaveChanges();
            // Saving through the configuration writes the template's change and clears the dirty
            // flag.
            Assert.False(templates.IsDirty);

            NotificationTemplateConfiguration read = Manager.GetNotificationTemplateConfiguration(DBSession.OpenNew(_admin));
            Assert.Equal("New", read.GetTemplate("Assigned", RecipientType.User).Subject);
        }

        [Fact]
        public void ShowTechniciansAreasReadTheirCoverage()
        {
            ShowTechniciansConfiguration show = Manager.ShowTechniciansConfiguration;
            Assert.True(show.CheckArea(ShowTechniciansConfiguration.TechniciansArea.CourseInstructors, ShowTechniciansConfiguration.TechniciansAreaCoverage.Default));
            EditComponent(Component, root => root.GetSubsection("ShowTechnicians").SetParameterValue("courseinstructors", "all"));

            ShowTechniciansConfiguration read = Manager.ShowTechniciansConfiguration;
            // The coverage for course instructors comes from the ShowTechnicians subsection, where
            // "all" maps to the All coverage.
            Assert.True(read.CheckArea(ShowTechniciansConfiguration.TechniciansArea.CourseInstructors, ShowTechniciansConfiguration.TechniciansAreaCoverage.All));
            // An area with no stored value reads as Default.
            Assert.True(read.CheckArea(ShowTechniciansConfiguration.TechniciansArea.WorkOrderTechnicians, ShowTechniciansConfiguration.TechniciansAreaCoverage.Default));
            Assert.True(((ShowTechniciansConfiguration)read.GetDefaultValues()).CheckArea(
                ShowTechniciansConfiguration.TechniciansArea.CourseInstructors, ShowTechniciansConfiguration.TechniciansAreaCoverage.Default));
        }

        [Fact]
        public void OperatingHoursDaysAndHolidaysAreEditedAndSaved()
        {
            OperatingScheduleConfiguration schedule = Manager.GetOperatingScheduleConfiguration(_admin);
            Assert.Equal(TimeSpan.FromHours(8), schedule.OperatingHours.Start);
            Assert.Equal(TimeSpan.FromHours(17), schedule.OperatingHours.End);
            // By default the schedule runs from 8 to 17 on Monday to Friday, with no holidays.
            Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday }, schedule.OperatingDaysOfWeek);
            Assert.Empty(schedule.Holidays);
            // Start time is stored as a four-digit hour-and-minute string; "0730" reads back as
            // 7:30.
            schedule.OperatingSchedule.StartTime = "0730";
            schedule.OperatingSchedule.OperatingDays.First(day => day.DayOfWeek == DayOfWeek.Saturday).IsOperatingDay = true;
            schedule.OperatingSchedule.ScheduledHolidays.Add(new ScheduledHoliday { HolidayDate = new DateTime(2025, 12, 25, 0, 0, 0, DateTimeKind.Utc) });
            schedule.OperatingSchedule.ScheduledHolidays.Add(new ScheduledHoliday { HolidayDate = new DateTime(2026, 12, 25, 0, 0, 0, DateTimeKind.Utc) });
            schedule.OperatingSchedule.ScheduledHolidays.Add(new ScheduledHoliday { HolidayDate = new DateTime(2027, 1, 1, 0, 0, 0, DateTimeKind.Utc) });
            // Edits made only to the nested schedule objects still mark the configuration dirty.
            Assert.True(schedule.IsDirty);
            schedule.SaveChanges();
            // Disposed after saving; each later read gets its own configuration object.
            schedule.Dispose();

            OperatingScheduleConfiguration read = Manager.GetOperatingScheduleConfiguration(_admin);
            Assert.Equal(new TimeSpan(7, 30, 0), read.OperatingHours.Start);
            Assert.Contains(DayOfWeek.Saturday, read.OperatingDaysOfWeek);
            // The holidays are read back by key rather than by list position, so these lookups
            // hold only if the saved holidays are keyed as the configuration expects.
            Assert.Equal(new DateTime(2026, 12, 25), read.Holidays[359].Date);
            Assert.Equal(new DateTime(2027, 1, 1), read.Holidays[1].Date);
            read.OperatingSchedule.ScheduledHolidays.Clear();
            read.SaveChanges();
            read.Dispose();
            // Clearing the holidays and saving removes every stored holiday.
            Assert.Empty(Manager.GetOperatingScheduleConfiguration(_admin).Holidays);
        }

        [Fact]
        public void EmailAddressValidationFlagAndPatternAreSaved()
        {
            EmailAddressValidationConfiguration validation = Manager.EmailAddressValidationConfiguration;
            Assert.True(validation.IsEnabled);
            // The default pattern accepts several addresses separated by a semicolon and a space.
            Assert.Matches(validation.ValidationPattern, "a@example.com; b@example.org");
            validation.IsEnabled = false;
            validation.ValidationPattern = "^.+@.+$";
            validation.SaveChanges();

            EmailAddressValidationConfiguration read = Manager.EmailAddressValidationConfiguration;
            Assert.False(read.IsEnabled);
            Assert.Equal("^.+@.+$", read.ValidationPattern);
        }

        [Fact]
        public void DeploymentSpecAndOtherConfigurationReadTheSavedComponentConfiguration()
        {
            // OtherConfiguration gives the whole component root section, so one save through the
            // manager can change settings that other configurations read.
            ConfigurationSection root = Manager.OtherConfiguration.ComponentRootSection;
            root.GetSubsection("Deployment").SetParameterValue("ObserverClass", "Acme.Observer, Acme");
            root.GetSubsection("ServerPortValues").SetParameterValue("Pop3Port", "1110");
            root.GetSubsection("ServerTimeout").GetSubsection("TenMinutes").SetParameterAttributeValue("valueDetails", "Id", "0");
            Manager.SaveConfiguration(root);

            Assert.Equal("Acme.Observer, Acme", Manager.DeploymentSpec.ObserverClass);
            // The POP3 default port comes from the ServerPortValues subsection, apart from the
            // port the user sets.
            Assert.Equal(1110, Manager.Pop3EmailConfiguration.DefaultPop3Port);
            Assert.Equal("1", Manager.Pop3EmailConfiguration.EmailServerTimeout.ServerTimeoutId);
            // Giving another timeout entry the id "0" still leaves the default selection on the
            // entry whose id is "1".
            Assert.Equal("1", Manager.OtherConfiguration.ComponentRootSection.GetSubsection("ServerTimeout").GetSubsection("OneMinute").GetAttributeValue("valueDetails", "Id"));
        }

        #endregion

        #region Rules

        [Fact]
        public void OnlyFlaggedValuesAreWrittenAndSavingClearsTheFlags()
        {
            LegacyConfiguration legacy = Manager.LegacyConfiguration;
            Assert.False(legacy.IsDirty);
            legacy.SaveChanges();
            // Saving with nothing changed writes nothing, so the file is not even created.
            Assert.False(File.Exists(Path.Combine(_home.Folder, "Brarivan.cfg")));

            legacy.DBUser = "sa";
            Assert.True(legacy.IsDirty);
            legacy.SaveChanges();
            Assert.False(legacy.IsDirty);
            // Only the changed key is written, and saving clears the dirty flag.
            Assert.Contains("BRARIVAN_USER=sa", ReadHomeFile("Brarivan.cfg"));

            File.WriteAllText(Path.Combine(_home.Folder, "Brarivan.cfg"), "[ODBC]\nBRARIVAN_USER=other\n");
            legacy.SaveChanges();
            // With the flag cleared, a second save writes nothing, so the value written into the
            // file from outside survives and is read back.
            Assert.Equal("other", Manager.LegacyConfiguration.DBUser);
        }

        [Fact]
        public void BadStoredValuesFallBackToDefaults()
        {
            EditComponent(Component, root =>
            {
                root.GetSubsection("EmailAddressValidation").SetParameterValue("enabled", "yes");
                root.SetParameterAttributeValue("inProductSurvey", "logins", "many");
            });
            // "yes" is not read as a boolean, so the flag falls back to false.
            Assert.False(Manager.EmailAddressValidationConfiguration.IsEnabled);
            // "many" is not a number, so the login count falls back to the not-initialized marker.
            Assert.Equal(InProductSurveyConfiguration.NumberOfLoginsNotInitialized, Manager.InProductSurveyConfiguration.NumberOfLoginsForSurvey);

            File.WriteAllText(Path.Combine(_home.Folder, "TIMonitor.ini"), "[Update Monitor]\r\nLast Run=1234,5\r\n");
            CheckUpdatesConfiguration updates = Manager.GetCheckUpdatesConfiguration(_admin);
            // The stored "1234,5" is read with the comma as the decimal separator, giving 1234.5.
            Assert.Equal(1234.5, updates.LastRun);
            Assert.Equal(1, updates.Interval);
            // Keys missing from the section give their defaults, 1 and true.
            Assert.True(updates.EnableUpdate);

            Pop3EmailConfiguration pop3 = Manager.Pop3EmailConfiguration;
            Assert.Equal(110, pop3.Pop3Port);
            Assert.Equal(25, pop3.SmtpPort);
            Assert.Equal(1, pop3.ServerTimeoutValue);
            // Reading the POP3 settings writes missing keys into TIMonitor.ini with their
            // defaults, yet the object does not count as changed.
            Assert.False(pop3.IsDirty);
            string ini = ReadHomeFile("TIMonitor.ini");
            Assert.Contains("Pop3 Port=110\r\n", ini);
            Assert.Contains("Timeout=1", ini);
            // The added keys use the file's existing CRLF line ends, and the Last Run line already
            // there is left as it was.
            Assert.Contains("Last Run=1234,5", ini);
        }

        [Fact]
        public void UnreadableOperatingHoursMeanTheWholeDay()
        {
            using (DBSession session = DBSession.OpenNew(_admin).Connect())
            {
                // A start time of "7" cannot be read as the four-digit form, so the hours fall
                // back to the whole day, from zero to one full day.
                session.Execute("UPDATE OperatingSchedule SET StartTime = @p0", "7");
            }
            OperatingScheduleConfiguration schedule = Manager.GetOperatingScheduleConfiguration(_admin);
            Assert.Equal(TimeSpan.Zero, schedule.OperatingHours.Start);
            Assert.Equal(TimeSpan.FromDays(1), schedule.OperatingHours.End);
            schedule.Dispose();
        }

        [Fact]
        public void SelfServiceNeedsTheWebComponentConfigurationAndUniqueEntries()
        {
            File.WriteAllText(Path.Combine(_home.Folder, "BrariVan.Application.Web.xml"), "<section name=\"BrariVan.Application.Web\" />");
            // A web component file whose section holds nothing makes building the configuration
            // throw.
            Assert.Throws<ApplicationException>(() => new SelfServiceConfiguration());
            // Removed so the duplicate check below fails only for its own reason.
            File.Delete(Path.Combine(_home.Folder, "BrariVan.Application.Web.xml"));

            using (DBSession session = DBSession.OpenNew(_admin).Connect())
            {
                // Two rows with the same key; reading the self-service settings refuses the
                // duplicate with an ApplicationException.
                session.Execute("INSERT INTO ConfigurationEntry (\"Key\", Value) VALUES ('OSSPMode', '1'), ('OSSPMode', '0')");
            }
            Assert.Throws<ApplicationException>(() => Manager.GetSelfServiceConfiguration(_admin));
        }

        #endregion
    }
}
