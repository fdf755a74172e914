/*
 * Tests the contracts view model against hand-written fakes for its ticket handler, stored
 * account, customer service and master data, so no network or device is used. Each test builds the
 * view model through NewViewModel, which first replaces the device display and connectivity
 * through TestSeams. Vertrag gives every contract exactly one ticket named after its id, so a test
 * can check that list items keep their own ticket. The cancellation-date rule lives in a
 * non-public method, which MinimumDatum calls by reflection.
 */
using System.Reflection;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Briraria;
using Prinevik;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Abo.Features.AboVertrag;
using Prinevik.Mobile.Module.Abo.Features.AboVertrag.Models;
using Prinevik.Mobile.Module.Abo.Models;
using Prinevik.Mobile.Module.Abo.Services;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl.Domain;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Customer;
using Prinevik.Mobile.Services.Customer.Domain;
using Prinevik.Mobile.Services.Repositories;
using Prinevik.Mobile.Services.Ticket;
using Xunit;
using static Tests.App.TestSeams;

namespace Tests.App;

/// <summary>The contracts tab: the ticket handler's contracts and tickets become the list, and the cancellation dates it offers.</summary>
public class AboTests
{
    [Fact]
    public async Task TheContractsOfTheTicketHandlerAreListedActiveThenUpcomingThenCancelledEachWithItsTicket()
    {
        // Four contracts are made: one starting next month, one with a cancellation date, one
        // running and one without details. The expected ids 3, 1, 2 put the running contract
        // first, then the upcoming one, then the cancelled one. Contract 4 is left out because
        // HasVertragsDetails is false.
        var heute = DateTime.Today;
        var kuenftig = Vertrag(1, heute.AddMonths(1), null);
        var gekuendigt = Vertrag(2, heute.AddMonths(-3), heute.AtLastDay());
        var aktiv = Vertrag(3, heute.AddMonths(-2), null);
        var ohneDetails = Vertrag(4, heute.AddMonths(-1), null);
        ohneDetails.HasVertragsDetails = false;
        var viewModel = NewViewModel(new FakeTicketHandler([kuenftig, gekuendigt, aktiv, ohneDetails]), 0);

        await viewModel.LoadVertraegeAsync();

        Assert.Equal([3, 1, 2], viewModel.VertragItems.Select(v => v.VertragId));
        Assert.Equal(["Ticket 3", "Ticket 1", "Ticket 2"], viewModel.VertragItems.Select(v => v.AboTicket!.ProduktBezeichnung));
        Assert.True(viewModel.HasAboVertragItems);
    }

    /// <summary>
    /// The three checks cover the three outcomes the test name lists: the contract's own start,
    /// this month, and next month.
    /// </summary>
    [Fact]
    public void TheEarliestCancellationIsTheContractsFirstMonthElseThisMonthWithinTheNoticeDaysElseNextMonth()
    {
        var jetzt = DateTime.Now;
        var diesenMonat = new DateTime(jetzt.Year, jetzt.Month, 1);
        var laufend = Anzeige(Vertrag(5, jetzt.AddMonths(-4), null));

        // The contract starts two months ahead, so its start date wins even with zero notice days.
        Assert.Equal(jetzt.AddMonths(2).Date, MinimumDatum(0, Anzeige(Vertrag(6, jetzt.AddMonths(2).Date, null))));
        // The contract has been running for four months, and 31 notice days give the first of this
        // month.
        Assert.Equal(diesenMonat, MinimumDatum(31, laufend));
        // The same running contract with zero notice days moves to the first of next month.
        Assert.Equal(diesenMonat.AddMonths(1), MinimumDatum(0, laufend));
    }

    [Fact]
    public async Task AfterASwitchToAnAccountWhoseCustomerDataFailsToLoadThePreviousAccountsDataNoLongerVerifiesIt()
    {
        var dataProvider = new FakeDataProvider();
        var viewModel = NewViewModel(new FakeTicketHandler([]), 0, dataProvider, new FakeCustomerService());
        await viewModel.LoadOnAppearing();
        Assert.True(viewModel.IsCurrentAccountVerified);

        // The stored account becomes one whose customer data load fails. The second
        // LoadOnAppearing must then drop the verification left over from the first account.
        await dataProvider.SetStoredData(new Account { LoginName = "max@example.org" });
        await viewModel.LoadOnAppearing();

        Assert.False(viewModel.IsCurrentAccountVerified);
    }

    /// <summary>
    /// The method name is a string and must match a non-public instance method. If the name
    /// changes, GetMethod returns null and the call fails with a NullReferenceException. The notice
    /// days reach the method only through FakeStammdaten.
    /// </summary>
    private static DateTime MinimumDatum(int kuendigungsTage, AboVertragAnzeige vertrag) =>
        (DateTime)typeof(AboVertragVerwaltungViewModel).GetMethod("GetMinimumDatum", BindingFlags.NonPublic | BindingFlags.Instance)!
            .Invoke(NewViewModel(new FakeTicketHandler([]), kuendigungsTage), [vertrag])!;

