/*
 * Drives the app end to end through its Tickets tab against a DralelinServerHost, reading what the
 * phone shows as plain text from app.Phone.Screen(). Most tests build the server with
 * ServerWithContract, start RunningApp signed in to its account, and wait for the holder's name
 * before asserting, because the list fills in asynchronously. Tickets cuts the screen text at the
 * catalogue, so list assertions cannot match catalogue entries. Offline cases stop the server,
 * switch the phone off line and age the stored last-online time with SetLastOnline, which edits
 * the device's secure-storage file directly.
 */
extern alias server;
using Newtonsoft.Json;
using Prinevik;
using Prinevik.Mobile.CustomControls;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Abo.Features.AboTicket;
using Prinevik.Mobile.Module.Abo.Services;
using Prinevik.Mobile.Services;
using Xunit;
using DralelinServerHost = server::DralelinServer.DralelinServerHost;
using S = server::DralelinServer;

namespace Tests.App;

/// <summary>
/// The Tickets tab against the stand-in server: the account's tickets (a pull fetches them anew, the device keeps them
/// for offline use), the login it offers logged out, a ticket's detail, and the product catalogue of the tariff database.
/// </summary>
public class JobsTicketsTests
{
    /// <summary>
    /// The account that ServerWithContract creates; the signed-in tests and the login test use the
    /// same pair, so the app reaches that account.
    /// </summary>
    const string Login = "erika@example.org", Passwort = "Geheim1!";
    /// <summary>
    /// Upper bound for each WaitFor; the asserts around it pass the current screen text as the
    /// failure message, so a timeout shows what was visible.
    /// </summary>
    static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    [Fact]
    public async Task TheTabListsTheAccountsTicketsAndAPullFetchesTheNewOnes()
    {
        await using var server = await ServerWithContract();
        await using var app = await RunningApp.StartAsync(server, signedIn: (Login, Passwort));
        Assert.True(await app.Phone.WaitFor("Erika Mustermann", Wait), app.Phone.Screen());
        var heute = DateTime.Today;
        // The custom pattern 01.MM.yyyy copies the 01 as literal text, so the start reads as the
        // first of the current month; the end is whatever S.Abo.MonatsEnde yields for today, in
        // dd.MM.yyyy. The holder and the validity sit on indented lines under the title.
        Assert.Contains($"Deutschland-Ticket\n  Erika Mustermann\n  {heute:01.MM.yyyy} - {S.Abo.MonatsEnde(heute):dd.MM.yyyy}", Tickets(app));

        // The second contract is written into the server's state only; the app has not fetched it,
        // so the next assert shows the list keeps the device's copy until a pull.
        ServerData.AddContract(server.State, server.State.Accounts[0], server.State.NextVertragId(), DateTime.Today.AddMonths(-2), 5800, 103, "Schülerabo");
        Assert.DoesNotContain("Schülerabo", Tickets(app));
        // The pull that makes the app fetch the account's tickets again.
        await app.Phone.Refresh();

        Assert.Contains("Schülerabo\n  Erika Mustermann", Tickets(app));
        // The new ticket joins the list without replacing the existing one.
        Assert.Contains("Deutschland-Ticket", Tickets(app));
    }

