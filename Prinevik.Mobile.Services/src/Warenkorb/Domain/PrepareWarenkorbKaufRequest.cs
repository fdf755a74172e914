/*
 * Requests preparation of a cart purchase. The cart is optional and error simulation is off by
 * default.
 */
namespace Prinevik.Mobile.Services.Warenkorb.Domain;

public sealed class PrepareWarenkorbKaufRequest
{
    public Warenkorb? Warenkorb { get; set; }

    public bool SimulatePaymentTriggerTransactionError { get; set; } = false;
}
