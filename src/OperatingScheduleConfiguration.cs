using System;
using System.Collections.Generic;
using System.ComponentModel;

using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DAO.Administration;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using System.Collections;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// This class abstracts the date/times the system is available for
    /// use.
    /// </summary>
    public class OperatingScheduleConfiguration : ConfigurationDataHandler
    {
        private const string OperatingScheduleChangeFlag = "OperatingScheduleChangeFlag";

        // Persistence classes
        private OperatingSchedule _operatingSchedule;

        private SecurityCredentials _credentials;
        private DBSession           _dbSession;

        /// <summary>
        /// Filled once in the constructor and never replaced afterwards.
        /// </summary>
        private readonly Range<TimeSpan> _operatingHours;
        private ICollection<DayOfWeek> _operatingDaysOfWeek = new List<DayOfWeek>();

        // Here, key = day of year, value = date.
        private IDictionary<int, DateTime> _holidays;

        /// <summary>
        /// Creates a new OperatingScheduleConfiguration instance.
        /// </summary>
        public OperatingScheduleConfiguration(SecurityCredentials credentials)
            : base(typeof(Administration).Namespace)
        {
            _credentials    = credentials;
            // A session is opened for loading and kept for later saves with the same credentials.
            _dbSession      = DBSession.OpenNew(_credentials);

            // The using block reassigns the field to the connected session, and that same object
            // is reused by SaveOperatingSchedule.
            using (_dbSession = _dbSession.Connect())
            {
                this._operatingSchedule = OperatingScheduleDAO.Instance().GetMasterSchedule(_dbSession);
            }

            this._operatingHours = GetOperatingHours(_operatingSchedule);
            this._operatingDaysOfWeek = GetOperatingDaysOfWeek(_operatingSchedule);
            // Each getter falls back to a default on failure, so construction does not throw on
            // bad schedule data.
            _holidays = GetHolidays(_operatingSchedule);

            // Any change to the schedule, its days or its holidays sets the one flag that
            // SaveChangesCore checks.
            OperatingSchedule.PropertyChanged += OperatingSchedule_PropertyChanged;
            OperatingSchedule.OperatingDays.ListChanged += OperatingDays_ListChanged;
            OperatingSchedule.ScheduledHolidays.ListChanged += OperatingDays_ListChanged;
        }

        void OperatingDays_ListChanged(object sender, ListChangedEventArgs e)
        {
            ConfigurationUpdateFlags[OperatingScheduleChangeFlag] = true;
        }

        void OperatingSchedule_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ConfigurationUpdateFlags[OperatingScheduleChangeFlag] = true;
        }

        /// <summary>
        /// Gets the operating days of the week.
        /// </summary>
        public ICollection<DayOfWeek> OperatingDaysOfWeek
        {
            // Cached at construction; later edits to OperatingSchedule.OperatingDays are not
            // reflected here.
            get { return _operatingDaysOfWeek; }
            // Creating a setter implies that an operating day is
            // missed every time you set it, so NO SETTER!
        }
        
        /// <summary>
        /// Gets the acceptable operating hours.
        /// </summary>
        public Range<TimeSpan> OperatingHours
        {
            get { return _operatingHours; }
            // Creating a setter implies that an operating day is
            // missed every time you set it, so NO SETTER!
        }

        /// <summary>
        /// Gets/sets the time schedule holidays.
        /// </summary>
        public IDictionary<int, DateTime> Holidays
        {
            // Keyed by day of year, so the same day in different years maps to the same key.
            get { return _holidays; }
            set { _holidays = value; }
        }

        /// <summary>
        /// Gets the operating schedule.
        /// </summary>
        public OperatingSchedule OperatingSchedule
        {
            get { return this._operatingSchedule; }
        }

        /// <summary>
        /// Retrieves the net holiday dates (e.g. April 2, 2009; 
        /// August 1, 2010), keyed by day of year (e.g. 125; 253).
        /// </summary>
        private IDictionary<int, DateTime> GetHolidays(OperatingSchedule operatingSchedule)
        {
            IDictionary<int, DateTime> holidays = new Dictionary<int, DateTime>();

            try
            {
                foreach (ScheduledHoliday holiday in operatingSchedule.ScheduledHolidays)
                {
                    // Holidays on the same day of year share one key; the last one read is kept.
                    holidays[holiday.HolidayDate.DayOfYear] = holiday.HolidayDate;
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Could not read configuration for operating schedule holidays.  " +
                             "Defaulting to no holidays");
            }

            return holidays;
        }

        private ICollection<DayOfWeek> GetOperatingDaysOfWeek(OperatingSchedule operatingSchedule)
        {
            ICollection<DayOfWeek> operatingDaysOfWeek = new List<DayOfWeek>();

            try
            {
                DayOfWeek currentValue;

                foreach (OperatingDay operatingDay in operatingSchedule.OperatingDays)
                {
                    if (operatingDay.IsOperatingDay)
                    {
                        // Round-trips through the name with case ignored, so any value whose text
                        // names a weekday is accepted.
                        currentValue = (DayOfWeek)(Enum.Parse(typeof(DayOfWeek), operatingDay.DayOfWeek.ToString(), true));
                        operatingDaysOfWeek.Add(currentValue);
                    }
                }
            }
            catch (Exception e)
            {
                 Log.Error(e, "Could not read configuration for operating days of the week.  Defaulting " +
                    "to operating every day (Sunday through Saturday).");

                 // On failure, the days collected before the exception are replaced by all seven.
                 operatingDaysOfWeek.Clear();
                 foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
                 {
                     operatingDaysOfWeek.Add(day);
                 }
            }

            return operatingDaysOfWeek;
        }

        /// <summary>
        /// Retrieve operating hours from the system.
        /// </summary>
        private Range<TimeSpan> GetOperatingHours(OperatingSchedule operatingSchedule)
        {
            Range<TimeSpan> operatingHours = new Range<TimeSpan>();

            try
            {
                // Hours are parsed from "hhmm" text such as "0730", giving 7 h 30 m.
                TimeSpan start = GetOperatingHoursBoundary(operatingSchedule.StartTime);
                TimeSpan end = GetOperatingHoursBoundary(operatingSchedule.EndTime);

                operatingHours = new Range<TimeSpan>(start, end);
            }
            catch (Exception e)
            {
                Log.Error(e, "Could not read configuration for operating hours.  Defaulting to " +
                             "operating all hours.");

                // Fallback spans the whole day, from midnight to midnight of the next day.
                TimeSpan lowerBound = new TimeSpan(0, 0, 0);         // 12:00 AM
                TimeSpan upperBound = new TimeSpan(1, 0, 0, 0);      // 12:00 AM the next day

                operatingHours = new Range<TimeSpan>(lowerBound, upperBound);
            }

            return operatingHours;
        }

        /// <summary>
        /// Parse the operating day boundary (lower or upper) from an hourminute string.  An
        /// example of an hourminute string is 0730, which is 7:30 AM.
        /// </summary>
        /// <param name="hhmm">The hourminute string.</param>
        private TimeSpan GetOperatingHoursBoundary(string hhmm)
        {
            // Text shorter than four characters or not numeric throws, which GetOperatingHours
            // turns into the all-hours default.
            int hour = int.Parse(hhmm.Substring(0, 2));
            int minute = int.Parse(hhmm.Substring(2, 2));
            TimeSpan boundary = new TimeSpan(hour, minute, 0);

            return boundary;
        }

        private void SaveOperatingSchedule()
        {
            // Saving reuses the session kept from construction rather than opening a new one.
            using (_dbSession = _dbSession.Connect())
            {
                // Save the schedule
                _dbSession.SaveChanges();
                
                // We want to retain this value after a user commits our data,
                // so we won't close the session.
            }
        }

        public void Dispose()
        {
            try
            {
                // Handlers are detached first so the schedule no longer holds a reference to this
                // instance.
                OperatingSchedule.PropertyChanged -= OperatingSchedule_PropertyChanged;
                OperatingSchedule.OperatingDays.ListChanged -= OperatingDays_ListChanged;
                OperatingSchedule.ScheduledHolidays.ListChanged -= OperatingDays_ListChanged;

                // Each reference is cleared so a second Dispose does nothing further; any error is
                // swallowed.
                if (_dbSession != null)
                {
                    _dbSession.Close();
                    _dbSession = null;
                }

                if (_operatingDaysOfWeek != null)
                {
                    this._operatingDaysOfWeek.Clear();
                    _operatingDaysOfWeek = null;
                }

                if (_holidays != null)
                {
                    this._holidays.Clear();
                    _holidays = null;
                }

                _operatingSchedule = null;
                _credentials = null;
            }
            catch (Exception)
            {
                // eat exception.
            }
        }


        /// <summary>
        /// Member of base.  
        /// </summary>
        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {
            // Only writes when an event from the schedule or its lists has set the flag.
            if (ConfigurationUpdateFlags[OperatingScheduleChangeFlag])
                SaveOperatingSchedule();
           
        }

        /// <summary>
        /// Gets a new configuration with its default values restored.
        /// </summary>
        public override ConfigurationDataHandler GetDefaultValues()
        {
            // A fresh instance reloads the master schedule from the database before defaults are
            // restored.
            OperatingScheduleConfiguration defaultValues = new OperatingScheduleConfiguration(_credentials);
            defaultValues.RestoreDefaultValues();

            return defaultValues;
        }
    }
}
