/*
 * Decides whether a schedule with a day-based recurrence should fire on the current day. It builds
 * today's run time from the recurrence start time and passes it through the data layer's stored
 * date-time form. It then checks operating hours, the clock and the gap since the last execution.
 */
using System;

using BrariVan.Core.BOM.Common;

using BrariVan.Core.DataAccess;

using BrariVan.Utility.Common;

namespace BrariVan.Business.Administration
{
    public class DailyScheduler : Scheduler
    {
        public DailyScheduler(Schedule schedule, OperatingScheduleConfiguration operatingScheduleConfiguration)
            : base(schedule, operatingScheduleConfiguration)
        {
        }

        protected override Boolean IsReadyToRunCore(DateTime dateTime, out DateTime? scheduledDateTime)
        {
            // Tolerance for treating the stored time and the in-memory time as the same instant
            // when they fall on different calendar days.
            var nearlySameDateTimePrecision = TimeSpan.FromMilliseconds(500);

            var runEventScheduleTime = MergeDateAndTime(dateTime, _schedule.Recurrence.StartTime.TimeOfDay);

            DateTime scheduledDate;
            using (DataAccess dataAccess = DataAccessFactory.GetInstance())
            {
                var storedDateTime = dataAccess.ToStoredDateTime(runEventScheduleTime);
                scheduledDate = storedDateTime.ToLocalTime();

                if (scheduledDate.Date != runEventScheduleTime.Date)
                {
                    // Address rounding differences when saving a date in different formats.
                    if ((scheduledDate - runEventScheduleTime).Duration() < nearlySameDateTimePrecision)
                    {
                        scheduledDate = runEventScheduleTime;
                    }
                }
            }

            bool readyToRun;

            // Fires when the business is open at the run time, the run time has passed, and the
            // gap in whole days since the last execution reaches Periodicity. For example, with
            // Periodicity 2 and a last run on the 10th, it fires on the 12th (2 days) but not on
            // the 11th (1 day). A schedule that has never run passes the gap test.
            if (IsBusinessOpen(runEventScheduleTime) &&
                dateTime >= runEventScheduleTime &&
                (!_schedule.LastTaskExecutionDate.HasValue || scheduledDate.Date - _schedule.LastTaskExecutionDate.Value.Date >= TimeSpan.FromDays(_schedule.Recurrence.Periodicity)))
            {
                readyToRun = true;
            }
            else
            {
                readyToRun = false;
            }

            scheduledDateTime = readyToRun ? runEventScheduleTime : (DateTime?)null;
            return readyToRun;

        }

    }
}
