using Briraria;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DisplayNameAttribute = System.ComponentModel.DisplayNameAttribute;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// AnschriftartOverview
/// </summary>
public sealed class AnschriftArtOverview : DbEntity {
	/// <summary>
	/// AnschriftArt
	/// </summary>
	[Display(AutoGenerateField = false)]
	public AnschriftArtTyp AnschriftArtTyp { get; set; }

	/// <summary>
	/// Anschriftstyp
	/// </summary>
	[DisplayName("Anschriftstyp")]
	public string AnschriftsTypString => EnumCodeLongTextAttribute.GetCode<AnschriftArtTyp>(AnschriftArtTyp) + " - " + EnumCodeLongTextAttribute.GetLongText<AnschriftArtTyp>(AnschriftArtTyp);

	/// <summary>
	/// Aktiv
	/// </summary>
	[Display(AutoGenerateField = false)]
	public bool Aktiv { get; set; }

	/// <summary>
	/// Anschriftstyps-ID
	/// </summary>
	[DisplayName("Id")]
	public string AnschriftArtId { get; set; } = string.Empty;

	/// <summary>
	/// Bezeichnung
	/// </summary>
	public string Bezeichnung { get; set; } = string.Empty;
}
