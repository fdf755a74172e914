/*
 * Times a using block. Block starts a stopwatch at once and, on Dispose, writes a single entry
 * such as "Load took 12.5ms" to a log. When no log is given, the entry goes to a TraceLog named
 * after the block, at Debug level.
 */
using System.Diagnostics;
using System.Globalization;

namespace Briraria.Diagnostics;

public static class Measure
{
    public static IDisposable Block(string name)
    {
        return new TimeMeasurement(name);
    }

    public static IDisposable DebugBlock(string name)
    {
        return null;
    }

    public static IDisposable Block(string name, ILog log, LoggingEventType loggingEventType = LoggingEventType.Debug)
    {
        return new TimeMeasurement(name, log, loggingEventType);
    }

    public static IDisposable DebugBlock(string name, ILog log, LoggingEventType loggingEventType = LoggingEventType.Debug)
    {
        return null;
    }

    /// <summary>
    /// Disposing twice logs twice with the same elapsed time, because the stopwatch is already
    /// stopped.
    /// </summary>
    private sealed class TimeMeasurement : IDisposable
    {
        private readonly Stopwatch watch;
        private readonly string name;
        private readonly ILog log;
        private readonly LoggingEventType loggingEventType;

        /// <summary>
        /// The name must be non-blank here because TraceLog asserts it.
        /// </summary>
        public TimeMeasurement(string name)
            : this(name, new TraceLog(name), LoggingEventType.Debug)
        {
        }

        public TimeMeasurement(string name, ILog log, LoggingEventType loggingEventType = LoggingEventType.Debug)
        {
            Assert.NotNull(log);

            this.name = name;
            this.log = log;
            this.loggingEventType = loggingEventType;

            this.watch = Stopwatch.StartNew();
        }

        public void Dispose()
        {
            this.watch.Stop();

            this.log.Log(new LogEntry(this.loggingEventType, this.ToString()));
        }

        public override string ToString()
        {
            // TotalMilliseconds keeps fractions and uses the current culture, so 1.5 ms prints as
            // "1.5" or, under German culture, "1,5".
            return string.Format(CultureInfo.CurrentCulture, "{0} took {1}ms", this.name, this.watch.Elapsed.TotalMilliseconds);
        }
    }
}
