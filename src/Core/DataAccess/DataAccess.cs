using System;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// Conversions between the values the code holds and the values the database stores.
    /// </summary>
    public class DataAccess : IDisposable
    {
        /// <summary>
        /// The value a round trip of the given time through the database gives: UTC, to the millisecond.
        /// </summary>
        public DateTime ToStoredDateTime(DateTime value)
        {
            return EntityMap.ToStoredDateTime(value);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Hands out <see cref="DataAccess"/> instances.
    /// </summary>
    public static class DataAccessFactory
    {
        public static DataAccess GetInstance()
        {
            return new DataAccess();
        }
    }
}
