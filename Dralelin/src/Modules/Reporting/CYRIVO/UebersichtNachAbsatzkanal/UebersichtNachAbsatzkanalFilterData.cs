/*
 * Settable filter input: a ZeitraumStart/ZeitraumEnde period, a Verkaeufer Start/Ende string pair
 * and one Veranstaltung, with Benutzer and KursCHF kept as text.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.UebersichtNachAbsatzkanal;

public sealed class UebersichtNachAbsatzkanalFilterData
{
    public string Benutzer { get; set; }

    public string KursCHF { get; set; }

    public DateTime ZeitraumStart { get; set; }

    public DateTime ZeitraumEnde { get; set; }

    public string VerkaeuferStart { get; set; }

    public string VerkaeuferEnde { get; set; }

    public string Veranstaltung { get; set; }
}
