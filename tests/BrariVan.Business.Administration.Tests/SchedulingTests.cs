/*
 * Tests that the scheduler factory picks a scheduler by frequency and that each scheduler computes
 * when a schedule is due, with and without the seeded operating hours and holidays. They also
 * cover the schedule validator's warnings, survey prompting by login count, the administrator
 * securable operation and the reading of texts and language preferences. xUnit builds a new
 * instance per test, so each test gets its own home and its own operating schedule read with admin
 * credentials. Most due-time checks go through DueAt, which calls the scheduler's core check
 * directly. StartDateGatesTheRun uses the public IsReadyToRun against the real clock instead.
 */
using System;
using System.IO;
using System.Reflection;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.Common.ScheduledTasks;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;
using BrariVan.Core.Security;
using Xunit;
using Result = BrariVan.Business.Administration.ScheduleValidator.ValidationResult;

namespace BrariVan.Business.Administration.Tests
{
    /// <summary>
    /// Schedulers, validator, survey and securable operations. The seeded master schedule is open
    /// Monday to Friday, 08:00 to 17:00. Times are local times in June 2025 (1 June is a Sunday),
    /// a month in which no time zone changes its offset, so the results do not depend on the zone.
    /// </summary>
    public sealed class SchedulingTests : IDisposable
    {
        /// <summary>
        /// Created before the operating schedule is read in the constructor, and disposed after it.
        /// </summary>
        private readonly TestHome _home = new TestHome();
        /// <summary>
        /// Not readonly, because the holiday test saves a change, disposes this configuration and
        /// reads a fresh one into the field.
        /// </summary>
        private OperatingScheduleConfiguration _operating;

        public SchedulingTests()
        {
            _operating = ReadOperatingSchedule();
        }

        public void Dispose()
        {
            // Disposed in reverse order of creation: the operating schedule first, then the home.
            _operating.Dispose();
            _home.Dispose();
        }

        private static OperatingScheduleConfiguration ReadOperatingSchedule()
        {
            // Returns a disposable configuration whose OperatingSchedule can be edited and saved
            // with SaveChanges.
            return Administration.ConfigurationManager.GetOperatingScheduleConfiguration(new SecurityCredentials("admin"));
        }

        private static DateTime June(int day, int hour, int minute = 0)
        {
            // Seconds are always zero. Since 1 June 2025 is a Sunday, day 2 and day 9 are Mondays,
            // day 4 is a Wednesday, day 7 is a Saturday and day 10 is a Tuesday.
            return new DateTime(2025, 6, day, hour, minute, 0);
        }

        private static Schedule NewSchedule(FrequencyType frequency, DateTime startTime, int periodicity, DateTime? lastRun = null, bool obeyOperatingHours = false, DateTime? endTime = null)
        {
            // A StartDate in 2020 lies before every tested time. A null LastTaskExecutionDate
            // means the schedule has never run.
            Schedule schedule = new Schedule { StartDate = new DateTime(2020, 1, 1), ObeyOperatingHours = obeyOperatingHours, LastTaskExecutionDate = lastRun };
            // For Daily, Weekly and Hourly schedules Periodicity is the interval. For Monthly
            // schedules it is the day of the month. EndTime stays null unless a caller passes one.
            schedule.Recurrence = new Recurrence { Frequency = frequency, StartTime = startTime, EndTime = endTime, Periodicity = periodicity };
            return schedule;
        }

        private static Schedule Hourly(int startHour, int startMinute, int endHour, int periodicity, bool obeyOperatingHours = false)
        {
            // The window's start and end carry the date 1 June, but the tests ask about other
            // days, so only their times of day matter. For example, Hourly(8, 0, 17, 2) is a slot
            // every two hours from 08:00 to 17:00.
            return NewSchedule(FrequencyType.Hourly, June(1, startHour, startMinute), periodicity, null, obeyOperatingHours, June(1, endHour));
        }

