/*
 * Wraps an AirportTicket lookup result and an error message; Entwertungen and TicketStatus read
 * through to the ticket, falling back to a new empty list and ProduktUnbekannt when no ticket is
 * set.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dralelin.Modules.Ticket;

public sealed class AirportTicketResponse
{
    public AirportTicket AirportTicket { get; set; }

    [XmlIgnore]
    public List<Entwertung> Entwertungen => AirportTicket?.Entwertungen ?? new List<Entwertung>();

    [XmlIgnore]
    public TicketStatus TicketStatus => AirportTicket?.TicketStatus ?? TicketStatus.ProduktUnbekannt;

    public string ErrorMessage { get; set; }

    public AirportTicketResponse()
    {
    }

    public AirportTicketResponse(AirportTicket airportTicket = null)
    {
        this.AirportTicket = airportTicket;
    }
}
