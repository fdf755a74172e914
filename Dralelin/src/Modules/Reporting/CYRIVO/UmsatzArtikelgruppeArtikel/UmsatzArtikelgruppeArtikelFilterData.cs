/*
 * Settable filter input: a DatumStart/DatumEnde period, Start/Ende string pairs for KassenKreis,
 * Kassa, Verkaeufer, Artikel and ArtikelGruppe, and two list strings. Unlike
 * UmsatzArtikelFilterData, it has no UmsatzSort bounds, and nothing is validated.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzArtikelgruppeArtikel;

public sealed class UmsatzArtikelgruppeArtikelFilterData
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

    public string ArtikelStart { get; set; }

    public string ArtikelEnde { get; set; }

    public string ArtikelGruppeStart { get; set; }

    public string ArtikelGruppeEnde { get; set; }

    public string ArtikelgruppeNrListe { get; set; }

    public string ArtikelIdListe { get; set; }
}
