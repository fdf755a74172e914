/*
 * Adapts the library's ILog to the Microsoft.Extensions.Logging ILogger interface. Levels are
 * translated, scopes are passed straight through, and each log call becomes a LogEntry that is
 * handed to the wrapped log.
 */
using System;

namespace Briraria.Diagnostics;

public sealed class BrirariaLogger(ILog brirariaLog) : Microsoft.Extensions.Logging.ILogger
{
    public IDisposable BeginScope<TState>(TState state)
    {
        return brirariaLog.BeginScope(state);
    }

    public bool IsEnabled(Microsoft.Extensions.Logging.LogLevel logLevel)
    {
        return brirariaLog.IsEnabled(ConvertLogLevel(logLevel));
    }

    private static LoggingEventType ConvertLogLevel(Microsoft.Extensions.Logging.LogLevel logLevel)
    {
        // Trace and Debug both become Debug, and Critical becomes Fatal. None throws
        // ArgumentException because it marks disabled logging, not the level of an event.
        return logLevel switch
        {
            Microsoft.Extensions.Logging.LogLevel.Trace => LoggingEventType.Debug,
            Microsoft.Extensions.Logging.LogLevel.Debug => LoggingEventType.Debug,
            Microsoft.Extensions.Logging.LogLevel.Information => LoggingEventType.Information,
            Microsoft.Extensions.Logging.LogLevel.Warning => LoggingEventType.Warning,
            Microsoft.Extensions.Logging.LogLevel.Error => LoggingEventType.Error,
            Microsoft.Extensions.Logging.LogLevel.Critical => LoggingEventType.Fatal,
            Microsoft.Extensions.Logging.LogLevel.None => throw new ArgumentException("LogLevel.None wird nicht unterstützt.")
        };
    }

    public void Log<TState>(Microsoft.Extensions.Logging.LogLevel logLevel, Microsoft.Extensions.Logging.EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
    {
        // The formatter renders the text before the entry is built. The state's type name fills
        // Type, and the id and name of the Microsoft event id are copied into the library's own
        // EventId.
        var entry = new LogEntry(ConvertLogLevel(logLevel), formatter(state, exception), typeof(TState).Name, new EventId(eventId.Id, eventId.Name), exception);

        brirariaLog.Log(entry);

    }
}
