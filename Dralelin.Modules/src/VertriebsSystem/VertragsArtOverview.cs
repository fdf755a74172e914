/*
 * Lightweight row with a contract type's id and name; the id is displayed as "Id".
 */
using System.ComponentModel;

namespace Dralelin.Modules.VertriebsSystem;

public sealed class VertragsArtOverview : DbEntity
{
	[DisplayName("Id")]
	public string VertragsArtId { get; set; } = string.Empty;

	public string Bezeichnung { get; set; } = string.Empty;
}
