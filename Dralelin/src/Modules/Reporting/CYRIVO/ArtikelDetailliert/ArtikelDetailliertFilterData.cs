using System;

namespace Dralelin.Modules.Reporting.CYRIVO.ArtikelDetailliert;

/// <summary>Filterdaten für den Artikel-Detailbericht</summary>

public sealed class ArtikelDetailliertFilterData
{
    /// <summary>Benutzername</summary>
    public string Benutzer { get; set; }
    /// <summary>Kurs in CHF</summary>
    public string KursCHF { get; set; }
    /// <summary>Zeitraum von</summary>
    public DateTime ArtikelZeitraumStart { get; set; }
    /// <summary>Zeitraum bis</summary>
    public DateTime ArtikelZeitraumEnde { get; set; }
    /// <summary>Artikelgruppe</summary>
    public string ArtikelGruppeStart { get; set; }
    /// <summary>Artikelgruppe</summary>
    public string ArtikelGruppeEnde { get; set; }
    /// <summary>Artikel</summary>
    public string ArtikelStart { get; set; }
    /// <summary>Artikel</summary>
    public string ArtikelEnde { get; set; }
    /// <summary>Kassenkreis</summary>
    public string ArtikelKassenKreisStart { get; set; }
    /// <summary>Kassenkreis</summary>
    public string ArtikelKassenKreisEnde { get; set; }
    /// <summary>Kasse</summary>
    public string ArtikelKassaStart { get; set; }
    /// <summary>Kasse</summary>
    public string ArtikelKassaEnde { get; set; }
    /// <summary>Verkäufer</summary>
    public string ArtikelVerkaeuferStart { get; set; }
    /// <summary>Verkäufer</summary>
    public string ArtikelVerkaeuferEnde { get; set; }
    /// <summary>Sortierung der Kasssen vom</summary>
    public string UmsatzSortKassaStart { get; set; }
    /// <summary>Sortierung der Kassen bis</summary>
    public string UmsatzSortKassaEnde { get; set; }
    /// <summary>Sortierung des Accounts von</summary>
    public string UmsatzSortAccountStart { get; set; }
    /// <summary>Sortierung des Accounts bis</summary>
    public string UmsatzSortAccountEnde { get; set; }
    /// <summary>Mehrere Artikel - durch Semikolon getrennt</summary>
    public string ArtikelgruppeNrListe { get; set; }
}