        /// <summary>
        /// Asks the scheduler the factory picks whether the schedule is due at the given time.
        /// </summary>
        private DateTime? DueAt(Schedule schedule, DateTime now)
        {
            // Throws ArgumentNullException for a null schedule and NotSupportedException for an
            // unknown frequency (see the factory tests).
            Scheduler scheduler = SchedulerFactory.CreateScheduler(schedule, _operating);
            // The second element receives the method's out DateTime? value, because reflection
            // writes out parameters back into the argument array.
            object[] arguments = { now, null };
            // Looked up by name, so if the method is renamed GetMethod returns null and the Invoke
            // call throws.
            bool due = (bool)typeof(Scheduler).GetMethod("IsReadyToRunCore", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scheduler, arguments);
            // Checks that the method reports due exactly when it also hands back a scheduled time.
            Assert.Equal(due, arguments[1] != null);
            return (DateTime?)arguments[1];
        }

        #region Jobs

        [Fact]
        public void FactoryPicksTheSchedulerOfTheFrequency()
        {
            Assert.IsType<HourlyScheduler>(SchedulerFactory.CreateScheduler(NewSchedule(FrequencyType.Hourly, June(1, 8), 1), _operating));
            Assert.IsType<DailyScheduler>(SchedulerFactory.CreateScheduler(NewSchedule(FrequencyType.Daily, June(1, 8), 1), _operating));
            Assert.IsType<WeeklyScheduler>(SchedulerFactory.CreateScheduler(NewSchedule(FrequencyType.Weekly, June(1, 8), 1), _operating));
            Assert.IsType<MonthlyScheduler>(SchedulerFactory.CreateScheduler(NewSchedule(FrequencyType.Monthly, June(1, 8), 1), _operating));
            // A frequency value outside the enum is rejected when the scheduler is created, not
            // later.
            Assert.Throws<NotSupportedException>(() => SchedulerFactory.CreateScheduler(NewSchedule((FrequencyType)99, June(1, 8), 1), _operating));
        }

        [Fact]
        public void HourlyIsDueAtTheLatestSlotNotYetRun()
        {
            // The slots are 08:00, 10:00, 12:00, 14:00 and 16:00. At 11:30 the latest past slot is
            // 10:00, which has not run, so 10:00 is due.
            Assert.Equal(June(4, 10), DueAt(Hourly(8, 0, 17, 2), June(4, 11, 30)));

            Schedule ranAtTen = Hourly(8, 0, 17, 2);
            ranAtTen.LastTaskExecutionDate = June(4, 10);
            Assert.Null(DueAt(ranAtTen, June(4, 11, 30)));
            // At 07:00 no slot of the day has passed yet.
            Assert.Null(DueAt(Hourly(8, 0, 17, 2), June(4, 7)));
        }

        [Fact]
        public void DailyIsDueWhenPeriodicityDaysSeparateTheRuns()
        {
            // Runs every second day at 09:00 and last ran on Monday 2 June, so the next run is 4
            // June at 09:00.
            Schedule everyOtherDay = NewSchedule(FrequencyType.Daily, June(1, 9), 2, June(2, 9));

            Assert.Equal(June(4, 9), DueAt(everyOtherDay, June(4, 10)));
            // On 3 June only one day has passed since the last run. At 08:00 on 4 June the 09:00
            // time has not yet been reached.
            Assert.Null(DueAt(everyOtherDay, June(3, 10)));
            Assert.Null(DueAt(everyOtherDay, June(4, 8)));
        }

        [Fact]
        public void WeeklyIsDueOnTheSelectedWeekdays()
        {
            Schedule mondayAndWednesday = NewSchedule(FrequencyType.Weekly, June(1, 9), 1);
            mondayAndWednesday.Recurrence.WeekDays = WeekDays.Monday | WeekDays.Wednesday;

            // 9 June is a Monday, so it is due at the start time. 10 June is a Tuesday, which is
            // not selected.
            Assert.Equal(June(9, 9), DueAt(mondayAndWednesday, June(9, 10)));
            Assert.Null(DueAt(mondayAndWednesday, June(10, 10)));
        }

