/*
 * Runs the subscription sale from the Tickets tab: picking a product, an optional voucher, the
 * checkout with the holder's profile data, and payment by SEPA mandate or through the payment
 * provider's redirect. Four of the five tests start with SignedInWithProfile, which makes the
 * single seeded account a customer before the catalogue shows. The login-then-profile test seeds
 * its own server instead. Checks read the screen and the server's contracts, vouchers and
 * payments. The provider test switches the AboVerkauf feature config to PSP and sets SEPA back in
 * finally.
 */
extern alias server;
using CommunityToolkit.Mvvm.Messaging;
using Google.Protobuf.WellKnownTypes;
using Prinevik;
using Prinevik.Mobile.Extensions;
using Prinevik.Mobile.Module.Abo;
using Prinevik.Mobile.Module.Abo.Models;
using Xunit;
using S = server::DralelinServer;
using SM = server::Dralelin.Maas;

namespace Tests.App;

/// <summary>The subscription sale from the Tickets tab's catalogue: voucher, checkout with the profile's data, SEPA mandate or the payment provider.</summary>
public class JobsSaleTests
{
    [Fact]
    public async Task AVoucherLowersThePriceAndTheSepaMandateCompletesThePurchaseWhoseTicketTheTicketsTabShows()
    {
        await using var app = await SignedInWithProfile();
        var phone = app.Phone;
        await phone.Tap("Deutschland-Jobticket");
        // An unknown code is refused when Fortsetzen is tapped, and Back returns to the product
        // page to try another.
        await phone.Type("Gutscheincode", "GIBTESNICHT");
        await phone.Tap("Fortsetzen");
        Assert.Contains("Der Gutschein existiert nicht oder ist bereits verbraucht.", phone.Screen());
        await phone.Back();
        await phone.Type("Gutscheincode", "JOBTICKET-4711");
        await phone.Tap("Fortsetzen");
        var checkout = phone.Screen();
        // The voucher halves the price: without it the checkout shows 58,00 € (next test), with it
        // 29,00 €.
        Assert.True(checkout.Contains("für Erika Mustermann") && checkout.Contains("Musterstadt") && checkout.Contains("€ 29,00"), checkout);
        await phone.Tap("SEPA Lastschrift hinterlegen");
        await phone.Type("IBAN", "DE02120300000000202051");
        // #1 is the mandate checkbox and toggles with each tap: ticked here, unticked before the
        // second Speichern, ticked again before the third.
        await phone.Tap("#1");
        await phone.Tap("Speichern"); // the account holder is empty
        Assert.Contains("== SEPA-Lastschrift ==", phone.Screen());
        await phone.Type("Kontoinhaber_in", "Erika Mustermann");
        await phone.Tap("#1");
        await phone.Tap("Speichern"); // the mandate is not given
        Assert.Contains("== SEPA-Lastschrift ==", phone.Screen());
        await phone.Tap("#1");
        await phone.Tap("Speichern");
        // The three consent checkboxes on the checkout page.
        foreach (var box in new[] { "#1", "#2", "#3" }) await phone.Tap(box);
        await phone.Tap("Abo kostenpflichtig bestellen");

        Assert.Contains("== TicketUebersichtView ==", phone.Screen());
        Assert.Contains("Erika Mustermann", phone.Screen()); // the new ticket's holder
        var vertrag = Assert.Single(app.Server.State.Contracts);
        // The contract records the voucher price as 2900 cents and the IBAN typed on the SEPA
        // page.
        Assert.Equal(("Deutschland-Jobticket", 2900, "DE02120300000000202051"), (vertrag.Item.ProduktBeschreibung, vertrag.RestPreisInCent, vertrag.Zahlungsmittel.Sepa.Iban));
        // An order with a voucher marks that voucher as used on the server.
        Assert.True(app.Server.State.Start.Gutscheine.Single(g => g.Code == "JOBTICKET-4711").Verbraucht);
    }

