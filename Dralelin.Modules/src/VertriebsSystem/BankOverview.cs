using Briraria;
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Bankübersicht
/// </summary>
public sealed class BankOverview : DbEntity {

	/// <summary>
	/// TabId
	/// </summary>
	[Display(AutoGenerateField = false)]
	public int TabId { get; set; }

	/// <summary>
	/// Bankleitzahl
	/// </summary>
	public string? Bankleitzahl { get; set; }

	/// <summary>
	/// Geldinstitut
	/// </summary>
	public string? Geldinstitut { get; set; }

	/// <summary>
	/// BIC
	/// </summary>
	public string? Bic { get; set; }
}
