/*
 * Defines the XmlSerializer mappings for an acknowledgement (TxA), a structured transaction Id and
 * the common txbase header, plus a response wrapper rooted at detail. TxBase works in both
 * directions. ParseFromXDocument finds the first txbase element in a tree and deserializes it,
 * while CreateXmlNode builds a txbase element by hand and converts it into an XmlNode for a given
 * XmlDocument. The hand-built output does not follow the serializer attributes, so a change to one
 * side must be repeated on the other.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Briraria;
using Briraria.Diagnostics;
using Briraria.Storage;

namespace Dralelin.Modules.VdvKa
{
    /// <summary>
    /// Quittung
    /// </summary>
    [XmlRoot(Namespace = "http://vdv/ka/ion/2", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://vdv/ka/ion/2")]
    public sealed class TxA
    {
        /// <summary>
        /// txbase is unqualified, while the other elements here name no namespace and so take the
        /// type's ion/2 namespace.
        /// </summary>
        [XmlElement(ElementName = "txbase", Namespace = "")] public TxBase Txbase { get; set; }
        [XmlElement(ElementName = "transEmpfaenger_ID")] public string TransEmpfaengerId { get; set; }
        [XmlElement(ElementName = "transEmpfaengerRolle")] public KommunikationsParterRolle TransEmpfaengerRolle { get; set; }
        [XmlElement(ElementName = "transTransaktion_ID", Type = typeof(TransaktionIdType))] public TransaktionIdType TransTransaktionId { get; set; }
        [XmlElement(ElementName = "transOrigID", Namespace = "")] public TransaktionIdType TransOrigID { get; set; }
        /// <summary>
        /// The rejection reason is a plain number, and a missing element leaves it at 0.
        /// </summary>
        [XmlElement(ElementName = "transAblehnungGrund")] public int TransAblehnungsGrund { get; set; }
    }

    /// <summary>
    /// Three-part transaction Id made of sequence number, sender role and sender Id, reused by TxA,
    /// TxBase and TxBaseResponse.
    /// </summary>
    [XmlRoot("transTransaktion_ID")]
    public sealed class TransaktionIdType
    {
        [XmlElement(ElementName = "transSequenznummer")] public long TransSequenznummer { get; set; }
        [XmlElement(ElementName = "transSenderRolle")] public KommunikationsParterRolle TransSenderRolle { get; set; }
        /// <summary>
        /// Unsigned, so a negative value in the XML fails to deserialize.
        /// </summary>
        [XmlElement(ElementName = "transSender_ID")] public uint TransSenderId { get; set; }
        
    }

    /// <summary>
    /// The root is txbase with an empty namespace, matching TxBaseNodeName.
    /// </summary>
    [XmlRoot(Namespace = "", IsNullable = false, ElementName = "txbase")]
    [XmlType(AnonymousType = true)]
    public sealed class TxBase
    {
        /// <summary>
        /// Shared by the lookup in ParseFromXDocument and by CreateXElement, so reading and writing
        /// use the same element name.
        /// </summary>
        public const string TxBaseNodeName = "txbase";

        // für Datenbankzwecke
        public int? DatabaseId { get; set; }

        /// <summary>
        /// CreateXElement writes this value twice: as description text in transAuftrag and as a
        /// number in transTransaktionsTyp.
        /// </summary>
        public TransTransaktionsTyp TransAuftrag { get; set; }
        
        [XmlElement(ElementName = "transEmpfaenger_ID")]
        public int TransEmpfaengerId { get; set; }
        
        [XmlElement(ElementName = "transEmpfaengerRolle")]
        public KommunikationsParterRolle TransEmpfaengerRolle { get; set; }

        /// <summary>
        /// TransStatus and the signature, counter, type and version properties below carry no
        /// XmlElement name and are mapped under their property names. Of these, CreateXElement
        /// writes only transWiederholungsZaehler.
        /// </summary>
        public uint TransStatus { get; set; }

        [XmlElement(ElementName = "transTransaktion_ID", Type = typeof(TransaktionIdType))]
        public TransaktionIdType TransTransaktionId { get; set; }

        [XmlElement(ElementName = "transTransaktionsZeitpunkt")] 
        public DateTime TransTransaktionsZeitpunkt { get; set; }

        public byte[] TransSignatur { get; set; }
        public uint TransWiederholungsZaehler { get; set; }
        public uint TransSignaturTyp { get; set; }
        public string TransVersion { get; set; }
        public byte[] TransSignaturZertifikat { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor, and it leaves TransTransaktionId
        /// null.
        /// </summary>
        public TxBase()
        {

        }

        /// <summary>
        /// Builds a header for sending. The private constructor first sets the receiver and
        /// transaction Id, then the transaction type is stored.
        /// </summary>
        public TxBase(TransTransaktionsTyp transaktionsTyp, int transEmpfaengerId,
            KommunikationsParterRolle empfaengerRolle, TransaktionIdType transaktionsId) :
        this(transEmpfaengerId, empfaengerRolle, transaktionsId)
        {
            TransAuftrag = transaktionsTyp;
        }

        /// <summary>
        /// Rejects a null transaktionsId, since CreateXElement reads its three members without
        /// checks.
        /// </summary>
        private TxBase(int transEmpfaengerId,
            KommunikationsParterRolle empfaengerRolle, TransaktionIdType transaktionsId)
        {
            Assert.NotNull(transaktionsId, nameof(transaktionsId));
            TransEmpfaengerId = transEmpfaengerId;
            TransEmpfaengerRolle = empfaengerRolle;
            TransTransaktionId = transaktionsId;
        }

        /// <summary>
        /// Uses the enum value's description when it has one, otherwise its name, for example
        /// TXSAUFA when no description is attached.
        /// </summary>
        public string TransAuftragDescription
        {
            get
            {
                var description = TransAuftrag.GetDescription();
                if (string.IsNullOrEmpty(description))
                {
                    description = TransAuftrag.ToString();
                }
                return description;
            }
        }

        public static TxBase ParseFromXDocument(XContainer doc)
        {
            Assert.NotNull(doc, nameof(doc));
            TxBase txBase = null;
            // Descendants with a plain name matches only elements in no namespace, which fits the
            // unqualified txbase. The first match in document order wins, and no match yields
            // null.
            var txbaseElement = doc.Descendants(TxBaseNodeName).FirstOrDefault();
            if (txbaseElement != null)
            {
                using var node = txbaseElement.CreateReader();
                txBase = (TxBase) XmlSerializerInstanceHolder<TxBase>.Serializer.Deserialize(node);
            }
            return txBase;
        }

        /// <summary>
        /// ReadNode creates the node in the given document's context but does not insert it, so the
        /// caller must append it.
        /// </summary>
        public XmlNode CreateXmlNode(XmlDocument document)
        {
            Assert.NotNull(document, nameof(document));
            using var reader = CreateXElement().CreateReader();
            return document.ReadNode(reader);
        }

        /// <summary>
        /// Writes the elements in a fixed order with enums as integers. The send time comes from
        /// DateTime.Now at call time, not from TransTransaktionsZeitpunkt, in a format with no
        /// fractional seconds or time zone. Status, signature and version fields are not written.
        /// </summary>
        private XElement CreateXElement()
        {
            return new XElement(TxBaseNodeName,
                new XElement("transAuftrag", TransAuftragDescription),
                new XElement("transEmpfaenger_ID", TransEmpfaengerId),
                new XElement("transEmpfaengerRolle", (int)TransEmpfaengerRolle),
                new XElement("transTransaktion_ID",
                    new XElement("transSequenznummer", TransTransaktionId.TransSequenznummer),
                    new XElement("transSenderRolle", (int)TransTransaktionId.TransSenderRolle),
                    new XElement("transSender_ID", TransTransaktionId.TransSenderId)),
                new XElement("transTransaktionsTyp", (int)TransAuftrag),
                new XElement("transTransaktionsZeitpunkt",
                    DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss",
                        System.Globalization.CultureInfo.InvariantCulture)),
                new XElement("transWiederholungsZaehler", TransWiederholungsZaehler));
        }
    }

    /// <summary>
    /// Maps a detail element carrying a txbase and the same receiver and transaction fields as TxA,
    /// but no rejection reason.
    /// </summary>
    [XmlRoot("detail")]
    public sealed class TxBaseResponse
    {
        [XmlElement(ElementName = "txbase")] public TxBase Txbase { get; set; }
        [XmlElement(ElementName = "transEmpfaenger_ID")] public string TransEmpfaengerId { get; set; }
        [XmlElement(ElementName = "transEmpfaengerRolle")] public KommunikationsParterRolle TransEmpfaengerRolle { get; set; }
        [XmlElement(ElementName = "transTransaktion_ID", Type = typeof(TransaktionIdType))] public TransaktionIdType TransTransaktionId { get; set; }
        [XmlElement(ElementName = "transOrigID", Type = typeof(TransaktionIdType))] public TransaktionIdType TransOrigID { get; set; }
    }
}
