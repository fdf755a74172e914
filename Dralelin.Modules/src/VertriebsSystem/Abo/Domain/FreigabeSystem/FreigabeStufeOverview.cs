/*
 * List row for FreigabeStufe that keeps FreigabePartner as text instead of the FreigabePartner
 * type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace Dralelin.Modules.VertriebsSystem.Abo.Domain.FreigabeSystem
{
    public class FreigabeStufeOverview : DbEntity
    {
        [DisplayName("Verfahren")]
        public string FreigabeVerfahrenId { get; set; }
        public int Stufe { get; set; }

        /// <summary>
        /// AutoGenerateField = false keeps MandantId out of generated columns, so the row still
        /// holds the Mandant without showing it.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int MandantId { get; set; }
        public string FreigabePartner { get; set; }

        [DisplayName("Bonität erforderlich")]
        public bool BonitaetErforderlich { get; set; }

        [DisplayName("IBAN-Verifizierung erforderlich")]
        public bool IbanVerifizierungErforderlich { get; set; }
    }
}
