/*
 * Estimated physical description of an incident partner, with a one-line summary for display.
 */
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem.EBE
{
    public sealed class EbeVorfallPartnerAussehen
    {
        [Display(Name = "ID")]
        public int Id { get; set; }

        [Display(Name = "Mandant ID")]
        public int MandantId { get; set; }

        /// <summary>
        /// Both estimates are plain ints, so an unset value shows as 0.
        /// </summary>
        [Display(Name = "Geschätzte Größe (cm)")]
        public int GeschaetzteGroesseInCm { get; set; }

        [Display(Name = "Geschätztes Alter (Jahre)")]
        public int GeschaetztesAlterInJahren { get; set; }

        public Haarfarbe Haarfarbe { get; set; }

        [Display(Name = "Besodnere Merkmale")]
        public string BesondereMerkmaleFreitext { get; set; }

        /// <summary>
        /// For example, 180 cm and 35 years give "Größe: 180 cm, Alter: 35 Jahre, Haarfarbe: "
        /// followed by the colour's Description. Haarfarbe is read without a null-conditional.
        /// </summary>
        public override string ToString() => $"Größe: {GeschaetzteGroesseInCm} cm, Alter: {GeschaetztesAlterInJahren} Jahre, Haarfarbe: {this.Haarfarbe.Description}";
    }
}
