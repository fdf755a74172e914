/*
 * Country entity with validated text lengths, a sort order and flags; LandId alone identifies it
 * for IdEquals and ToString. LandId and PostKZ take 1 to 3 characters, Bezeichnung 2 to 100, ISO2
 * at most 2, ISO3 at most 3 and TLD at most 4.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Dralelin.Infrastructure;
using Briraria.Domain;
using Briraria.Domain.Annotations;
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.DralelinStamm;

public sealed class AtrLand : DbEntity , IHasOverviewIdComparable<AtrLandOverview>
{
    #region entity fields
    [LocalizedRequired]
    [LocalizedStringLength(3, MinimumLength = 1)]
    [Display(Name = "Land ID")]
    public string LandId { get; set; }

    [LocalizedRequired]
    [LocalizedStringLength(100, MinimumLength = 2)]
    [Display(Name = "Bezeichnung")]
    public string Bezeichnung { get; set; }


    [LocalizedRequired]
    [LocalizedStringLength(3, MinimumLength = 1)]
    [Display(Name = "Post-KZ")]
    public string PostKZ { get; set; }

    [LocalizedStringLength(2)]
    [Display(Name = "ISO2")]
    public string ISO2 { get; set; }

    [LocalizedStringLength(3)]
    [Display(Name = "ISO3")]
    public string ISO3 { get; set; }

    [LocalizedStringLength(4)]
    [Display(Name = "TLD")]
    public string TLD { get; set; }

    [LocalizedStringLength(10)]
    [Display(Name = "Tel. Vorwahl")]
    public string TelVorwahl { get; set; }

    [LocalizedStringLength(50)]
    [Display(Name = "Nationalität")]
    public string Nationalitaet { get; set; }

    [LocalizedRequired]
    [Display(Name = "Sortierung")]
    [LocalizedRange(0, 999999)]
    public int SortOrder { get; set; }

    [LocalizedRequired]
    [Display(Name = "EU-Mitglied")]
    public bool IsEUMitglied { get; set; }

    /// <summary>
    /// VertriebsAnzeige is the only field here without a required or length annotation.
    /// </summary>
    [Display(Name = "Vertriebsanzeige")]
    public bool VertriebsAnzeige { get; set; }
    #endregion

    /// <summary>
    /// Vergleicht, ob die Ids des Schlüssels mit dem des übergebenen Übersichtsobjekts gleich sind.
    /// </summary>
    /// <returns>true: die Ids stimmen überein, false: einer der Ids unterscheidet sich.</returns>
    /// <param name="overview">Das zu vergleichende Übersichtsobjekt</param>
    public bool IdEquals(AtrLandOverview overview)
    {
        // String == is ordinal and case-sensitive, so "DE" and "de" do not match; two nulls match,
        // and a null overview throws NullReferenceException.
        return LandId == overview.LandId;
    }

    public override string ToString()
    {
        // Example: LandId "AT" gives "AtrLand; ID=AT;", and a null LandId concatenates as empty,
        // giving "AtrLand; ID=;".
        return GetType().Name + "; ID=" + LandId + ";";
    }
}
