/*
 * Describes the result for one barcode ticket: ids and status, barcode content and image,
 * validity, holder data, price, issue time, texts and a Base64 TXASTBER block. Nullable values
 * have ShouldSerialize methods, so null ones are left out of the XML.
 */
using System;
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    [XmlRoot]
    public class BarcodeResult
    {
        [XmlElement]
        public string BerechtigungsId { get; set; }

        [XmlElement]
        public string Status { get; set; }

        [XmlElement]
        public string BarcodeContentHex { get; set; }

        [XmlElement]
        public string BarcodeImageBase64 { get; set; }

        [XmlElement]
        public DateTime? GueltigAb { get; set; }

        /// <summary>
        /// XmlSerializer calls ShouldSerialize followed by the property name, and a false result
        /// omits the element, so an unset GueltigAb writes nothing instead of an empty or nil
        /// element.
        /// </summary>
        public bool ShouldSerializeGueltigAb()
        {
            return GueltigAb.HasValue;
        }

        [XmlElement]
        public DateTime? GueltigBis { get; set; }

        public bool ShouldSerializeGueltigBis()
        {
            return GueltigBis.HasValue;
        }

        [XmlElement]
        public string Vorname { get; set; }

        [XmlElement]
        public string Nachname { get; set; }

        [XmlElement]
        public string Geschlecht { get; set; }

        [XmlElement]
        public DateTime? Geburtsdatum { get; set; }

        public bool ShouldSerializeGeburtsdatum()
        {
            return Geburtsdatum.HasValue;
        }

        [XmlElement]
        public string Identifikationsmediumtyp { get; set; }

        [XmlElement]
        public string Identifikationsmediumnummer { get; set; }

        /// <summary>
        /// For example, a null price leaves out the element entirely, while a price of 0 is still
        /// written as 0.
        /// </summary>
        [XmlElement]
        public uint? PreisInCent { get; set; }

        public bool ShouldSerializePreisInCent()
        {
            return PreisInCent.HasValue;
        }

        [XmlElement]
        public DateTime? Ausstellungszeit { get; set; }

        public bool ShouldSerializeAusstellungszeit()
        {
            return Ausstellungszeit.HasValue;
        }

        [XmlElement]
        public string Ticketname { get; set; }

        [XmlElement]
        public string Mitnahme { get; set; }

        [XmlElement]
        public string Hinweistext { get; set; }

        /// <summary>
        /// The element name is TXASTBERBase64 in upper case, unlike the property name.
        /// </summary>
        [XmlElement("TXASTBERBase64")]
        public string TxastberBase64 { get; set; }
    }
}
