/*
 * Decides whether a monthly task is due, reading Periodicity as the day of the month. On that day
 * the task is due once the start time has passed and the last execution date is earlier than the
 * start time after it passes through the data access layer's stored form.
 */
namespace BrariVan.Business.Administration
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    using BrariVan.Core.BOM.Common;
    using BrariVan.Core.DataAccess;
    using BrariVan.Utility.Common;

    #endregion

    public class MonthlyScheduler : Scheduler
    {
        #region Constructors

        public MonthlyScheduler(Schedule schedule, OperatingScheduleConfiguration operatingScheduleConfiguration)
            : base(schedule, operatingScheduleConfiguration, null)
        {
        }

        #endregion

        #region Methods

        protected override bool IsReadyToRunCore(DateTime dateTime, out DateTime? scheduledDateTime)
        {
            scheduledDateTime = null;
            bool isReadyToRun = false;

            int daysInMonth = DateTime.DaysInMonth(dateTime.Year, dateTime.Month);
            // A day beyond the month's length falls back to the month's last day. Periodicity 31
            // runs on day 30 in a 30-day month, and Periodicity 30 runs on the last day of a
            // 28-day month.
            int periodicity = _schedule.Recurrence.Periodicity;

            // Make sure the current day is the day of the month the task is scheduled to run.
            if (periodicity == dateTime.Day || (periodicity > daysInMonth && dateTime.Day == daysInMonth))
            {
                DateTime scheduledTime = Scheduler.MergeDateAndTime(dateTime, _schedule.Recurrence.StartTime.TimeOfDay);
                DateTime storedScheduledTime;
                using (DataAccess dataAccess = DataAccessFactory.GetInstance())
                {
                    storedScheduledTime = dataAccess.ToStoredDateTime(scheduledTime).ToLocalTime();
                }

                // Determine if a previous task set to run the scheduled task.
                if (dateTime >= scheduledTime && (_schedule.LastTaskExecutionDate == null || _schedule.LastTaskExecutionDate.GetValueOrDefault() < storedScheduledTime))
                {
                    isReadyToRun = true;
                    scheduledDateTime = scheduledTime;
                }
            }

            return isReadyToRun;
        }
        #endregion
    }
}
