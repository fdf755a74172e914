/*
 * Maps the TXSNAWLISTSTATUS attachment element, whose TXA children sit in a different namespace,
 * and turns an XDocument into that object through a shared XmlSerializer.
 */
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Briraria;
using Briraria.Diagnostics;
using Briraria.Storage;

namespace Dralelin.Modules.VdvKa
{
    [XmlRoot(ElementName = "TXSNAWLISTSTATUS", Namespace = "http://vdv/ka/kose/attachments/2", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://vdv/ka/kose/attachments/2")]
    public sealed class SperrlistenStatus
    {
        [XmlElement("TXA", Namespace = "http://vdv/ka/ion/2")]
        public TxA[] TXA { get; set; }

        public static SperrlistenStatus ParseFromXml(XDocument xmlDocument)
        {
            // Elements() on an XDocument yields only the root, so this is the root element. A
            // document without a root makes First() throw InvalidOperationException rather than
            // return null.
            var first = xmlDocument.Elements().First();
            SperrlistenStatus sperrlistenStatus = null;
            if (first != null)
            {
                // The serializer reads from this reader positioned on the root, and a root with
                // another name or namespace makes Deserialize throw.
                using var node = first.CreateReader();
                sperrlistenStatus = (SperrlistenStatus) XmlSerializerInstanceHolder<SperrlistenStatus>.Serializer.Deserialize(node);
            }
            return sperrlistenStatus;
        }


    }
}
