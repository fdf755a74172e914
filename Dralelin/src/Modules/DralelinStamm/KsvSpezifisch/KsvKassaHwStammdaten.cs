/*
 * Holds one device record: its number plus KassaHwUuId, Marke, Modell, SerienNr and
 * BasisWaehrungCode. Each of these strings is required and at most 255 characters long. IdEquals
 * treats two records as the same when their KassaHwStammdatenId matches, whatever the other fields
 * hold.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Dralelin.Infrastructure;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.DralelinStamm.KsvSpezifisch
{
    public class KsvKassaHwStammdaten : DbEntity, IHasOverviewIdComparable<KsvKassaHwStammdaten>
    {
        [Display(Name = "Gerätenummer")]
        public int KassaHwStammdatenId { get; set; }


        [LocalizedRequired]
        [StringLength(255)]
        [Display(Name = "KassaHwUuId")]
        public string KassaHwUuId { get; set; } = null!;

        [LocalizedRequired]
        [StringLength(255)]
        [Display(Name = "Marke")]
        public string Marke { get; set; } = null!;

        [LocalizedRequired]
        [StringLength(255)]
        [Display(Name = "Modell")]
        public string Modell { get; set; } = null!;

        [LocalizedRequired]
        [StringLength(255)]
        [Display(Name = "SerienNr")]
        public string SerienNr { get; set; } = null!;

        [LocalizedRequired]
        [StringLength(255)]
        [Display(Name = "BasisWaehrungCode")]
        public string BasisWaehrungCode { get; set; } = null!;

        /// <summary>
        /// Identity rests on the number alone, with no client id involved. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public bool IdEquals(KsvKassaHwStammdaten overview)
            => (KassaHwStammdatenId == overview.KassaHwStammdatenId);
    }
}
