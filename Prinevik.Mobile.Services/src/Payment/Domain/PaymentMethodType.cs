using System.Text.Json.Serialization;

namespace Prinevik.Mobile.Services.Payment.Domain;

/// <summary>
/// Zahlungsarten. Wurde von Wallee übernommen. Es sieht aus, als ob das aus der REST-API kommt. Zumindest könnte ich die Namen irgendwo finden...
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum PaymentMethodType
{
    // ReSharper disable once InconsistentNaming

    /// <summary>
    /// CreditCard (ConnectorId = 18)
    /// </summary>
    CreditCard,

    /// <summary>
    /// PayPal (ConnectorId = 4730325)
    /// </summary>
    PayPal,

    /// <summary>
    /// Rechnung
    ///
    /// In der REST-API ist das
    ///         public const string Invoice = "Invoice";
    /// </summary>
    Invoice,

    /// <summary>
    ///  Finanzierter Kauf (ConnectorId = 2334450) / In der REST API ist das  "PurchaseOnInstallments"
    ///  PaymentMethodBrands:
    /// - Santander
    /// - Scalapay
    /// </summary>
    Prepayment,

    /// <summary>
    /// Nachnahme
    /// </summary>
    CashOnDelivery,

    /// <summary>
    /// sofortüberweisung
    /// </summary>
    Sofort,

    /// <summary>
    /// PayDirekt
    /// </summary>
    Paydirekt,

    /// <summary>
    /// Giropay
    /// </summary>
    Giropay,

    /// <summary>
    /// Klarna
    /// In der REST API "PaymentInFullOrInInstallments"
    /// </summary>
    Klarna,

    /// <summary>
    /// AmazonPay
    /// </summary>
    AmazonPay,

    /// <summary>
    /// ApplePay
    /// </summary>
    ApplePay,

    /// <summary>
    /// GooglePay
    /// </summary>
    GooglePay,

    /// <summary>
    /// MasterPass
    /// </summary>
    MasterPass,

    /// <summary>
    /// VisaCheckout
    /// </summary>
    VisaCheckout,

    /// <summary>
    /// Alipay (ConnectorId = 110363130)
    /// </summary>
    Alipay,

    /// <summary>
    /// WeChatPay (ConnectorId = 16666829)
    /// </summary>
    WeChatPay,

    /// <summary>
    /// UnionPay
    /// </summary>
    UnionPay,

    /// <summary>
    /// Bancontact / (ConnectorId = 110860074)
    /// </summary>
    Bancontact,

    /// <summary>
    /// EPS / (ConnectorId = 3287983)
    /// </summary>
    EPS,

    /// <summary>
    /// iDeal (ConnectorId = 3529008)
    /// </summary>
    iDeal,

    /// <summary>
    /// Przelewy24 (ConnectorId = 2171500)
    /// </summary>
    Przelewy24,

    /// <summary>
    /// SEPA (ConnectorId = 3565276)
    /// </summary>
    SEPA,

    /// <summary>
    /// Trustly (ConnectorId = 22465466)
    /// </summary>
    Trustly,

    /// <summary>
    /// Twint / TWINT (ConnectorId = 213111)
    /// </summary>
    Twint,

    /// <summary>
    /// PostFinance / PostFinance (ConnectorId = 866743404)
    /// </summary>
    PostFinance,

    /// <summary>
    /// PostFinanceCard (ConnectorId = 2330006)
    /// </summary>
    PostFinanceCard,

    /// <summary>
    /// PostFinanceEFinance (ConnectorId = 1198484538)
    /// Wurde nie für deutsche Kunden aktiviert
    /// </summary>
    PostFinanceEFinance,

    /// <summary>
    /// PostFinanceTwint (ConnectorId = 1807504760)
    /// </summary>
    PostFinanceTwint,

    /// <summary>
    /// PostFinanceMasterPass (ConnectorId = 1566083721)
    /// </summary>
    PostFinanceMasterPass,

    /// <summary>
    /// PostFinanceVisaCheckout (ConnectorId = 1572970825)
    /// </summary>
    PostFinanceVisaCheckout,

    /// <summary>
    /// Wurde noch nie aktiviert. "Viseca Alipay" / Viseca Payment Services SA (ConnectorId = 1507855401)
    /// Wurde von Wallee entfernt.
    /// </summary>
    PostFinanceAlipay,

    /// <summary>
    /// Wurde noch nie aktiviert. "Viseca WeChatPay" / Viseca Payment Services SA (ConnectorId = 1508324770)
    /// Wurde von Wallee entfernt.
    /// </summary>
    PostFinanceWeChatPay,

    /// <summary>
    /// Wurde noch nie aktiviert. "Viseca UnionPay" / Viseca Payment Services SA (ConnectorId = 1511798864)
    /// Wurde von Wallee entfernt.
    /// </summary>
    PostFinanceUnionPay,

    /// <summary>
    /// Wurde noch nie aktiviert. "Viseca Bancontact" / Viseca Payment Services SA (ConnectorId = 1506424588)
    /// Wurde von Wallee entfernt.
    /// </summary>
    PostFinanceBancontact,

    /// <summary>
    /// Wurde noch nie aktiviert. "Viseca EPS" / Viseca Payment Services SA (ConnectorId = 1509198170)
    /// Wurde von Wallee entfernt.
    /// </summary>
    PostFinanceEPS,

    /// <summary>
    /// Wurde noch nie aktiviert. "Viseca iDeal" / Viseca Payment Services SA (ConnectorId = 1512954057)
    /// Wurde von Wallee entfernt.
    /// </summary>
    PostFinanceiDeal,

    /// <summary>
    /// Wurde noch nie aktiviert. "Viseca Przelewy24" / Viseca Payment Services SA (ConnectorId = 1517261430)
    /// Wurde von Wallee entfernt.
    /// </summary>
    PostFinancePrzelewy24,

    /// <summary>
    /// PostFinanceSEPA (ConnectorId = 1524940350)
    /// </summary>
    PostFinanceSEPA,

    /// <summary>
    /// Wurde noch nie aktiviert. "Viseca Trustly" / Viseca Payment Services SA (ConnectorId = 929040708)
    /// Wurde von Wallee entfernt.
    /// </summary>
    PostFinanceTrustly,
}