        [Fact]
        public void MonthlyIsDueOnItsDayUntilItRuns()
        {
            // The periodicity 15 is the day of the month. A run last done on 15 May is due again
            // on 15 June. One already done on 15 June is not, and 14 June is before the day.
            Assert.Equal(June(15, 9), DueAt(NewSchedule(FrequencyType.Monthly, June(1, 9), 15, new DateTime(2025, 5, 15, 9, 0, 0)), June(15, 10)));
            Assert.Null(DueAt(NewSchedule(FrequencyType.Monthly, June(1, 9), 15, June(15, 9)), June(15, 10)));
            Assert.Null(DueAt(NewSchedule(FrequencyType.Monthly, June(1, 9), 15), June(14, 10)));
        }

        [Fact]
        public void ValidatorGivesItsThreeWarningsAndIsSilentWhenHoursAreMet()
        {
            // The 18:00 to 20:00 range lies entirely after the 17:00 close, and the daily 07:00
            // run is before the 08:00 opening. Day 31 gets the last-day warning even though
            // operating hours are not obeyed. A weekly 09:00 run inside the hours gives no
            // warning.
            Assert.Equal(new[] { Result.TimeRangeIsOutsideOfTheOperatingHours }, ScheduleValidator.Validate(Hourly(18, 0, 20, 1, true), _operating));
            Assert.Equal(new[] { Result.TimeIsOutsideOfTheOperatingHours }, ScheduleValidator.Validate(NewSchedule(FrequencyType.Daily, June(1, 7), 1, null, true), _operating));
            Assert.Equal(new[] { Result.TimeOnTheLastDayOfTheMonth }, ScheduleValidator.Validate(NewSchedule(FrequencyType.Monthly, June(1, 9), 31), _operating));
            Assert.Empty(ScheduleValidator.Validate(NewSchedule(FrequencyType.Weekly, June(1, 9), 1, null, true), _operating));
        }

        [Fact]
        public void SurveyIsPromptedOnExactlyTheConfiguredLogin()
        {
            // The survey is configured to be prompted on the third login.
            SetSurveyLogins("3");
            TechnicianPreferencesConfiguration preferences = Administration.ConfigurationManager.GetTechnicianPreferencesConfiguration("jdoe");
            SurveyHandler survey = new SurveyHandler("jdoe", preferences);

            // Each call counts a login, as the stored count of 4 after four calls shows. Only the
            // third call returns true.
            Assert.Equal(new[] { false, false, true, false }, new[] { survey.CanPromptForSurvey(), survey.CanPromptForSurvey(), survey.CanPromptForSurvey(), survey.CanPromptForSurvey() });
            Assert.Equal(4, Administration.ConfigurationManager.GetTechnicianPreferencesConfiguration("jdoe").LoginsCount);
        }

        [Fact]
        public void SurveyCountStartsAgainWhenTheProductVersionChanges()
        {
            SetSurveyLogins("1");
            TechnicianPreferencesConfiguration preferences = Administration.ConfigurationManager.GetTechnicianPreferencesConfiguration("jdoe");
            // Stores an older version with one login, so the stored state belongs to a different
            // version than the running one.
            preferences.ResetSurveyInformation("0.9");
            preferences.IncrementLoginsCount();

            // The version mismatch restarts the count. This call becomes login 1, which matches
            // the configured value, so it prompts and stores the current version.
            Assert.True(new SurveyHandler("jdoe", preferences).CanPromptForSurvey());
            TechnicianPreferencesConfiguration read = Administration.ConfigurationManager.GetTechnicianPreferencesConfiguration("jdoe");
            Assert.Equal(ProductVersion.Instance.ToString(), read.ApplicationVersion);
            Assert.Equal(1, read.LoginsCount);
        }

        [Fact]
        public void SurveyLinkEndsInTheLicenceRefusal()
        {
            SurveyHandler survey = new SurveyHandler("jdoe", Administration.ConfigurationManager.GetTechnicianPreferencesConfiguration("jdoe"));

            // Asking for the survey link fails on the technician licence check with the error code
            // below.
            LicenseUnavailableException refusal = Assert.Throws<LicenseUnavailableException>(() => survey.GetSurveyURL());
            // Compares the code by reference, not by value.
            Assert.Same(AdministrationErrorCode.NoTechnicianLicenseAvailableError, refusal.Code);
        }

