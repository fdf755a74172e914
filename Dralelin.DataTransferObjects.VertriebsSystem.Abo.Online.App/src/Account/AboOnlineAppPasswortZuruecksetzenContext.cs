using System.Diagnostics.CodeAnalysis;
using Briraria.Domain.Annotations;

namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App.Account;

/// <summary>
/// Kontext-Objekt für die Passwortzurücksetzung aus der Online-App.
/// </summary>
public sealed record AboOnlineAppPasswortZuruecksetzenContext
{
    /// <summary>
    /// Die E-Mail-Adresse des Accounts, dessen Passwort zurückgesetzt werden soll.
    /// </summary>
    [LocalizedStringLength(50, MinimumLength = 1)]
    public required string Email { get; init; }
}
