namespace Dralelin.Modules.PersoDruSettings.Config
{
    /// <summary>
    /// Schnittstelle für die Konfiguration der Einstellungen der PersoDru Steuerung.
    /// </summary>
    public interface IPersoDruEinstellungenFeatureConfig
    {
        /// <summary>
        /// Gibt an, ob der starten und der stoppen der PersoDru Serivce aktiv ist.
        /// </summary>
        bool PersoDruServiceStartStopEnabled { get; }
    }
}
