/*
 * Pairs a StatischeBerechtigungDaten element with its berSTBSignatur; either one is null when its
 * element is absent.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    [XmlRoot("TXSIGSTBER")]
    public class TxSigStBer
    {
        [XmlElement("StatischeBerechtigungDaten")]
        public StatischeBerechtigungDaten StatischeBerechtigungDaten { get; set; }

        [XmlElement("berSTBSignatur")]
        public BerStbSignatur BerSTBSignatur { get; set; }
    }
}
