/*
 * Holds one adapter's flags, timestamps and last command text as XML attributes; KoseStatus
 * carries an array of these. Each DateTime is always written as an attribute, so an unset value
 * appears as DateTime.MinValue rather than being left out.
 */
namespace Dralelin.Modules.Monitor
{
    using System;
    using System.Xml.Serialization;

    public sealed class IonAdapterStatus
    {
        [XmlAttribute]
        public bool AdapterExtern { get; set; }

        [XmlAttribute]
        public bool AdapterOnline { get; set; }

        [XmlAttribute]
        public bool WaitingRequests { get; set; }

        [XmlAttribute]
        public DateTime AdapterStartzeit { get; set; }

        [XmlAttribute]
        public DateTime IonConnectZeit { get; set; }

        [XmlAttribute]
        public DateTime NaechsteRequestZeit { get; set; }

        [XmlAttribute]
        public string LetzterBefehl { get; set; }

        [XmlAttribute]
        public string LetzeAntwort { get; set; }

        [XmlAttribute]
        public DateTime LetzteBefehlsZeit { get; set; }
    }
}
