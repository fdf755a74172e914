using Briraria;

namespace Dralelin.Modules.MtNachrichten
{
    /// <summary>
    /// Enumeration der Zustände einer Push-Nachricht.
    /// </summary>
    public enum PushMessageStatus
    {
        /// <summary>
        /// Kein Status.
        /// </summary>
        [EnumCodeLongText("", "Keiner")]
        None,

        /// <summary>
        /// Die Nachricht ist neu und das Dokument wurde angelegt, aber ist noch nicht vollständig formatiert (RC_NACH = "") oder der Nachrichtentext ist noch nicht übertragen (RC_NACH = "000").
        /// </summary>
        [EnumCodeLongText("N", "Neu")]
        New,

        /// <summary>
        /// Die Nachricht ist vollständig angelegt.
        /// </summary>
        [EnumCodeLongText("R", "Bereit")]
        Ready,

        /// <summary>
        /// Die Nachricht wurde in die Warteschlange des Messagebrokers eingereicht.
        /// </summary>
        [EnumCodeLongText("Q", "Eingereiht")]
        Queued
    }
}
