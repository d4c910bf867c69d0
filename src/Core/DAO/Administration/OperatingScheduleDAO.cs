/*
 * Loads the master operating schedule and fills its days and holidays from their own tables, all
 * through the caller's session. The stored holiday list is captured by a save handler. At the
 * start of every SaveChanges, that handler compares the schedule's current holidays with the
 * stored list. It registers the inserts and deletes before the session's transaction writes them.
 * Edits to the schedule and its days need no handler, because the session tracks those loaded
 * rows.
 */
using System.Collections.Generic;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Data access for operating schedules.
    /// </summary>
    public class OperatingScheduleDAO : DataAccessObject<OperatingSchedule>
    {
        private static readonly OperatingScheduleDAO _instance = new OperatingScheduleDAO();

        public static new OperatingScheduleDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// Gets the master schedule with its days and holidays. The session's SaveChanges writes
        /// the edits of the schedule and its days, inserts added holidays and deletes removed ones.
        /// </summary>
        public OperatingSchedule GetMasterSchedule(DBSession session)
        {
            // Takes the first master schedule in key order; with none, indexing the empty result
            // throws.
            OperatingSchedule schedule = FindBy(session, "IsMaster", true)[0];
            schedule.OperatingDays.Clear();
            foreach (OperatingDay day in DataAccessObject<OperatingDay>.Instance().FindBy(session, "OperatingScheduleId", schedule.Id))
            {
                schedule.OperatingDays.Add(day);
            }
            List<ScheduledHoliday> storedHolidays = DataAccessObject<ScheduledHoliday>.Instance().FindBy(session, "OperatingScheduleId", schedule.Id);
            schedule.ScheduledHolidays.Clear();
            foreach (ScheduledHoliday holiday in storedHolidays)
            {
                schedule.ScheduledHolidays.Add(holiday);
            }
            // Runs before the session's writes, so the Persist and Delete calls it makes land in
            // the same SaveChanges.
            session.AddSaveHandler(() => SaveHolidays(session, schedule, storedHolidays));
            return schedule;
        }

        private static void SaveHolidays(DBSession session, OperatingSchedule schedule, List<ScheduledHoliday> storedHolidays)
        {
            foreach (ScheduledHoliday holiday in storedHolidays)
            {
                if (!schedule.ScheduledHolidays.Contains(holiday))
                {
                    session.Delete(holiday);
                }
            }
            foreach (ScheduledHoliday holiday in schedule.ScheduledHolidays)
            {
                // Id 0 marks a holiday added since loading; it gets the schedule's key before
                // being registered for insert.
                if (holiday.Id == 0)
                {
                    holiday.OperatingScheduleId = schedule.Id;
                    session.Persist(holiday);
                }
            }
            // Makes this save's result the new baseline, so a later SaveChanges does not delete
            // the same holidays again.
            storedHolidays.Clear();
            storedHolidays.AddRange(schedule.ScheduledHolidays);
        }
    }
}
