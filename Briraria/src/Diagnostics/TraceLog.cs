/*
 * Writes each entry as one line to System.Diagnostics.Trace, in the form "Severity (Name), local
 * time: message", and reports every severity as enabled. An attached exception adds only its
 * Message, without its type or stack trace.
 */
namespace Briraria.Diagnostics;

public sealed class TraceLog : ILog
{
    public string Name { get; }

    public string FullName => this.Name;

    public bool IsEnabled(LoggingEventType loggingEventType) => true;

    public TraceLog(string name)
    {
        Assert.NotNullOrWhiteSpace(name);

        this.Name = name;
    }

    public void Log(LogEntry entry)
    {
        // Rejects severities that are not defined members of LoggingEventType.
        Assert.InEnumDefined(entry.Severity);

        var messageText = $"{entry.Severity} ({this.Name}), {DateTime.Now}: {entry.Message}";

        if (entry.Exception is not null)
        {
            messageText += " " + entry.Exception.Message;
        }

        System.Diagnostics.Trace.WriteLine(messageText);
    }

    public IDisposable BeginScope<TState>(TState state) => null;

    public string GetLogDirectory()
    {
        throw new NotSupportedException();
    }

    public int SetAdoNetAppenderConnectionStrings(string connectionString)
    {
        throw new NotSupportedException();
    }
}
