namespace Prinevik.Mobile.Module.Models
{
	/// <summary>
	/// Academic title from the master data.
	/// </summary>
	public sealed class Titel
	{
		public required string Id { get; set; }

		public required string Bezeichnung { get; set; }
	}
}
