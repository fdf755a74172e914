extern alias server;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Messaging;
using PhoneHost;
using DralelinServerHost = server::DralelinServer.DralelinServerHost;

namespace Tests.App;

/// <summary>
/// The program as a user meets it: the stand-in server in-process on free loopback ports, and the app started on the
/// phone host with the settings it ships, their addresses pointed at this server. The updater has run when it returns.
/// </summary>
public sealed class RunningApp : IAsyncDisposable
{
    public required DralelinServerHost Server { get; init; }
    public required Phone Phone { get; init; }
    public required string Folder { get; init; }
    public string DataFolder => Path.Combine(Folder, "data");
    bool ownsServer;

    /// <param name="server">a server the test keeps (e.g. to start the app again against it)</param>
    /// <param name="folder">an earlier run's folder: the same phone started again (its stored account and data kept)</param>
    /// <param name="signedIn">a user who logged in on this phone before: an active account on the server, and the
    /// account the app stored at its login in the phone's secure storage</param>
    public static async Task<RunningApp> StartAsync(DralelinServerHost? server = null, string? folder = null, string version = "1.0.0",
        string waitFor = "Tickets", (string Login, string Password)? signedIn = null)
    {
        bool ownsServer = server == null;
        server ??= await DralelinServerHost.StartAsync(0, 0);
        folder ??= Directory.CreateTempSubdirectory("RunningApp-").FullName;
        if (signedIn is var (login, password))
        {
            // an account the test put on the server (e.g. with a name and profile) is taken as it is; the app stored its name at the login
            var known = server.State.FindAccount(login);
            if (known == null) server.State.Accounts.Add(known = new server::DralelinServer.ServerAccount { Id = server.State.NextId(), LoginName = login, Password = password, Aktiviert = true });
            var account = new Prinevik.Mobile.Models.Account { Id = known.Id, LoginName = login, ClearPassword = password, MandantId = 100,
                Vorname = known.Vorname, Nachname = known.Nachname, FullName = $"{known.Vorname} {known.Nachname}" };
            Directory.CreateDirectory(Path.Combine(folder, "data"));
            File.WriteAllText(Path.Combine(folder, "data", "securestorage.json"), System.Text.Json.JsonSerializer.Serialize(
                new Dictionary<string, string> { [nameof(Prinevik.Mobile.Models.Account)] = Newtonsoft.Json.JsonConvert.SerializeObject(account) }));
        }
        string package = Directory.CreateDirectory(Path.Combine(folder, "package")).FullName;
        File.WriteAllText(Path.Combine(package, "ReleaseKundeProd.config.xml"),
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Raw", "ReleaseKundeProd.config.xml"))
                .Replace("http://127.0.0.1:5181", server.GrpcAddress).Replace("http://127.0.0.1:5180/", server.RpcAddress));
        var phone = await Phone.StartAsync(new PhoneOptions { DataFolder = Path.Combine(folder, "data"), PackageFolder = package, Version = version });
        await phone.WaitFor(waitFor, TimeSpan.FromSeconds(60));
        return new RunningApp { Server = server, Phone = phone, Folder = folder, ownsServer = ownsServer };
    }

    public async ValueTask DisposeAsync()
    {
        // one app at a time in this process: what the app left in the process-wide hubs goes with it
        foreach (var popup in Popup.OpenPopups.ToList()) popup.Close();
        await Phone.Settle(); // what waited on a popup ends in this app, not in the next one
        WeakReferenceMessenger.Default.Reset();
        if (ownsServer) await Server.DisposeAsync();
    }
}
