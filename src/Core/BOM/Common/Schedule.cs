using System;
using BrariVan.Core.BOM.Common.ScheduledTasks;

namespace BrariVan.Core.BOM.Common
{
    /// <summary>
    /// When a scheduled task runs: from the start date, by its recurrence, optionally only while
    /// the business is open.
    /// </summary>
    [Serializable]
    public class Schedule
    {
        private DateTime? _startDate;
        private Recurrence _recurrence = new Recurrence();
        private bool _obeyOperatingHours;
        private DateTime? _lastTaskExecutionDate;

        /// <summary>
        /// Gets or sets the date from which the schedule is active; null keeps it inactive.
        /// </summary>
        public DateTime? StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        /// <summary>
        /// Gets or sets the recurrence rule.
        /// </summary>
        public Recurrence Recurrence
        {
            get { return _recurrence; }
            set { _recurrence = value; }
        }

        /// <summary>
        /// Gets or sets whether runs are kept to the operating days and hours, holidays excluded.
        /// </summary>
        public bool ObeyOperatingHours
        {
            get { return _obeyOperatingHours; }
            set { _obeyOperatingHours = value; }
        }

        /// <summary>
        /// Gets or sets the local time of the last run, as stored; null when it never ran.
        /// </summary>
        public DateTime? LastTaskExecutionDate
        {
            get { return _lastTaskExecutionDate; }
            set { _lastTaskExecutionDate = value; }
        }
    }

    /// <summary>
    /// How a schedule repeats. Periodicity is the hours between slots (hourly), the days between
    /// runs (daily), the weeks between runs (weekly), or the day of the month (monthly).
    /// </summary>
    [Serializable]
    public class Recurrence
    {
        private DateTime _startTime;
        private DateTime? _endTime;
        private int _periodicity;
        private FrequencyType _frequency;
        private WeekDays? _weekDays;

        /// <summary>
        /// Gets or sets the time of day of the run, or the start of the hourly window; only the
        /// time part counts.
        /// </summary>
        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        /// <summary>
        /// Gets or sets the end of the hourly window; only the time part counts.
        /// </summary>
        public DateTime? EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>
        /// Gets or sets the step of the recurrence, read according to the frequency.
        /// </summary>
        public int Periodicity
        {
            get { return _periodicity; }
            set { _periodicity = value; }
        }

        /// <summary>
        /// Gets or sets how often the task runs.
        /// </summary>
        public FrequencyType Frequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }

        /// <summary>
        /// Gets or sets the weekdays of a weekly schedule; null means every day.
        /// </summary>
        public WeekDays? WeekDays
        {
            get { return _weekDays; }
            set { _weekDays = value; }
        }
    }
}
