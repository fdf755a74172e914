
/*
 * Typed counterpart of UmsatzArtikelFilterData. Its Start/Ende pairs are KassenKreis, Kassa,
 * Verkaeufer, ArtikelGruppe, ArtikelCYRIVO or Sortierung objects, and the period stays DateTime.
 * Benutzer and KursCHF are not carried, and there is no logic.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzArtikel;

public sealed class UmsatzArtikelRequestContext
{
    public DateTime DatumStart { get; set; }

    public DateTime DatumEnde { get; set; }

    public KassenKreis KassenKreisStart { get; set; }

    public KassenKreis KassenKreisEnde { get; set; }

    public Kassa KassaStart { get; set; }

    public Kassa KassaEnde { get; set; }

    public Verkaeufer VerkaeuferStart { get; set; }

    public Verkaeufer VerkaeuferEnde { get; set; }

    public ArtikelGruppe ArtikelGruppeStart { get; set; }

    public ArtikelGruppe ArtikelGruppeEnde { get; set; }

    public ArtikelCYRIVO ArtikelStart { get; set; }

    public ArtikelCYRIVO ArtikelEnde { get; set; }

    public Sortierung UmsatzSortKassaStart { get; set; }

    public Sortierung UmsatzSortKassaEnde { get; set; }

    public Sortierung UmsatzSortAccountStart { get; set; }

    public Sortierung UmsatzSortAccountEnde { get; set; }

    /// <summary>
    /// The filter data names this list ArtikelgruppeNrListe, so copying by matching names would not
    /// pair the two.
    /// </summary>
    public string ArtikelgruppeIdListe { get; set; }

    public string ArtikelIdListe { get; set; }
}
