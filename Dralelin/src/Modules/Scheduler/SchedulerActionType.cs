using Briraria;
using System.Xml.Serialization;

namespace Dralelin.Modules.Scheduler
{
    /// <summary>
    /// Enumeration für den Aktionstypen
    /// </summary>
    public enum SchedulerActionType
    {
        /// <summary>
        /// Einfache Aufgabe
        /// </summary>
        [XmlEnum("Aufgabe")]
        [EnumCodeLongText("A", "Aufgabe")]
        Aufgabe,

        /// <summary>
        ///  Massenlauf
        /// </summary>
        [XmlEnum("Massenlauf")]
        [EnumCodeLongText("M", "Massenlauf")]
        Massenlauf,

        /// <summary>
        ///  MasssenlaufContainer ( Kommt aus einem Container )
        /// </summary>
        [XmlEnum("Container")]
        [EnumCodeLongText("C", "ML Container")]
        MassenlaufContainer
    }
}
