using System;
using System.Collections.Generic;

namespace Briraria.Diagnostics;

/// <summary>
/// Repräsentiert einen Protokolleintrag.
/// </summary>
public readonly struct LogEntry : IEquatable<LogEntry>
{
    /// <summary>
    /// Ruft den Schweregrad des Protokolleintrags ab.
    /// </summary>
    public LoggingEventType Severity { get; }

    /// <summary>
    /// Ruft die Nachricht des Protokolleintrags ab.
    /// </summary>
    public string Message { get; }

    /// <summary>
    /// Ruft den Namen des Typs des Protokolleintrags ab.
    /// </summary>
    public string Type { get; }

    /// <summary>
    /// Ruft den Bezeichner des Ereignisses ab, das protokolliert wird.
    /// </summary>
    public EventId EventId { get; }

    /// <summary>
    /// Ruft die Ausnahme ab, die protokolliert wird.
    /// </summary>
    public Exception? Exception { get; }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="LogEntry" />-Struktur.
    /// </summary>
    /// <param name="severity">Der Schweregrad.</param>
    /// <param name="message">Die Nachricht.</param>
    public LogEntry(LoggingEventType severity, string message) : this(severity, message, null, null!, null)
    {
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="LogEntry" />-Struktur.
    /// </summary>
    /// <param name="severity">Der Schweregrad.</param>
    /// <param name="message">Die Nachricht.</param>
    /// <param name="exception">Die Ausnahme.</param>
    public LogEntry(LoggingEventType severity, string message, Exception? exception) : this(severity, message, null, null!, exception)
    {
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="LogEntry" />-Struktur.
    /// </summary>
    /// <param name="severity">Der Schweregrad.</param>
    /// <param name="message">Die Nachricht.</param>
    /// <param name="type">Der Typ.</param>
    /// <param name="eventId">Der Bezeichner des Ereignisses.</param>
    /// <param name="exception">Die Ausnahme.</param>
    public LogEntry(LoggingEventType severity, string message, string? type, EventId eventId, Exception? exception)
    {
        // default(LogEntry) skips this check, so a default entry carries an unchecked severity.
        Assert.InEnumDefined(severity);

        Severity = severity;
        Message = message;
        // The shorter constructors pass null for type and event id, so Type and EventId can be
        // null despite their declarations.
        Type = type!;
        EventId = eventId;
        Exception = exception;
    }

    /// <summary>
    /// Prüft Gleichheit mit einem anderen Objekt
    /// </summary>
    public override bool Equals(object? obj)
    {
        // Only a boxed LogEntry can be equal; any other type, including null, gives false.
        if (obj is LogEntry entry)
        {
            return Equals(entry);
        }

        return false;

    }

    /// <summary>
    /// Prüft Gleichheit mit einem anderen LogEntry.
    /// </summary>
    public bool Equals(LogEntry other)
    {
        Assert.NotNull(other);

        // EventId does not override Equals, so entries match only when they share the same EventId
        // instance; exceptions likewise compare by reference.
        return Severity == other.Severity
               && Message == other.Message
               && Type == other.Type
               && EqualityComparer<EventId>.Default.Equals(EventId, other.EventId)
               && EqualityComparer<Exception>.Default.Equals(Exception, other.Exception);
    }

    public override int GetHashCode()
    {
        // Combines the same fields Equals compares, keeping equal entries on equal hash codes.
        return HashCode.Combine(Severity, Message, Type, EventId, Exception);
    }

    /// <summary>
    /// Überprüft, ob zwei Log-Einträge gleich sind.
    /// </summary>
    public static bool operator ==(LogEntry entry1, LogEntry entry2)
    {
        return entry1.Equals(entry2);
    }

    /// <summary>
    /// Überprüft, ob zwei Log-Einträge nicht gleich sind.
    /// </summary>
    public static bool operator !=(LogEntry entry1, LogEntry entry2)
    {
        return !(entry1 == entry2);
    }
}
