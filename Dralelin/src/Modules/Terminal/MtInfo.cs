using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Dralelin.Modules.MobileTerminal;

namespace Dralelin.Modules.Terminal
{
    /// <summary>
    /// Xml container for MTINFO. 
    /// </summary>
    [Serializable]
    [XmlRoot("MTINFO")]
    public sealed class MtInfo
    {
        /// <summary>
        /// Liste von MT-Info-Zeilen
        /// </summary>
        [XmlElement("L")]
        public List<MtInfoLine> Lines { get; set; }

        /// <summary>
        /// The originating MT, useful when a collection of these objects is available
        /// </summary>
        [XmlIgnore]
        public string MtSerialNumber { get; set; }


        /// <summary>
        /// Starts with an empty list, so a document without L elements yields an empty list rather
        /// than null.
        /// </summary>
        public MtInfo()
        {
            Lines = new List<MtInfoLine>();
        }
    }

    /// <summary>
    /// Ein MT-Info Datensatz
    /// </summary>
    [Serializable]
    public sealed class MtInfoLine
    {
        /// <summary>
        /// Terminal-WAP-Nummer.
        /// </summary>
        [XmlAttribute("W")]
        public string MtSerialNumber { get; set; }

        /// <summary>
        /// Schlüssel in systemInfo - Tabelle.
        /// </summary>
        [XmlAttribute("K")]
        public string PropKey { get; set; }

        /// <summary>
        /// Wert des Schlüssels in systemInfo - Tabelle.
        /// </summary>
        [XmlAttribute("V")]
        public string PropValue { get; set; }

        /// <summary>
        /// Importdatum in systemInfo - Zeile.
        /// </summary>
        [XmlAttribute("D")]
        public DateTime ImportDatum { get; set; }

    }
}
