/*
 * Requests signatures over one or more TXUESTBER records and selects the outputs wanted;
 * GenerateTxSigStBer defaults to true and the other three flags to false.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    [XmlRoot("SignatureRequest")]
    public class SignatureRequest
    {
        /// <summary>
        /// Repeated TXUESTBER elements with no wrapper.
        /// </summary>
        [XmlElement("TXUESTBER")]
        public TxUeStBer[] TxUeStBer { get; set; }

        [XmlElement("GenerateBarcodeImage")]
        public bool GenerateBarcodeImage { get; set; }

        [XmlElement("GenerateBarcodeContent")]
        public bool GenerateBarcodeContent { get; set; }

        [XmlElement("GenerateTxAstBer")]
        public bool GenerateTxAstBer { get; set; }

        [XmlElement("GenerateTxSigStBer")]
        public bool GenerateTxSigStBer { get; set; } = true;
    }
}