    private static AboVertragVerwaltungViewModel NewViewModel(ITicketHandler ticketHandler, int kuendigungsTage, IDataProvider? dataProvider = null, ICustomerService? customerService = null)
    {
        // The seams are set before the view model is constructed, because the view model is built
        // after them and may read display and network state while it is set up.
        SetSeam(typeof(DeviceDisplay), Seam<IDeviceDisplay>(("get_MainDisplayInfo", new DisplayInfo(1080, 2400, 2.75, DisplayOrientation.Portrait, DisplayRotation.Rotation0))));
        SetSeam(typeof(Connectivity), Seam<IConnectivity>(("get_NetworkAccess", NetworkAccess.Internet)));
        return new AboVertragVerwaltungViewModel(ticketHandler, dataProvider ?? new FakeDataProvider(), null!, new FakeStammdaten(kuendigungsTage), customerService!);
    }

    /// <summary>
    /// Each ticket is valid for one month from the contract start and carries the contract id as
    /// its Vertragsnummer.
    /// </summary>
    private static AboVertrag Vertrag(int id, DateTime gueltigAb, DateTime? kuendigungsDatum) => new()
    {
        AboVertragId = id, GueltigAb = gueltigAb, KuendigungsDatum = kuendigungsDatum, HasVertragsDetails = true, ProduktBezeichnung = "Abo " + id,
        Tickets = [new AboTicket { ProduktBezeichnung = "Ticket " + id, Vertragsnummer = id, BerGueltigkeitsBeginn = gueltigAb, BerGueltigkeitsEnde = gueltigAb.AddMonths(1) }],
    };

    /// <summary>
    /// Only the first ticket is taken, which matches Vertrag's single-ticket lists.
    /// </summary>
    private static AboVertragAnzeige Anzeige(AboVertrag vertrag) =>
        new() { ProduktBezeichnung = vertrag.ProduktBezeichnung, GueltigAb = vertrag.GueltigAb, AboTicket = vertrag.Tickets[0] };

    private sealed class FakeTicketHandler(IList<AboVertrag> vertraege) : ITicketHandler
    {
        /// <summary>
        /// Whatever account is passed, the result is one customer, number 7, holding the given
        /// contracts. The other getters return the same data.
        /// </summary>
        public Task<IList<AboDaten>> GetAboDaten(Account account) =>
            Task.FromResult<IList<AboDaten>>([new AboDaten { AboKunde = new AboKunde { KundenNummer = 7, Vorname = "Erika", Nachname = "Muster", Vertraege = vertraege } }]);

        public Task<IList<AboDaten>> GetBerechtigungenForAccount(Account account, bool lookForInactiveTickets = false) => GetAboDaten(account);
        public void DeleteAllDataFromDevice() { }
        public IList<AboTicket> ConvertTickets(List<TicketResult> tickets) => [];
        public void AddTickets(Account account, IList<AboTicket> tickets) { }
        public Task<IList<AboDaten>> GetGueltigeVertraegeForAccount(Account account) => GetAboDaten(account);
    }

    private sealed class FakeDataProvider : IDataProvider
    {
        /// <summary>
        /// The field is typed object so that SetStoredData can hold any type. When the stored value
        /// is not a T, GetStoredData returns default. The customer number 7 matches the fake ticket
        /// handler and customer service.
        /// </summary>
        private object? stored = new Account { LoginName = "erika@example.org", Kundennummer = "7" };
        public Task<T> GetStoredData<T>() => Task.FromResult(stored is T t ? t : default!);
        public void RemoveStoredData<T>() => stored = null;
        public Task SetStoredData<T>(T data) { stored = data; return Task.CompletedTask; }
    }

    /// <summary>Erika's customer data loads; any other account's fails.</summary>
    private sealed class FakeCustomerService : ICustomerService
    {
        public Task SaveCustomerDataAsync(CustomerData customerData, Account account) => Task.CompletedTask;

        /// <summary>
        /// The failure comes back as a faulted task instead of a synchronous throw, so it surfaces
        /// where the view model awaits the call.
        /// </summary>
        public Task<CustomerData> GetCustomerData(Account account) => account.LoginName == "erika@example.org"
            ? Task.FromResult(new CustomerData { Kundennummer = 7 })
            : Task.FromException<CustomerData>(new HttpRequestException("Kundendienst nicht erreichbar"));
    }

    private sealed class FakeStammdaten(int kuendigungsTage) : IMaasStammdatenRepository
    {
        public IList<Anrede> GetAnreden() => [];
        public IList<Land> GetLaender() => [];
        public IList<Prinevik.Mobile.Module.Models.Titel> GetTiteln() => [];
        /// <summary>
        /// Every product gets the same notice days, so tests set the rule once per view model.
        /// </summary>
        public int GetMindestKuendigungsdatumFromProduktId(int produktId) => kuendigungsTage;
        public AboProduktDaten GetAboProduktDatenFromProduct(int produktId) => new();
    }
}
