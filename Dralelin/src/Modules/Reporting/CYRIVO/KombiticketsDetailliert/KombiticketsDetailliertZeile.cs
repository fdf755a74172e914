namespace Dralelin.Modules.Reporting.CYRIVO.KombiticketsDetailliert;

/// <summary>
/// Zeile für eine Auswertung im Listenumbruch
/// </summary>
public sealed class KombiticketsDetailliertZeile
{
    /// <summary>Stationsnummer</summary>
    public int StationsNummer { get; set; }
    /// <summary>Stationsbezeichnung</summary>
    public string StationsName { get; set; }
    /// <summary>KombiTicket Bezeichnung</summary>
    public string KombiTicketName { get; set; }
    /// <summary>Station als Nummer/Bezeichnung</summary>
    public string KombiName => $"{StationsNummer}/{StationsName}";
    /// <summary>Sortierung des Kombitickets</summary>
    public int KombiTicketSort { get; set; }
    /// <summary>Verkehrsabschnitt des Kombitickets</summary>
    public string VerkehrsAbschnittKombiticket { get; set; }
    /// <summary>Preis-Personenart</summary>
    public string Personenart { get; set; }
    /// <summary>Preis-Gruppenart</summary>
    public string Gruppe { get; set; }
    /// <summary>Akivierter Zuschlag / Abschlag</summary>
    public string ZuAbschlag { get; set; }
    /// <summary>Gültiger Verkehrsabschnitt des Kombitickets</summary>
    public string VerkehrsAbschnittTeilstrecke { get; set; }
    /// <summary>Station Abfahrt</summary>
    public string VonStation { get; set; }
    /// <summary>Station Ankunft</summary>
    public string NachStation { get; set; }
    /// <summary>Anzahl</summary>
    public int Anzahl { get; set; }
    /// <summary>Anzahl2 Feld 2</summary>
    public int Anzahl2 { get; set; }
    /// <summary>Preis in Cent</summary>
    public decimal PreisInCent { get; set; }
}
