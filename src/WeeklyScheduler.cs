/*
 * Decides whether a weekly task is due. The current day must be among the schedule's week days,
 * the start time must have passed, and enough whole weeks must separate the last execution date
 * from the scheduled date. ConvertToWeekDays maps the framework's DayOfWeek onto the WeekDays
 * flags used for the day test.
 */
namespace BrariVan.Business.Administration
{
    #region Using Directives

    using System;
    using BrariVan.Core.BOM.Common;
    using BrariVan.Core.BOM.Common.ScheduledTasks;
    using BrariVan.Core.DataAccess;

    #endregion

    public class WeeklyScheduler : Scheduler
    {
        #region Constructors

        public WeeklyScheduler(Schedule schedule, OperatingScheduleConfiguration operatingScheduleConfiguration)
            : base(schedule, operatingScheduleConfiguration, null)
        {
        }

        #endregion

        #region Methods

        protected override bool IsReadyToRunCore(DateTime dateTime, out DateTime? scheduledDateTime)
        {
            scheduledDateTime = null;
            bool isReadyToRun = false;

            // Confirm the current day is one of the days the run should be run.
            WeekDays? weekDays = _schedule.Recurrence.WeekDays;
            WeekDays currentWeekDays = ConvertToWeekDays(dateTime.DayOfWeek);
            // WeekDays is a set of flags, so the bitwise AND is not None when today's flag is
            // among the selected days.
            if ((weekDays & currentWeekDays) != WeekDays.None)
            {
                DateTime scheduledTime = Scheduler.MergeDateAndTime(dateTime, _schedule.Recurrence.StartTime.TimeOfDay);
                DateTime storedScheduledTime;
                // The week test below takes the day gap between the last execution date and the
                // stored scheduled date and divides it by 7 using integer division. With
                // Periodicity 2, a gap of 13 days gives 1 and the task waits, while a gap of 14
                // days gives 2 and it runs.
                using (DataAccess dataAccess = DataAccessFactory.GetInstance())
                {
                    storedScheduledTime = dataAccess.ToStoredDateTime(scheduledTime).ToLocalTime();
                }

                // Determine if a previous task set to run this scheduled task.
                if (dateTime >= scheduledTime && (_schedule.LastTaskExecutionDate == null || (storedScheduledTime.Date - _schedule.LastTaskExecutionDate.GetValueOrDefault().Date).Days / 7 >= _schedule.Recurrence.Periodicity))
                {
                    isReadyToRun = true;
                    scheduledDateTime = scheduledTime;
                }
            }

            return isReadyToRun;
        }

        /// <summary>
        /// Any value outside the seven named days throws ArgumentOutOfRangeException.
        /// </summary>
        private static WeekDays ConvertToWeekDays(DayOfWeek dayOfWeek)
        {
            WeekDays weekDays;
            switch (dayOfWeek)
            {
                case DayOfWeek.Sunday:
                    weekDays = WeekDays.Sunday;
                    break;

                case DayOfWeek.Monday:
                    weekDays = WeekDays.Monday;
                    break;

                case DayOfWeek.Tuesday:
                    weekDays = WeekDays.Tuesday;
                    break;

                case DayOfWeek.Wednesday:
                    weekDays = WeekDays.Wednesday;
                    break;

                case DayOfWeek.Thursday:
                    weekDays = WeekDays.Thursday;
                    break;

                case DayOfWeek.Friday:
                    weekDays = WeekDays.Friday;
                    break;

                case DayOfWeek.Saturday:
                    weekDays = WeekDays.Saturday;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("dayOfWeek");
            }

            return weekDays;
        }
        #endregion
    }
}
