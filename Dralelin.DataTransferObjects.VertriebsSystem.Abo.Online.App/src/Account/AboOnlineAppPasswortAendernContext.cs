using System.ComponentModel.DataAnnotations;
using Briraria.Domain.Annotations;

namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App.Account;

/// <summary>
/// Kontext-Objekt für die Passwortänderung aus der Online-App.
/// </summary>
public sealed class AboOnlineAppPasswortAendernContext
{
    /// <summary>
    /// Das alte Passwort. Muss angegeben werden, damit kein Account das Passwort eines anderen Accounts ändern kann. Wird
    /// ein falsches Passwort angegeben, so wird die Passwortänderung entsprechend explizit negativ beantwortet.
    /// </summary>
    [LocalizedStringLength(255, MinimumLength = 1)]
    public required string AltesPasswort { get; set; }

    /// <summary>
    /// Das neue Passwort.
    /// </summary>
    [LocalizedStringLength(255, MinimumLength = 1)]
    public required string NeuesPasswort { get; set; }

    /// <summary>Mandant, in dem der Kunde erfasst ist.</summary>
    [Range(1, int.MaxValue)]
    public required int MandantId { get; set; }
}
