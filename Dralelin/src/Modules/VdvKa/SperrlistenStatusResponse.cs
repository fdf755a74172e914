/*
 * Maps the TXSNAWLISTSTATUSRESP response, which carries the list status, counts of rejected and
 * processed entries, the transaction header and the original transaction Id and time. ParseFromXml
 * picks a nested element from a received document and deserializes it with a shared serializer.
 * Failures there are logged, and the method returns null instead of throwing.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Briraria.Diagnostics;
using Briraria.Storage;

namespace Dralelin.Modules.VdvKa
{
    [XmlRoot(ElementName = "TXSNAWLISTSTATUSRESP", Namespace = "http://vdv/ka/kose/2", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://vdv/ka/kose/2")]
    public sealed class SperrlistenStatusResponse
    {
        private static readonly ILog Log = LogManager.GetLog(typeof(SperrlistenStatusResponse));

        [XmlElement(Namespace = "http://vdv/ka/kose/2")]
        public SperrlistenStatus SperrlistenStatus { get; set; }

        /// <summary>
        /// These element names have no namespace, so these children must appear unqualified inside
        /// the response element, unlike SperrlistenStatus.
        /// </summary>
        [XmlElement("anzahlAbgelehnt", Namespace = "")]
        public int AnzahlAbgelehnt { get; set; }

        [XmlElement("anzahlVerarbeitet", Namespace = "")]
        public int AnzahlErfolgreichVerarbeitet { get; set; }

        [XmlElement(ElementName = "txbase", Namespace = "")]
        public TxBase Txbase { get; set; }

        [XmlElement(ElementName = "transOrigID", Namespace = "")]
        public TransaktionIdType TransOrigID { get; set; }

        [XmlElement(ElementName = "transOriginalZeit", Namespace = "")]
        public DateTime TransOriginalZeit { get; set; }

        public static SperrlistenStatusResponse ParseFromXml(XDocument xmlDocument)
        {
            Assert.NotNull(xmlDocument, nameof(xmlDocument));
            // Takes the root's first descendant in document order, which is the root's first child
            // element. Deserialization needs that element to be TXSNAWLISTSTATUSRESP in the kose/2
            // namespace. A root without children throws here, before the try block, so that
            // exception reaches the caller.
            var statusElement = xmlDocument.Elements().First().Descendants().First();
            SperrlistenStatusResponse sperrlistenStatus = null;
            try
            {
                if (statusElement != null)
                {
                    using var node = statusElement.CreateReader();
                    sperrlistenStatus = (SperrlistenStatusResponse) XmlSerializerInstanceHolder<SperrlistenStatusResponse>.Serializer.Deserialize(node);
                }
            }
            catch (Exception ex)
            {
                // Any deserialization error, such as a wrong element name or an unparsable number
                // or date, is only logged, and the method then returns null.
                Log.Error("Fehler beim Auslesen des Status aus einem XML", ex);
            }
            return sperrlistenStatus;
        }
    }
}
