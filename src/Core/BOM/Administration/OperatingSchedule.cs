using System;
using System.ComponentModel;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// An OperatingSchedule row: the hours ("hhmm") the help desk works, with its seven days and
    /// its holidays. The master schedule (<see cref="IsMaster"/>) is the system's.
    /// </summary>
    [Serializable]
    public class OperatingSchedule : NamedBusinessObject
    {
        private bool _isMaster;
        private string _startTime;
        private string _endTime;
        private readonly BindingList<OperatingDay> _operatingDays = new BindingList<OperatingDay>();
        private readonly BindingList<ScheduledHoliday> _scheduledHolidays = new BindingList<ScheduledHoliday>();

        /// <summary>
        /// Gets or sets whether this is the system's master schedule.
        /// </summary>
        public bool IsMaster
        {
            get { return _isMaster; }
            set { SetValue(ref _isMaster, value); }
        }

        /// <summary>
        /// Gets or sets the opening time, "hhmm" (for example "0800").
        /// </summary>
        public string StartTime
        {
            get { return _startTime; }
            set { SetValue(ref _startTime, value); }
        }

        /// <summary>
        /// Gets or sets the closing time, "hhmm".
        /// </summary>
        public string EndTime
        {
            get { return _endTime; }
            set { SetValue(ref _endTime, value); }
        }

        /// <summary>
        /// Gets the days of the week; a change of a day raises ListChanged.
        /// </summary>
        public BindingList<OperatingDay> OperatingDays
        {
            get { return _operatingDays; }
        }

        /// <summary>
        /// Gets the holidays; added holidays are inserted and removed ones deleted when the session saves.
        /// </summary>
        public BindingList<ScheduledHoliday> ScheduledHolidays
        {
            get { return _scheduledHolidays; }
        }
    }

    /// <summary>
    /// An OperatingDay row: whether the schedule works on a day of the week.
    /// </summary>
    [Serializable]
    public class OperatingDay : BusinessObject
    {
        private int _operatingScheduleId;
        private DayOfWeek _dayOfWeek;
        private bool _isOperatingDay;

        public int OperatingScheduleId
        {
            get { return _operatingScheduleId; }
            set { SetValue(ref _operatingScheduleId, value); }
        }

        public DayOfWeek DayOfWeek
        {
            get { return _dayOfWeek; }
            set { SetValue(ref _dayOfWeek, value); }
        }

        public bool IsOperatingDay
        {
            get { return _isOperatingDay; }
            set { SetValue(ref _isOperatingDay, value); }
        }
    }

    /// <summary>
    /// A ScheduledHoliday row: a date the schedule does not work.
    /// </summary>
    [Serializable]
    public class ScheduledHoliday : BusinessObject
    {
        private int _operatingScheduleId;
        private DateTime _holidayDate;

        public int OperatingScheduleId
        {
            get { return _operatingScheduleId; }
            set { SetValue(ref _operatingScheduleId, value); }
        }

        public DateTime HolidayDate
        {
            get { return _holidayDate; }
            set { SetValue(ref _holidayDate, value); }
        }
    }
}
