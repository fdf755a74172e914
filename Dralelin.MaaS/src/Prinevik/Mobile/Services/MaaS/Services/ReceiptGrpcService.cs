/*
 * Loads a customer's purchase history and requests receipts through the receipt gRPC client, using
 * authorization headers built per account. GetPurchases fetches every purchase in a single call
 * and then pages through them in memory by offset and count, turning each purchase into one domain
 * Purchase per product. RequestReceipt sends a cart id and returns the reported status, cast to
 * the domain enum.
 */
using Dralelin.Maas.Service.Receipts;
using Briraria.Diagnostics;
using Google.Protobuf.WellKnownTypes;
using Grpc.Net.Client;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services.MaaS.Authorization;
using Prinevik.Mobile.Services.Receipt;
using Prinevik.Mobile.Services.Receipt.Domain;
using ReceiptStatus = Prinevik.Mobile.Services.Receipt.Domain.ReceiptStatus;
using Purchase = Prinevik.Mobile.Services.Receipt.Domain.Purchase;
using System.Linq;


namespace Prinevik.Mobile.Services.MaaS.Services
{
    public sealed class ReceiptGrpcService : IReceiptService
    {
        private readonly ProtoReceipt.ProtoReceiptClient client;
        private readonly IAuthorization authorization;

        /// <summary>
        /// Both dependencies are asserted non-null, so a missing client or authorization fails here
        /// rather than on the first call.
        /// </summary>
        public ReceiptGrpcService(ProtoReceipt.ProtoReceiptClient client, IAuthorization authorization)
        {
            Assert.NotNull(client, nameof(client));
            Assert.NotNull(authorization, nameof(authorization));

            this.client = client;
            this.authorization = authorization;
        }

        /// <summary>
        /// With the defaults, offset 0 and int.MaxValue, every purchase the server returns is
        /// loaded.
        /// </summary>
        public async Task<List<Purchase>> GetPurchases(Account account, int offset = 0, int items2Load = int.MaxValue)
        {
            var headers = await authorization.CreateHeaderAsync(account);

            var response = await client.GetPurchasesForCustomerAsync(new Google.Protobuf.WellKnownTypes.Empty(), headers);

            List<Purchase> ps = [];

            // items2Load becomes the exclusive end index, capped at the purchase count. For
            // example, offset 10, items2Load 5 and 12 purchases give an end of 12, so only indices
            // 10 and 11 are read. If the offset is at or past the count, the list comes back
            // empty.
            items2Load = (offset + items2Load) < response.Purchases_.Count ? (offset + items2Load) : response.Purchases_.Count;

            for (int i = offset; i < items2Load; i++)
            {
                var p = response.Purchases_.ElementAt(i);

                // Each product becomes its own entry, so the result can hold more entries than
                // purchases selected, and cart id, date and status repeat across them.
                foreach (var entry in p.Products)
                {
                    // The price is divided as a decimal before the cast to double, so 1250 cents
                    // becomes 12.50. Both validity dates are left at DateTime.MinValue.
                    ps.Add(new Prinevik.Mobile.Services.Receipt.Domain.Purchase
                    {
                        CartId = p.CartId,
                        TicketTyp = entry.ProductName,
                        Preis = (double)(entry.PriceInCent / 100m),
                        Kaufdatum = p.PurchaseDate.ToDateTime(),
                        GueltigkeitsdatumAb =  DateTime.MinValue,
                        GueltigkeitsdatumBis =  DateTime.MinValue,
                        Preisstufe = "eu38",
                        VerbindungStart =  "55000 Münster",
                        VerbindungZiel =  "55000 Münster",
                        ReceiptStatus = (ReceiptStatus)p.ReceiptStatus,
                    });
                }
            }

            return ps;
        }

        public async Task<ReceiptStatus> RequestReceipt(Account account, string cartId)
        {
            var headers = await authorization.CreateHeaderAsync(account);

            var request = new ReceiptRequest();
            request.CartId = cartId;

            var response = await client.RequestReceiptAsync(request, headers);
            // The status is cast by numeric value, so the server and domain ReceiptStatus enums
            // must keep matching numbers.
            return (ReceiptStatus)response.Status;
        }
    }
}
