/*
 * Maps one row of the SEPA bank directory table: an integer TabId plus optional sort code, BIC,
 * institution name, street, city and a nullable Postbank giro flag. The length and
 * no-leading/trailing-whitespace attributes constrain input, and Strasse maps to a column spelled
 * with ß.
 */
using Briraria;
using Briraria.Diagnostics;
using Briraria.Domain.Annotations;
using MessagePack;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using static Dralelin.Infrastructure.Constants;
using static Dralelin.Infrastructure.TableNameConstants;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Bank
/// </summary>
[Table("SEPA_Bankenverzeichnis")]
[MessagePackObject]
public sealed class Bank : DbEntity<int> {

	/// <summary>
	/// TabId
	/// </summary>
	[Display(Name = "ID")]
	[LocalizedRequired]
	[Key(100)]
	[Column("Tab_ID")]
	public int TabId { get; set; }

	/// <summary>
	/// Bankleitzahl
	/// </summary>
	[LocalizedStringLength(15)]
	[NoLeadingTrailingWhitespace]
	[Key(101)]
	public string? Bankleitzahl { get; set; }

	/// <summary>
	/// BIC
	/// </summary>
	[LocalizedStringLength(11)]
	[Key(102)]
	public string? BIC { get; set; }

	/// <summary>
	/// Geldinstitut
	/// </summary>
	[LocalizedStringLength(60)]
	[NoLeadingTrailingWhitespace]
	[Key(103)]
	public string? Geldinstitut { get; set; }

	/// <summary>
	/// Strasse
	/// </summary>
	[Display(Name = "Straße")]
	[LocalizedStringLength(35)]
	[NoLeadingTrailingWhitespace]
	[Key(104)]
	[Column("Straße")]
	public string? Strasse { get; set; }

	/// <summary>
	/// Ort
	/// </summary>
	[LocalizedStringLength(35)]
	[NoLeadingTrailingWhitespace]
	[Key(105)]
	public string? Ort { get; set; }

	/// <summary>
	/// Postbankgiro
	/// </summary>
	[Key(106)]
	public bool? PostbankGiro { get; set; }

	/// <summary>
	/// Get Id : TabId
	/// </summary>
	/// <returns>TabId</returns>
	public override int GetId() {
		// TabId is the integer identity for the generic DbEntity base, so GetId and TabId always
		// agree.
		return TabId;
	}
}
