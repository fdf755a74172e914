/*
 * Wraps the berDaten string of a TXSIGSTBER record.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    public class StatischeBerechtigungDaten
    {
        [XmlElement("berDaten")]
        public string BerDaten { get; set; }
    }
}
