using System;

namespace BrariVan.Utility.Common
{
    /// <summary>
    /// Checks on plain values.
    /// </summary>
    public static class ValueUtility
    {
        /// <summary>
        /// True when the value is null or empty.
        /// </summary>
        public static bool IsEmptyOrNullString(string value)
        {
            return String.IsNullOrEmpty(value);
        }

        /// <summary>
        /// True when the value is neither null nor empty.
        /// </summary>
        public static bool IsNotEmptyOrNullString(string value)
        {
            return !String.IsNullOrEmpty(value);
        }

        /// <summary>
        /// True when both values are null or the first equals the second.
        /// </summary>
        public static bool AreValuesEqual(object first, object second)
        {
            if (first == null)
            {
                return second == null;
            }
            return first.Equals(second);
        }

        /// <summary>
        /// Throws an ArgumentNullException naming the argument when its value is null.
        /// </summary>
        public static void AssertNotNullObject(string name, object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }
    }
}
