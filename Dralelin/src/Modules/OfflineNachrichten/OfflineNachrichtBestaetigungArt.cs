using Briraria;

namespace Dralelin.Modules.OfflineNachrichten
{
    /// <summary>
    /// Enumeration der Arten der Bestätigung einer Offline-Nachricht
    /// </summary>
    public enum OfflineNachrichtBestaetigungArt
    {
        /// <summary>
        /// Keine Bestätigung.
        /// Die Nachricht ist eine Info, die keiner Bestätigung bedarf.
        /// </summary>
        [EnumCodeLongText("k", "Keine")]
        [EnumDisplayName("Info")]
        Keine = 0,

        /// <summary>
        /// Der Empfänger muss die Nachricht bestätigen, nachdem er sie gelesen hat.
        /// </summary>
        [EnumCodeLongText("l", "Lesebestätigung")]
        [EnumDisplayName("Lesebestätigung")]
        Lesebestaetigung = 1,

        /// <summary>
        /// Der Empfänger muss die Nachricht bestätigen, nachdem er sie gelesen und verstanden hat.
        /// </summary>
        [EnumCodeLongText("v", "Lesebestätigung und Verständniserklärung")]
        [EnumDisplayName("Lesebestätigung und Verständniserklärung")]
        LeseUndVerstaendnisErklaerung = 2
    }
}
