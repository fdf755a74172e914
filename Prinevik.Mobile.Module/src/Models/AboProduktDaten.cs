namespace Prinevik.Mobile.Module.Models
{
	/// <summary>
	/// Subscription data of a product; -1 means the product has no subscription offer.
	/// </summary>
	public sealed class AboProduktDaten
	{
		public int AboProduktAngebotId { get; set; } = -1;
	}
}
