/*
 * Has the same shape as SperrlistenRequest but is keyed by Referenznummer, with an optional end
 * for the Sperrung.
 */
using System;
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    public sealed class SperrlistenRequestV2
    {
        [XmlElement]
        public string Referenznummer { get; set; }

        [XmlElement]
        public DateTime? GueltigkeitsendeSperrung { get; set; }
    }
}
