using System;

namespace Dralelin.Modules.Reporting.CYRIVO.GutscheinUebersicht;

/// <summary>Zeile für eine Auswertung im Listenumbruch</summary>
public sealed class GutscheinUebersichtZeile
{
    /// <summary>Gutscheinnummer</summary>
    public int GutscheinId { get; set; }
    /// <summary>Gutscheinnummer</summary>
    public string GutscheinNummer { get; set; }
    /// <summary>Verkaufsdatum</summary>
    public DateTime VerkaufsDatumZeit { get; set; }
    /// <summary>Verkaufsdatum</summary>
    public string VerkaufsDatumAsDatum => VerkaufsDatumZeit.ToShortDateString();
    /// <summary>Verkaufsdatum</summary>
    public string VerkaufsDatumAsTime => VerkaufsDatumZeit.ToShortTimeString();
    /// <summary>KAsse an der der Gutschein verkauft wurde</summary>
    public int AusgangsKassenId { get; set; }
    /// <summary>Kasse an der der Gutschein verkauft wurde</summary>
    public string AusgangsKassa { get; set; }
    /// <summary>Restwert - Preis in Cent</summary>
    public int RestwertInCent { get; set; }
    /// <summary>Restwert - Preis in Euro</summary>
    public double RestwertInEuro => RestwertInCent / 100d;
    /// <summary>Wert - Preis in Cent</summary>
    public int WertInCent { get; set; }
    /// <summary>Wert - Preis in Euro</summary>
    public double WertInEuro => WertInCent / 100d;
    /// <summary>Verkaufs-Preis in Cent</summary>
    public int VerkaufsWertInCent { get; set; }
    /// <summary>Verkaufs-Preis in Euro</summary>
    public double VerkaufsWertInEuro => VerkaufsWertInCent / 100d;
    /// <summary>Erste Ticketnummer</summary>
    public string TicketNummer { get; set; }
    /// <summary>Status</summary>
    public string Status { get; set; }
}
