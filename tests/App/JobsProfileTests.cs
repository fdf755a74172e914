/*
 * Covers the Profil tab for an account that logged in before: the name and links it shows, the
 * profile details with deletion of the account, and the profile edit form with its validation.
 * StartAsAnna seeds the server and starts the app signed in; it is internal because the payment
 * methods tests start the same way. Each test disposes the server and app it gets back. At the end
 * each test checks that app.Phone.Errors is empty, so an error the UI swallowed still fails the
 * test.
 */
extern alias server;
using Google.Protobuf.WellKnownTypes;
using Microsoft.Extensions.DependencyInjection;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services;
using Xunit;
using DralelinServerHost = server::DralelinServer.DralelinServerHost;
using Address = server::Dralelin.Maas.Address;
using Person = server::Dralelin.Maas.Person;
using ServerAccount = server::DralelinServer.ServerAccount;

namespace Tests.App;

/// <summary>The Profil tab, the profile's details with the account's deletion, and editing the profile, on the phone against the stand-in server.</summary>
public class JobsProfileTests
{
    /// <summary>
    /// The login pair StartAsAnna stores on the server and passes as signedIn.
    /// </summary>
    const string Login = "anna@example.org", Password = "Geheim123!";

    /// <summary>Anna logged in on this phone before; with a profile she is a customer on the server (her customer number came with it).</summary>
    internal static async Task<(DralelinServerHost Server, RunningApp App, ServerAccount Account)> StartAsAnna(bool withProfile)
    {
        var server = await DralelinServerHost.StartAsync(0, 0);
        // Without a profile the account has no Kundennummer; the edit test relies on that, because
        // the payment methods link appears only for a customer.
        var account = new ServerAccount { Id = server.State.NextId(), LoginName = Login, Password = Password, Aktiviert = true, Vorname = "Anna", Nachname = "Muster" };
        if (withProfile)
        {
            // The customer number comes from the server's own counter, and the profile's
            // CustomerId must match it.
            account.Kundennummer = server.State.NextKundennummer();
            account.Profil = new Person
            {
                CustomerId = account.Kundennummer, SalutationCode = "F", FirstName = "Anna", LastName = "Muster",
                BirthDay = Timestamp.FromDateTime(new DateTime(1990, 5, 17).ToUniversalTime()),
                Address = new Address { Street = "Hauptstraße", HouseNumber = "12", HouseNumberExt = "a", ZipCode = "12345", Town = "Musterstadt", CountryCode = "DE" },
            };
        }
        // The account is added before the app starts so that its start check finds it.
        server.State.Accounts.Add(account);
        // The server is handed back as well, and the caller disposes it together with the app.
        return (server, await RunningApp.StartAsync(server, signedIn: (Login, Password)), account);
    }

    [Fact]
    public async Task TheProfilTabShowsTheCustomersNameItsLinksOpenTheConfiguredAddressesAndLizenzenTheLicences()
    {
        var (server, app, account) = await StartAsAnna(withProfile: true);
        // await using disposes in reverse order, so the app goes before the server it talks to.
        await using var _ = server;
        await using var __ = app;

        await app.Phone.Tap("Profil");
        string profil = app.Phone.Screen();
        Assert.Contains("Anna Muster", profil);
        Assert.DoesNotContain("[Anmelden]", profil);
        Assert.Contains("Version 1.0.0", profil);
        Assert.Contains("Zahlungsmethoden", profil);
        // the background check at the start took the customer number from the server into the stored account
        Assert.Equal(account.Kundennummer.ToString(), (await app.Phone.Services.GetRequiredService<IDataProvider>().GetStoredData<Account>())!.Kundennummer);
        // Each link opens a URL; stripping the common prefix below leaves their paths in tap
        // order.
        foreach (var link in new[] { "Datenschutz", "AGB", "Impressum", "FAQ", "Kontakt" }) await app.Phone.Tap(link);
        Assert.Equal(["datenschutz", "agb", "impressum", "faq", "kontakt"], app.Phone.OpenedUrls.Select(url => url.Replace("https://www.verkehrsbetrieb.example/", "")));
        await app.Phone.Tap("Lizenzen");
        Assert.Contains("Diese App verwendet die folgenden Bibliotheken", app.Phone.Screen());
        // Back returns from the licences to the Profil tab.
        await app.Phone.Back();
        await app.Phone.Tap("Zahlungsmethoden");
        Assert.Contains("== Zahlungsmethoden ==", app.Phone.Screen());
        Assert.Empty(app.Phone.Errors);
    }

