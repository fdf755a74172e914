namespace Dralelin.Modules.Reporting.CYRIVO.ArtikelDetailliert;

/// <summary>Zeile für eine Auswertung im Listenumbruch</summary>
public sealed class ArtikelDetailliertZeile
{
    /// <summary>Artikelnummer</summary>
    public int ArtikelNummer { get; set; }
    /// <summary>Bezeichnung</summary>
    public string Bezeichnung { get; set; }
    /// <summary>Artikelgruppe</summary>
    public string Gruppe { get; set; }
    /// <summary>Preis-Personenart</summary>
    public string Personenart { get; set; }
    /// <summary>Akivierter Zuschlag / Abschlag</summary>
    public string ZuAbschlag { get; set; }
    /// <summary>Anzahl</summary>
    public int Anzahl { get; set; }
    /// <summary>Umsatz</summary>
    public decimal Umsatz { get; set; }
    /// <summary>Netto-Umsatz</summary>
    public decimal Netto { get; set; }
}
