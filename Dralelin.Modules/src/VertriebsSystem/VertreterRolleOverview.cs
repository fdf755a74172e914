/*
 * Lightweight row with a representative role's id and name; the id is displayed as "Id".
 */
using System.ComponentModel;

namespace Dralelin.Modules.VertriebsSystem;

public sealed class VertreterRolleOverview : DbEntity
{
	[DisplayName("Id")]
	public string VertreterRolleId { get; set; } = string.Empty;

	public string Bezeichnung { get; set; } = string.Empty;
}
