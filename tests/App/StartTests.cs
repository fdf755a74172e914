/*
 * Drives the app from a fresh folder as a new user would. The updater shows first, and the tariff
 * database file exists by the time the optional login appears. Skipping login reaches the ticket
 * overview and its three tabs.
 */
using Xunit;

namespace Tests.App;

/// <summary>The app's start as on the phone, against the stand-in server: the updater, then the shell with its tabs.</summary>
public class StartTests
{
    [Fact]
    public async Task ANewUserSeesTheUpdaterThenTheOptionalLoginThenTheShellWithItsThreeTabs()
    {
        await using var app = await RunningApp.StartAsync(waitFor: "StartUpdaterView");
        var phone = app.Phone;

        Assert.Contains("StartUpdaterView", phone.Screen());
        Assert.True(await phone.WaitFor("Ohne Anmeldung fortfahren", TimeSpan.FromSeconds(60)), phone.Screen());
        Assert.True(File.Exists(Path.Combine(app.DataFolder, "TMTarifdaten.DB3")));
        await phone.Tap("Ohne Anmeldung fortfahren");
        string tickets = phone.Screen();
        Assert.Contains("TicketUebersichtView", tickets);
        // The screen text ends with the tab bar, so the last four trimmed lines without the very
        // last one must be the three tab titles in order.
        Assert.Equal(["Tickets", "Vertrag", "Profil"], tickets.Split('\n').Select(line => line.Trim()).TakeLast(4).SkipLast(1));
        await phone.Tap("Vertrag");
        Assert.Contains("Anmelden", phone.Screen());
        await phone.Tap("Profil");
        Assert.Contains("== Profil ==", phone.Screen());
        Assert.Empty(phone.Errors);
    }
}
