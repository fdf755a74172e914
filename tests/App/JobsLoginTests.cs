/*
 * Drives the app through start, login, registration, password reset and logout by tapping and
 * typing on the phone, then checks both the screen text and the server's state. Most tests seed
 * the server with ServerWithErika and start a RunningApp against it, either already signed in or
 * waiting on the login choice. They read back the account the app persisted through IDataProvider
 * with StoredAccount. Each test owns its server and app through await using, so both are disposed
 * even when an assertion fails. Wait bounds every screen check made with WaitFor.
 */
extern alias server;
using System.Text.RegularExpressions;
using CommunityToolkit.Maui.Views;
using Google.Protobuf.WellKnownTypes;
using Microsoft.Extensions.DependencyInjection;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Abo.Features.AboTicket;
using Prinevik.Mobile.Services;
using Xunit;
using DralelinServerHost = server::DralelinServer.DralelinServerHost;
using S = server::DralelinServer;

namespace Tests.App;

/// <summary>
/// Start, login, registration, password reset and logout as a user does them on the phone against the stand-in server
/// (the updater's download and MD5 rule: StartTests, UpdaterTests).
/// </summary>
public class JobsLoginTests
{
    /// <summary>
    /// The login pair that ServerWithErika stores; tests type it into the login form or pass it as
    /// signedIn to start already logged in.
    /// </summary>
    const string Erika = "erika@example.org", Passwort = "Geheim1!";
    /// <summary>
    /// WaitFor returns false once this runs out, so each assertion passes the current screen as its
    /// failure message to show where the app stopped.
    /// </summary>
    static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

    /// <summary>A server where Erika has an active account with her customer profile and a running contract.</summary>
    static async Task<DralelinServerHost> ServerWithErika()
    {
        // A fresh server per test keeps accounts, contracts and sent mails from one test out of
        // the next.
        var server = await DralelinServerHost.StartAsync(0, 0);
        // The id comes from NextId so the contract below can point at this account through
        // AccountId.
        int id = server.State.NextId();
        // Kundennummer 7 matches the profile's CustomerId and the contract's Kundennummer; the
        // start-up check must bring this number back into the phone's stored account.
        server.State.Accounts.Add(new S.ServerAccount
        {
            Id = id, LoginName = Erika, Password = Passwort, Aktiviert = true, Kundennummer = 7,
            Profil = new server::Dralelin.Maas.Person { CustomerId = 7, FirstName = "Erika", LastName = "Mustermann", BirthDay = Timestamp.FromDateTime(new DateTime(1980, 4, 12, 0, 0, 0, DateTimeKind.Utc)) },
        });
        // The contract began two months before today; its ProduktBeschreibung is the ticket name
        // the Tickets tab and the overview view model show.
        server.State.Contracts.Add(new S.ServerContract
        {
            VertragId = 42, AccountId = id, Kundennummer = 7, Beginn = DateTime.Today.AddMonths(-2),
            Item = new() { ProduktId = 101, ProduktBeschreibung = "Deutschland-Ticket", PreisInCent = 4900 },
            Zahlungsmittel = new() { KundenNummer = 7, ZahlungsmittelGruppe = "SEPA", Sepa = new() { Iban = "DE02120300000000202051" } },
        });
        // The caller owns the server and disposes it.
        return server;
    }

    /// <summary>
    /// Returns the Account the app persisted, or null when none is stored, which the wrong-password
    /// and logout tests assert.
    /// </summary>
    static Task<Account> StoredAccount(RunningApp app) => app.Phone.Services.GetRequiredService<IDataProvider>().GetStoredData<Account>();

    [Fact]
    public async Task AnAppBelowTheServersMinimumApiVersionShowsAppVeraltetAndOpensTheStoreLinkInsteadOfTheMainPage()
    {
        await using var server = await DralelinServerHost.StartAsync(0, 0);
        // A minimum API version above the app's own makes the start check fail, so the outdated
        // dialog appears instead of the main page.
        server.State.Start.Version.MinApiVersion = "2.0.0";

        await using var app = await RunningApp.StartAsync(server, waitFor: "App veraltet");
        Assert.Contains("Die App ist veraltet", app.Phone.Screen());
        await app.Phone.Tap("OK");

        // After OK the app moves to the updater view; Settle then lets the store link open before
        // OpenedUrls is read.
        Assert.True(await app.Phone.WaitFor("StartUpdaterView", Wait), app.Phone.Screen());
        await app.Phone.Settle();
        // Exactly one URL may have been opened, and it must be the Android store link.
        Assert.Equal([server.State.Start.Version.AndroidStoreLink], app.Phone.OpenedUrls);
        Assert.DoesNotContain("Ohne Anmeldung", app.Phone.Screen());
    }

