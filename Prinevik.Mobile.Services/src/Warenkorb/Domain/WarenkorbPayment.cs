// ReSharper disable once CheckNamespace
namespace Prinevik.Mobile.Services.Warenkorb.Domain;

/// <summary>
/// Holds the data for one payment path; SEPA and PSP sit side by side as nullable properties.
/// </summary>
public sealed class WarenkorbPayment
{
    /// <summary>
    /// Direct debit path; it only needs the IBAN.
    /// </summary>
    public WarenkorbPaymentSepa? WarenkorbPaymentSepa { get; set; }

    /// <summary>
    /// Path through the payment service provider.
    /// </summary>
    public WarenkorbPaymentPsp? WarenkorbPaymentPsp { get; set; }
}

public sealed class WarenkorbPaymentSepa
{
    /// <summary>
    /// IBAN des Kunden
    /// </summary>
    public required string Iban { get; set; }
}
