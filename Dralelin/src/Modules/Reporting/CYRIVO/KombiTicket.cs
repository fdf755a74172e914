/*
 * Holds a KombiTicket's station number and name; ToString joins them with a slash, number first.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class KombiTicket
{
    public int KombiTicketStationsNummer { get; set; } = default;
    public string KombiTicketBezeichnung { get; set; } = default;

    public override string ToString()
    {
        return $"{KombiTicketStationsNummer}/{KombiTicketBezeichnung}";
    }
}
