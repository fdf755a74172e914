namespace Prinevik.Mobile.Services.Warenkorb.Domain;

/// <summary>
/// Reply to the first purchase step; it returns the ids needed to complete the purchase.
/// </summary>
public sealed class PrepareWarenkorbKaufReply
{
    /// <summary>
    /// Gibt die Warenkorb Kennung an
    /// </summary>
    public required string WarenkorbId { get; set; }

    public required string PaymentId { get; set; }

    /// <summary>
    /// Null when the payment needs no redirect to a provider page.
    /// </summary>
    public string? PaymentRedirectUrl { get; set; }
}
