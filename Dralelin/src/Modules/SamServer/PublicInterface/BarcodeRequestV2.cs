/*
 * Batches several BarcodeRequest tickets, each a repeated Ticket element with no wrapper, under
 * one Referenznummer.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    [XmlRoot]
    public class BarcodeRequestV2
    {
        [XmlElement("Ticket")]
        public List<BarcodeRequest> Tickets { get; set; }

        [XmlElement]
        public string Referenznummer { get; set; }
    }
}
