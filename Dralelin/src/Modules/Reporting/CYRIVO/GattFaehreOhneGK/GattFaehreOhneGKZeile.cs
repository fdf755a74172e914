namespace Dralelin.Modules.Reporting.CYRIVO.GattFaehreOhneGK;

/// <summary>Zeile für eine Auswertung im Listenumbruch</summary>
public sealed class GattFaehreOhneGKZeile
{
    /// <summary>Gattung</summary>
    public string Gattung { get; set; }
    /// <summary>Produkt</summary>
    public string Produkt { get; set; }
    /// <summary>Gattungs-Art</summary>
    public string GattungArt { get; set; }
    /// <summary>Gattungs-Art - Sortierung</summary>
    public int GattungArtSort { get; set; }
    /// <summary>Gattungs-Typ</summary>
    public string GattungTyp { get; set; }
    /// <summary>Gattungs-Typ - Sortierung</summary>
    public int GattungTypSort { get; set; }
    /// <summary>Anzahl in EUR</summary>
    public int AnzahlEUR => AnzahlTotal - AnzahlCHF;
    /// <summary>Verkauf in EUR</summary>
    public decimal VerkaufEUR => VerkaufTotal - VerkaufCHF;
    /// <summary>Anzahl in CHF</summary>
    public int AnzahlCHF { get; set; }
    /// <summary>Verkauf ein CHF</summary>
    public decimal VerkaufCHF { get; set; }
    /// <summary>Anzahl gesamt</summary>
    public int AnzahlTotal { get; set; }
    /// <summary>Verkauf gesamt</summary>
    public decimal VerkaufTotal { get; set; }
}
