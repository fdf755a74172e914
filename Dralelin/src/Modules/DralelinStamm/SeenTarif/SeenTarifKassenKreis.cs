/*
 * Defines a KassenKreis of a client, identified by KassenKreisId within MandantId. Also defines a
 * member-less CodeLongTextEntity<int> subtype that serves as the element type of KassenKreis
 * selection lists.
 */
using Dralelin;
using Dralelin.Infrastructure;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Briraria.Domain.Annotations;

#nullable enable

namespace Dralelin.Modules.DralelinStamm.SeenTarif;

public sealed class SeenTarifKassenKreis : DbEntity, IHasOverviewIdComparable<SeenTarifKassenKreis>
{
    /// <summary>
    /// Carries no validation attributes, unlike KassenKreisId.
    /// </summary>
    public int MandantId { get; set; }

    [LocalizedRequired]
    [LocalizedRange(1, 2_000_000_000)]
    [Display(Name = "Kassenkreisnummer")]
    public int KassenKreisId { get; set; }

    [LocalizedRequired]
    [LocalizedStringLength(50, MinimumLength = 1)]
    [Display(Name = "Kassenkreisname")]
    public string KassenKreisName { get; set; } = null!;


    /// <summary>
    /// The minimum and maximum length are both 1, so Status holds exactly one character.
    /// </summary>
    [LocalizedRequired]
    [LocalizedStringLength(1, MinimumLength = 1)]
    [Display(Name = "Status")]
    public string Status { get; set; } = null!;

    public bool IdEquals(SeenTarifKassenKreis overview)
        => (KassenKreisId == overview.KassenKreisId) && (MandantId == overview.MandantId);

    /// <summary>
    /// KassenKreisId 3 in client 7 prints as "SeenTarifKassenKreis; ID=3; MandantId=7;".
    /// </summary>
    public override string ToString()
        => $"{GetType().Name}; ID={KassenKreisId}; MandantId={MandantId};";
}

public sealed class SeenTarifKassenKreisSelection
    : CodeLongTextEntity<int>
{ }
