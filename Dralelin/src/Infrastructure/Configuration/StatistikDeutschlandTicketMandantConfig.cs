/*
 * A plain settings record for one Mandant: a Meldestelle, a Bundesland, the Mandant id and a
 * Tariforganisation number.
 */
namespace Dralelin.Infrastructure.Configuration;

public sealed class StatistikDeutschlandTicketMandantConfig
{
    public string Meldestelle { get; set; }

    public string Bundesland { get; set; }

    public int MandantId { get; set; }

    public int Tariforganisation { get; set; }
}