    [Fact]
    public async Task AVoucherClearedAfterItsCheckoutNoLongerLowersThePrice()
    {
        await using var app = await SignedInWithProfile();
        var phone = app.Phone;
        await phone.Tap("Deutschland-Jobticket");
        await phone.Type("Gutscheincode", "JOBTICKET-4711");
        await phone.Tap("Fortsetzen");
        Assert.Contains("€ 29,00", phone.Screen());
        await phone.Back();
        // Clearing the code after the first checkout.
        await phone.Type("Gutscheincode", "");
        await phone.Tap("Fortsetzen");

        var checkout = phone.Screen();
        // The price is back at 58,00 €, so the voucher from the first checkout was not kept.
        Assert.True(checkout.Contains("€ 58,00") && !checkout.Contains("€ 29,00"), checkout);
    }

    [Fact]
    public async Task ThePaymentProvidersRedirectIsOpenedAndItsUnpaidAnswerIsReportedWithoutAContract()
    {
        await using var app = await SignedInWithProfile();
        var phone = app.Phone;
        // A completed payment method for customer number 100001, the one SignedInWithProfile gives
        // the account.
        app.Server.State.PaymentMethods.Add(new S.PspPaymentMethod { Kundennummer = "100001", RedirectUrl = "", Method = new() { Id = "pm-1", Identification = "**** 1111", StateType = "ACTIVE" } });
        // this app's MauiProgram sells by SEPA mandate only; the checkout takes the provider when the sale's config says PSP
        var config = (AboModuleFeatureConfig)ModulConfigService.GetFeatureConfig("AboVerkauf")!;
        // The sale reads this config object at checkout, so the change takes effect in the running
        // app.
        config.PaymentProcess = PaymentProcess.PSP;
        try
        {
            await phone.Tap("Deutschland-Ticket");
            await phone.Tap("Fortsetzen");
            await phone.Tap("Abo kostenpflichtig bestellen");
            await phone.Tap("#1");
            // Buying creates one payment on the server, and the phone opens its redirect URL.
            await phone.Tap("Ticket kostenpflichtig kaufen");
            var payment = Assert.Single(app.Server.State.Payments);
            Assert.Equal([payment.RedirectUrl], phone.OpenedUrls);
            // the provider sends the user back to the app (as MainActivity passes the link on); it has not been paid
            phone.Window.Dispatcher.Dispatch(() => WeakReferenceMessenger.Default.Send(new AppLinkReceivedMessage("myapp://page/success")));
            // Settle lets the app handle the message and query the payment before the screen is
            // checked.
            await phone.Settle();
        }
        finally
        {
            // Done in finally so that SEPA is set again even when an assertion above fails.
            config.PaymentProcess = PaymentProcess.SEPA;
        }

        Assert.Contains("Es ist ein Fehler beim Kauf des Abos aufgetreten.", phone.Screen());
        // An unpaid payment creates no contract.
        Assert.Empty(app.Server.State.Contracts);
    }

