/*
 * Plain settable filter input: a single Datum plus Start/Ende string pairs for Kassa and
 * Verkaeufer, with Benutzer, Footer, FooterImg and KursCHF kept as unparsed text.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.Tagesabrechnung;

public sealed class TagesabrechnungFilterData
{
    public string Benutzer { get; set; }

    public string Footer { get; set; }

    public string FooterImg { get; set; }

    public string KursCHF { get; set; }

    public DateTime Datum { get; set; }

    public string KassaStart { get; set; }

    public string KassaEnde { get; set; }

    public string VerkaeuferStart { get; set; }

    public string VerkaeuferEnde { get; set; }
}
