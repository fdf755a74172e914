/*
 * Pairs a validated UnterbrechungsGrund entity with a plain overview type that carries the same
 * four values, Aktiv included. IdEquals matches an entity to its overview row by
 * UnterbrechungsGrundId and MandantId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Dralelin;
using Dralelin.Infrastructure;

using Briraria.Domain.Annotations;

#nullable enable

namespace Dralelin.Modules.DralelinStamm
{
    public sealed class TbUnterbrechungsGrund : DbEntity, IHasOverviewIdComparable<TbUnterbrechungsGrundOverview>
    {
        public int MandantId { get; set; }


        /// <summary>
        /// Must be 1 to 4 characters long, while Bezeichnung needs 2 to 50.
        /// </summary>
        [LocalizedRequired]
        [LocalizedStringLength(4, MinimumLength = 1)]
        [Display(Name = "Unterbrechungsgrund ID")]
        public string UnterbrechungsGrundId { get; set; } = null!;

        [LocalizedRequired]
        [LocalizedStringLength(50, MinimumLength = 2)]
        [Display(Name = "Bezeichnung")]
        public string Bezeichnung { get; set; } = null!;

        [LocalizedRequired]
        [Display(Name = "Aktiv")]
        public bool Aktiv { get; set; }

        /// <summary>
        /// Aktiv and Bezeichnung are ignored, so a row that differs only in them still counts as
        /// the same. The id comparison is ordinal and case-sensitive.
        /// </summary>
        public bool IdEquals(TbUnterbrechungsGrundOverview overview)
            => (UnterbrechungsGrundId == overview.UnterbrechungsGrundId) && (MandantId == overview.MandantId);

        public override string ToString()
            => $"{GetType().Name}; ID={UnterbrechungsGrundId}; MandantId={MandantId};";
    }

    public sealed class TbUnterbrechungsGrundOverview : DbEntity
    {
        public int    MandantId             { get; set; }
        public string UnterbrechungsGrundId { get; set; } = null!;
        public string Bezeichnung           { get; set; } = null!;
        public bool   Aktiv                 { get; set; }
    }
}