    [Fact]
    public async Task TheSalePageOffersTheLoginThenTheProfileAndAfterBothTheCheckoutShowsTheHoldersNameAndAddress()
    {
        await using var server = await S.DralelinServerHost.StartAsync(0, 0);
        // An account without profile or customer number, so the sale page first asks for login and
        // then for the profile.
        server.State.Accounts.Add(new S.ServerAccount { Id = server.State.NextId(), LoginName = "anna@example.org", Password = "Geheim12!", Aktiviert = true, Vorname = "Anna", Nachname = "Muster" });
        await using var app = await RunningApp.StartAsync(server, waitFor: "Ohne Anmeldung fortfahren");
        var phone = app.Phone;
        await phone.Tap("Ohne Anmeldung fortfahren");
        Assert.True(await phone.WaitFor("Deutschland-Ticket", TimeSpan.FromSeconds(10)), phone.Screen());
        await phone.Tap("Deutschland-Ticket");
        // The sale page offers login, and after it the app comes back to the sale page, as the
        // next assertion checks.
        await phone.Tap("Anmelden");
        await phone.Type("Email", "anna@example.org");
        await phone.Type("Passwort", "Geheim12!");
        await phone.Tap("ANMELDEN");
        Assert.Contains("== AboTicketVerkaufView ==", phone.Screen());
        // The profile is filled in from the sale page, with the same required fields as on the
        // Profil tab.
        await phone.Tap("Profil bearbeiten");
        await phone.Tap("Anrede auswählen");
        await phone.Tap("Frau");
        await phone.Type("3", "1990-05-17");
        foreach (var (field, value) in new[] { ("Stadt", "Musterstadt"), ("Postleitzahl", "12345"), ("Straße", "Hauptstraße"), ("Hausnummer", "12") })
            await phone.Type(field, value);
        await phone.Tap("DATEN SPEICHERN");
        await phone.Tap("Anna Muster");
        Assert.Contains("Hauptstraße 12, 12345 Musterstadt", phone.Screen()); // the "Gültig für" details
        await phone.Back();
        await phone.Tap("Fortsetzen");

        var checkout = phone.Screen();
        // The checkout takes holder name, town and birthday from the profile just saved.
        Assert.True(checkout.Contains("für Anna Muster") && checkout.Contains("Musterstadt") && checkout.Contains("17.05.1990"), checkout);
    }

    [Fact]
    public async Task AVoucherThatCoversThePriceOrdersWithoutPaymentOnceTheConsentsAndThenTheMandateAreGiven()
    {
        await using var app = await SignedInWithProfile();
        var phone = app.Phone;
        await phone.Tap("Schülerabo");
        // This voucher covers the whole price, so the checkout shows 0,00 €.
        await phone.Type("Gutscheincode", "SCHULE-2025");
        await phone.Tap("Fortsetzen");
        Assert.Contains("€ 0,00", phone.Screen());
        // The consents are ticked before the mandate is given, the reverse of the first test.
        foreach (var box in new[] { "#1", "#2", "#3" }) await phone.Tap(box);
        await phone.Tap("SEPA Lastschrift hinterlegen");
        await phone.Type("IBAN", "DE02120300000000202051");
        await phone.Type("Kontoinhaber_in", "Erika Mustermann");
        await phone.Tap("#1");
        await phone.Tap("Speichern");
        await phone.Tap("Abo kostenpflichtig bestellen");

        Assert.Contains("== TicketUebersichtView ==", phone.Screen());
        Assert.Contains("Erika Mustermann", phone.Screen()); // the new ticket's holder
        var vertrag = Assert.Single(app.Server.State.Contracts);
        // The contract is stored with a remaining price of 0 cents.
        Assert.Equal(("Schülerabo", 0), (vertrag.Item.ProduktBeschreibung, vertrag.RestPreisInCent));
    }

    /// <summary>The app started as a user who logged in before and whose profile the server holds, on the Tickets tab with its catalogue.</summary>
    internal static async Task<RunningApp> SignedInWithProfile()
    {
        // No server is passed, so the app's own server holds the one account signed in here.
        var app = await RunningApp.StartAsync(signedIn: ("erika@example.org", "Geheim1!"));
        // The state object is locked while the account is changed, since the app is already
        // running against it.
        lock (app.Server.State)
        {
            var account = app.Server.State.Accounts.Single();
            // Customer number 100001 is the number the PSP test's payment method is stored under.
            account.Kundennummer = 100001;
            account.Profil = new SM.Person
            {
                FirstName = "Erika", LastName = "Mustermann", CustomerId = 100001, BirthDay = Timestamp.FromDateTime(new DateTime(1980, 4, 12, 0, 0, 0, DateTimeKind.Utc)),
                Address = new SM.Address { Street = "Hauptstraße", HouseNumber = "5", ZipCode = "12345", Town = "Musterstadt", CountryCode = "DE" },
            };
        }
        // Waits for the catalogue so each test starts on the Tickets tab.
        Assert.True(await app.Phone.WaitFor("Deutschland-Ticket", TimeSpan.FromSeconds(10)), app.Phone.Screen());
        return app;
    }
}
