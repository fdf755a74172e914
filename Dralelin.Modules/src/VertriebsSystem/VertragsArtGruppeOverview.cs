/*
 * Lightweight row with a contract type group's id and name; the id is displayed as "Id".
 */
using System.ComponentModel;

namespace Dralelin.Modules.VertriebsSystem;

public sealed class VertragsArtGruppeOverview : DbEntity
{
	[DisplayName("Id")]
	public string VertragsArtGruppeId { get; set; } = string.Empty;

	public string Bezeichnung { get; set; } = string.Empty;
}