    [Fact]
    public async Task AtStartTheStoredAccountIsCheckedOnTheServerAndKeepsItsCustomerNumber()
    {
        await using var server = await ServerWithErika();

        // signedIn starts with the stored account, so the app lands straight on the Tickets tab
        // with the contract's ticket.
        await using var app = await RunningApp.StartAsync(server, signedIn: (Erika, Passwort), waitFor: "Weitere Tickets kaufen");

        // Settle lets the background account check at start finish writing the stored account
        // before it is read.
        await app.Phone.Settle();
        var account = await StoredAccount(app);
        // Kundennummer is stored as a string, so server number 7 reads back as "7"; the birthday
        // is compared by date only.
        Assert.Equal(("7", new DateTime(1980, 4, 12)), (account.Kundennummer, account.Geburtsdatum?.Date));
    }

    [Fact]
    public async Task AResumeLoadsTheTicketsOfTheAccountThatLoggedInOnTheProfileTab()
    {
        await using var server = await ServerWithErika();
        await using var app = await RunningApp.StartAsync(server, waitFor: "Ohne Anmeldung fortfahren");
        await app.Phone.Tap("Ohne Anmeldung fortfahren");
        await app.Phone.Tap("Profil");
        await app.Phone.Tap("Anmelden");
        await app.Phone.Type("Email", Erika);
        await app.Phone.Type("Passwort", Passwort);
        await app.Phone.Tap("ANMELDEN");
        Assert.True(await app.Phone.WaitFor("Abmelden", Wait), app.Phone.Screen());
        // Logging in from the Profil tab does not fill the ticket overview; its list stays empty
        // until the resume below.
        var tickets = app.Phone.Services.GetRequiredService<AboTicketUebersichtViewModel>().Tickets;
        Assert.Empty(tickets);

        // Resume reloads the tickets for the account that is now logged in.
        await app.Phone.Resume();

        // The view model is resolved again after the resume, and it must list exactly the one
        // seeded contract.
        Assert.Equal("Deutschland-Ticket", Assert.Single(app.Phone.Services.GetRequiredService<AboTicketUebersichtViewModel>().Tickets).ProduktArtBezeichnung);
    }

    [Fact]
    public async Task TheOptionalLoginOpensTheEmailLoginWhichRefusesEmptyFieldsAndWrongPasswordsAndThenLogsInAndShowsTheAccountsTickets()
    {
        await using var server = await ServerWithErika();
        await using var app = await RunningApp.StartAsync(server, waitFor: "Ohne Anmeldung fortfahren");

        await app.Phone.Tap("Anmelden");
        // With both fields empty each one shows its own required message, so the text appears
        // twice, and no popup opens.
        await app.Phone.Tap("ANMELDEN");
        Assert.Equal(2, Regex.Count(app.Phone.Screen(), "Eingabe erforderlich"));
        Assert.Empty(Popup.OpenPopups);
        await app.Phone.Type("Email", Erika);
        await app.Phone.Type("Passwort", "Falsch1!");
        await app.Phone.Tap("ANMELDEN");
        // A wrong password is answered by the server and shown in a popup, which OK closes.
        Assert.True(await app.Phone.WaitFor("Benutzername oder Passwort ist falsch.", Wait), app.Phone.Screen());
        Assert.Single(Popup.OpenPopups);
        await app.Phone.Tap("OK");
        // A failed login stores no account.
        Assert.Null(await StoredAccount(app));
        // The email field keeps its value, so only the password is typed again.
        await app.Phone.Type("Passwort", Passwort);
        await app.Phone.Tap("ANMELDEN");

        Assert.True(await app.Phone.WaitFor("Weitere Tickets kaufen", Wait), app.Phone.Screen());
        Assert.Contains("TicketUebersichtView", app.Phone.Screen());
        // The stored account holds the login name and the typed password as ClearPassword.
        Assert.Equal((Erika, Passwort), ((await StoredAccount(app)).LoginName, (await StoredAccount(app)).ClearPassword));
    }

