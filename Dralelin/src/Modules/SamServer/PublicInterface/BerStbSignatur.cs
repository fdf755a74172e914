using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    public class BerStbSignatur
    {
        [XmlElement("berSignatur")]
        public string BerSignatur { get; set; }

        /// <summary>
        /// Serialized as an integer. The Meldavel variant of this signature carries the type as a
        /// string.
        /// </summary>
        [XmlElement("berSignaturType")]
        public int BerSignaturType { get; set; }

        [XmlElement("berRestdaten")]
        public string BerRestdaten { get; set; }

        /// <summary>
        /// The certificate is nested inside the signature element, whereas MeldavelTxSigStBer
        /// carries it as a sibling TX_ZERT element.
        /// </summary>
        [XmlElement("berSignaturZertifikat")]
        public TxZert BerSignaturZertifikat { get; set; }
    }
}
