/*
 * Pairs a validated Kontrollart entity with a plain overview type that holds the same three
 * values. IdEquals matches an entity to its overview row by KontrollartId and MandantId.
 */
using Dralelin;
using Dralelin.Infrastructure;
using Briraria.Domain.Annotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#nullable enable

namespace Dralelin.Modules.DralelinStamm
{
    public sealed class TbKontrollart : DbEntity, IHasOverviewIdComparable<TbKontrollartOverview>
    {
        public int MandantId { get; set; }

        [LocalizedRequired]
        [LocalizedStringLength(4, MinimumLength = 1)]
        [Display(Name = "Kontrollart ID")]
        public string KontrollartId { get; set; } = null!;

        [LocalizedRequired]
        [LocalizedStringLength(50, MinimumLength = 2)]
        [Display(Name = "Bezeichnung")]
        public string Bezeichnung { get; set; } = null!;

        /// <summary>
        /// String == compares ordinally and case-sensitively, so "ab" and "AB" are different ids.
        /// Bezeichnung is ignored.
        /// </summary>
        public bool IdEquals(TbKontrollartOverview overview)
            => (KontrollartId == overview.KontrollartId) && (MandantId == overview.MandantId);

        /// <summary>
        /// KontrollartId "K1" in client 2 gives "TbKontrollart; ID=K1; MandantId=2;".
        /// </summary>
        public override string ToString()
            => $"{GetType().Name}; ID={KontrollartId}; MandantId={MandantId};";
    }

    public sealed class TbKontrollartOverview : DbEntity
    {
        public int    MandantId     { get; set; }
        public string KontrollartId { get; set; } = null!;
        public string Bezeichnung   { get; set; } = null!;
    }
}
