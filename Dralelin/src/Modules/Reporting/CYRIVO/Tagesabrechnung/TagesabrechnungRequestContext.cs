
/*
 * Holds Datum and the Kassa and Verkaeufer range bounds as typed objects rather than strings;
 * Benutzer, Footer and KursCHF are not carried.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.Tagesabrechnung;

public sealed class TagesabrechnungRequestContext
{
    public DateTime Datum { get; set; }

    public Kassa KassaStart { get; set; }

    public Kassa KassaEnde { get; set; }

    public Verkaeufer VerkaeuferStart { get; set; }

    public Verkaeufer VerkaeuferEnde { get; set; }
}
