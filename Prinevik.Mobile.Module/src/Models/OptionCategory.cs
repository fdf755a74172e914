/*
 * Option categories; Sonstiges is an alias that shares Profile's value 2, so the two compare
 * equal.
 */
namespace Prinevik.Mobile.Module.Models
{
	public enum OptionCategory
	{
		Einstellungen,
		More,
		Profile,
		Checkout,
		Sonstiges = Profile
	}
}
