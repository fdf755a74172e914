/*
 * Count row for one Kundenname, where BestandReserviert is Reserviert minus Gebucht: 10 and 4 give
 * 6.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.UebersichtNachAbsatzkanal;

public sealed class UebersichtNachAbsatzkanalZeile
{
    public string Kundenname { get; set; }

    public string KundenTelNr { get; set; }

    public int Reserviert { get; set; }

    public int Gebucht { get; set; }

    public int BestandReserviert => Reserviert - Gebucht;

    public int Verkauft { get; set; }

    public int Frei { get; set; }
}
