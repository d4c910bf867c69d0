/*
 * Checks a schedule against the operating hours configuration and returns every problem found as a
 * list of ValidationResult values, which is empty when none apply. Hourly, daily and weekly
 * schedules are checked only when they obey operating hours. Monthly schedules are checked only
 * for a day number past 28.
 */
namespace BrariVan.Business.Administration
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using BrariVan.Core.BOM.Common;
    using BrariVan.Core.BOM.Common.ScheduledTasks;
    using BrariVan.Utility.Common;

    #endregion

    public static class ScheduleValidator
    {
        #region Nested Types

        /// <summary>
        /// These are the problems Validate can report: no part of an hourly window overlaps
        /// operating hours, a daily or weekly start time falls outside operating hours, or a
        /// monthly day is one that some months lack.
        /// </summary>
        public enum ValidationResult
        {
            TimeRangeIsOutsideOfTheOperatingHours,
            TimeIsOutsideOfTheOperatingHours,
            TimeOnTheLastDayOfTheMonth
        }
        #endregion

        #region Methods

        /// <summary>
        /// Throws through the assertions when either argument is null. Frequencies other than the
        /// four handled fall out of the switch and get an empty list.
        /// </summary>
        public static List<ValidationResult> Validate(Schedule schedule, OperatingScheduleConfiguration operatingScheduleConfiguration)
        {
            ValueUtility.AssertNotNullObject("schedule", schedule);
            ValueUtility.AssertNotNullObject("operatingScheduleConfiguration", operatingScheduleConfiguration);

            List<ValidationResult> validationResults = new List<ValidationResult>();

            switch (schedule.Recurrence.Frequency)
            {
                case FrequencyType.Hourly:
                    if (schedule.ObeyOperatingHours)
                    {
                        // No need to use a real date to check if the times specified in the configuration
                        // are inside of the operating hours.  Yesterday, today, or tommorrow has nothing
                        // to do with it.
                        DateTime date = DateTime.Now;

                        DateTime start = Scheduler.MergeDateAndTime(date, schedule.Recurrence.StartTime.TimeOfDay);
                        DateTime end = Scheduler.MergeDateAndTime(date, schedule.Recurrence.EndTime.Value.TimeOfDay);
                        List<Range<TimeSpan>> ranges = new List<Range<TimeSpan>>();

                        // A window that crosses midnight is split into 00:00 to end and start to
                        // 23:59. Unlike HourlyScheduler, the early range here starts at exactly
                        // midnight rather than at the start time's minute.
                        if (start <= end)
                        {
                            ranges.Add(new Range<TimeSpan>(start.TimeOfDay, end.TimeOfDay));
                        }
                        else
                        {
                            ranges.Add(new Range<TimeSpan>(TimeSpan.FromHours(0), end.TimeOfDay));
                            ranges.Add(new Range<TimeSpan>(start.TimeOfDay, TimeSpan.FromDays(1).Add(TimeSpan.FromMinutes(-1))));
                        }

                        // The window is flagged only when none of its ranges overlaps operating
                        // hours, so a window lying partly outside them passes.
                        bool missesOperatingHours = ranges.All(range => !operatingScheduleConfiguration.OperatingHours.Overlaps(range, true));
                        if (missesOperatingHours)
                        {
                            validationResults.Add(ValidationResult.TimeRangeIsOutsideOfTheOperatingHours);
                        }
                    }

                    break;

                case FrequencyType.Daily:
                case FrequencyType.Weekly:
                    if (schedule.ObeyOperatingHours)
                    {
                        DateTime scheduledDateTime = Scheduler.MergeDateAndTime(DateTime.Now, schedule.Recurrence.StartTime.TimeOfDay);
                        if (!operatingScheduleConfiguration.OperatingHours.Contains(scheduledDateTime.TimeOfDay))
                        {
                            validationResults.Add(ValidationResult.TimeIsOutsideOfTheOperatingHours);
                        }
                    }

                    break;

                case FrequencyType.Monthly:
                    // Days 29 to 31 are missing from some months, where MonthlyScheduler runs the
                    // task on the last day instead; this result warns of that shift.
                    if (schedule.Recurrence.Periodicity > 28)
                    {
                        validationResults.Add(ValidationResult.TimeOnTheLastDayOfTheMonth);
                    }

                    break;
            }

            return validationResults;
        }
        #endregion
    }
}
