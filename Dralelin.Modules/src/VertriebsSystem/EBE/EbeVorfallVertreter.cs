/*
 * Representative of an incident partner, which adds a VertreterRolle on top of the shared partner
 * fields.
 */
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem.EBE
{
    public sealed class EbeVorfallVertreter : EbeVorfallPartner
    {
        [Display(Name = "Vertreterrolle")]
        public VertreterRolle VertreterRolle { get; set; }

        public override EbeVorfallPartner Clone()
        {
            var result = new EbeVorfallVertreter
            {
                VertreterRolle = this.VertreterRolle,
            };
            // Copies the inherited fields after VertreterRolle is set, so the clone is complete.
            this.SetupClone(result);
            return result;
        }
    }
}
