using Briraria;

namespace Dralelin.Modules.Perdis
{
    /// <summary>
    /// Aufzählung der Status eines Auftrags in Perdis
    /// </summary>
    public enum AuftragsStatus
    {
        /// <summary>
        /// Neuer Auftrag vorhanden, der von Remos nach Perdis übertragen werden muss
        /// </summary>
        [EnumCodeLongText("N", "Neu")]
        Neu,

        /// <summary>
        /// Auftrag von Remos nach Perdis übertragen 
        /// </summary>
        [EnumCodeLongText("UB", "Übertragen")]
        Uebertragen,

        /// <summary>
        /// Auftrag bestätigt
        /// </summary>
        [EnumCodeLongText("B", "Bestätigt")]
        Bestaetigt,

        /// <summary>
        /// Auftrag wurde gestartet
        /// </summary>
        [EnumCodeLongText("G", "Gestartet")]
        Gestartet,

        /// <summary>
        /// Auftrag wurden unterbrochen z.B wegen Störungen
        /// </summary>
        [EnumCodeLongText("UN", "Unterbrochen")]
        Unterbrochen,

        /// <summary>
        /// Auftrag abgeschlossen
        /// </summary>
        [EnumCodeLongText("A", "Abgeschlossen")]
        Abgeschlossen,

        /// <summary>
        /// Auftrag abgebrochen oder ungültig
        /// </summary>
        [EnumCodeLongText("U", "Ungültig")]
        Ungueltig
    }
}
