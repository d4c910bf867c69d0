/*
 * Decides whether an hourly recurring task is due at a given moment. The schedule's start and end
 * times become candidate run times every Periodicity hours, and IsBusinessOpen filters them. The
 * latest candidate not after the moment is due only when the last execution date is earlier than
 * that time after it passes through the data access layer's stored form.
 */
namespace BrariVan.Business.Administration
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using BrariVan.Core.BOM.Common;
    using BrariVan.Core.DataAccess;
    using BrariVan.Utility.Common;

    #endregion

    public class HourlyScheduler : Scheduler
    {
        #region Constructors

        public HourlyScheduler(Schedule schedule, OperatingScheduleConfiguration operatingScheduleConfiguration)
            : base(schedule, operatingScheduleConfiguration, null)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// When the end time is earlier than the start, the window crosses midnight and is split in
        /// two. Example: start 22:30, end 02:00 and Periodicity 1 give 00:30 and 01:30 from the
        /// first range and 22:30 and 23:30 from the second, before the business-hours filter.
        /// </summary>
        protected override bool IsReadyToRunCore(DateTime dateTime, out DateTime? scheduledDateTime)
        {
            bool isReadyToRun = false;
            scheduledDateTime = null;
            DateTime start = Scheduler.MergeDateAndTime(dateTime, _schedule.Recurrence.StartTime.TimeOfDay);
            DateTime end = Scheduler.MergeDateAndTime(dateTime, _schedule.Recurrence.EndTime.Value.TimeOfDay);
            List<Range<DateTime>> ranges = new List<Range<DateTime>>();

            if (start <= end)
            {
                ranges.Add(new Range<DateTime>(start, end));
            }
            else
            {
                // The early range begins at midnight plus the start time's minutes, so runs after
                // midnight keep the same minute as the evening runs. The late range stops at
                // 23:59.
                ranges.Add(new Range<DateTime>(dateTime.Date.AddMinutes(start.Minute), end));
                ranges.Add(new Range<DateTime>(start, dateTime.Date.AddDays(1).AddMinutes(-1)));
            }

            List<TimeSpan> feasibleTimesToRun = new List<TimeSpan>();
            foreach (Range<DateTime> range in ranges)
            {
                for (TimeSpan time = range.Start.TimeOfDay; time <= range.End.TimeOfDay; time = time.Add(TimeSpan.FromHours(_schedule.Recurrence.Periodicity)))
                {
                    if (this.IsBusinessOpen(dateTime.Date, time))
                    {
                        feasibleTimesToRun.Add(time);
                    }
                }
            }

            // The candidates are in ascending order, so checking against the first entry
            // guarantees that the reverse search below finds a match.
            if (feasibleTimesToRun.Count > 0 && dateTime.TimeOfDay >= feasibleTimesToRun[0])
            {
                // Determine the lastest time the scheduled task was to run.
                DateTime scheduledTime = dateTime.Date + feasibleTimesToRun.AsEnumerable().Reverse().First(time => time <= dateTime.TimeOfDay);
                DateTime storedScheduledTime;
                using (DataAccess dataAccess = DataAccessFactory.GetInstance())
                {
                    storedScheduledTime = dataAccess.ToStoredDateTime(scheduledTime).ToLocalTime();
                }

                // Has a previous task run the scheduled task yet?
                if (_schedule.LastTaskExecutionDate == null || _schedule.LastTaskExecutionDate.GetValueOrDefault() < storedScheduledTime)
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
