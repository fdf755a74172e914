/*
 * Describes one payment method of the object to be paid, together with display helpers for the UI.
 * PaymentMethodTyp is required. The name and icon are computed from it on every read, so they
 * always follow its current value.
 */
using Prinevik.Models;

namespace Prinevik.Mobile.Services.Payment.Domain;

public sealed class Payment : BetriebStructure
{
    /// <summary>
    /// Id des zu bezahlenden Objekts
    /// </summary>
    public required string Id { get; set; }

    public required PaymentMethodType PaymentMethodTyp { get; set; }

    public string? Identification { get; set; }

    public bool IsIdentificationSet { get; set; }

    /// <summary>
    /// Builds the display name for each enum member. Invoice, Prepayment, CashOnDelivery and SEPA
    /// get German labels, for example SEPA gives "SEPA Lastschrift". The others repeat the member
    /// name. The discard arm returns ToString(), so a value cast from an undefined number shows
    /// that number instead of throwing.
    /// </summary>
    public string PaymentMethodTypeName => PaymentMethodTyp switch
    {
        PaymentMethodType.CreditCard => "Kreditkarte",
        PaymentMethodType.PayPal => "PayPal",
        PaymentMethodType.Invoice => "Rechnung",
        PaymentMethodType.Prepayment => "Vorkasse",
        PaymentMethodType.CashOnDelivery => "Nachnahme",
        PaymentMethodType.Sofort => "Sofort",
        PaymentMethodType.Paydirekt => "Paydirekt",
        PaymentMethodType.Giropay => "Giropay",
        PaymentMethodType.Klarna => "Klarna",
        PaymentMethodType.AmazonPay => "AmazonPay",
        PaymentMethodType.ApplePay => "ApplePay",
        PaymentMethodType.GooglePay => "GooglePay",
        PaymentMethodType.MasterPass => "MasterPass",
        PaymentMethodType.VisaCheckout => "VisaCheckout",
        PaymentMethodType.Alipay => "Alipay",
        PaymentMethodType.WeChatPay => "WeChatPay",
        PaymentMethodType.UnionPay => "UnionPay",
        PaymentMethodType.Bancontact => "Bancontact",
        PaymentMethodType.EPS => "EPS",
        PaymentMethodType.iDeal => "iDeal",
        PaymentMethodType.Przelewy24 => "Przelewy24",
        PaymentMethodType.SEPA => "SEPA Lastschrift",
        PaymentMethodType.Trustly => "Trustly",
        PaymentMethodType.Twint => "Twint",
        PaymentMethodType.PostFinance => "PostFinance",
        PaymentMethodType.PostFinanceCard => "PostFinanceCard",
        PaymentMethodType.PostFinanceEFinance => "PostFinanceEFinance",
        PaymentMethodType.PostFinanceTwint => "PostFinanceTwint",
        PaymentMethodType.PostFinanceMasterPass => "PostFinanceMasterPass",
        PaymentMethodType.PostFinanceVisaCheckout => "PostFinanceVisaCheckout",
        PaymentMethodType.PostFinanceAlipay => "PostFinanceAlipay",
        PaymentMethodType.PostFinanceWeChatPay => "PostFinanceWeChatPay",
        PaymentMethodType.PostFinanceUnionPay => "PostFinanceUnionPay",
        PaymentMethodType.PostFinanceBancontact => "PostFinanceBancontact",
        PaymentMethodType.PostFinanceEPS => "PostFinanceEPS",
        PaymentMethodType.PostFinanceiDeal => "PostFinanceiDeal",
        PaymentMethodType.PostFinancePrzelewy24 => "PostFinancePrzelewy24",
        PaymentMethodType.PostFinanceSEPA => "PostFinanceSEPA",
        PaymentMethodType.PostFinanceTrustly => "PostFinanceTrustly",
        _ => PaymentMethodTyp.ToString()
    };

    /// <summary>
    /// Only ApplePay, GooglePay, CreditCard, PayPal, SEPA and VisaCheckout have an icon resource
    /// name. Every other type, Klarna for example, yields an empty string, so callers must handle a
    /// missing icon.
    /// </summary>
    public string PaymentMethodTypeIcon => PaymentMethodTyp switch
    {
        PaymentMethodType.ApplePay => "apple_pay_icon",
        PaymentMethodType.GooglePay => "google_pay_icon",
        PaymentMethodType.CreditCard => "kreditkarte_icon",
        PaymentMethodType.PayPal => "paypal_icon",
        PaymentMethodType.SEPA => "sepa_icon",
        PaymentMethodType.VisaCheckout => "visa_icon",
        _ => string.Empty
    };

    /// <summary>
    /// Defaults to false. The flag is only stored here and is not derived from the list position.
    /// </summary>
    public bool IsFirstItem { get; set; } = false;
}
