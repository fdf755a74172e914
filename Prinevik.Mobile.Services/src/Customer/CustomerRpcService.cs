/*
 * Reads the current customer's master data over the RPC client and maps it into CustomerData. The
 * client is fetched once in the constructor and reused by every call. Saving is not supported on
 * this path and always throws NotSupportedException.
 */
using Dralelin.Communication;
using Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;
using Briraria;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services.Customer.Domain;
using Prinevik.Mobile.Services.Rpc;

namespace Prinevik.Mobile.Services.Customer;

public sealed class CustomerRpcService : ICustomerService
{
    private readonly IDralelinRpcClient client;

    public CustomerRpcService(IRpcService rpcService)
    {
        // The assert runs before GetRpcClient is called, so a missing RPC service is caught here
        // rather than on first use.
        Diagnostics.Assert.NotNull(rpcService, nameof(rpcService));

        client = rpcService.GetRpcClient();
    }

    /// <summary>
    /// Kundendaten vom Server auslesen
    /// </summary>
    /// <param name="account">Der Kunde</param>
    public async Task<CustomerData?> GetCustomerData(Account account)
    {
        // The synchronous RPC call runs on the thread pool so the caller's thread is not blocked.
        // It calls "GetAccountKunde" on the Abo module without passing any arguments.
        Maybe<AboOnlineAppKunde> customer = await Task.Run(() => this.client.Get<Maybe<AboOnlineAppKunde>>(DralelinModule.Abo, "GetAccountKunde"));

        // An empty Maybe means no customer was found. The caller gets null rather than an
        // exception.
        if (!customer.HasValue)
        {
            // Kunden nicht gefunden
            return null;
        }

        // Null names and salutation become empty strings, and a missing birth date becomes the
        // default value. The country is always set to "DE". The address fields are copied
        // unchanged, including nulls.
        return new CustomerData
        {
            Salutation = customer.Value.Anrede ?? string.Empty,
            Kundennummer = customer.Value.KundeKey.KundenNummer,
            FirstName = customer.Value.Vorname ?? string.Empty,
            LastName = customer.Value.Nachname ?? string.Empty,
            BirthDate = customer.Value.GeburtsDatum ?? default,
            Street = customer.Value.Strasse,
            HouseNumber = customer.Value.HausNummer,
            HouseNumberAddition = customer.Value.HausNummerZusatz,
            ZipCode = customer.Value.Postleitzahl,
            City = customer.Value.Ort,
            Country = "DE"
        };
    }

    /// <summary>
    /// The RPC interface only reads the customer; saving goes through the MaaS account service.
    /// </summary>
    public Task SaveCustomerDataAsync(CustomerData customerData, Account account)
        => throw new NotSupportedException("Kundendaten können über RPC nicht gespeichert werden.");
}
