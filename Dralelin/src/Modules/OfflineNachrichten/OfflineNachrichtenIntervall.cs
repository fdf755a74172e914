using Briraria;

namespace Dralelin.Modules.OfflineNachrichten
{
    /// <summary>
    /// Enumeration der Intervalle für Offline-Nachrichten
    /// </summary>
    public enum OfflineNachrichtenIntervall
    {
        /// <summary>
        /// Einmalig
        /// </summary>
        [EnumCodeLongText("e", "Einmalig")]
        Einmalig = 0,

        /// <summary>
        /// Täglich
        /// </summary>
        [EnumCodeLongText("t", "Täglich")]
        Taeglilch = 1,

        /// <summary>
        /// Wöchentlich
        /// </summary>
        [EnumCodeLongText("w", "Wöchentlich")]
        Woechentlich = 2,

        /// <summary>
        /// Monatlich
        /// </summary>
        [EnumCodeLongText("m", "Monatlich")]
        Monatlich = 3,

        /// <summary>
        /// Jährlich
        /// </summary>
        [EnumCodeLongText("j", "Jährlich")]
        Jaehrlich = 4
    }
}
