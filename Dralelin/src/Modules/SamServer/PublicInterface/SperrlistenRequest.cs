/*
 * Names one BerechtigungsId and an optional Gueltigkeitsende; with no XmlRoot, the root element
 * takes the class name.
 */
using System;
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    public sealed class SperrlistenRequest
    {
        [XmlElement]
        public string BerechtigungsId { get; set; }

        [XmlElement]
        public DateTime? Gueltigkeitsende { get; set; }
    }
}
