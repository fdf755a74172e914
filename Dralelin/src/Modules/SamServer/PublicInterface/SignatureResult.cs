/*
 * Returns TXSIGSTBER records, optional barcode image and hex content, and one TxAstBerBase64
 * element per array entry, all directly under the SignatureResult root.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    [XmlRoot("SignatureResult")]
    public class SignatureResult
    {
        [XmlElement("TXSIGSTBER")]
        public TxSigStBer[] TxSigStBer { get; set; }

        [XmlElement("BarcodeImageBase64")]
        public string BarcodeImageBase64 { get; set; }

        [XmlElement("BarcodeContentHex")]
        public string BarcodeContentHex { get; set; }

        [XmlElement("TxAstBerBase64")]
        public string[] TxAstBerBase64 { get; set; }
    }
}
