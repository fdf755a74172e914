/*
 * Combines one Referenznummer, a list of per-ticket BarcodeResult entries and shared barcode,
 * image and print outputs into one result with a fixed element order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    [XmlRoot]
    public sealed class BarcodeResultV2
    {
        [XmlElement(Order = 1)]
        public string Referenznummer { get; set; }

        /// <summary>
        /// A public field written as repeated StatischeBerechtigung elements; it starts as an empty
        /// list.
        /// </summary>
        [XmlElement(ElementName = "StatischeBerechtigung", Order = 2)]
        public List<BarcodeResult> StatischeBerechtigungen = new List<BarcodeResult>();

        [XmlElement(Order = 3)]
        public string BarcodeContentHex { get; set; }

        [XmlElement(Order = 4)]
        public string BarcodeImageBase64 { get; set; }

        [XmlElement(Order = 5)]
        public string PrintViewBase64 { get; set; }
    }
}
