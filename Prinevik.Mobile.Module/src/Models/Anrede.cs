namespace Prinevik.Mobile.Module.Models
{
	/// <summary>
	/// Salutation from the master data; Geschlecht is its gender letter (M, W, D, J).
	/// </summary>
	public sealed class Anrede
	{
		public required string Id { get; set; }

		public required string Bezeichnung { get; set; }

		public string? Geschlecht { get; set; }
	}
}
