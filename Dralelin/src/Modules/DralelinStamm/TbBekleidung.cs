/*
 * Clothing catalog entry keyed by BekleidungId within a MandantId. The key is 1 to 4 characters
 * and the name is 2 to 50 characters. IdEquals matches the entry against its TbBekleidungOverview
 * list row.
 */
using System.ComponentModel.DataAnnotations;

using Dralelin.Infrastructure;
using Dralelin.Infrastructure.Database;

using Briraria.Domain.Annotations;

namespace Dralelin.Modules.DralelinStamm;

public sealed class TbBekleidung : DbEntity, IHasOverviewIdComparable<TbBekleidungOverview>
{
    // ReSharper disable once UnusedMemberInSuper.Global
    public int MandantId { get; set; }

    [LocalizedRequired]
    [LocalizedStringLength(4, MinimumLength = 1)]
    [Display(Name = "Bekleidung ID")]
    public string BekleidungId { get; set; }

    [LocalizedRequired]
    [LocalizedStringLength(50, MinimumLength = 2)]
    [Display(Name = "Bezeichnung")]
    public string Bezeichnung { get; set; }

    /// <summary>
    /// Compares only BekleidungId with ordinal string equality, plus MandantId, so an overview
    /// showing an older Bezeichnung still matches. The overview must be non-null.
    /// </summary>
    public bool IdEquals(TbBekleidungOverview overview)
    {
        return this.BekleidungId == overview.BekleidungId && this.MandantId == overview.MandantId;
    }

    public override string ToString()
    {
        return $"{GetType().Name}; ID={this.BekleidungId}; MandantId={this.MandantId};";
    }
}
