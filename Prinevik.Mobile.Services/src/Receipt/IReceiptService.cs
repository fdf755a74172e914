/*
 * Receipt contract for an account that lists purchases in pages and requests a receipt for one
 * cart id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Prinevik.Mobile.Services.Receipt.Domain;

namespace Prinevik.Mobile.Services.Receipt;

public interface IReceiptService
{
    /// <summary>
    /// The defaults of offset 0 and int.MaxValue items ask for every purchase from the start in one
    /// call.
    /// </summary>
    public Task<List<Purchase>> GetPurchases(Models.Account account, int offset = 0, int items2Load = int.MaxValue);
    public Task<ReceiptStatus> RequestReceipt(Models.Account account, string cartId);
}
