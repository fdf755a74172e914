/*
 * Persisted price entry for a product within a tariff version, graduated by KindStaffelung.
 * Validation attributes bound the name and the price, and GetId and SetId route the base entity id
 * to PreisMatrixGeschwisterStaffelungId.
 */
using System.ComponentModel.DataAnnotations;
using Dralelin.Modules.VertriebsSystem;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.Tarif.PreisMatrix;

public sealed class PreisMatrixGeschwisterStaffelung : DbEntity<int>
{
    public int VersionId { get; set; }

    public int PreisMatrixGeschwisterStaffelungId { get; set; }

    [LocalizedRequired]
    [Display(Name = "Produkt")]
    public int ProduktId { get; set; }

    /// <summary>
    /// Must be 2 to 50 characters, with no leading or trailing whitespace.
    /// </summary>
    [LocalizedRequired]
    [LocalizedStringLength(50, MinimumLength = 2)]
    [NoLeadingTrailingWhitespace]
    public string? Bezeichnung { get; set; }

    [LocalizedRequired]
    [Display(Name = "Kindstaffelung")]
    public KindStaffelung KindStaffelung { get; set; }

    /// <summary>
    /// The range caps the share at 999999 cents, which is 9,999.99 euros; a value of 1250 means
    /// 12.50 euros.
    /// </summary>
    [LocalizedRequired]
    [Display(Name = "Preis Eigenanteil in Eurocent")]
    [LocalizedRange(0, 999999)]
    public int EigenanteilInEuroCent { get; set; }

    public override int GetId()
    {
        return PreisMatrixGeschwisterStaffelungId;
    }

    public override void SetId(int id)
	{
        PreisMatrixGeschwisterStaffelungId = id;
    }
}
