namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;

/// <summary>
/// Online-App-Einstellungen wie z.B. Bestell- und Kündigungstermine.
/// </summary>
public sealed class AboOnlineAppEinstellung
{
    /// <summary>
    /// Bis zu welchem Monatstag für den nächsten Monat bestellt werden kann.
    /// </summary>
    public required int BestellenBisMonatstag { get; init; }

    /// <summary>
    /// Wie viele Monate im Voraus ein Kunde höchstens bestellen kann.
    /// </summary>
    public required int BestellungMaxMonateImVoraus { get; init; }

    /// <summary>
    /// Bis zu welchem Monatstag zum nächsten Monat gekündigt werden kann.
    /// </summary>
    public required int KuendigenBisMonatstag { get; init; }
}