        [Fact]
        public void AdministratorOperationIsTheSecurityComponentsOne()
        {
            SecurableOperation administrator = AdministrationSecurableOperations.AdministratorSecurity;

            // The administration component's operation must match the security component's
            // administrator in domain, name and default permission.
            Assert.Equal(SecuritySecurableOperations.Administrator.Domain, administrator.Domain);
            Assert.Equal(SecuritySecurableOperations.Administrator.Name, administrator.Name);
            Assert.Equal(SecuritySecurableOperations.Administrator.DefaultPermission, administrator.DefaultPermission);
            Assert.Equal("[1944]", administrator.DisplayText);
        }

        #endregion

        #region Rules

        [Fact]
        public void HourlyWindowPastMidnightStartsItsEarlySlotsAtTheStartMinute()
        {
            // The window runs from 22:30 past midnight to 02:00, hourly, so the slots after
            // midnight are 00:30 and 01:30. At 01:45 the 01:30 slot is due.
            Assert.Equal(June(4, 1, 30), DueAt(Hourly(22, 30, 2, 1), June(4, 1, 45)));
            // At 00:15 no slot of 4 June has come yet, and the 23:30 slot of the evening before is
            // not taken as due.
            Assert.Null(DueAt(Hourly(22, 30, 2, 1), June(4, 0, 15)));
            Assert.Equal(June(4, 23, 30), DueAt(Hourly(22, 30, 2, 1), June(4, 23, 45)));
        }

        [Fact]
        public void OperatingHoursKeepOnlyOpenSlotsOnOperatingDays()
        {
            // With operating hours obeyed, the 09:00 slot inside 08:00 to 17:00 is due. At 07:30
            // the latest slot, 07:00, lies before opening, so nothing is due. 7 June is a
            // Saturday, outside the Monday to Friday operating days.
            Assert.Equal(June(4, 9), DueAt(Hourly(6, 0, 17, 1, true), June(4, 9, 15)));
            Assert.Null(DueAt(Hourly(6, 0, 17, 1, true), June(4, 7, 30)));
            Assert.Null(DueAt(Hourly(6, 0, 17, 1, true), June(7, 9, 15)));
        }

        [Fact]
        public void HolidaysReadFromTheDatabaseCloseTheBusiness()
        {
            // The holiday is stored at midnight UTC on 4 June. It is then saved and read back, so
            // the scheduler sees it from the store rather than from the edited object.
            _operating.OperatingSchedule.ScheduledHolidays.Add(new ScheduledHoliday { HolidayDate = new DateTime(2025, 6, 4, 0, 0, 0, DateTimeKind.Utc) });
            _operating.SaveChanges();
            _operating.Dispose();
            _operating = ReadOperatingSchedule();
            Schedule daily = NewSchedule(FrequencyType.Daily, June(1, 9), 1, null, true);

            Assert.Null(DueAt(daily, June(4, 10)));
            Assert.Equal(June(5, 9), DueAt(daily, June(5, 10)));
            // Without obeying operating hours the holiday has no effect on the daily run.
            daily.ObeyOperatingHours = false;
            Assert.Equal(June(4, 9), DueAt(daily, June(4, 10)));
        }

        [Fact]
        public void MonthlyDayPastTheMonthsEndFallsOnItsLastDay()
        {
            // June has 30 days, so day 31 falls on 30 June at 09:00. On 29 June the day has not
            // yet come.
            Assert.Equal(June(30, 9), DueAt(NewSchedule(FrequencyType.Monthly, June(1, 9), 31), June(30, 10)));
            Assert.Null(DueAt(NewSchedule(FrequencyType.Monthly, June(1, 9), 31), June(29, 10)));
        }

        [Fact]
        public void WeeklyCountsWeeksByDateAndTakesNullWeekDaysAsEveryDay()
        {
            // A weekly run at 10:00 on Mondays, last done on Monday 2 June at 09:00.
            Schedule weekly = NewSchedule(FrequencyType.Weekly, June(1, 10), 1, June(2, 9));
            weekly.Recurrence.WeekDays = WeekDays.Monday;

            // The due check includes the exact start time: 10:00 on 9 June is due, but 09:00 is
            // before the start time.
            Assert.Equal(June(9, 10), DueAt(weekly, June(9, 10)));
            Assert.Null(DueAt(weekly, June(9, 9)));
            // Null weekdays allow every day, so Tuesday 10 June at 11:00 is due at 10:00.
            // WeekDays.None selects no day and is never due.
            weekly.Recurrence.WeekDays = null;
            Assert.Equal(June(10, 10), DueAt(weekly, June(10, 11)));
            weekly.Recurrence.WeekDays = WeekDays.None;
            Assert.Null(DueAt(weekly, June(9, 11)));
        }

