/*
 * Models an imported airport ticket with its product, holder data, validity dates and recorded
 * Entwertungen, and derives a TicketStatus from them each time the status is read. The
 * product-derived and status properties are XmlIgnore'd, so only the stored data is serialized.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dralelin.Modules.Ticket;

public sealed class AirportTicket
{
    public string BarcodeId { get; set; }

    public AirportProdukt Produkt { get; set; }

    [XmlIgnore]
    public string ProduktId => Produkt?.ProduktId;

    public string Vorname { get; set; }

    public string Nachname { get; set; }

    public DateTime? GeburtsDatum { get; set; }

    [XmlIgnore]
    public TicketStatus TicketStatus => GetTicketStatus();

    [XmlIgnore]
    public int MaxEntwertungen => Produkt?.MaximaleEntwertungen ?? 1;

    public List<Entwertung> Entwertungen { get; set; } = new();

    public bool Storniert { get; set; }

    /// <summary>
    /// Gets or sets the GueltigVon.
    /// </summary>
    /// <value>The GueltigVon.</value>
    public DateTime? GueltigVon { get; set; }

    /// <summary>
    /// Gets or sets the GueltigBis.
    /// </summary>
    /// <value>The GueltigBis.</value>
    public DateTime? GueltigBis { get; set; }

    /// <summary>
    /// Gets or sets the ImportDatum.
    /// </summary>
    /// <value>The ImportDatum.</value>
    public DateTime? ImportDatum { get; set; }

    private TicketStatus GetTicketStatus()
    {
        // Checks run in order: Storniert wins, then a missing ProduktId, then the count; with
        // MaximaleEntwertungen 3, two Entwertungen give Gueltig and a third gives Ungültig.
        // GueltigVon and GueltigBis do not take part.
        return Storniert
            ? TicketStatus.Storniert
            : string.IsNullOrEmpty(ProduktId)
                ? TicketStatus.ProduktUnbekannt
                : (Entwertungen.Count >= MaxEntwertungen ? TicketStatus.Ungültig : TicketStatus.Gueltig);
    }
}
