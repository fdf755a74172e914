/*
 * One UmsatzNachVA row; the EUR figures are derived from total and CHF.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzNachVA;

public sealed class UmsatzNachVAZeile
{
    public string HauptVerkehrsAbschnitt { get; set; }
    public int HauptVerkehrsAbschnittId { get; set; }
    public string VerkehrsAbschnittNummer { get; set; }
    public string VerkehrsAbschnitt { get; set; }
    public int AnzahlCHF { get; set; }
    public decimal PreisInCentCHF { get; set; }
    /// <summary>
    /// Total minus CHF, e.g. 10 total and 4 CHF give 6.
    /// </summary>
    public int AnzahlEUR => AnzahlTotal - AnzahlCHF;
    /// <summary>
    /// Null whenever PreisInCentTotal is null.
    /// </summary>
    public decimal? PreisInCentEUR => PreisInCentTotal - PreisInCentCHF;
    public int AnzahlTotal { get; set; }
    public decimal? PreisInCentTotal { get; set; }
}
