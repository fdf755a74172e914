
/*
 * Holds the period as DateTime values and the Verkaeufer bounds and Veranstaltung as typed
 * objects; Benutzer and KursCHF are not carried.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.UebersichtNachAbsatzkanal;

public sealed class UebersichtNachAbsatzkanalRequestContext
{
    public DateTime ZeitraumStart { get; set; }

    public DateTime ZeitraumEnde { get; set; }

    public Verkaeufer VerkaeuferStart { get; set; }

    public Verkaeufer VerkaeuferEnde { get; set; }

    public Veranstaltung Veranstaltung { get; set; }
}
