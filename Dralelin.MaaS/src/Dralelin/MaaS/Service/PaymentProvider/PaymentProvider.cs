#pragma warning disable CS0612, CS1591, CS3021, IDE1006
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.MaaS.Service.PaymentProvider {

  #region Enums
  /// <summary>
  /// Defines the payment method, which was used/specified to proceed with the transaction.
  /// </summary>
  public enum PaymentMethodType {
    /// <summary>
    /// Indicates that this transaction was done with a credit card payment.
    /// </summary>
    [pbr::OriginalName("CreditCard")] CreditCard = 0,
    /// <summary>
    /// Indicates that this transaction was done with a PayPal payment.
    /// </summary>
    [pbr::OriginalName("PayPal")] PayPal = 1,
    /// <summary>
    /// Indicates that this transaction was done with an invoice payment.
    /// </summary>
    [pbr::OriginalName("Invoice")] Invoice = 2,
    /// <summary>
    /// Indicates that this transaction was done with a prepayment.
    /// </summary>
    [pbr::OriginalName("Prepayment")] Prepayment = 3,
    /// <summary>
    /// Indicates that this transaction was done with a cash on delivery payment.
    /// </summary>
    [pbr::OriginalName("CashOnDelivery")] CashOnDelivery = 4,
    /// <summary>
    /// Indicates that this transaction was done with a sofort payment.
    /// </summary>
    [pbr::OriginalName("Sofort")] Sofort = 5,
    /// <summary>
    /// Indicates that this transaction was done with a Paydirekt payment.
    /// </summary>
    [pbr::OriginalName("Paydirekt")] Paydirekt = 6,
    /// <summary>
    /// Indicates that this transaction was done with a Giropay payment.
    /// </summary>
    [pbr::OriginalName("Giropay")] Giropay = 7,
    /// <summary>
    /// Indicates that this transaction was done with a Klarna payment.
    /// </summary>
    [pbr::OriginalName("Klarna")] Klarna = 8,
    /// <summary>
    /// Indicates that this transaction was done with a AmazonPay payment.
    /// </summary>
    [pbr::OriginalName("AmazonPay")] AmazonPay = 9,
    /// <summary>
    /// Indicates that this transaction was done with a ApplePay payment.
    /// </summary>
    [pbr::OriginalName("ApplePay")] ApplePay = 10,
    /// <summary>
    /// Indicates that this transaction was done with a GooglePay payment.
    /// </summary>
    [pbr::OriginalName("GooglePay")] GooglePay = 11,
    /// <summary>
    /// Indicates that this transaction was done with a MasterPass payment.
    /// </summary>
    [pbr::OriginalName("MasterPass")] MasterPass = 12,
    /// <summary>
    /// Indicates that this transaction was done with a VisaCheckout payment.
    /// </summary>
    [pbr::OriginalName("VisaCheckout")] VisaCheckout = 13,
    /// <summary>
    /// Indicates that this transaction was done with a Alipay payment.
    /// </summary>
    [pbr::OriginalName("Alipay")] Alipay = 14,
    /// <summary>
    /// Indicates that this transaction was done with a WeChatPay payment.
    /// </summary>
    [pbr::OriginalName("WeChatPay")] WeChatPay = 15,
    /// <summary>
    /// Indicates that this transaction was done with a UnionPay payment.
    /// </summary>
    [pbr::OriginalName("UnionPay")] UnionPay = 16,
    /// <summary>
    /// Indicates that this transaction was done with a Bancontact payment.
    /// </summary>
    [pbr::OriginalName("Bancontact")] Bancontact = 17,
    /// <summary>
    /// Indicates that this transaction was done with a EPS payment.
    /// </summary>
    [pbr::OriginalName("EPS")] Eps = 18,
    /// <summary>
    /// Indicates that this transaction was done with a iDeal payment.
    /// </summary>
    [pbr::OriginalName("iDeal")] IDeal = 19,
    /// <summary>
    /// Indicates that this transaction was done with a Przelewy24 payment.
    /// </summary>
    [pbr::OriginalName("Przelewy24")] Przelewy24 = 20,
    /// <summary>
    /// Indicates that this transaction was done with a SEPA payment.
    /// </summary>
    [pbr::OriginalName("SEPA")] Sepa = 21,
    /// <summary>
    /// Indicates that this transaction was done with a Trustly payment.
    /// </summary>
    [pbr::OriginalName("Trustly")] Trustly = 22,
    /// <summary>
    /// Indicates that this transaction was done with a Twint payment.
    /// </summary>
    [pbr::OriginalName("Twint")] Twint = 23,
    /// <summary>
    /// Indicates that this transaction was done with a PostFinance payment.
    /// </summary>
    [pbr::OriginalName("PostFinance")] PostFinance = 24,
    /// <summary>
    /// Indicates that this transaction was done with a PostFinanceCard payment.
    /// </summary>
    [pbr::OriginalName("PostFinanceCard")] PostFinanceCard = 25,
    /// <summary>
    /// Indicates that this transaction was done with a PostFinanceEFinance payment.
    /// </summary>
    [pbr::OriginalName("PostFinanceEFinance")] PostFinanceEfinance = 26,
    /// <summary>
    /// Indicates that this transaction was done with a PostFinanceTwint payment.
    /// </summary>
    [pbr::OriginalName("PostFinanceTwint")] PostFinanceTwint = 27,
    /// <summary>
    /// Indicates that this transaction was done with a PostFinanceMasterPass payment.
    /// </summary>
    [pbr::OriginalName("PostFinanceMasterPass")] PostFinanceMasterPass = 28,
    /// <summary>
    /// Indicates that this transaction was done with a PostFinanceVisaCheckout payment.
    /// </summary>
    [pbr::OriginalName("PostFinanceVisaCheckout")] PostFinanceVisaCheckout = 29,
    /// <summary>
    /// Indicates that this transaction was done with a PostFinanceAlipay payment.
    /// </summary>
    [pbr::OriginalName("PostFinanceAlipay")] PostFinanceAlipay = 30,
    /// <summary>
    /// Indicates that this transaction was done with a PostFinanceWeChatPay payment.
    /// </summary>
    [pbr::OriginalName("PostFinanceWeChatPay")] PostFinanceWeChatPay = 31,
    /// <summary>
    /// Indicates that this transaction was done with a PostFinanceUnionPay payment.
    /// </summary>
    [pbr::OriginalName("PostFinanceUnionPay")] PostFinanceUnionPay = 32,
    /// <summary>
    /// Indicates that this transaction was done with a PostFinanceBancontact payment.
    /// </summary>
    [pbr::OriginalName("PostFinanceBancontact")] PostFinanceBancontact = 33,
    /// <summary>
    /// Indicates that this transaction was done with a PostFinanceEPS payment.
    /// </summary>
    [pbr::OriginalName("PostFinanceEPS")] PostFinanceEps = 34,
    /// <summary>
    /// Indicates that this transaction was done with a PostFinanceiDeal payment.
    /// </summary>
    [pbr::OriginalName("PostFinanceiDeal")] PostFinanceiDeal = 35,
    /// <summary>
    /// Indicates that this transaction was done with a PostFinancePrzelewy24 payment.
    /// </summary>
    [pbr::OriginalName("PostFinancePrzelewy24")] PostFinancePrzelewy24 = 36,
    /// <summary>
    /// Indicates that this transaction was done with a PostFinanceSEPA payment.
    /// </summary>
    [pbr::OriginalName("PostFinanceSEPA")] PostFinanceSepa = 37,
    /// <summary>
    /// Indicates that this transaction was done with a PostFinanceTrustly payment.
    /// </summary>
    [pbr::OriginalName("PostFinanceTrustly")] PostFinanceTrustly = 38,
  }

  /// <summary>
  /// Payment methods for a promise transaction.
  /// </summary>
  public enum PaymentProviderType {
    /// <summary>
    /// Zero is the proto3 default, so a message that never sets the provider field reads back as
    /// LogPay. A receiver cannot tell "LogPay chosen" from "provider not sent". Adding a new
    /// provider therefore needs a new number, never a reuse of 0.
    /// </summary>
    [pbr::OriginalName("LogPay")] LogPay = 0,
    /// <summary>
    /// REST api used
    /// </summary>
    [pbr::OriginalName("TeleCash")] TeleCash = 1,
  }

  /// <summary>
  /// Purchased sits at 0, so a transaction message with no state field set decodes as Purchased
  /// rather than Pending. Callers that must tell a finished payment from an unsent state should not
  /// treat the default value as proof of payment. The numbers here are part of the wire contract
  /// with the backend, so existing values must not be renumbered or reordered. New states go after
  /// Pending with the next free number.
  /// </summary>
  public enum TransactionStateType {
    /// <summary>
    /// The transaction details are no longer modified. Because of this the transaction is payed.
    /// </summary>
    [pbr::OriginalName("Purchased")] Purchased = 0,
    /// <summary>
    /// Due to any problem the amount specified in the transaction can not be charged from the spender. Because of this the transaction is canceled.
    /// </summary>
    [pbr::OriginalName("Canceled")] Canceled = 1,
    /// <summary>
    /// The transaction is not finished. It will be modified in a future date
    /// </summary>
    [pbr::OriginalName("Pending")] Pending = 2,
  }

  #endregion

}

#pragma warning restore CS0612, CS1591, CS3021, IDE1006
