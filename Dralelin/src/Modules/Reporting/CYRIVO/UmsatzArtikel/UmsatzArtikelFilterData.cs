/*
 * Settable filter input with a DatumStart/DatumEnde period and Start/Ende string pairs for
 * KassenKreis, Kassa, Verkaeufer, ArtikelGruppe, Artikel and the two UmsatzSort keys, plus two
 * list strings. Nothing validates that a Start precedes its Ende, and unset strings stay null.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzArtikel;

public sealed class UmsatzArtikelFilterData
{
    public string Benutzer { get; set; }

    public string KursCHF { get; set; }

    public DateTime DatumStart { get; set; }

    public DateTime DatumEnde { get; set; }

    public string KassenKreisStart { get; set; }

    public string KassenKreisEnde { get; set; }

    public string KassaStart { get; set; }

    public string KassaEnde { get; set; }

    public string VerkaeuferStart { get; set; }

    public string VerkaeuferEnde { get; set; }

    public string ArtikelGruppeStart { get; set; }

    public string ArtikelGruppeEnde { get; set; }

    public string ArtikelStart { get; set; }

    public string ArtikelEnde { get; set; }

    public string UmsatzSortKassaStart { get; set; }

    public string UmsatzSortKassaEnde { get; set; }

    public string UmsatzSortAccountStart { get; set; }

    public string UmsatzSortAccountEnde { get; set; }

    /// <summary>
    /// Each list is one string; this class does not define the format of its entries.
    /// </summary>
    public string ArtikelgruppeNrListe { get; set; }

    public string ArtikelIdListe { get; set; }
}
