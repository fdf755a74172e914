extern alias server;
using PhoneHost;
using Xunit;
using DralelinServerHost = server::DralelinServer.DralelinServerHost;

namespace Tests.App;

/// <summary>The app's start as on the phone, against the stand-in server: the updater, then the shell with its tabs.</summary>
public class StartTests
{
    [Fact]
    public async Task ANewUserSeesTheUpdaterThenTheOptionalLoginThenTheShellWithItsThreeTabs()
    {
        await using var server = await DralelinServerHost.StartAsync(0, 0);
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "StartTests-" + Guid.NewGuid().ToString("N"))).FullName;
        // the settings the app ships, their addresses pointed at this server's ports
        string package = Directory.CreateDirectory(Path.Combine(folder, "package")).FullName;
        File.WriteAllText(Path.Combine(package, "ReleaseKundeProd.config.xml"),
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Raw", "ReleaseKundeProd.config.xml"))
                .Replace("http://127.0.0.1:5181", server.GrpcAddress).Replace("http://127.0.0.1:5180/", server.RpcAddress));

        var phone = await Phone.StartAsync(new PhoneOptions { DataFolder = Path.Combine(folder, "data"), PackageFolder = package });

        Assert.Contains("StartUpdaterView", phone.Screen());
        Assert.True(await phone.WaitFor("Ohne Anmeldung fortfahren", TimeSpan.FromSeconds(60)), phone.Screen());
        Assert.True(File.Exists(Path.Combine(folder, "data", "TMTarifdaten.DB3")));
        await phone.Tap("Ohne Anmeldung fortfahren");
        string tickets = phone.Screen();
        Assert.Contains("TicketUebersichtView", tickets);
        Assert.Equal(["Tickets", "Vertrag", "Profil"], tickets.Split('\n').Select(line => line.Trim()).TakeLast(4).SkipLast(1));
        await phone.Tap("Vertrag");
        Assert.Contains("Anmelden", phone.Screen());
        await phone.Tap("Profil");
        Assert.Contains("== Profil ==", phone.Screen());
        Assert.Empty(phone.Errors);
    }
}
