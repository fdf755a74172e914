/*
 * Requests completion of a cart purchase. The cart, its id and the payment id are required. Two
 * flags, off by default, request simulated errors.
 */
namespace Prinevik.Mobile.Services.Warenkorb.Domain;

public sealed class AccomplishWarenkorbKaufRequest
{
    public required Warenkorb Warenkorb { get; set; }

    public required string WarenkorbId { get; set; }

    public required string PaymentId { get; set; }

    public bool SimulatePaymentAccomplishTransactionError { get; set; } = false;
    public bool SimulateSignierungError { get; set; } = false;
}
