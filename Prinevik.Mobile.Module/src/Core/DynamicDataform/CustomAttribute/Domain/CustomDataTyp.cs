/*
 * Kinds of custom data form fields; the explicit numbers keep each member's integer value fixed
 * even if members are reordered.
 */
namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.Domain
{
	public enum CustomDataTyp
	{
		List = 0,
		StationSelection = 1,
		AddressSelection = 2,
		Boolean = 3,
		Enum = 4,
		Integer = 5,
		Button = 6,
		HinweisText = 7,
		MultiLineAndMultiColumnText = 8,
		Seperator = 9,
		Photo = 10
	}
}
