/*
 * Picks the Scheduler subclass that matches a schedule's recurrence frequency and passes the
 * schedule and operating hours configuration through to its constructor.
 */
namespace BrariVan.Business.Administration
{
    #region Using Directives

    using System;
    using BrariVan.Core.BOM.Common;
    using BrariVan.Core.BOM.Common.ScheduledTasks;
    using BrariVan.Utility.Common;

    #endregion

    public static class SchedulerFactory
    {
        #region Methods

        /// <summary>
        /// Both arguments are asserted non-null before use. Hourly, daily, weekly and monthly
        /// frequencies each map to their own scheduler, and any other frequency throws
        /// NotSupportedException. A new frequency therefore needs a case here as well as a
        /// scheduler class.
        /// </summary>
        public static Scheduler CreateScheduler(Schedule schedule, OperatingScheduleConfiguration operatingScheduleConfiguration)
        {
            ValueUtility.AssertNotNullObject("schedule", schedule);
            ValueUtility.AssertNotNullObject("operatingScheduleConfiguration", operatingScheduleConfiguration);

            Scheduler scheduler;
            switch (schedule.Recurrence.Frequency)
            {
                case FrequencyType.Hourly:
                    scheduler = new HourlyScheduler(schedule, operatingScheduleConfiguration);
                    break;

                case FrequencyType.Daily:
                    scheduler = new DailyScheduler(schedule, operatingScheduleConfiguration);
                    break;

                case FrequencyType.Weekly:
                    scheduler = new WeeklyScheduler(schedule, operatingScheduleConfiguration);
                    break;

                case FrequencyType.Monthly:
                    scheduler = new MonthlyScheduler(schedule, operatingScheduleConfiguration);
                    break;

                default:
                    throw new NotSupportedException();
            }

            return scheduler;
        }
        #endregion
    }
}
