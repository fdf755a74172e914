using System.ComponentModel;

namespace Dralelin.Modules.Protection
{
    /// <summary>
    /// Enumeration zur Bewertung des Ergebnis der Dateiprüfung
    /// </summary>
    public enum FileScanResult
    {
        /// <summary>
        /// Keine Bedrohungen gefunden
        /// </summary>
        [Description("Keine Bedrohungen gefunden.")]
        NoThreatsFound = 1,

        /// <summary>
        /// Datei konnte nicht geprüft werden
        /// </summary>
        [Description("Datei konnte nicht geprüft werden.")]
        FileNotScanned,

        /// <summary>
        /// Bedrohungen gefunden
        /// </summary>
        [Description("Bedrohungen gefunden!")]
        ThreatDetected,

        /// <summary>
        /// Resultat der Aktion, dass die Suche abgebrochen wurde, weil die Suchengine nicht vorhanden ist/installiert wurde.
        /// </summary>
        [Description("Keine Such-Engine gefunden.")]
        ControlEngineNotFound,

        /// <summary>
        /// Unbekanntes Resultat
        /// </summary>
        [Description("Unbekanntes Resultat.")]
        Unknown
    }
}
