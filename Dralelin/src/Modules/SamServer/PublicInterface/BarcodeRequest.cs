/*
 * Maps one barcode ticket request from XML: ticket name, validity period, event place, holder
 * data, identification medium and Tarif.
 */
using System;
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    [XmlRoot]
    public class BarcodeRequest
    {
        [XmlElement]
        public string Ticketname { get; set; }

        /// <summary>
        /// An alias of Gueltigkeitsbeginn: both elements are written with the same value, and when
        /// reading, whichever of the two elements comes later in the XML wins.
        /// </summary>
        [XmlElement]
        public DateTime Veranstaltungsstart
        {
            get => Gueltigkeitsbeginn;
            set => Gueltigkeitsbeginn = value;
        }

        [XmlElement]
        public DateTime Gueltigkeitsbeginn { get; set; }

        [XmlElement]
        public DateTime Gueltigkeitsende { get; set; }

        [XmlElement]
        public string Veranstaltungsort { get; set; }

        [XmlElement]
        public string Vorname { get; set; }

        [XmlElement]
        public string Nachname { get; set; }

        [XmlElement]
        public string Geschlecht { get; set; }

        [XmlElement]
        public DateTime? Geburtsdatum { get; set; }

        [XmlElement]
        public string Identifikationsmediumtyp { get; set; }

        [XmlElement]
        public string Identifikationsmediumnummer { get; set; }

        /// <summary>
        /// Defaults to an empty string, so an absent Tarif element yields an empty string rather
        /// than null.
        /// </summary>
        [XmlElement]
        public string Tarif { get; set; } = string.Empty;
    }
}
