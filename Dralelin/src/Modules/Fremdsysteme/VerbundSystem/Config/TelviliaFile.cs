/*
 * Configuration of one file to transfer. Direction, name, date format, server path and selection
 * are read from XML attributes. The XmlIgnore fields hold runtime state such as file date, last
 * check, last transfer and last file name, which are never written to XML.
 */
namespace Dralelin.Modules.Fremdsysteme.VerbundSystem.Config
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public sealed class TelviliaFile
    {
        [XmlAttribute]
        public bool Aktiv { get; set; }

        [XmlAttribute]
        public TransferDirection TransferDirection { get; set; }

        [XmlAttribute("Filename")]
        public string FileName { get; set; }

        [XmlAttribute]
        public string DateTimeFormat { get; set; }

        [XmlAttribute]
        public string ServerPath { get; set; }

        [XmlAttribute]
        public string Select { get; set; }

        [XmlIgnore]
        public DateTime? FileDate { get; set; }

        [XmlIgnore]
        public DateTime? LastCheck { get; set; }

        [XmlIgnore]
        public DateTime? LastTransfer { get; set; }

        [XmlIgnore]
        public string LastFileName { get; set; }

        /// <summary>
        /// XmlSerializer calls this parameterless constructor, so any attribute missing from the
        /// XML keeps the default set here. The default date format is a four-digit year, two-digit
        /// month and day, an underscore, then 24-hour hour and minute.
        /// </summary>
        public TelviliaFile()
        {
            Aktiv = true;
            FileName = string.Empty;
            ServerPath = string.Empty;
            DateTimeFormat = "yyyyMMdd_HHmm";
            Select = string.Empty;
            LastFileName = string.Empty;
        }
    }
}
