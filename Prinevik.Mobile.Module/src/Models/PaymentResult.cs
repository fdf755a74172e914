/*
 * Outcomes of a payment; Success is value 0, the default for an unset field.
 */
namespace Prinevik.Mobile.Module.Models
{
	public enum PaymentResult
	{
		Success,
		Error,
		Cancel
	}
}
