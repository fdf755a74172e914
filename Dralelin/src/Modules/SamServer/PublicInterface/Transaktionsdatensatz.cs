/*
 * Wraps one Transaktionsdaten string, nested inside a TXUESTBER element.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    public class Transaktionsdatensatz
    {
        [XmlElement("Transaktionsdaten")]
        public string Transaktionsdaten { get; set; }
    }
}
