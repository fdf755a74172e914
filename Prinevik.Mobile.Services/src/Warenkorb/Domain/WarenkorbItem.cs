namespace Prinevik.Mobile.Services.Warenkorb.Domain;

/// <summary>
/// One product line in the cart; amounts are in cent.
/// </summary>
public sealed class WarenkorbItem
{
    /// <summary>
    /// Aktuelle TarifVersion
    /// </summary>
    public int TarifVersionId { get; set; }

    /// <summary>
    /// Tariff type as a plain integer.
    /// </summary>
    public int TarifTyp { get; set; }

    /// <summary>
    /// Produkt, welches der Kunden gekauft möchte.
    /// </summary>
    public int ProduktId { get; set; }

    /// <summary>
    /// Art des Produkts
    /// </summary>
    public required string ProduktBeschreibung { get; set; }

    /// <summary>
    /// Produktpreis in Cent inklusive MwSt.
    /// </summary>
    public int PreisInCent { get; set; } = 0;

    /// <summary>
    /// MwSt. Anteil des Preises
    /// </summary>
    public int PreisMwstInCent { get; set; }

    /// <summary>
    /// Id des MwSt Satzes
    /// </summary>
    public int PreisMwstId { get; set; }

    /// <summary>
    /// Fare level as a string, taken over as given.
    /// </summary>
    public required string Preisstufe { get; set; }

    /// <summary>
    /// Gibt an ob es sich um ein Haupprodukt handelt oder um ein Extra / Dienstleistung
    /// </summary>
    public bool HauptProdukt { get; set; }

    /// <summary>
    /// Tarifgebiet des Startorts.
    /// </summary>
    public int StartTarifgebietNummer { get; set; } = 0;

    /// <summary>
    /// Erforderich bei Einzelfahrscheinen.
    /// Tarifgebiet des Zielorts.
    /// </summary>
    public int? ZielTarifgebietNummer { get; set; }

    /// <summary>
    /// Verwendete Tarifgebiete im Fall einer SerienzeitkarteLight.
    /// </summary>
    public List<uint>? ViaTarifgebietNummer { get; set; }

    /// <summary>
    /// Haltestellennummer des Starthaltestelle für Einzelfahrsheine oder Startort für Tagestickets.
    /// </summary>
    public int? StartHaltestellenNummer { get; set; }
    
    /// <summary>
    /// Name der in <see cref="StartHaltestellenNummer"/> angegebenen Haltestelle
    /// </summary>
    public string? StartHaltestellenBezeichnung { get; set; }

    /// <summary>
    /// Gibt die Route an, falls möglich
    /// </summary>
    public string? Relation { get; set; }

    /// <summary>
    /// Gültigkeitsbeginn Datum und UTC Zeit.
    /// Bei DayTicket = 00:00:00 UTC
    /// </summary>
    public DateTime Gueltigkeitsbeginn { get; set; }

    /// <summary>
    /// Vorname des Fahrgast, für den das Ticket erstellt wird.
    /// </summary>
    public required string FahrgastVorname { get; set; }

    /// <summary>
    /// Nachname des Fahrgast, für den das Ticket erstellt wird.
    /// </summary>
    public required string FahrgastNachname { get; set; }

    /// <summary>
    /// Geburtsdaten des Fahrgast, für den das Ticket erstellt wird.
    /// Uhrzeit ist ignoriert
    /// </summary>
    public required DateTime FahrgastGeburtsdatum { get; set; }

    /// <summary>
    /// Defaults to the first enum value when not set.
    /// </summary>
    public VdvKaGeschlecht FahrgastGeschlecht { get; set; }

    /// <summary>
    /// Only set for subscription products.
    /// </summary>
    public uint? AboProduktAngebotId { get; set; }
}
