/*
 * Runs the app end to end against an in-process Dralelin server for the contract screens. Each
 * test starts DralelinServerHost, seeds its ServerState with the customer from Kunde, contracts
 * from ServerData.AddContract and payment methods from Zahlungsmethode, and then starts RunningApp
 * against it, usually signed in. The test drives the app through Phone by tapping, waiting and
 * refreshing, and reads the screen as trimmed lines through Lines. Assertions check both what the
 * screen shows and what the server state holds afterwards, such as the cancellation date or the
 * payment method.
 */
extern alias server;
using Google.Protobuf.WellKnownTypes;
using Xunit;
using DralelinServerHost = server::DralelinServer.DralelinServerHost;
using PaymentMethodType = server::Dralelin.MaaS.Service.PaymentProvider.PaymentMethodType;
using S = server::DralelinServer;

namespace Tests.App;

/// <summary>
/// The Vertrag tab from the app's start, signed in as a customer whose contracts the stand-in server holds: the list,
/// a contract's detail and its ticket, cancelling it, and changing its payment method.
/// </summary>
public class JobsContractTests
{
    /// <summary>
    /// The login and password match the account that Kunde creates, so a signed-in app sees that
    /// customer's contracts.
    /// </summary>
    const string Login = "erika@example.org", Passwort = "Geheim1!";
    /// <summary>
    /// First day of the current month; every contract date is relative to it, so the tests hold on
    /// any day of the year.
    /// </summary>
    static readonly DateTime Monat = new(DateTime.Today.Year, DateTime.Today.Month, 1);

    [Fact]
    public async Task TheContractsTabListsTheAccountsContractsWithTheirStateAndLoggedOutOffersLogin()
    {
        await using var server = await DralelinServerHost.StartAsync(0, 0);
        var account = Kunde(server.State);
        // Contract 42 started two months ago and shows as active. Contract 43 starts next month
        // and shows as not active.
        ServerData.AddContract(server.State, account, 42, Monat.AddMonths(-2));
        ServerData.AddContract(server.State, account, 43, Monat.AddMonths(1), produktId: 103, produkt: "Schülerticket");
        // The cancellation falls on the last second of this month, so the list shows "gekündigt"
        // with this month's last day.
        ServerData.AddContract(server.State, account, 44, Monat.AddMonths(-6), produkt: "Jobticket").KuendigungsDatum = Monat.AddMonths(1).AddSeconds(-1);
        // This contract belongs to another account and must not appear in Erika's list.
        ServerData.AddContract(server.State, new S.ServerAccount { Id = 99, LoginName = "max@example.org", Password = "x", Kundennummer = 100099, Profil = new() }, 45, Monat, produkt: "Fremdes Ticket");
        // This app is disposed before the second one starts, so the two never run at the same
        // time.
        await using (var app = await RunningApp.StartAsync(server, signedIn: (Login, Passwort)))
        {
            await app.Phone.Tap("Vertrag");

            Assert.True(await app.Phone.WaitFor("Jobticket", TimeSpan.FromSeconds(10)), app.Phone.Screen());
            // Each contract shows a separator, a title, a holder and a state. Only the cancelled
            // one adds a line with its end date, before the Tickets tab label.
            Assert.Equal(["-", "Deutschland-Ticket Abo", "Erika Mustermann", "aktiv", "-", "Schülerticket Abo", "Erika Mustermann", "nicht aktiv",
                "-", "Jobticket Abo", "Erika Mustermann", "gekündigt", $"zum {Monat.AddMonths(1).AddDays(-1):dd.MM.yyyy} gekündigt", "Tickets"], Lines(app).Take(14));
        }
        // Not signed in, the app stops at its start screen until the user goes on without a login.
        await using var neu = await RunningApp.StartAsync(server, waitFor: "Ohne Anmeldung fortfahren");
        await neu.Phone.Tap("Ohne Anmeldung fortfahren");
        await neu.Phone.Tap("Vertrag");
        await neu.Phone.Tap("[Anmelden]");
        Assert.True(await neu.Phone.WaitFor("Passwort", TimeSpan.FromSeconds(10)), neu.Phone.Screen());
    }

