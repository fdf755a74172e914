using Dralelin.Modules.VertriebsSystem;

namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;

/// <summary>
/// Kunde im Sinne des Vertriebssystems. Enthält nur geringfügige Defaults. Kann ergänzt werden (z.B. mit Assistenz,
/// Interessenberufsbild, ...) durch gezielte Stammdatenauskünfte.
/// </summary>
public sealed class AboOnlineAppKunde
{
    #region Pflichtfelder

    /// <summary>
    /// Vertriebssystemschlüssel des Kunden. Für Zuordnung zum Vertrag nötig.
    /// </summary>
    public required KundeKey KundeKey { get; set; }

    /// <summary>
    /// Zuordnung der Kundenart <see cref="KundeKey.KundeKundenArtCode"/> zu langtext.
    /// </summary>
    public required string KundeArtLangText { get; set; }

    #endregion

    #region Optionale Felder

    /// <inheritdoc cref="GeschaeftspartnerNatPerson.Vorname" />
    public string? Vorname { get; set; }

    /// <inheritdoc cref="GeschaeftspartnerNatPerson.Nachname" />
    public string? Nachname { get; set; }

    /// <inheritdoc cref="GeschaeftspartnerNatPerson.GeburtsDatum" />
    public DateTime? GeburtsDatum { get; set; }

    /// <inheritdoc cref="GeschaeftspartnerJurPerson.FirmenName" />
    public string? FirmenName { get; set; }

    /// <inheritdoc cref="GeschaeftspartnerNatPerson.TitelArt" />
    public string? Titel { get; set; }

    /// <inheritdoc cref="GeschaeftspartnerNatPerson.ZusaetzlicheAnredeArt" />
    public string? Anrede { get; set; }

    /// <summary>
    /// Bester verfügbarer Datensatz nach Reihenfolge: Privatanschrift-Postanschrift-Domiziladresse-Zustelladresse.
    /// ZIS: <c>KundenAnschrift.Strasse</c>
    /// </summary>
    public string? Strasse { get; set; }

    /// <summary>
    /// House number of the same address record that supplies Strasse, so all address fields come
    /// from one source.
    /// </summary>
    public string? HausNummer { get; set; }

    /// <summary>
    /// Optional suffix of the house number; null when the customer has no address.
    /// </summary>
    public string? HausNummerZusatz { get; set; }

    /// <summary>
    /// Postal code of the same selected address as Strasse.
    /// </summary>
    public string? Postleitzahl { get; set; }

    /// <summary>
    /// Town of the same selected address as Strasse.
    /// </summary>
    public string? Ort { get; set; }

    /// <summary>
    /// Country of the same selected address. All address fields stay null when the customer has no
    /// address in any of the listed kinds.
    /// </summary>
    public string? Land { get; set; }

    #endregion

    /// <inheritdoc />
    public override string ToString()
        => $"{KundeArtLangText} {KundeKey}: {Vorname} {Nachname} {FirmenName}".TrimEnd();
}
