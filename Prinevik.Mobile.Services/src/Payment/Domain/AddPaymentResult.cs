/*
 * Wraps the redirect URL, which is required when the object is created.
 */
namespace Prinevik.Mobile.Services.Payment.Domain
{
    public class AddPaymentResult
    {
        public required string RedirectUrl { get; set; }
    }
}
