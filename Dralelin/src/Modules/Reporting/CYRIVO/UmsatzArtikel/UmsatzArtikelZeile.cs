/*
 * Per-station row in which only the CHF part and the total are stored, and each EUR figure is
 * their difference: VerkaufTotal 120 and VerkaufCHF 45 give VerkaufEUR 75. Group is always 1.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzArtikel;

public sealed class UmsatzArtikelZeile
{
    public int Group => 1;

    public int StationNummer { get; set; }

    public string StationBezeichnung { get; set; }

    public int AnzahlCHF { get; set; }

    public int AnzahlEUR => AnzahlTotal - AnzahlCHF;

    public int AnzahlTotal { get; set; }

    public decimal VerkaufCHF { get; set; }

    public decimal VerkaufEUR => VerkaufTotal - VerkaufCHF;

    public decimal VerkaufTotal { get; set; }

    public decimal NettoCHF { get; set; }

    public decimal NettoEUR => NettoTotal - NettoCHF;

    public decimal NettoTotal { get; set; }
}
