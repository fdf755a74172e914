using System.Diagnostics.CodeAnalysis;
using Dralelin.Modules.VertriebsSystem;
using Briraria.Domain.Annotations;

namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;

/// <summary>
/// Kontext-Objekt für die Anschriftänderung aus der Online-App.
/// </summary>
public sealed record AboOnlineAppAnschriftAnpassenContext
{
    /// <summary>
    /// Kunde, bei dem die Anschrift geändert werden soll.
    /// </summary>
    [LocalizedRequired]
    public required KundeKey KundeKey { get; init; }

    /// <summary>
    /// Die Anschriftsart. Muss dem Bereich der <see cref="KundenAnschriftArt.AnschriftArtCode"/> entstammen.
    /// </summary>
    [LocalizedRequired]
    public required string AnschriftArtCode { get; init; }

    /// <summary>
    /// ISO-Ländercode der Anschrift.
    /// </summary>
    [LocalizedRequired]
    public required string LandCode { get; init; }

    /// <summary>
    /// Straßenname der Anschrift.
    /// </summary>
    [LocalizedStringLength(255, MinimumLength = 1)]
    public required string Strasse { get; init; }

    /// <summary>
    /// Hausnummer der Anschrift.
    /// </summary>
    [LocalizedStringLength(255, MinimumLength = 1)]
    public required string HausNummer { get; init; }

    /// <summary>
    /// Hausnummernzusatz der Anschrift.
    /// </summary>
    [LocalizedStringLength(255)]
    public required string HausNummerZusatz { get; init; }

    /// <summary>
    /// Postleitzahl der Anschrift.
    /// </summary>
    [LocalizedStringLength(20, MinimumLength = 1)]
    public required string Postleitzahl { get; init; }

    /// <summary>
    /// Ort der Anschrift.
    /// </summary>
    [LocalizedStringLength(255, MinimumLength = 1)]
    public required string Ort { get; init; }
}