    [Fact]
    public async Task OfflineTheTabShowsThePopupAndGoesBackToTheStoredTickets()
    {
        // No await using here, because the server is shut down partway through the test.
        var server = await DralelinServerHost.StartAsync(0, 0);
        ServerData.AddContract(server.State, Kunde(server.State), 42, Monat.AddMonths(-2));
        await using var app = await RunningApp.StartAsync(server, signedIn: (Login, Passwort));
        // Waiting for the holder's name ensures the ticket has been loaded and stored before the
        // server goes away.
        Assert.True(await app.Phone.WaitFor("Erika Mustermann", TimeSpan.FromSeconds(10)), app.Phone.Screen());
        await server.DisposeAsync();
        app.Phone.Online = false;

        await app.Phone.Tap("Vertrag");
        Assert.Equal(["(popup)", "Internetverbindung erforderlich", "Aktualisieren Sie die Verträge, wenn Sie im Internet sind.", "[OK]"], Lines(app));
        await app.Phone.Tap("OK");
        // After the popup the app returns to the stored tickets, which still show the contract's
        // ticket.
        Assert.Contains("Deutschland-Ticket\n  Erika Mustermann", app.Phone.Screen());
        Assert.DoesNotContain("Sie haben derzeit keine Abonnements.", app.Phone.Screen());
    }

    [Fact]
    public async Task APullOnAnEmptyListStillSaysThereAreNoContracts()
    {
        await using var server = await DralelinServerHost.StartAsync(0, 0);
        Kunde(server.State);
        await using var app = await RunningApp.StartAsync(server, signedIn: (Login, Passwort));
        await app.Phone.Tap("Vertrag");
        Assert.True(await app.Phone.WaitFor("Sie haben derzeit keine Abonnements.", TimeSpan.FromSeconds(10)), app.Phone.Screen());

        // After a pull-to-refresh with no contracts, the empty message must still be shown.
        await app.Phone.Refresh();
        Assert.Contains("Sie haben derzeit keine Abonnements.", app.Phone.Screen());
    }

    [Fact]
    public async Task AContractOpensWithItsDataAndItsTicketOpensTheTicketsDetail()
    {
        await using var server = await DralelinServerHost.StartAsync(0, 0);
        ServerData.AddContract(server.State, Kunde(server.State), 42, Monat.AddMonths(-2));
        await using var app = await RunningApp.StartAsync(server, signedIn: (Login, Passwort));

        await OpenContract(app);

        // The detail shows product, holder, start month, contract number and the current payment
        // method, which comes from the contract as AddContract creates it.
        Assert.Equal(["Deutschland-Ticket Abo", "Deutschland-Ticket", "Erika Mustermann", $"Gültig ab {Monat:dd.MM.yyyy}", "Erika Mustermann",
            "Vertragsnummer: 42", "Zahlungsmittel", "SEPA Lastschrift", "DE02120300000000202051", "[Abo kündigen]"], Lines(app).Take(10));
        // Tapping the ticket line, found by its "Gültig ab" text, opens the ticket's detail.
        await app.Phone.Tap("Gültig ab");
        Assert.True(await app.Phone.WaitFor("== Fahrschein ==", TimeSpan.FromSeconds(10)), app.Phone.Screen());
        // Skip(1) leaves out the first screen line. The dates are the contract start and the first
        // and last day of the current month.
        Assert.Equal(["Erika Mustermann", "Deutschland-Ticket", $"{Monat.AddMonths(-2):dd.MM.yyyy}", $"{Monat:dd.MM.yyyy}", $"{Monat.AddMonths(1).AddDays(-1):dd.MM.yyyy}"],
            Lines(app).Skip(1).Take(5));
    }

    [Fact]
    public async Task CancellingOffersTheMonthEndsTheRulesAllowAndTheServerCancelsAtTheChosenOne()
    {
        await using var server = await DralelinServerHost.StartAsync(0, 0);
        var vertrag = ServerData.AddContract(server.State, Kunde(server.State), 42, Monat.AddMonths(-2));
        await using var app = await RunningApp.StartAsync(server, signedIn: (Login, Passwort));
        // product 101: cancellable for this month up to the 10th (MaasStammdaten), else from next month; at most five months on
        var monatsEnden = Enumerable.Range(DateTime.Today.Day <= 10 ? 1 : 2, DateTime.Today.Day <= 10 ? 6 : 5).Select(m => Monat.AddMonths(m).AddDays(-1)).ToList();

        await OpenContract(app);
        await app.Phone.Tap("[Abo kündigen]");
        // Tapping the preselected first date opens the popup that lists every allowed month end.
        await app.Phone.Tap(monatsEnden[0].ToString("dd.MM.yyyy"));
        Assert.Equal(["(popup)", "Datum auswählen", .. monatsEnden.Select(d => d.ToString("dd.MM.yyyy"))], Lines(app));
        await app.Phone.Tap(monatsEnden[^1].ToString("dd.MM.yyyy"));
        Assert.Contains(monatsEnden[^1].ToString("dd.MM.yyyy"), Lines(app));
        await app.Phone.Tap("[Abo kündigen]");

        // The server stores the cancellation as the last second of the chosen day.
        Assert.Equal(monatsEnden[^1].AddDays(1).AddSeconds(-1), vertrag.KuendigungsDatum);
        Assert.Equal(["(popup)", "Vertrag wurde gekündigt", "Der Vertrag wurde gekündigt und ist nicht mehr gültig.", "[OK]"], Lines(app));
        await app.Phone.Tap("OK");
        Assert.True(await app.Phone.WaitFor($"zum {monatsEnden[^1]:dd.MM.yyyy} gekündigt", TimeSpan.FromSeconds(10)), app.Phone.Screen());
        await app.Phone.Tap("Tickets");
        // The current month's ticket remains visible, since the cancellation takes effect only at
        // a later month end.
        Assert.True(await app.Phone.WaitFor($"{Monat:dd.MM.yyyy} - {Monat.AddMonths(1).AddDays(-1):dd.MM.yyyy}", TimeSpan.FromSeconds(10)), app.Phone.Screen());
    }

