namespace Prinevik.Mobile.Services.Warenkorb.Domain;

/// <summary>
/// Holder data for a subscription whose holder differs from the person who creates the cart.
/// </summary>
public sealed class AbweichenderAboKundeDaten
{
    /// <summary>
    /// Salutation as an id string, not as free text.
    /// </summary>
    public required string AnredeId { get; set; }

    public required string Vorname { get; set; }

    public required string Nachname { get; set; }

    /// <summary>
    /// Required birth date of the differing subscription holder.
    /// </summary>
    public required DateTime Geburtsdatum { get; set; }

    /// <summary>
    /// Geschlecht des Kunden
    /// </summary>
    public required VdvKaGeschlecht Geschlecht { get; set; }

    /// <summary>
    /// Name der Straße, in der der Fahrgast wohnt
    /// </summary>
    public required string Strasse { get; set; }

    /// <summary>
    /// Hausnummer, unter der der Fahrgast zu erreichen ist
    /// </summary>
    public required string Hausnummer { get; set; }

    /// <summary>
    /// Zusatz bei Hausnummer mit Buchstaben, z.B. 27a, Zusatz = a
    /// </summary>
    public string? HausnummerZusatz { get; set; }

    /// <summary>
    /// Postleitzahl
    /// </summary>
    public required string Postleitzahl { get; set; }

    /// <summary>
    /// Ort, unter der der Fahrgast zu erreichen ist
    /// </summary>
    public required string Ort { get; set; }

    /// <summary>
    /// Id des Landes unter der der Fahrgast zu erreichen ist
    /// </summary>
    public required string LandId { get; set; }
}
