using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Dralelin.Infrastructure;
using Dralelin.Infrastructure.Input;
using Briraria.Domain;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.DralelinStamm;

/// <summary>
/// Client master record; MandantId from 1 to 2,000,000,000 is its only key.
/// </summary>
public sealed class AtrMandant : DbEntity, IHasImage, IHasOverviewIdComparable<AtrMandantOverview>
{
    #region entity fields
    [LocalizedRequired]
    [LocalizedRange(1, 2000000000)]
    public int MandantId { get; set; }

    [LocalizedRequired]
    [LocalizedStringLength(50, MinimumLength = 2)]
    [Display(Name = "Bezeichnung")]
    public string Bezeichnung { get; set; }

    /// <summary>
    /// Logo des Mandanten
    /// </summary>
    [Column("Logo")]
    public byte[] Bild { get; set; }

    /// <summary>
    /// The company data and country list are not mapped to columns, so they must be loaded and
    /// saved separately.
    /// </summary>
    [NotMapped]
    public AtrMandantFirma FirmenDaten { get; set; }

    [NotMapped]
    public List<AtrLandSelection> AtrLandSelections { get; set; }
    #endregion

    /// <summary>
    /// Vergleicht, ob die Ids des Schlüssels mit dem des übergebenen Übersichtsobjekts gleich sind.
    /// </summary>
    /// <returns>true: die Ids stimmen überein, false: einer der Ids unterscheidet sich.</returns>
    /// <param name="overview">Das zu vergleichende Übersichtsobjekt</param>
    public bool IdEquals(AtrMandantOverview overview)
    {
        // overview must not be null.
        return MandantId == overview.MandantId;
    }

    public override string ToString()
    {
        return $"{GetType().Name}; ID={MandantId};";
    }
}