    [Fact]
    public async Task OfflineTheTicketsComeFromTheDeviceUntilTheConfiguredDaysWithoutConnectionHavePassed()
    {
        // Not await using: the server is stopped by hand further down while the app keeps running,
        // which cuts the phone off in mid-test.
        var server = await ServerWithContract();
        await using var app = await RunningApp.StartAsync(server, signedIn: (Login, Passwort));
        Assert.True(await app.Phone.WaitFor("Erika Mustermann", Wait), app.Phone.Screen());
        await server.DisposeAsync();
        // Both steps are needed: the server is gone and the phone itself reports no connection, so
        // the refresh can only fall back to the stored tickets.
        app.Phone.Online = false;

        await app.Phone.Refresh();
        // Within the allowed offline period the stored ticket is still listed.
        Assert.Contains("Deutschland-Ticket\n  Erika Mustermann", Tickets(app));

        // the app's setting DaysAfterReloginRequired is 30: a month offline, the tickets on the device are no longer shown
        SetLastOnline(app, DateTime.Now.AddDays(-31));
        await app.Phone.Refresh();
        // Once the stored last-online time is older than the allowed period, a refresh shows this
        // notice instead of the tickets.
        Assert.Contains("Internetverbindung notwendig", app.Phone.Screen());
        // Back returns from the notice to the tab before its list is checked.
        await app.Phone.Back();
        Assert.DoesNotContain("Erika Mustermann", Tickets(app));
    }

    [Fact]
    public async Task TheArchiveTellsWhyTheStoredTicketsAreGoneAfterTheConfiguredDaysWithoutConnection()
    {
        var server = await ServerWithContract();
        await using var app = await RunningApp.StartAsync(server, signedIn: (Login, Passwort));
        Assert.True(await app.Phone.WaitFor("Erika Mustermann", Wait), app.Phone.Screen());
        await server.DisposeAsync();
        app.Phone.Online = false;
        // The last-online time is aged before the archive loads, so the load finds the period
        // already exceeded.
        SetLastOnline(app, DateTime.Now.AddDays(-31));
        // this app registers no AboService, so its archive page cannot open: the archive's view model over the app's own services
        var services = app.Phone.Services;
        var repository = services.GetRequiredService<TicketRepository>();
        // A new AboService is built around the app's own TicketRepository, so the archive view
        // model sees the tickets the app stored, together with the app's IDataProvider and
        // IAppConfig.
        var archiv = new TicketArchivUebersichtViewModel(new AboService(null!, repository), repository, services.GetRequiredService<IDataProvider>(), services.GetRequiredService<IAppConfig>());

        // The load runs on the window's dispatcher like UI-triggered work, and Settle then waits
        // for it before the screen is read.
        app.Phone.Window.Dispatcher.Dispatch(() => archiv.LoadAbgelaufeneTicketsAsync());
        await app.Phone.Settle();

        // The archive reports the expired offline period with the same notice as the tab.
        Assert.Contains("Internetverbindung notwendig", app.Phone.Screen());
    }

    [Fact]
    public async Task TheFirstSubscriptionANewAccountBuysIsListedWhenThePhoneStartsAgainWithoutConnection()
    {
        // Not await using: this app is disposed midway, and its Server and Folder are reused for
        // the second start.
        var app = await JobsSaleTests.SignedInWithProfile();
        // Walks the sale: choose the ticket, continue, store a SEPA direct debit mandate, then
        // tick the three numbered boxes and place the paid order.
        await app.Phone.Tap("Deutschland-Ticket");
        await app.Phone.Tap("Fortsetzen");
        await app.Phone.Tap("SEPA Lastschrift hinterlegen");
        await app.Phone.Type("IBAN", "DE02120300000000202051");
        await app.Phone.Type("Kontoinhaber_in", "Erika Mustermann");
        await app.Phone.Tap("#1");
        await app.Phone.Tap("Speichern");
        foreach (var box in new[] { "#1", "#2", "#3" }) await app.Phone.Tap(box);
        await app.Phone.Tap("Abo kostenpflichtig bestellen");
        // Kept whole so it can be compared with the list after the restart.
        var gekauft = Tickets(app);
        Assert.Contains("Deutschland-Ticket\n  Erika Mustermann", gekauft);
        await app.DisposeAsync(); // the server goes with it

        // The same data folder, so the second app starts from what the first stored on the device;
        // the server is already gone and there is no sign-in, so the list can only come from that
        // storage.
        await using var again = await RunningApp.StartAsync(app.Server, folder: app.Folder);
        again.Phone.Online = false;
        await again.Phone.Refresh();
        // The list after the restart equals, character for character, the one seen right after the
        // purchase.
        Assert.Equal(gekauft, Tickets(again));
    }

