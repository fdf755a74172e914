/*
 * Payment providers pinned to the values 0 to 4; Unknown is 4, so the zero default is LogPay.
 */
namespace Prinevik.Mobile.Services.Warenkorb.Domain;

public enum PaymentProviderType
{
	LogPay = 0,
	TeleCash = 1,
	Payone = 2,
	Evopayments = 3,
	Unknown = 4,
}
