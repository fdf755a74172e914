using Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.GruppenVerwaltung;

using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dralelin.DataTransferObjects.Modules.WL.VerfuegbarkeitsDarstellung.GruppenVerwaltung.Domain
{
    /// <summary>
    /// Diese Klasse enthält (Fahr-)Mitarbeiter (Diensthabende der Gruppe), die einer mobilen Gruppe (MobileGruppe) angehören.
    /// </summary>
    public sealed class Diensthabender
    {
        /// <summary>
        /// Die DralelinId des Diensthabenden.
        /// </summary>
        public string Dienstnummer { get; set; }

        /// <summary>
        /// Serialized in place of the bool so the XML element carries 1 or 0; any value other than
        /// 1, including 2, reads back as false.
        /// </summary>
        [XmlElement("Gruppenfuehrung")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int GruppenfuehrungInt { get => Gruppenfuehrung ? 1 : 0; set => Gruppenfuehrung = value == 1; }

        /// <summary>
        /// Excluded from XML because GruppenfuehrungInt already writes the same value under the
        /// element name Gruppenfuehrung.
        /// </summary>
        [XmlIgnore]
        public bool Gruppenfuehrung { get; set; }
    }

    /// <summary>
    /// Diese Klasse enthält Gruppen, die Fahrzeuge fahren.
    /// </summary>
    public sealed class MobileGruppe
    {
        /// <summary>
        /// Der Name der mobilen Gruppe.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Der Status der mobilen Gruppe.
        /// </summary>
        [XmlElement("Status")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int GruppenStatusInt
        {
            // Maps each status to its fixed XML code 1 to 5; a status outside this list throws, so
            // a new enum member needs a code here and in the setter.
            get
            {
                return Status switch
                {
                    GruppenStatus.Verfuegbar => 1,
                    GruppenStatus.NichtVerfuegbar => 2,
                    GruppenStatus.Pause => 3,
                    GruppenStatus.Unbekannt => 4,
                    GruppenStatus.InFahrt => 5,
                    _ => throw new System.NotSupportedException($"Der Status: {Status} wird nicht unterstützt"),
                };
            }
            set
            {
                // Codes outside 1 to 5, including 0, throw during XML reading, so the whole group
                // fails to load instead of defaulting to a status.
                Status = value switch
                {
                    1 => GruppenStatus.Verfuegbar,
                    2 => GruppenStatus.NichtVerfuegbar,
                    3 => GruppenStatus.Pause,
                    4 => GruppenStatus.Unbekannt,
                    5 => GruppenStatus.InFahrt,
                    _ => throw new System.NotSupportedException($"Der Wert: {value} wird nicht unterstützt"),
                };
            }
        }

        /// <summary>
        /// Die Kategorie der mobilen Gruppe.
        /// </summary>
        public string Kategorie { get; set; }

        /// <summary>
        /// Not written to XML directly; GruppenStatusInt carries it as the element Status.
        /// </summary>
        [XmlIgnore()]
        public GruppenStatus Status { get; set; }

        /// <summary>
        /// Die Linie der mobilen Gruppe.
        /// </summary>
        public string Linie { get; set; }

        /// <summary>
        /// Die Haltestelle der mobilen Gruppe.
        /// </summary>
        public string Haltestelle { get; set; }

        /// <summary>
        /// Die Fahrtrichtung der mobilen Gruppe.
        /// </summary>
        [XmlElement("Fahrtrichtung")]
        public string FahrtRichtung { get; set; }

        /// <summary>
        /// Die Koordinaten der mobilen Gruppe.
        /// </summary>
        public MobileGruppeKoordinaten Koordinaten { get; set; }

        /// <summary>
        /// Die Dienstnummern der Mitarbeiter, die zur mobilen Gruppe dienstlich zugeordnet sind.
        /// </summary>
        public List<Diensthabender> Diensthabende { get; set; }

        /// <summary>
        /// Die Zusatztexte der mobilen Gruppe.
        /// </summary>
        public string Zusatztext { get; set; }

        public string ErrorText { get; set; }
    }

    /// <summary>
    /// Position written as the short elements Long and Lat; unlike TagCoordinates these are not
    /// nullable, so an absent position reads as 0.
    /// </summary>
    public sealed class MobileGruppeKoordinaten
    {
        [XmlElement("Long")]
        public double Longitude { get; set; }

        [XmlElement("Lat")]
        public double Latitude { get; set; }
    }
}
