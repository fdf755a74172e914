using Briraria;
using System.ComponentModel;
using DisplayNameAttribute = System.ComponentModel.DisplayNameAttribute;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// AnredeOverview
/// </summary>
public sealed class AnredeOverview : DbEntity {
	/// <summary>
	/// Anrede-ID
	/// </summary>
	[DisplayName("Id")]
	public string AnredeId { get; set; } = string.Empty;

	/// <summary>
	/// Bezeichnung
	/// </summary>
	public string Bezeichnung { get; set; } = string.Empty;

	/// <summary>
	/// Textbaustein
	/// </summary>
	public string? TextBaustein { get; set; }
}
