/*
 * XML-serializable connection status of one server: name, status signal with its text, last
 * connection and last attempt times, host and online flag. Each property is written as an
 * attribute of a single element.
 */
namespace Dralelin.Modules.Fremdsysteme.HintergrundSystem
{
    #region Using directives

    using System;
    using System.Xml.Serialization;

    #endregion

    [Serializable]
    public sealed class HgsServerStatus
    {
        [XmlAttribute]
        public string ServerName { get; set; }

        [XmlAttribute]
        public StatusSignal StatusSignal { get; set; }

        [XmlAttribute]
        public string StatusSignalText { get; set; }

        [XmlAttribute]
        public DateTime LetzteVerbindung { get; set; }

        [XmlAttribute]
        public DateTime LetzterVersuch { get; set; }

        [XmlAttribute]
        public string StatusText { get; set; }
       
        [XmlAttribute]
        public string ServerHost { get; set; }

        [XmlAttribute]
        public bool Online { get; set; }
    }
}
