using Prinevik.Mobile.Services.Payment.Domain;

namespace Prinevik.Mobile.Services.Warenkorb.Domain;

/// <summary>
/// Payment data for the payment service provider path.
/// </summary>
public sealed class WarenkorbPaymentPsp
{
    /// <summary>
    /// Id für die gewählte PSP-Zahlungsart, falls bereits vorhanden.
    /// Fehlt, falls eine neue Zahlungsart hinzugefüg werden soll!
    /// </summary>
    public required string PaymentMethodId { get; set; }

    /// <summary>
    /// Art der zu verwendeten Zahlung
    /// </summary>
    public PaymentMethodType PaymentMethodType { get; set; }

    /// <summary>
    /// Art des Payment-Providers benötigt bei neuen Zahlungsarten
    /// </summary>
    public PaymentProviderType PaymentProviderType { get; set; }
}