    [Fact]
    public async Task LoggedOutTheTabOffersTheLoginAfterWhichItListsTheTickets()
    {
        await using var server = await ServerWithContract();
        // No signedIn here: the app starts logged out, and the start waits until the choice to go
        // on without an account shows.
        await using var app = await RunningApp.StartAsync(server, waitFor: "Ohne Anmeldung fortfahren");
        await app.Phone.Tap("Ohne Anmeldung fortfahren");
        // Logged out, the tab lists none of the account's tickets.
        Assert.DoesNotContain("Erika Mustermann", app.Phone.Screen());

        await app.Phone.Tap("Anmelden oder Registrieren");
        // The login fields are addressed as 1 and 2: the first takes the login name, the second
        // the password.
        await app.Phone.Type("1", Login);
        await app.Phone.Type("2", Passwort);
        await app.Phone.Tap("ANMELDEN");

        // After the login the list fills in asynchronously, hence the wait; after that, the login
        // offer must be gone from the screen.
        Assert.True(await app.Phone.WaitFor("Erika Mustermann", Wait), app.Phone.Screen());
        Assert.DoesNotContain("Anmelden oder Registrieren", app.Phone.Screen());
    }

    [Fact]
    public async Task ATappedTicketOpensWithItsBarcodeItsTitleAndThePriceVisibilityOfTheSettings()
    {
        await using var server = await ServerWithContract();
        await using var app = await RunningApp.StartAsync(server, signedIn: (Login, Passwort));
        Assert.True(await app.Phone.WaitFor("Erika Mustermann", Wait), app.Phone.Screen());

        // Tapping the holder's name in the list opens that ticket.
        await app.Phone.Tap("Erika Mustermann");

        // The detail page's text starts with its title line, followed by the holder and the
        // product.
        Assert.StartsWith("== Fahrschein ==\nErika Mustermann\nDeutschland-Ticket", app.Phone.Screen());
        // Shell's current page must be the ticket view itself, so that its visual tree and binding
        // context can be inspected.
        var page = Assert.IsType<AboTicketView>(Shell.Current.CurrentPage);
        // The expected barcode is what the server computes as the current ticket of its first
        // contract right now, with its PNG bytes base64-encoded, the form that Base64Image's
        // Base64Source holds.
        var barcode = S.Abo.CurrentTicket(server.State, server.State.Contracts[0], DateTime.Now)!.StaticTicketData.BarcodeImagePng.ToBase64();
        // The page must contain exactly one Base64Image, and it must show that barcode.
        Assert.Equal(barcode, Assert.Single(page.GetVisualTreeDescendants().OfType<Base64Image>()).Base64Source);
        // With the settings this app starts with, the price is shown.
        Assert.True(((AboTicketViewModel)page.BindingContext).IsPreisVisible);
        // Back returns to the tab, where the ticket is still listed.
        await app.Phone.Back();
        Assert.Contains("Deutschland-Ticket\n  Erika Mustermann", Tickets(app));
    }

