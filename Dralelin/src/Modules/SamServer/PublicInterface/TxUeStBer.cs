/*
 * Wraps one Transaktionsdatensatz; SignatureRequest sends an array of these.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    [XmlRoot("TXUESTBER")]
    public class TxUeStBer
    {
        [XmlElement("Transaktionsdatensatz")]
        public Transaktionsdatensatz Transaktionsdatensatz { get; set; }
    }
}
