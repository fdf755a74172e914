namespace Prinevik.Mobile.Services.Location.Domain;

/// <summary>
/// A place found by the search: stop, address or point of interest.
/// </summary>
public sealed class Location
{
    /// <summary>
    /// Id (Haltestellennummer). Bei Adressen kommt da GUID
    /// </summary>
    public required string Id { get; set; }

    /// <summary>
    /// Name, z.b. München Hauptbahnhof
    /// </summary>
    public required string Name { get; set; }

    /// <summary>
    /// Art des Ziels z.B. Bahnhof, Hotel, Universität
    ///
    /// </summary>
    public LocationType Type { get; set; } = LocationType.Undefined;
    
    /// <summary>
    /// POIs (Points of Interests) sind markante Stellen bzw. Sehenswürdigkeiten bzw. Veranstaltungen, an denen Menschen häufig unterwegs sind
    /// Beispiel: Siegestor. Wird bei der herkommlichen Suche einfach als solches erkannt
    /// Bei Global suche (z.B. Google)
    /// Verweis auf die Google Identifier -  ChIJ5UpuPDd7nUcRi7nAORc0RLs
    /// </summary>
    public string? LocationIcon { get; set; }

    /// <summary>
    /// Gibt an, ob <see cref="Id"/> ein global Id ist, oder nicht
    /// Z.b. ist der Google Identifier eine globale. Die VOs Haltestellennr. nicht
    /// </summary>
    public bool IsGlobalId { get; set; } = false;

    /// <summary>
    /// Gibt die Tarifgebietnummer an, falls <see cref="IsGlobalId"/> false ist.
    /// </summary>
    public int? Tarifgebietnummer { get; set; }
}
