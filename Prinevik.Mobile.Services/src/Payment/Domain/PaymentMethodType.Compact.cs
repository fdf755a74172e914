/*
 * Payment method identifiers with no explicit values, so each takes its position counted from
 * zero: CreditCard is 0, MasterPass 12 and PostFinance 24.
 */
namespace Prinevik.Mobile.Services.Payment.Domain;

public enum PaymentMethodType
{
    CreditCard,
    PayPal,
    Invoice, // Rechnungskauf
    Prepayment, // Vorkasse
    CashOnDelivery, // Nachnahme
    Sofort,
    Paydirekt,
    Giropay,
    Klarna,
    AmazonPay,
    ApplePay,
    GooglePay,

    MasterPass,
    VisaCheckout,
    Alipay,
    WeChatPay,
    UnionPay,
    Bancontact,
    EPS,
    iDeal,
    Przelewy24,
    SEPA,
    Trustly,
    Twint,


    /// <summary>
    /// The PostFinance entries run from 24 to 38, so inserting or reordering any earlier member
    /// shifts their numbers wherever the integer value is stored or sent.
    /// </summary>
    PostFinance,
    PostFinanceCard,
    PostFinanceEFinance,
    PostFinanceTwint,
    PostFinanceMasterPass,
    PostFinanceVisaCheckout,
    PostFinanceAlipay,
    PostFinanceWeChatPay,
    PostFinanceUnionPay,
    PostFinanceBancontact,
    PostFinanceEPS,
    PostFinanceiDeal,
    PostFinancePrzelewy24,
    PostFinanceSEPA,
    PostFinanceTrustly
}
