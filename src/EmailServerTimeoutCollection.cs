using System;
using System.Collections.Generic;
using BrariVan.Utility.Common;

namespace BrariVan.Business.Administration
{
    public class EmailServerTimeoutCollection : List<EmailServerTimeout>
    {
        /// <summary>
        /// Creates a new EmailServerTimeoutCollection.
        /// </summary>
        internal EmailServerTimeoutCollection() { }


        /// <summary>
        /// Gets the time out detail for a given time out value.
        /// </summary>
        /// <param name="timeoutValue">The time out value to look up.</param>
        public EmailServerTimeout GetDetailByServerTimeout(string timeoutValue)
        {
            // Null or empty input returns null before the list is searched.
            if (ValueUtility.IsEmptyOrNullString(timeoutValue))
            {
                return null;
            }

            foreach (EmailServerTimeout timeout in this)
            {
                // Exact, case-sensitive match, so "1" does not match "01"; the first match wins if
                // ids repeat.
                if (timeout.ServerTimeoutId.Equals(timeoutValue))
                {
                    return timeout;
                }
            }

            // No match is reported as null, not as an exception.
            return null;
        } 
    }
}
