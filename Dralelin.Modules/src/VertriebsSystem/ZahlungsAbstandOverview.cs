/*
 * Lightweight row with a payment interval's id and name; the id is displayed as "Id".
 */
using System.ComponentModel;

namespace Dralelin.Modules.VertriebsSystem;

public sealed class ZahlungsAbstandOverview : DbEntity
{
	[DisplayName("Id")]
	public string ZahlungsAbstandId { get; set; } = string.Empty;

	public string Bezeichnung { get; set; } = string.Empty;
}
