using System;

namespace BrariVan.Core.BOM.Common.ScheduledTasks
{
    /// <summary>
    /// How often a scheduled task runs.
    /// </summary>
    public enum FrequencyType
    {
        Hourly,
        Daily,
        Weekly,
        Monthly
    }

    /// <summary>
    /// The weekdays of a weekly schedule, combined as flags.
    /// </summary>
    [Flags]
    public enum WeekDays
    {
        None = 0,
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64
    }
}
