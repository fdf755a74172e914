/*
 * Flat incident record of line, route, variant and station data, held only as code and description
 * strings. EbeVorfallTarif holds the same kind of data as typed Modules.Tarif objects, but nothing
 * in this class links the two. Each Display name gives the caption that the UI shows for its
 * field.
 */
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem.EBE
{
    public sealed class EbeVorfallLinie
    {
        [Display(Name = "ID")]
        public int Id { get; set; }

        /// <summary>
        /// Identifies which kind of line data the codes below come from, alongside
        /// LiniendatenVersion.
        /// </summary>
        [Display(Name = "Liniendaten Typ")]
        public EbeLiniendatenTyp LiniendatenTyp { get; set; }

        /// <summary>
        /// The version is kept as free text, so no ordering or format check applies to it.
        /// </summary>
        [Display(Name = "Liniendaten Version")]
        public string LiniendatenVersion { get; set; }

        [Display(Name = "Linie Code")]
        public string LinieCode { get; set; }
        [Display(Name = "Linie Kurzbezeichnung")]
        public string LinieKurzBezeichnung { get; set; }
        [Display(Name = "Linie Beschreibung")]
        public string LinieBeschreibung { get; set; }

        [Display(Name = "Linienverlauf Code")]
        public string LinienverlaufCode { get; set; }
        [Display(Name = "Linienverlauf Beschreibung")]
        public string LinienverlaufBeschreibung { get; set; }

        [Display(Name = "Linienvariante Code")]
        public string LinienvarianteCode { get; set; }
        [Display(Name = "Linienvariante Beschreibung")]
        public string LinienvarianteBeschreibung { get; set; }

        [Display(Name = "Kontrollstation Code")]
        public string KontrollStationCode { get; set; }
        [Display(Name = "Kontrollstation Beschreibung")]
        public string KontrollStationBeschreibung { get; set; }
        /// <summary>
        /// Each station carries its own Wabe string next to code and description. The control
        /// station and the next station are the only ones that have one.
        /// </summary>
        [Display(Name = "Kontrollstation Wabe")]
        public string KontrollStationWabe { get; set; }

        [Display(Name = "Kontrollverkehrsmittel Code")]
        public string KontrollVerkehrsmittelCode { get; set; }
        [Display(Name = "Kontrollverkehrsmittel Beschreibung")]
        public string KontrollVerkehrsmittelBeschreibung { get; set; }

        /// <summary>
        /// Next station after the control point, with the same code, description and Wabe trio as
        /// the control station.
        /// </summary>
        [Display(Name = "Nächste Station Code")]
        public string NaechsteStationCode { get; set; }
        [Display(Name = "Nächste Station Beschreibung")]
        public string NaechsteStationBeschreibung { get; set; }
        [Display(Name = "Nächste Station Wabe")]
        public string NaechsteStationWabe { get; set; }

        /// <summary>
        /// Boarding and alighting stations carry only a code and a description, with no Wabe.
        /// </summary>
        [Display(Name = "Einstiegsstation Code")]
        public string EinstiegStationCode { get; set; }
        [Display(Name = "Einstiegsstation Beschreibung")]
        public string EinstiegStationBeschreibung { get; set; }

        [Display(Name = "Austiegsstation Code")]
        public string AusstiegStationCode { get; set; }
        [Display(Name = "Austiegsstation Beschreibung")]
        public string AusstiegStationBeschreibung { get; set; }

        /// <summary>
        /// Returns just the Id, for example 42 gives "42", so lists showing this object display
        /// only the number.
        /// </summary>
        public override string ToString() => $"{Id}";
    }
}
