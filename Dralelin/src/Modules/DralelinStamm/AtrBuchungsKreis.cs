/*
 * Database entity mapped to table ATR_BuchungsKreis and identified by MandantId together with
 * BuchungsKreisId, with validation attributes on its editable fields. IdEquals matches it against
 * an overview row by that pair, and ToSelection projects it to a code/description pair.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using Dralelin.Infrastructure;
using Dralelin.Modules.DralelinStamm;
using Briraria;
using Briraria.Domain;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.DralelinStamm;

[Table("ATR_BuchungsKreis")]
public sealed class AtrBuchungsKreis : DbEntity, IHasOverviewIdComparable<AtrBuchungsKreisOverview>
{
    [Column("Mandant_Id")]
    public int MandantId { get; set; }

    [LocalizedRequired]
    [LocalizedRange(1, 2000000000)]
    [Column("BuchungsKreis_Id")]
    [Display(Name = "Buchungskreis ID")]
    public int BuchungsKreisId { get; set; }
        
    [LocalizedRequired]
    [LocalizedStringLength(50, MinimumLength = 2)]
    [Display(Name = nameof(Bezeichnung))]
    public string Bezeichnung { get; set; }

    [LocalizedStringLength(20)]
    [Display(Name = "Gläubiger Nr.")]
    public string GlauebigerNummer { get; set; }

    public override string ToString()
    {
        // Example: BuchungsKreisId 7 and MandantId 1 give "AtrBuchungsKreis; ID=7; MandantId=1;".
        return $"{GetType().Name}; ID={BuchungsKreisId}; MandantId={MandantId};";
    }

    /// <summary>
    /// Create an AtrBuchungsKreisSelection from this Buchungskreis
    /// </summary>
    /// <returns></returns>
    public AtrBuchungsKreisSelection ToSelection()
    {
        // MandantId is dropped; only the id becomes Code and Bezeichnung becomes Description.
        return new AtrBuchungsKreisSelection
               {
                   Code = BuchungsKreisId,
                   Description = Bezeichnung
               };
    }

    public bool IdEquals(AtrBuchungsKreisOverview overview)
    {
        // Both parts must match; a null overview throws NullReferenceException.
        return BuchungsKreisId == overview.BuchungsKreisId && MandantId == overview.MandantId;
    }
}
