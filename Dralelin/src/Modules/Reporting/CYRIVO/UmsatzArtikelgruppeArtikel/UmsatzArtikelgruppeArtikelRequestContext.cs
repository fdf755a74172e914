
/*
 * Typed counterpart of UmsatzArtikelgruppeArtikelFilterData: its bounds are KassenKreis, Kassa,
 * Verkaeufer, ArtikelCYRIVO and ArtikelGruppe objects, and the period stays DateTime.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzArtikelgruppeArtikel;

public sealed class UmsatzArtikelgruppeArtikelRequestContext
{
    public DateTime DatumStart { get; set; }

    public DateTime DatumEnde { get; set; }

    public KassenKreis KassenKreisStart { get; set; }

    public KassenKreis KassenKreisEnde { get; set; }

    public Kassa KassaStart { get; set; }

    public Kassa KassaEnde { get; set; }

    public Verkaeufer VerkaeuferStart { get; set; }

    public Verkaeufer VerkaeuferEnde { get; set; }

    public ArtikelCYRIVO ArtikelStart { get; set; }

    public ArtikelCYRIVO ArtikelEnde { get; set; }

    public ArtikelGruppe ArtikelGruppeStart { get; set; }

    public ArtikelGruppe ArtikelGruppeEnde { get; set; }

    /// <summary>
    /// The filter data names this list ArtikelgruppeNrListe, so a copy that matches by name would
    /// not pair the two.
    /// </summary>
    public string ArtikelgruppeIdListe { get; set; }

    public string ArtikelIdListe { get; set; }
}
