namespace Prinevik.Mobile.Module.Models
{
	/// <summary>
	/// The preferred payment method, kept in local storage by its payment id.
	/// </summary>
	public sealed record ZahlungsmethodeFavorit(string Id);
}
