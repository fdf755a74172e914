/*
 * Turns level-specific calls on any ILog into LogEntry objects and hands them to ILog.Log. Every
 * level has a plain-message form and a composite-format form. Every level except Info also has a
 * format form that carries an exception, and Error and Fatal add exception-only and
 * description-plus-exception forms. The format overloads render with the current culture and then
 * delegate to the plain-message overload, so the null check on the log runs after formatting.
 */
using System.Globalization;

namespace Briraria.Diagnostics;

public static class LogExtensions
{
    /// <summary>
    /// A single string binds here rather than to the params overload, so a message with literal
    /// braces is logged as-is without string.Format.
    /// </summary>
    public static void Debug(this ILog log, string message)
    {
        Assert.NotNull(log);

        var entry = new LogEntry(LoggingEventType.Debug, message);
        log.Log(entry);
    }

    public static void Debug(this ILog log, string format, params object[] args)
    {
        // string.Format throws FormatException when the placeholders don't fit args; for example,
        // "{1}" with a single argument throws.
        Debug(log, string.Format(CultureInfo.CurrentCulture, format, args));
    }

    public static void Debug(this ILog log, Exception exception, string format, params object[] args)
    {
        Assert.NotNull(log);

        // The exception travels on the entry, and the message is only the formatted text.
        var entry = new LogEntry(LoggingEventType.Debug, string.Format(CultureInfo.CurrentCulture, format, args), exception);
        log.Log(entry);
    }

    public static void Info(this ILog log, string message)
    {
        Assert.NotNull(log);

        var entry = new LogEntry(LoggingEventType.Information, message);
        log.Log(entry);
    }

    public static void Info(this ILog log, string format, params object[] args)
    {
        Info(log, string.Format(CultureInfo.CurrentCulture, format, args));
    }

    public static void Warn(this ILog log, string message)
    {
        Assert.NotNull(log);

        var entry = new LogEntry(LoggingEventType.Warning, message);
        log.Log(entry);
    }

    public static void Warn(this ILog log, string format, params object[] args)
    {
        Warn(log, string.Format(CultureInfo.CurrentCulture, format, args));
    }

    public static void Warn(this ILog log, Exception exception, string format, params object[] args)
    {
        Assert.NotNull(log);

        var entry = new LogEntry(LoggingEventType.Warning, string.Format(CultureInfo.CurrentCulture, format, args), exception);
        log.Log(entry);
    }

    public static void Error(this ILog log, string message)
    {
        Assert.NotNull(log);

        var entry = new LogEntry(LoggingEventType.Error, message);
        log.Log(entry);
    }

    public static void Error(this ILog log, string format, params object[] args)
    {
        Error(log, string.Format(CultureInfo.CurrentCulture, format, args));
    }

    public static void Error(this ILog log, Exception exception, string format, params object[] args)
    {
        Assert.NotNull(log);

        var entry = new LogEntry(LoggingEventType.Error, string.Format(CultureInfo.CurrentCulture, format, args), exception);
        log.Log(entry);
    }

    public static void Error(this ILog log, Exception exception)
    {
        Assert.NotNull(log);

        // A null exception logs nothing. Otherwise the entry's text is GetFullMessage() and no
        // exception object is attached, unlike the description overload below.
        if (exception is not null)
        {
            var entry = new LogEntry(LoggingEventType.Error, exception.GetFullMessage());
            log.Log(entry);
        }
    }

    public static void Error(this ILog log, string description, Exception exception)
    {
        Assert.NotNull(log);

        // The description is used verbatim, so braces in it are harmless here.
        var entry = new LogEntry(LoggingEventType.Error, description, exception);
        log.Log(entry);
    }

    public static void Fatal(this ILog log, string message)
    {
        Assert.NotNull(log);

        var entry = new LogEntry(LoggingEventType.Fatal, message);
        log.Log(entry);
    }

    public static void Fatal(this ILog log, string format, params object[] args)
    {
        Fatal(log, string.Format(CultureInfo.CurrentCulture, format, args));
    }

    public static void Fatal(this ILog log, Exception exception, string format, params object[] args)
    {
        Assert.NotNull(log);

        var entry = new LogEntry(LoggingEventType.Fatal, string.Format(CultureInfo.CurrentCulture, format, args), exception);
        log.Log(entry);
    }

    public static void Fatal(this ILog log, Exception exception)
    {
        Assert.NotNull(log);

        // Same rule as Error(log, exception): a null exception is skipped silently.
        if (exception is not null)
        {
            var entry = new LogEntry(LoggingEventType.Fatal, exception.GetFullMessage());
            log.Log(entry);
        }
    }

    public static void Fatal(this ILog log, string description, Exception exception)
    {
        Assert.NotNull(log);

        var entry = new LogEntry(LoggingEventType.Fatal, description, exception);
        log.Log(entry);
    }
}
