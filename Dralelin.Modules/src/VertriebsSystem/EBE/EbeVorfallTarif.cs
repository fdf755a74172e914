/*
 * Tariff context of an incident: product, tariff version, line data and stations as typed
 * Modules.Tarif objects, next to one free-text control location.
 */
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem.EBE
{
    public sealed class EbeVorfallTarif
    {
        [Display(Name = "ID")]
        public int Id { get; set; }

        [Display(Name = "Tarif Version ID")]
        public int TarifVersionId { get; set; }

        [Display(Name = "Vorfallprodukt")]
        public VtsProdukt EbeVorfallProdukt { get; set; }
        public Modules.Tarif.Linie Linie { get; set; }
        public Modules.Tarif.Linienverlauf Linienverlauf { get; set; }
        public Modules.Tarif.Linienvariante Linienvariante { get; set; }

        [Display(Name = "Kontrollstation")]
        public Modules.Tarif.Station KontrollStation { get; set; }

        /// <summary>
        /// Plain text, held alongside KontrollStation, so a location can be given without a station
        /// object.
        /// </summary>
        [Display(Name = "Kontrollort")]
        public string KontrollOrt { get; set; }

        [Display(Name = "Kontrollverkehrsmittel")]
        public Modules.Tarif.Verkehrsmittel KontrollVerkehrsmittel { get; set; }

        [Display(Name = "Einstiegsstation")]
        public Modules.Tarif.Station EinstiegStation { get; set; }

        [Display(Name = "Austiegsstation")]
        public Modules.Tarif.Station AusstiegStation { get; set; }

        /// <summary>
        /// For example, Id 7 with no product gives "7 - ", because interpolating null yields an
        /// empty string.
        /// </summary>
        public override string ToString() => $"{Id} - {EbeVorfallProdukt}";
    }
}
