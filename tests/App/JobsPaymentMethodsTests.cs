using Xunit;

namespace Tests.App;

/// <summary>The payment methods page from the Profil tab, against the payment provider's stand-in on the server.</summary>
public class JobsPaymentMethodsTests
{
    [Fact]
    public async Task OnlyMethodsTheProviderCompletedAreListedOneIsChosenAsFavouriteAndOneDeleted()
    {
        var (server, app, _) = await JobsProfileTests.StartAsAnna(withProfile: true);
        await using var __ = server;
        await using var ___ = app;
        await app.Phone.Tap("Profil");
        await app.Phone.Tap("Zahlungsmethoden");
        Assert.Equal(["== Zahlungsmethoden ==", "[Zahlungsmethode hinzufügen]"], Lines(app));

        // the provider's stand-in answers unpaid: the user comes back without a completed method, and none is listed
        await app.Phone.Tap("[Zahlungsmethode hinzufügen]");
        var karte = Assert.Single(server.State.PaymentMethods);
        Assert.Equal(karte.RedirectUrl, app.Phone.OpenedUrls[^1]);
        await app.Phone.OpenLink("myapp://page/cancel");
        Assert.Equal(["== Zahlungsmethoden ==", "[Zahlungsmethode hinzufügen]"], Lines(app));

        Assert.True(server.State.CompletePaymentMethod(karte.Method.Id, "**** 1111"));
        await app.Phone.Tap("[Zahlungsmethode hinzufügen]");
        var zweite = server.State.PaymentMethods[^1];
        Assert.True(server.State.CompletePaymentMethod(zweite.Method.Id, "**** 4242"));
        await app.Phone.OpenLink("myapp://page/success");
        Assert.Equal(["-", "Kreditkarte", "**** 1111", "★", "[Löschen]", "-", "Kreditkarte", "**** 4242", "[Favorit]", "[Löschen]"], Lines(app)[1..11]);

        await app.Phone.Tap("[Favorit]");
        Assert.Equal(["-", "Kreditkarte", "**** 4242", "★", "[Löschen]", "-", "Kreditkarte", "**** 1111", "[Favorit]", "[Löschen]"], Lines(app)[1..11]);
        await app.Phone.Tap("[Löschen]");
        await app.Phone.Tap("Ja");
        Assert.Equal(karte, Assert.Single(server.State.PaymentMethods));
        Assert.Equal(["== Zahlungsmethoden ==", "-", "Kreditkarte", "**** 1111", "★", "[Löschen]", "[Zahlungsmethode hinzufügen]"], Lines(app));
        Assert.Empty(app.Phone.Errors);
    }

    /// <summary>The page's lines without the tab bar's three tabs.</summary>
    static List<string> Lines(RunningApp app) => JobsContractTests.Lines(app)[..^3];
}
