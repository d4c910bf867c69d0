using System;

namespace BrariVan.Utility.Common
{
    /// <summary>
    /// A closed interval [Start, End] of comparable values.
    /// </summary>
    [Serializable]
    public class Range<T> where T : IComparable<T>
    {
        private T _start;
        private T _end;

        public Range()
        {
        }

        public Range(T start, T end)
        {
            _start = start;
            _end = end;
        }

        /// <summary>
        /// Gets the lower bound.
        /// </summary>
        public T Start
        {
            get { return _start; }
        }

        /// <summary>
        /// Gets the upper bound.
        /// </summary>
        public T End
        {
            get { return _end; }
        }

        /// <summary>
        /// True when the value lies between the bounds, bounds included.
        /// </summary>
        public bool Contains(T value)
        {
            return _start.CompareTo(value) <= 0 && value.CompareTo(_end) <= 0;
        }

        /// <summary>
        /// True when the two ranges share a value; with inclusive false, touching bounds do not count.
        /// </summary>
        public bool Overlaps(Range<T> other, bool inclusive)
        {
            if (inclusive)
            {
                return _start.CompareTo(other._end) <= 0 && other._start.CompareTo(_end) <= 0;
            }
            return _start.CompareTo(other._end) < 0 && other._start.CompareTo(_end) < 0;
        }
    }
}
