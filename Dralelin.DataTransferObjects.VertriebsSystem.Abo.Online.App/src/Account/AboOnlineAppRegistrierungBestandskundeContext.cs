using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Briraria.Domain.Annotations;

namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App.Account;

/// <summary>
/// Kontext-Objekt für die Registrierung eines Bestandskunden aus der Online-App.
/// </summary>
public abstract record AboOnlineAppRegistrierungBestandskundeBaseContext
{
    /// <summary>
    /// Die E-Mail-Adresse des neuen Accounts.
    /// </summary>
    [LocalizedStringLength(50, MinimumLength = 1)]
    public required string Email { get; init; }

    /// <summary>
    /// Das Passwort des neue Accounts.
    /// </summary>
    [LocalizedStringLength(255, MinimumLength = 1)]
    public required string Passwort { get; init; }

    /// <summary>Mandant, in dem der Kunde erfasst ist.</summary>
    [Range(1, int.MaxValue)]
    public int MandantId { get; init; }
}

/// <summary>
/// Registrierung eines Bestandskunden mit Kundennummer.
/// </summary>
/// <inheritdoc cref="AboOnlineAppRegistrierungBestandskundeBaseContext" />
public sealed record AboOnlineAppRegistrierungBestandskundeMitKundennummerContext
    : AboOnlineAppRegistrierungBestandskundeBaseContext
{
    /// <summary>
    /// Die Kundennummer des Kunden. Der Kunde muss bereits im System vorhanden sein.
    /// </summary>
    [LocalizedStringLength(255, MinimumLength = 1)]
    public required string KundenNummer { get; set; }
}

/// <summary>
/// Registrierung eines Bestandskunden mit Registrierungscode.
/// </summary>
/// <inheritdoc cref="AboOnlineAppRegistrierungBestandskundeBaseContext" />
public sealed record AboOnlineAppRegistrierungBestandskundeMitRegistrierungscodeContext
    : AboOnlineAppRegistrierungBestandskundeBaseContext
{
    /// <summary>
    /// Der Registrierungscode remittendenstatusfreier <see cref="ZeitschriftenVertrag"/>.<br/>
    /// Muss im Wert von <c>ProduktDaten.Einstiegsangebot</c> des Vertrages entsprechen.
    /// </summary>
    [LocalizedStringLength(255, MinimumLength = 1)]
    public required string RegistrierungsCode { get; set; }
}
