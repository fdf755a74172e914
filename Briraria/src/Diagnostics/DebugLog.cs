/*
 * Log for debugging that reports every level as enabled and returns no scope. Asking for a log
 * directory or setting ADO.NET connection strings throws NotSupportedException.
 */
using System;

namespace Briraria.Diagnostics;

public sealed class DebugLog : ILog
{
    public DebugLog(string name)
    {
        Assert.NotNullOrWhiteSpace(name);
        Name = name;
    }

    public string Name { get; }
    public string FullName => Name;

    public bool IsEnabled(LoggingEventType loggingEventType) => true;

    public void Log(LogEntry entry)
    {
        // An undefined severity throws AssertionException before the line is composed.
        Assert.InEnumDefined(entry.Severity);

        var message =
            $"{entry.Severity} ({Name}), {DateTime.Now}: {entry.Message}"
            + (entry.Exception != null ? " " + entry.Exception.Message : "");
    }

    public IDisposable? BeginScope<TState>(TState state)
    {
        return null;
    }

    public string GetLogDirectory()
    {
        throw new NotSupportedException();
    }

    public int SetAdoNetAppenderConnectionStrings(string connectionString)
    {
        throw new NotSupportedException();
    }
}
