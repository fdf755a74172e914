namespace Prinevik.Mobile.Services.Ticket;

/// <summary>
/// Person the ticket is issued to.
/// </summary>
public sealed class TicketHolder
{
    /// <summary>
    /// Vorname des Inhabers
    /// </summary>
    public required string Vorname { get; set; }

    /// <summary>
    /// Nachname des Inhabers
    /// </summary>
    public required string Nachname { get; set; }

    /// <summary>
    /// TicketGeburtsdatum des Ticketinhabers
    /// </summary>
    public DateTime Geburtsdatum { get; set; }

    /// <summary>
    /// Kundennummer der der Gruppe KUNDENNUMMER, falls das Passwort bekannt ist
    /// </summary>
    public int? Kundennummer { get; set; }
}
