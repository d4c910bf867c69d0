/*
 * Base for schedule checks. IsReadyToRun applies the shared gates, an optional caller-supplied
 * veto and the schedule's start date and time, then hands the current local time to the subclass's
 * IsReadyToRunCore for the day-level rule. Helpers merge a date with a time of day and test a
 * moment against the configured operating days, holidays and hours.
 */
using System;
using System.Linq;

using BrariVan.Core.BOM.Common;

using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;

using BrariVan.Utility.Common;

namespace BrariVan.Business.Administration
{
    public abstract class Scheduler
    {
        public delegate Boolean IsReadyToRunCustom();

        protected Schedule _schedule;
        protected OperatingScheduleConfiguration _operatingScheduleConfiguration;

        /// <summary>
        /// Optional extra condition; when it is set and returns false, IsReadyToRun stops before
        /// any date checks.
        /// </summary>
        protected IsReadyToRunCustom _isReadyToRunCustom;

        #region Constructors

        protected Scheduler(Schedule schedule, OperatingScheduleConfiguration operatingScheduleConfiguration, IsReadyToRunCustom isReadyToRunCustom=null)
        {
            _schedule = schedule;
            _operatingScheduleConfiguration = operatingScheduleConfiguration;
            _isReadyToRunCustom = isReadyToRunCustom;
        }

        #endregion

        public Schedule Schedule
        {
            get { return _schedule; }
        }

        public Boolean IsReadyToRun(out DateTime? scheduledDateTime)
        {                        
            // The out value stays null on every early return; only IsReadyToRunCore can set it.
            scheduledDateTime = null;
            var now = DateTime.Now;
            if (_isReadyToRunCustom != null && !_isReadyToRunCustom())
            {
                return false;
            }

            // A schedule without a StartDate never runs. One starting on the 5th at 09:00 is not
            // ready before 09:00 on the 5th.
            if (!_schedule.StartDate.HasValue || MergeDateAndTime(_schedule.StartDate.Value.Date, _schedule.Recurrence.StartTime.TimeOfDay) > now)
            {
                return false;
            }

            return IsReadyToRunCore(now, out scheduledDateTime);
        }


        protected abstract Boolean IsReadyToRunCore(DateTime dateTime, out DateTime? scheduledDateTime);

        public static DateTime MergeDateAndTime(DateTime date, String timeString)
        {
            return MergeDateAndTime(date, DateUtility.FromShortTimeString(timeString).TimeOfDay);
        }

        public static DateTime MergeDateAndTime(DateTime date, TimeSpan time)
        {
            // The time part of date is discarded, so the 5th at 14:30 merged with 09:00 gives the
            // 5th at 09:00.
            return date.Date + time;
        }

        #region Helper functions

        protected bool IsBusinessOpen(DateTime dateTime)
        {
            // Schedules not bound to operating hours count as open at any time.
            if (!_schedule.ObeyOperatingHours)
            {
                return true;
            }
            // Holidays are keyed by day-of-year number, so only that number of dateTime is
            // matched, not the year.
            if (_operatingScheduleConfiguration.OperatingDaysOfWeek.Contains(dateTime.DayOfWeek) && !_operatingScheduleConfiguration.Holidays.ContainsKey(dateTime.DayOfYear))
            {
                return _operatingScheduleConfiguration.OperatingHours.Contains(dateTime.TimeOfDay);
            }

            return false;
        }

        protected bool IsBusinessOpen(DateTime date, TimeSpan time)
        {
            return IsBusinessOpen(date.Date.Add(time));
        }

        #endregion
    }
}
