namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;

/// <summary>
/// Datentransferobjekt für statische Berechtigungen, die für einen Berechtigungsnachweis in der Wallet-forJournalism-App erfasst werden.
/// Das Objekt wird aus der IPDModifizieren-Schnittstelle in den Online-App-Vertrag gemappt.
/// </summary>
public sealed class AboOnlineAppStatischeBerechtigung
{
    /// <summary>
    /// Statische Berechtigungs-Nummer.
    /// </summary>
    public required int StatischeBerechtigungId { get; set; }

    /// <inheritdoc cref="StatischeBerechtigung.BerGueltigkeitsBeginn" />
    public required DateTime BerGueltigkeitsBeginn { get; set; }

    /// <inheritdoc cref="StatischeBerechtigung.BerGueltigkeitsEnde" />
    public required DateTime BerGueltigkeitsEnde { get; set; }

    /// <inheritdoc cref="BerechtigungsOrganisation.OrgLangText" />
    public required string BerOrgLangText { get; set; }

    /// <summary>
    /// Inhalt des Barcodes als Hex-Zeichenkette.
    /// </summary>
    public required string BarcodeContentHex { get; set; }

    /// <summary>
    /// Barcode-Bild als Base64-kodiertes PNG.
    /// </summary>
    public required string BarcodeImagePngBase64 { get; set; }

    /// <summary>
    /// Produktbezeichnung.
    /// </summary>
    public required string ProduktBezeichnung { get; set; }

    /// <summary>
    /// Kann das Produkt single oder multi genutzt werden?
    /// </summary>
    public required bool ProduktPersoenlich { get; set; }

    /// <summary>
    /// Brutto-Preis in Eurocent.
    /// </summary>
    public int? PreisInEuroCent { get; set; }

    /// <summary>
    /// Mehrwertsteuersatz in Prozent. Bei <c>brutto = 121,00</c> wäre das <c>21,0</c>.
    /// </summary>
    public decimal? MwstInProzent { get; set; }

    /// <summary>
    /// Bezeichnung der statischen Berechtigungsrelation.
    /// </summary>
    public string? RelationLangText { get; set; }

    /// <summary>
    /// Infotext zu Mitnahmeregeln.
    /// </summary>
    public string? Mitnahmeregeln { get; set; }

    /// <inheritdoc />
    public override string ToString() => $"{StatischeBerechtigungId}: {ProduktBezeichnung}";
}
