/*
 * Declares a named logger: a level check, entry writing, disposable scopes, log directory lookup,
 * and setting connection strings on ADO.NET appenders, which returns an int.
 */
namespace Briraria.Diagnostics;

public interface ILog
{
    String Name { get; }
    String FullName { get; }
    bool IsEnabled(LoggingEventType loggingEventType);
    void Log(LogEntry entry);

    string GetLogDirectory();

    int SetAdoNetAppenderConnectionStrings(string connectionString);

    IDisposable BeginScope<TState>(TState state);
}
