/*
 * Per-article row with Artikelgruppe, Gruppe, Personenart and ZuAbschlag as text columns. Only the
 * CHF and total values are stored, and each EUR value is their difference: AnzahlTotal 8 and
 * AnzahlCHF 3 give AnzahlEUR 5.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzArtikelgruppeArtikel;

public sealed class UmsatzArtikelgruppeArtikelZeile
{
    public string Artikelgruppe { get; set; }

    public int ArtikelNummer { get; set; }

    public string ArtikelBezeichnung { get; set; }

    public string Gruppe { get; set; }

    public string Personenart { get; set; }

    public string ZuAbschlag { get; set; }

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
