using System;

namespace Dralelin.Modules.Reporting.CYRIVO.ArtikelDetailliert;

/// <summary>Kontext mit den Filterbedingungen für den Artikel-Detailbericht</summary>
public sealed class ArtikelDetailliertRequestContext
{
    /// <summary>Zeitraum von</summary>
    public DateTime ArtikelZeitraumStart { get; set; }
    /// <summary>Zeitraum bis</summary>
    public DateTime ArtikelZeitraumEnde { get; set; }
    /// <summary>Artikelgruppe</summary>
    public ArtikelGruppe ArtikelGruppeStart { get; set; }
    /// <summary>Artikelgruppe</summary>
    public ArtikelGruppe ArtikelGruppeEnde { get; set; }
    /// <summary>Artikel</summary>
    public ArtikelCYRIVO ArtikelStart { get; set; }
    /// <summary>Artikel</summary>
    public ArtikelCYRIVO ArtikelEnde { get; set; }
    /// <summary>Kassenkreis</summary>
    public KassenKreis ArtikelKassenKreisStart { get; set; }
    /// <summary>Kassenkreis</summary>
    public KassenKreis ArtikelKassenKreisEnde { get; set; }
    /// <summary>Kasse</summary>
    public Kassa ArtikelKassaStart { get; set; }
    /// <summary>Kasse</summary>
    public Kassa ArtikelKassaEnde { get; set; }
    /// <summary>Verkäufer von</summary>
    public Verkaeufer ArtikelVerkaeuferStart { get; set; }
    /// <summary>Verkäufer bis</summary>
    public Verkaeufer ArtikelVerkaeuferEnde { get; set; }
    /// <summary>Sortierung der Kassen von</summary>
    public Sortierung UmsatzSortKassaStart { get; set; }
    /// <summary>Sortierung der Kassen bis</summary>
    public Sortierung UmsatzSortKassaEnde { get; set; }
    /// <summary>Sortierung der Accounts von</summary>
    public Sortierung UmsatzSortAccountStart { get; set; }
    /// <summary>Sortierung der Accounts bis</summary>
    public Sortierung UmsatzSortAccountEnde { get; set; }
    /// <summary>Mehrere Artikel - durch Semikolon getrennt</summary>
    public string ArtikelgruppeIdListe { get; set; }
}