    [Fact]
    public async Task TheDetailsShowTheServersProfileAndDeletingTheAccountAsksFirstThenDeactivatesItAndLogsOut()
    {
        var (server, app, account) = await StartAsAnna(withProfile: true);
        await using var _ = server;
        await using var __ = app;
        await app.Phone.Tap("Profil");

        // Tapping the customer's name opens the profile details.
        await app.Phone.Tap("Anna Muster");
        // House number and extension are joined without a space, so 12 and a give 12a.
        Assert.Contains("Hauptstraße 12a, 12345 Musterstadt", app.Phone.Screen());
        Assert.Contains("17.05.1990", app.Phone.Screen());
        await app.Phone.Tap("[Alle Daten löschen]");
        Assert.Contains("Account löschen?", app.Phone.Screen());
        // Nein leaves the account active and stays on the details page.
        await app.Phone.Tap("Nein");
        Assert.False(account.Deaktiviert);
        Assert.Contains("Persönliche Informationen", app.Phone.Screen());

        await app.Phone.Tap("[Alle Daten löschen]");
        // Ja deletes the account, and OK closes the message that follows.
        await app.Phone.Tap("Ja");
        await app.Phone.Tap("OK");
        Assert.True(account.Deaktiviert);
        // A deactivated account no longer authenticates on the server.
        Assert.Null(server.State.Authenticate(Login, Password));
        Assert.Contains("[Anmelden]", app.Phone.Screen());
        // After the logout the payment methods link is gone.
        Assert.DoesNotContain("Zahlungsmethoden", app.Phone.Screen());
        Assert.Null(await app.Phone.Services.GetRequiredService<IDataProvider>().GetStoredData<Account>());
        Assert.Empty(app.Phone.Errors);
    }

    [Fact]
    public async Task EditingTheProfileRefusesMissingOrWrongValuesThenSavesOnTheServerAndTheFormShowsItAgain()
    {
        var (server, app, account) = await StartAsAnna(withProfile: false);
        await using var _ = server;
        await using var __ = app;
        await app.Phone.Tap("Profil");
        // without a profile she is no customer yet: no payment methods
        Assert.DoesNotContain("Zahlungsmethoden", app.Phone.Screen());
        await app.Phone.Tap("Profil bearbeiten");
        // The form is filled in advance from the account's Vorname, and the country starts as
        // Deutschland.
        Assert.Contains("<1> Vorname: Anna", app.Phone.Screen());
        Assert.Contains("Deutschland", app.Phone.Screen());

        // Saving the empty form shows the required messages, one per missing field.
        await app.Phone.Tap("[DATEN SPEICHERN]");
        Assert.Contains("Anrede ist erforderlich", app.Phone.Screen());
        Assert.Contains("Straße ist erforderlich", app.Phone.Screen());
        await app.Phone.Tap("Anrede auswählen");
        await app.Phone.Tap("Frau");
        await app.Phone.Tap("Titel auswählen");
        await app.Phone.Tap("Dr.");
        // Field 3 is addressed by its position in the form and takes the birthday as an ISO date.
        await app.Phone.Type("3", "1990-05-17");
        foreach (var (field, value) in new[] { ("Stadt", "Musterstadt"), ("Postleitzahl", "1234"), ("Straße", "Hauptstraße"), ("Hausnummer", "12") })
            await app.Phone.Type(field, value);
        await app.Phone.Tap("[DATEN SPEICHERN]");
        // A four-digit zip code is refused before anything is saved, so the server's profile is
        // still null.
        Assert.Contains("Die Postleitzahl muss 5-stellig sein", app.Phone.Screen());
        Assert.Null(account.Profil);

        await app.Phone.Type("Postleitzahl", "12345");
        await app.Phone.Tap("[DATEN SPEICHERN]");
        // Frau and Dr. reach the server as the codes F and DR, and the country as DE.
        Assert.Equal(("F", "DR", "Hauptstraße", "12345", "Musterstadt", "DE"), (account.Profil!.SalutationCode, account.Profil.TitleCode,
            account.Profil.Address.Street, account.Profil.Address.ZipCode, account.Profil.Address.Town, account.Profil.Address.CountryCode));
        // Saving the first profile gives the account a customer number, which brings the payment
        // methods link below.
        Assert.NotNull(account.Kundennummer);
        Assert.Contains("Zahlungsmethoden", app.Phone.Screen());
        await app.Phone.Tap("Anna Muster");
        // Without an extension the house number stands alone: 12.
        Assert.Contains("Hauptstraße 12, 12345 Musterstadt", app.Phone.Screen());
        await app.Phone.Tap("Profildaten bearbeiten");
        Assert.Contains("Dr.", app.Phone.Screen());
        // Reopening the form shows the values read back from the server.
        Assert.Contains("<4> Stadt: Musterstadt", app.Phone.Screen());
        Assert.Empty(app.Phone.Errors);
    }
}
