/*
 * Report bundling lists of Kontrollnachweis, SasionCard and WebTicket records; each list is null
 * until it is assigned.
 */
using Dralelin.Modules.Kontrollnachweise.Domain;

namespace Dralelin.Modules.Kontrollnachweise;

public sealed class KontrollnachweisBericht
{
    public List<Kontrollnachweis> Kontrollnachweise { get; set; }

    public List<SasionCard> SasionCards { get; set; }

    public List<WebTicket> WebTickets { get; set; }
}
