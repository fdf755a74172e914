using Briraria;

namespace Dralelin.Modules.Perdis
{
    /// <summary>
    /// Enumeration der Zustände eines Dienstes in Perdis bei der Synchronisation zwischen Remos nach Perdis
    /// </summary>
    public enum DienstStatus
    {
        /// <summary>
        /// Noch nicht gespeichert in Perdis
        /// </summary>
        [EnumCodeLongText("N", "Neu")]
        Neu,

        /// <summary>
        /// Gespeichert in Perdis
        /// </summary>
        [EnumCodeLongText("G", "In Perdis gespeichert")]
        InPerdisGespeichert,

        /// <summary>
        /// In Perdis in Bearbeitung (Read-Only)
        /// </summary>
        [EnumCodeLongText("B", "In Perdis in Bearbeitung (Read-Only)")]
        InPerdisBearbeitungReadOnly
    }
}
