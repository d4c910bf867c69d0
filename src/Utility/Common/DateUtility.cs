using System;
using System.Globalization;

namespace BrariVan.Utility.Common
{
    /// <summary>
    /// Conversions of dates and times from text.
    /// </summary>
    public static class DateUtility
    {
        /// <summary>
        /// Reads a short time such as "14:30" or, in the current culture, "2:30 PM"; only the
        /// TimeOfDay of the result is meaningful.
        /// </summary>
        public static DateTime FromShortTimeString(string timeString)
        {
            return DateTime.Parse(timeString, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault);
        }
    }
}
