namespace BrariVan.Utility.Common
{
    /// <summary>
    /// The stopwatch that <see cref="Logging.Log.TraceIn"/> starts and <see cref="Logging.Log.TraceOut"/> reads.
    /// </summary>
    public class Stopwatch : System.Diagnostics.Stopwatch
    {
    }
}
