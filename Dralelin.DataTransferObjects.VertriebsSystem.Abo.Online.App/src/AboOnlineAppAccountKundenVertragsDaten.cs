using Dralelin.Modules.VertriebsSystem;

namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;

/// <summary>
/// Anwendungsbereichsbezogene Vertragsdaten, gegliedert nach <see cref="AboOnlineAppKunde"/> und
/// <see cref="AboOnlineAppVertrag"/>.
/// </summary>
public sealed class AboOnlineAppAccountKundenVertragsDaten
{
    /// <summary>
    /// Id des Accounts.
    /// </summary>
    public required int AccountId { get; set; }

    /// <summary>
    /// Zu welchem Kunden ist der <see cref="AboOnlineAppAccountKundenVertragsDaten"/> hinterlegt.
    /// </summary>
    public required KundeKey AccountKundeKey { get; set; }

    /// <summary>
    /// Der Account kann durchaus auch bei mehreren Kunden hinterlegt sein. Zu der E-Mail-Adresse können mehrere Accounts
    /// existieren, die auf unterschiedliche Kunden verweisen.
    /// </summary>
    public required AboOnlineAppKunde[] Kunden { get; set; }

    /// <inheritdoc cref="Kunden" />
    public required AboOnlineAppVertrag[] Vertraege { get; set; }
}
