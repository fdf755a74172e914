/*
 * Holds certificate strings under the lower-camel element names berZertifikat, berCHR and berCAR,
 * unlike the Meldavel TxZert.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    public class TxZert
    {
        [XmlElement("berZertifikat")]
        public string BerZertifikat { get; set; }

        [XmlElement("berCHR")]
        public string BerChr { get; set; }

        [XmlElement("berCAR")]
        public string BerCar { get; set; }
    }
}