        [Fact]
        public void StartDateGatesTheRun()
        {
            // The start time is today's midnight, and the public check below uses the current
            // clock.
            Schedule daily = NewSchedule(FrequencyType.Daily, DateTime.Today, 1);
            DateTime? scheduled;

            Assert.True(SchedulerFactory.CreateScheduler(daily, _operating).IsReadyToRun(out scheduled));
            Assert.Equal(DateTime.Today, scheduled);
            daily.StartDate = DateTime.Today.AddDays(1);
            Assert.False(SchedulerFactory.CreateScheduler(daily, _operating).IsReadyToRun(out scheduled));
            // A null start date also blocks the run and leaves the scheduled time null.
            daily.StartDate = null;
            Assert.False(SchedulerFactory.CreateScheduler(daily, _operating).IsReadyToRun(out scheduled));
            Assert.Null(scheduled);
        }

        [Fact]
        public void ValidatorAcceptsTouchingRangesAndChecksOnlyWhatItMust()
        {
            // A range that starts exactly at the 17:00 close is accepted. A range past midnight
            // from 22:00 is warned. A range is not checked at all when operating hours are not
            // obeyed.
            Assert.Empty(ScheduleValidator.Validate(Hourly(17, 0, 20, 1, true), _operating));
            Assert.Equal(new[] { Result.TimeRangeIsOutsideOfTheOperatingHours }, ScheduleValidator.Validate(Hourly(22, 0, 2, 1, true), _operating));
            Assert.Empty(ScheduleValidator.Validate(Hourly(18, 0, 20, 1), _operating));
            // Day 28 exists in every month, so it gets no last-day warning.
            Assert.Empty(ScheduleValidator.Validate(NewSchedule(FrequencyType.Monthly, June(1, 9), 28), _operating));
            Assert.Equal("schedule", Assert.Throws<ArgumentNullException>(() => SchedulerFactory.CreateScheduler(null, _operating)).ParamName);
        }

        [Fact]
        public void TextsAndLanguagesAreReadFromTheConfigurationStore()
        {
            // The language section is named 1033 and holds string 7. Technician jdoe's preference
            // file sets language 1036.
            File.WriteAllText(Path.Combine(_home.Folder, "BrariVan.Core.Localization.xml"), "<section name=\"BrariVan.Core.Localization\"><section name=\"1033\"><string name=\"7\" value=\"Seven\" /></section></section>");
            Directory.CreateDirectory(Path.Combine(_home.Folder, "TechnicianPreferences"));
            File.WriteAllText(Path.Combine(_home.Folder, "TechnicianPreferences", "jdoe.xml"), "<section name=\"jdoe\"><string name=\"languagePreference\" value=\"1036\" /></section>");

            Assert.Equal("Seven", Localization.GetDefaultLocalizer()[7]);
            // An id with no text comes back as the id in square brackets.
            Assert.Equal("[8]", Localization.GetDefaultLocalizer()[8]);
            Assert.Equal(1036, Localization.ConfigurationManager.GetTechnicianLanguageConfiguration("jdoe").LanguagePreference.TranslatId);
            // A technician with no preference file gets language 1033.
            Assert.Equal(1033, Localization.ConfigurationManager.GetTechnicianLanguageConfiguration("other").LanguagePreference.TranslatId);
        }

        #endregion

        private static void SetSurveyLogins(string logins)
        {
            // Reads the component configuration, sets the logins attribute of its inProductSurvey
            // parameter and saves it back. The survey handler then counts against this value.
            ConfigurationSection root = RampComponentConfiguration.GetComponentConfiguration("BrariVan.Business.Administration");
            root.SetParameterAttributeValue("inProductSurvey", "logins", logins);
            RampComponentConfiguration.SaveComponentConfiguration("BrariVan.Business.Administration", root);
        }
    }
}
