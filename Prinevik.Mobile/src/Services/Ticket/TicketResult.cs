namespace Prinevik.Mobile.Services.Ticket;

/// <summary>
/// One ticket as returned by the purchase.
/// </summary>
public sealed class TicketResult
{
    /// <summary>
    /// Id des Angebots zum Produkt
    /// </summary>
    public int ProduktId { get; set; }

    /// <summary>
    /// Start Gueltigkeit des Tickets
    /// </summary>
    public DateTime BerGueltigkeitsBeginn { get; set; }

    /// <summary>
    /// Ablaufdatum der Gueltigkeit des Tickets
    /// </summary>
    public DateTime BerGueltigkeitsEnde { get; set; }

    /// <summary>
    /// Name des Produkts
    /// </summary>
    public string? ProduktBezeichnung { get; set; }

    /// <summary>
    /// Name der Produktgruppe.
    /// </summary>
    public string? ProduktGruppeBezeichnung { get; set; }

    /// <summary>
    /// Art des Tickets. Beispiel: Zeitkarte
    /// </summary>
    public string? ProduktArtBezeichnung { get; set; }

    /// <summary>
    /// Liste der Bedingungen
    /// </summary>
    public string? ProduktHinweisText { get; set; }

    /// <summary>
    /// Fare level as the server supplies it.
    /// </summary>
    public required string PreisStufe { get; set; }

    /// <summary>
    /// Gültigkeitsdauer in Minuten
    /// </summary>
    public int? GueltigkeitsDauerInMinuten { get; set; }

    /// <summary>
    /// Gibt den Ticketpreis in Cent an.
    /// </summary>
    public int PreisInCent { get; set; } = 0;

    /// <summary>
    /// Vertragsnummer beim Abo
    /// </summary>
    public int? Vertragsnummer { get; set; }

    /// <summary>
    /// Zeitpunkt des Verkaufs des Tickets
    /// </summary>
    public DateTime Verkaufszeitpunkt { get; set; }

    /// <summary>
    /// Carries the barcode data used when the ticket is shown.
    /// </summary>
    public required StaticTicketData StaticTicketData { get; set; }

    /// <summary>
    /// Null when no holder is known for the ticket.
    /// </summary>
    public TicketHolder? TicketHolder { get; set; }

    /// <summary>
    /// Required, but its fields may all be null.
    /// </summary>
    public required Relation Relation { get; set; }
}