    [Fact]
    public async Task ADateTheServerRefusesShowsItsReasonAndLeavesTheContract()
    {
        await using var server = await DralelinServerHost.StartAsync(0, 0);
        var account = Kunde(server.State);
        // The contract starts two months on; the app loads this version of it into the detail.
        ServerData.AddContract(server.State, account, 42, Monat.AddMonths(2));
        await using var app = await RunningApp.StartAsync(server, signedIn: (Login, Passwort));

        await OpenContract(app);
        // meanwhile the contract's start moved a month on: the month end the app offers first is now too early
        server.State.Contracts.Clear();
        var vertrag = ServerData.AddContract(server.State, account, 42, Monat.AddMonths(3));
        await app.Phone.Tap("[Abo kündigen]");
        // The first offered date is the end of the old start month, which is the day before the
        // new start; the server refuses it.
        Assert.Contains(Monat.AddMonths(3).AddDays(-1).ToString("dd.MM.yyyy"), Lines(app));
        await app.Phone.Tap("[Abo kündigen]");

        Assert.Equal(["(popup)", "Kündigungsdatum zu früh", "Zu diesem Zeitpunkt kann der Vertrag noch nicht gekündigt werden.", "[OK]"], Lines(app));
        // The refusal must leave the server's contract without a cancellation date.
        Assert.Null(vertrag.KuendigungsDatum);
    }

    [Fact]
    public async Task ThePaymentChoiceListsTheAccountsActiveMethodsAndChangesTheContractOnceADay()
    {
        await using var server = await DralelinServerHost.StartAsync(0, 0);
        var vertrag = ServerData.AddContract(server.State, Kunde(server.State), 42, Monat.AddMonths(-2));
        // Only ACTIVE methods of customer 100001 may be offered. The PENDING card and the other
        // customer's method must not appear.
        Zahlungsmethode(server.State, "100001", "pp1", PaymentMethodType.PayPal, "ACTIVE", "erika@example.org");
        Zahlungsmethode(server.State, "100001", "cc1", PaymentMethodType.CreditCard, "ACTIVE", "**** 4242");
        Zahlungsmethode(server.State, "100001", "cc2", PaymentMethodType.CreditCard, "PENDING", "**** 0000");
        Zahlungsmethode(server.State, "100002", "pp2", PaymentMethodType.PayPal, "ACTIVE", "max@example.org");
        await using var app = await RunningApp.StartAsync(server, signedIn: (Login, Passwort));

        await OpenContract(app);
        await app.Phone.Tap("SEPA Lastschrift");
        Assert.True(await app.Phone.WaitFor("PayPal", TimeSpan.FromSeconds(10)), app.Phone.Screen());
        Assert.Equal(["(popup)", "Zahlungsmittel auswählen", "-", "PayPal", "erika@example.org", "-", "Kreditkarte", "**** 4242", "[Zahlungsmittel hinzufügen]", "[Abbrechen]"], Lines(app));
        await app.Phone.Tap("PayPal");

        // Choosing pp1 switches the contract on the server to the PSP group with that method's id.
        Assert.Equal(("PSP", "pp1"), (vertrag.Zahlungsmittel.ZahlungsmittelGruppe, vertrag.Zahlungsmittel.Psp.PaymentMethod.Id));
        Assert.Equal(["Zahlungsmethode wurde erfolgreich geändert"], app.Phone.Toasts);
        await OpenContract(app);
        await app.Phone.Tap("PayPal");
        Assert.True(await app.Phone.WaitFor("4242", TimeSpan.FromSeconds(10)), app.Phone.Screen());
        // A second change on the same day is refused, and the contract keeps pp1.
        await app.Phone.Tap("**** 4242");
        Assert.Equal(["(popup)", "Fehler beim Ändern der Zahlungsmethode", "Achten Sie drauf das die Zahlungsmethode nur einmal am Tag geändert werden darf", "[OK]"], Lines(app));
        Assert.Equal("pp1", vertrag.Zahlungsmittel.Psp.PaymentMethod.Id);
    }