    [Fact]
    public async Task TheCatalogueShowsTheSubscriptionsOfTheTariffDatabaseByFilterAndOneTappedOpensItsSale()
    {
        // With no server argument, RunningApp provides its own, reached afterwards through
        // app.Server.
        await using var app = await RunningApp.StartAsync(waitFor: "Ohne Anmeldung fortfahren");
        await app.Phone.Tap("Ohne Anmeldung fortfahren");
        // Waits until the catalogue from the tariff database has loaded; the subscription name is
        // one of its entries.
        Assert.True(await app.Phone.WaitFor("Schülerabo", Wait), app.Phone.Screen());

        // Switches the catalogue's filter to subscriptions.
        await app.Phone.Tap("Abonnements");

        var katalog = app.Phone.Screen();
        // Every product the server flags as Abo must appear as its own indented line; the leading
        // spaces and the trailing newline keep a name from matching inside a longer one.
        Assert.All(app.Server.State.Produkte.Values.Where(p => p.Abo), p => Assert.Contains("  " + p.Bezeichnung + "\n", katalog));
        // Prices sit indented under the name, in euros with a decimal comma.
        Assert.Contains("Schülerabo\n  € 38,00", katalog);
        var ziele = new List<string>();
        // Records the target of each Shell navigation from here on, so the tap's effect is checked
        // as a route rather than as a page.
        Shell.Current.Navigating += (_, e) => ziele.Add(e.Target.Location.OriginalString);
        await app.Phone.Tap("Schülerabo");
        // (the sale page itself is the sale's job; here only that its route is called)
        Assert.Equal(["AboTicketVerkaufView"], ziele);
    }

    [Fact]
    public async Task TheCatalogueListsTheSingleTicketsBesideTheSubscriptions()
    {
        await using var app = await RunningApp.StartAsync(waitFor: "Ohne Anmeldung fortfahren");
        await app.Phone.Tap("Ohne Anmeldung fortfahren");
        Assert.True(await app.Phone.WaitFor("Schülerabo", Wait), app.Phone.Screen());

        var katalog = app.Phone.Screen();
        // Without a filter tapped, the catalogue shows a section header for single tickets, with
        // each ticket and its price beneath it.
        Assert.Contains("[Einzelfahrscheine]", katalog);
        Assert.Contains("Einzelfahrt Erwachsene\n  € 3,00", katalog);
        Assert.Contains("Tageskarte Erwachsene\n  € 8,00", katalog);
    }

    /// <summary>The ticket list of the tab (the catalogue follows it from "Tickets kaufen" on).</summary>
    static string Tickets(RunningApp app)
    {
        var screen = app.Phone.Screen();
        // Returns everything before the catalogue's marker; if the marker is missing, IndexOf
        // gives -1 and the range throws, which fails the calling test.
        return screen[..screen.IndexOf("Tickets kaufen")];
    }

    /// <summary>A server whose account Erika has a running Deutschland-Ticket contract.</summary>
    static async Task<DralelinServerHost> ServerWithContract()
    {
        // The account is added by hand after the server has started.
        var server = await DralelinServerHost.StartAsync(0, 0);
        // the app's earlier login (RunningApp's signedIn) adds the same login again: the server finds this first one
        var account = new S.ServerAccount { Id = server.State.NextId(), LoginName = Login, Password = Passwort, Aktiviert = true, Kundennummer = 7 };
        server.State.Accounts.Add(account);
        // The contract begins two months back, so it is already running on the day the test runs.
        ServerData.AddContract(server.State, account, server.State.NextVertragId(), DateTime.Today.AddMonths(-2), 5800);
        return server;
    }

    /// <summary>The time the app last reached the server, as it keeps it in the stored account.</summary>
    static void SetLastOnline(RunningApp app, DateTime lastOnline)
    {
        // The device's secure storage is kept as this JSON file in the app's data folder.
        var file = Path.Combine(app.DataFolder, "securestorage.json");
        // The file is a flat map of strings; the Account entry's value is itself JSON, read and
        // written with Newtonsoft.Json, while the map around it uses System.Text.Json. A missing
        // file or entry throws, so this needs an app that has signed in.
        var secrets = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))!;
        var account = JsonConvert.DeserializeObject<Account>(secrets[nameof(Account)])!;
        account.LastOnline = lastOnline;
        secrets[nameof(Account)] = JsonConvert.SerializeObject(account);
        // Writes the whole map back; the tests' next refresh shows that the app reads the changed
        // time.
        File.WriteAllText(file, System.Text.Json.JsonSerializer.Serialize(secrets));
    }
}
