/*
 * Entity for a numeric id range with first, last and next values, a validity start and grouping
 * texts. The four required string members must be set in every object initializer, and IdEquals
 * matches overview rows by ZahlenraumId and MandantId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Dralelin.Infrastructure;
using Dralelin.Modules.DralelinStamm;
using Briraria.Domain;
using Briraria.Domain.Annotations;
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.DralelinStamm;

public sealed class AtrIdGenZahlenraum : DbEntity, IHasOverviewIdComparable<AtrIdGenZahlenraumOverview>
{
    public int ZahlenraumId { get; set; }
    public int MandantId { get; set; }
    public required string ZahlenraumGruppe { get; set; }
    public required string Bezeichnung { get; set; }
    public bool Aktiv { get; set; }
    public bool Bearbeitbar { get; set; }
    public required string Modul { get; set; }
    public required string Objekt { get; set; }

    public string Bereich { get; set; }
    public int? Buchungskreis { get; set; }
    public string Art { get; set; }

    /// <summary>
    /// FirstId and LastId are checked against each other, so FirstId 500 with LastId 499 breaks the
    /// declared ordering; Range allows 0 to 4294967295, which is beyond int.
    /// </summary>
    [LocalizedRequired]
    [Display(Name = "1. ID")]
    [LessThanOrEqualTo(nameof(LastId))]
    [Range(typeof(long), "0", "4294967295")]
    public long FirstId { get; set; }

    [LocalizedRequired]
    [Display(Name = "Letzte ID")]
    [GreaterThanOrEqualTo(nameof(FirstId))]
    [Range(typeof(long), "0", "4294967295")]
    public long LastId { get; set; }

    /// <summary>
    /// NextId carries no annotations, so nothing in this class keeps it between FirstId and LastId.
    /// </summary>
    public long NextId { get; set; }

    [LocalizedRequired]
    [Display(Name = "Gültig von")]
    public DateTime ValidFrom { get; set; }

    public bool IdEquals(AtrIdGenZahlenraumOverview overview)
    {
        return ZahlenraumId == overview.ZahlenraumId && MandantId == overview.MandantId;
    }

    public override string ToString()
    {
        return Bezeichnung;
    }
}