    [Fact]
    public async Task ANewPaymentMethodGoesThroughTheProviderAndIsOfferedOnlyOnceTheProviderCompletedIt()
    {
        await using var server = await DralelinServerHost.StartAsync(0, 0);
        var vertrag = ServerData.AddContract(server.State, Kunde(server.State), 42, Monat.AddMonths(-2));
        await using var app = await RunningApp.StartAsync(server, signedIn: (Login, Passwort));

        await OpenContract(app);
        await app.Phone.Tap("SEPA Lastschrift");
        await app.Phone.Tap("[Zahlungsmittel hinzufügen]");
        // Adding a method creates exactly one new entry on the server.
        var neu = Assert.Single(server.State.PaymentMethods);
        // The app opened the provider's redirect URL, and the new method stays PENDING until the
        // provider completes it.
        Assert.Equal((neu.RedirectUrl, "PENDING"), (app.Phone.OpenedUrls[^1], neu.Method.StateType));
        // the provider's stand-in answers unpaid: the user comes back without a completed method, and none is offered
        await app.Phone.OpenLink("myapp://page/cancel");
        Assert.Equal(["(popup)", "Zahlungsmittel auswählen", "[Zahlungsmittel hinzufügen]", "[Abbrechen]"], Lines(app));

        // Marks the method as completed on the server; it returns true when the id is found.
        Assert.True(server.State.CompletePaymentMethod(neu.Method.Id));
        // Back closes the popup, so the next tap reloads the methods and now finds the completed
        // card.
        await app.Phone.Back();
        await app.Phone.Tap("SEPA Lastschrift");
        Assert.True(await app.Phone.WaitFor("**** **** **** 1111", TimeSpan.FromSeconds(10)), app.Phone.Screen());
        await app.Phone.Tap("Kreditkarte");
        Assert.Equal(neu.Method.Id, vertrag.Zahlungsmittel.Psp.PaymentMethod.Id);
    }

    /// <summary>
    /// Splits the rendered screen into lines, trims each one and drops empty ones, so assertions
    /// can compare exact line lists.
    /// </summary>
    internal static List<string> Lines(RunningApp app) => app.Phone.Screen().Split('\n').Select(line => line.Trim()).Where(line => line != "").ToList();

    /// <summary>Tickets tab, Vertrag tab, the contract in the list: its detail.</summary>
    static async Task OpenContract(RunningApp app)
    {
        // Each wait below keeps the next tap from running before the previous screen has loaded
        // its data.
        await app.Phone.Tap("Vertrag");
        Assert.True(await app.Phone.WaitFor("Abo", TimeSpan.FromSeconds(10)), app.Phone.Screen());
        await app.Phone.Tap("Deutschland-Ticket Abo");
        Assert.True(await app.Phone.WaitFor("Vertragsnummer", TimeSpan.FromSeconds(10)), app.Phone.Screen());
    }

    /// <summary>The signed-in user's account: a customer (the server's first number, 100001) with a profile.</summary>
    static S.ServerAccount Kunde(S.ServerState state)
    {
        // On a new server this is the first number, 100001, which the Kundennummer strings in the
        // payment tests rely on.
        var nummer = state.NextKundennummer();
        var account = new S.ServerAccount
        {
            Id = state.NextId(), LoginName = Login, Password = Passwort, Aktiviert = true, Kundennummer = nummer,
            Profil = new()
            {
                FirstName = "Erika", LastName = "Mustermann", CustomerId = nummer, BirthDay = Timestamp.FromDateTime(new DateTime(1980, 4, 12, 0, 0, 0, DateTimeKind.Utc)),
                Address = new() { Street = "Hauptstraße", HouseNumber = "5", ZipCode = "12345", Town = "Musterstadt", CountryCode = "DE" },
            },
        };
        // Only accounts added to state.Accounts can sign in to the server.
        state.Accounts.Add(account);
        return account;
    }

    /// <summary>
    /// Adds a PSP payment method for the given customer number with an empty redirect URL; zustand
    /// controls whether the app offers it.
    /// </summary>
    static void Zahlungsmethode(S.ServerState state, string kunde, string id, PaymentMethodType typ, string zustand, string identification) =>
        state.PaymentMethods.Add(new S.PspPaymentMethod
        {
            Kundennummer = kunde, RedirectUrl = "", Method = new() { Id = id, Type = typ, StateType = zustand, Identification = identification },
        });
}
