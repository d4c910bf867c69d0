using System;
using System.Diagnostics;

namespace BrariVan.Utility.Common.Logging
{
    /// <summary>
    /// Writes the product's log entries to the trace listeners. Logging never throws.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Writes an entry for the category and returns a started stopwatch.
        /// </summary>
        public static BrariVan.Utility.Common.Stopwatch TraceIn(string category)
        {
            BrariVan.Utility.Common.Stopwatch sw = new BrariVan.Utility.Common.Stopwatch();
            Write("Trace", category, "Enter", null);
            sw.Start();
            return sw;
        }

        /// <summary>
        /// Stops the stopwatch and writes an entry with the elapsed time.
        /// </summary>
        public static void TraceOut(string category, BrariVan.Utility.Common.Stopwatch sw)
        {
            sw.Stop();
            Write("Trace", category, "Exit after " + sw.ElapsedMilliseconds + " ms", null);
        }

        public static void Error(string category, Exception ex)
        {
            Write("Error", category, null, ex);
        }

        public static void Error(Exception ex, string message)
        {
            Write("Error", null, message, ex);
        }

        public static void Warn(string category, string message, params object[] args)
        {
            if (args != null && args.Length > 0)
            {
                try
                {
                    message = String.Format(message, args);
                }
                catch (FormatException)
                {
                }
            }
            Write("Warn", category, message, null);
        }

        public static void Warn(Exception ex, string message)
        {
            Write("Warn", null, message, ex);
        }

        private static void Write(string level, string category, string message, Exception ex)
        {
            try
            {
                Trace.WriteLine(level + " [" + category + "] " + message + (ex == null ? "" : " " + ex), "BrariVan");
            }
            catch (Exception)
            {
            }
        }
    }
}