    [Fact]
    public async Task ANewEmailRegistersAnAccountThatLogsInOnceTheMailedLinkIsOpenedAndAnEmailThatExistsIsRefused()
    {
        // No server is passed; the single account asserted below shows that the app's own server
        // starts without accounts.
        await using var app = await RunningApp.StartAsync(waitFor: "Ohne Anmeldung fortfahren");
        await app.Phone.Tap("Anmelden");
        // Fills the registration form the same way for both attempts; #2 and #3 tick the second
        // and third checkbox by position.
        async Task Register(string email)
        {
            await app.Phone.Tap("Jetzt erstellen!");
            foreach (var (field, value) in new[] { ("Email", email), ("Vorname", "Anna"), ("Nachname", "Neu"), ("Passwort", "Neues1!x"), ("Passwort wiederholen", "Neues1!x") })
                await app.Phone.Type(field, value);
            await app.Phone.Tap("#2");
            await app.Phone.Tap("#3");
            await app.Phone.Tap("REGISTRIEREN");
        }

        await Register("anna@example.org");
        Assert.True(await app.Phone.WaitFor("Registrierung erfolgreich", Wait), app.Phone.Screen());
        await app.Phone.Tap("OK");
        // The same email a second time must be refused by the server.
        await Register("anna@example.org");
        Assert.True(await app.Phone.WaitFor("Zu dieser E-Mail-Adresse gibt es bereits ein Konto.", Wait), app.Phone.Screen());
        await app.Phone.Tap("OK");
        // Back returns to the email login form for the login below.
        await app.Phone.Back();

        var account = Assert.Single(app.Server.State.Accounts);
        // Registration leaves the account inactive until the mailed link is opened.
        Assert.Equal(("Anna", false), (account.Vorname, account.Aktiviert));
        using var browser = new HttpClient();
        // Fetching the link from the recorded mail with a plain HttpClient activates the account,
        // and the answer page says so.
        Assert.Contains("aktiviert", await browser.GetStringAsync(Assert.Single(app.Server.State.SentMails, m => m.To == "anna@example.org").Link));
        await app.Phone.Type("Email", "anna@example.org");
        await app.Phone.Type("Passwort", "Neues1!x");
        await app.Phone.Tap("ANMELDEN");
        Assert.True(await app.Phone.WaitFor("TicketUebersichtView", Wait), app.Phone.Screen());
        Assert.Equal("anna@example.org", (await StoredAccount(app)).LoginName);
    }

    [Fact]
    public async Task AResetPasswordMailGoesToAKnownEmailAnUnknownOneGetsTheServersAnswerAndAnEmptyOneIsRefusedByTheForm()
    {
        await using var server = await ServerWithErika();
        await using var app = await RunningApp.StartAsync(server, waitFor: "Ohne Anmeldung fortfahren");
        await app.Phone.Tap("Anmelden");
        await app.Phone.Tap("Passwort vergessen?");

        // An empty email is refused by the form itself: a field message and no popup.
        await app.Phone.Tap("[Passwort zurücksetzen]");
        Assert.Contains("Eingabe erforderlich", app.Phone.Screen());
        Assert.Empty(Popup.OpenPopups);
        await app.Phone.Type("Email", "niemand@example.org");
        await app.Phone.Tap("[Passwort zurücksetzen]");
        // An unknown email reaches the server, whose answer comes back in a popup.
        Assert.True(await app.Phone.WaitFor("Zu dieser E-Mail-Adresse gibt es kein Konto.", Wait), app.Phone.Screen());
        await app.Phone.Tap("OK");
        await app.Phone.Type("Email", Erika);
        await app.Phone.Tap("[Passwort zurücksetzen]");

        // For a known email the server sets a new password and records one sent mail.
        Assert.True(await app.Phone.WaitFor("Passwort zurückgesetzt", Wait), app.Phone.Screen());
        var mail = Assert.Single(server.State.SentMails);
        // The mailed password must be the one the account now stores, and it must differ from the
        // old one.
        Assert.Equal((Erika, server.State.FindAccount(Erika)!.Password), (mail.To, mail.NewPassword));
        Assert.NotEqual(Passwort, mail.NewPassword);
    }

    [Fact]
    public async Task LoggingOutOnTheProfileTabRemovesTheStoredAccountAndTheTabsShowTheLoggedOutState()
    {
        await using var server = await ServerWithErika();
        await using var app = await RunningApp.StartAsync(server, signedIn: (Erika, Passwort), waitFor: "Weitere Tickets kaufen");
        await app.Phone.Tap("Profil");
        Assert.True(await app.Phone.WaitFor("Abmelden", Wait), app.Phone.Screen());

        await app.Phone.Tap("Abmelden");
        // Abmelden only asks; Ausloggen confirms the logout.
        await app.Phone.Tap("[Ausloggen]");

        // Logging out deletes the stored account.
        Assert.Null(await StoredAccount(app));
        Assert.Contains("[Anmelden]", app.Phone.Screen());
        Assert.DoesNotContain("[Abmelden]", app.Phone.Screen());
        // On the Tickets tab the purchase link of a logged-in account is gone, and the Vertrag tab
        // offers login instead.
        await app.Phone.Tap("Tickets");
        Assert.DoesNotContain("Weitere Tickets kaufen", app.Phone.Screen());
        await app.Phone.Tap("Vertrag");
        Assert.Contains("[Anmelden]", app.Phone.Screen());
    }
}
