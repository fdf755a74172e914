namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;

/// <summary>
/// Online-App-Stammdaten.
/// </summary>
public sealed class AboOnlineAppStammdaten
{
    /// <summary>
    /// Online-App-Einstellungen wie z.B. Bestell- und Kündigungstermine.
    /// </summary>
    public required AboOnlineAppEinstellung Einstellungen { get; init; }
}
