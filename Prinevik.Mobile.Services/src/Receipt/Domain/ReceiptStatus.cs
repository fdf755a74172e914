/*
 * Receipt states, with Pending listed first so it is the zero default.
 */
namespace Prinevik.Mobile.Services.Receipt.Domain;
public enum ReceiptStatus
{
    Pending,
    Available,
    Sent,
    TransactionFailed,
    ReceiptFailed,
    NotFound
}
