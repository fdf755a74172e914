/*
 * Incident holder: an EbeVorfallPartner with two extra flags, cloned together with all base
 * fields.
 */
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem.EBE
{
    public sealed class EbeVorfallInhaber : EbeVorfallPartner
    {
        [Display(Name = "Ohne festen Wohnsitz")]
        public bool OhneFestenWohnsitz { get; set; }
        public bool Hausverbot { get; set; }

        public override EbeVorfallPartner Clone()
        {
            var result = new EbeVorfallInhaber
            {
                OhneFestenWohnsitz = this.OhneFestenWohnsitz,
                Hausverbot = this.Hausverbot,
            };
            // The object initializer copies only the two subclass flags. SetupClone then fills in
            // the inherited fields; without it the clone would have only those two flags set.
            this.SetupClone(result);
            return result;
        }
    }
}
