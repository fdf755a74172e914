/*
 * Holds a solidarity-model price per customer and product number for a tariff version, plus a
 * flattened overview row for lists. The editable entity identifies the customer by a KundeKey. The
 * overview carries only the display string KundeBezeichnung. Both classes expose their own id
 * property as the base entity id.
 */
using System.ComponentModel.DataAnnotations;
using Dralelin.Modules.VertriebsSystem;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.Tarif.PreisMatrix;

public sealed class PreisMatrixSolidarModell : DbEntity<int>
{
    public int VersionId { get; set; }

    public int PreisMatrixSolidarModellId { get; set; }

	/// <summary>
	/// Must be 2 to 50 characters, with no leading or trailing whitespace.
	/// </summary>
	[LocalizedRequired]
	[LocalizedStringLength(50, MinimumLength = 2)]
	[NoLeadingTrailingWhitespace]
	public string? Bezeichnung { get; set; }

    /// <summary>
    /// KundeKey equality compares customer number, mandant and company code, so two keys with the
    /// same customer number but another mandant or company code count as different customers.
    /// </summary>
    [LocalizedRequired]
    [Display(Name = "Kunde")]
    public KundeKey? Kunde { get; set; }

    /// <summary>
    /// The lower bound 0 rejects negative product numbers; any non-negative int passes.
    /// </summary>
    [LocalizedRequired]
    [Display(Name = "Produktnummer")]
    [LocalizedRange(0, int.MaxValue)]
    public int ProduktNummer { get; set; }

    /// <summary>
    /// Same bound as the other price entries: 0 to 999999 cents.
    /// </summary>
    [LocalizedRequired]
    [Display(Name = "Solidarpreis Eigenanteil in Eurocent")]
    [LocalizedRange(0, 999999)]
    public int EigenanteilInEuroCent { get; set; }

    public override int GetId()
    {
        return PreisMatrixSolidarModellId;
    }

    public override void SetId(int id)
	{
        PreisMatrixSolidarModellId = id;
    }
}

/// <summary>
/// Overview row; it cannot be mapped back to a KundeKey because only the customer's display text is
/// kept.
/// </summary>
public sealed class PreisMatrixSolidarModellOverview : DbEntity<int>
{
    public int PreisMatrixSolidarModellId { get; set; }

    public string? Bezeichnung { get; set; }

    public string? KundeBezeichnung { get; set; }

    public int ProduktNummer { get; set; }

    public int EigenanteilInEuroCent { get; set; }

    public override int GetId()
    {
        return PreisMatrixSolidarModellId;
    }

    public override void SetId(int id)
	{
        PreisMatrixSolidarModellId = id;
    }
}
