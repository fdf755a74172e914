/*
 * Police involvement in an incident: station, officer, complaint flag and a linked police-station
 * object.
 */
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem.EBE
{
    public sealed class EbeVorfallPolizei
    {
        [Display(Name = "ID")]
        public int Id { get; set; }
        public string Revier { get; set; }

        [Display(Name = "Name des Beamten")]
        public string BeamtenName { get; set; }

        [Display(Name = "Starfantrag eingereicht")]
        public bool StrafantragEingereicht { get; set; }

        [Display(Name = "Polizeirevier")]
        public EbePolizeiRevier PolizeiRevier { get; set; }

        /// <summary>
        /// Uses the Revier string, not PolizeiRevier, for display. Null parts concatenate as empty,
        /// for example "Nord: ".
        /// </summary>
        public override string ToString() => Revier + ": " + BeamtenName;
    }
}
