/*
 * Runs MobileUpdater, built from the app's RpcService, DataProvider, ApplicationConfig and
 * TerminalPaths, against a DralelinServerHost that serves a prepared data folder, and checks what
 * lands in the phone's data folder. NewUpdater sets the MAUI seams the updater depends on (data
 * directory, app info, connectivity, secure storage) and writes a configuration that points both
 * update URLs at the server. The third test drives only StartUpdaterViewModel, with an updater
 * whose call faults.
 */
extern alias server;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using Prinevik;
using Prinevik.Mobile.Paths;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Interfaces;
using Prinevik.Mobile.Services.Rpc;
using Prinevik.Mobile.Services.Updater.StartUpdater;
using Prinevik.Mobile.Services.Updater.Services;
using Xunit;
using static Tests.App.TestSeams;
using DralelinServerHost = server::DralelinServer.DralelinServerHost;

namespace Tests.App;

/// <summary>The start-up updater of the app against the stand-in server: list, download, MD5 check, unzip.</summary>
public class UpdaterTests
{
    [Fact]
    public async Task TheListedFilesAreDownloadedAndUnzippedIntoTheDataFolder()
    {
        await using var server = await DralelinServerHost.StartAsync(0, 0, ServerData());
        string dataFolder = NewFolder();

        // The tuple's message becomes the assert text if the update reports failure.
        var (isOk, message) = await NewUpdater(server, dataFolder).StartUpdaterWithAccount(false);

        Assert.True(isOk, message);
        // Both files arrive unpacked, with their text unchanged.
        Assert.Equal("Hallo Welt", File.ReadAllText(Path.Combine(dataFolder, "Hallo.txt")));
        Assert.Equal("1;2;3", File.ReadAllText(Path.Combine(dataFolder, "Linien.txt")));
        // The downloaded archive does not remain beside its contents.
        Assert.False(File.Exists(Path.Combine(dataFolder, "Hallo.zip")));
    }

    [Fact]
    public async Task AFileWhoseMd5DoesNotMatchIsNotTakenAndTheUpdateFails()
    {
        await using var server = await DralelinServerHost.StartAsync(0, 0, ServerData());
        // Overwrites the MD5 that the server lists for the LINIEN file, so the downloaded archive
        // no longer matches it.
        server.State.Files["LINIEN"].Entry.Md5 = Convert.ToBase64String(new byte[16]);
        string dataFolder = NewFolder();

        var (isOk, message) = await NewUpdater(server, dataFolder).StartUpdaterWithAccount(false);

        Assert.False(isOk);
        Assert.Equal("Update fehlgeschlagen.", message);
        // The other file is still unpacked: one mismatch fails the update without removing that
        // file.
        Assert.True(File.Exists(Path.Combine(dataFolder, "Hallo.txt")));
        // The mismatching archive is neither kept nor unpacked.
        Assert.False(File.Exists(Path.Combine(dataFolder, "Linien.zip")));
        Assert.False(File.Exists(Path.Combine(dataFolder, "Linien.txt")));
    }

    [Fact]
    public async Task AnUpdaterThatThrowsStillLetsTheAppGoOnFromTheUpdaterPage()
    {
        SetSeam(typeof(DeviceDisplay), Seam<IDeviceDisplay>(("get_MainDisplayInfo", new DisplayInfo(1080, 2400, 2.75, DisplayOrientation.Portrait, DisplayRotation.Rotation0))));
        // The updater's call returns an already faulted task, as it would when the server cannot
        // be reached.
        var updater = Seam<IMobileUpdater>(("StartUpdaterWithAccount", Task.FromException<(bool, string)>(new HttpRequestException("Server nicht erreichbar"))));
        var viewModel = new StartUpdaterViewModel(updater, Seam<IAppConfig>());
        bool finished = false;
        // The test only records that the event fired.
        viewModel.UpdaterFinished += (_, _) => finished = true;

        await viewModel.StartUpdater();

        // The event is raised even though the updater threw.
        Assert.True(finished);
    }

    /// <summary>The updater as the app builds it (RpcService, DataProvider, TerminalPaths), with the phone's seams set.</summary>
    private static MobileUpdater NewUpdater(DralelinServerHost server, string dataFolder)
    {
        // AppDataDirectory points at the test's own folder.
        SetSeam(typeof(FileSystem), Seam<IFileSystem>(("get_AppDataDirectory", dataFolder)));
        SetSeam(typeof(AppInfo), Seam<IAppInfo>(("get_Name", "MobileAbo"), ("get_VersionString", "1.0")));
        // A Wi-Fi profile makes the phone count as connected.
        SetSeam(typeof(Connectivity), Seam<IConnectivity>(("get_ConnectionProfiles", new[] { ConnectionProfile.WiFi })));
        // Secure storage holds nothing, so the updater runs without a saved account.
        SetSeam(typeof(SecureStorage), Seam<ISecureStorage>(("GetAsync", Task.FromResult<string?>(null))));
        string config = Path.Combine(NewFolder(), "app.config.xml");
        // UpdateUrl and RestUpdateUrl both go to the server's RPC address.
        File.WriteAllText(config, $"<configuration><appSettings><add key=\"UpdateUrl\" value=\"{server.RpcAddress}\" />" +
            $"<add key=\"RestUpdateUrl\" value=\"{server.RpcAddress}\" /></appSettings></configuration>");
        var appConfig = new ApplicationConfig(config);
        // The same system info, with serial number 4711, is handed to both the RpcService and the
        // updater.
        var systemInfo = Seam<ISystemInfo>(("get_SerialNumber", "4711"));
        // One DataProvider is shared by the RpcService and the updater.
        var dataProvider = new DataProvider();
        return new MobileUpdater(new RpcService(appConfig, systemInfo, dataProvider), systemInfo, appConfig, dataProvider, new TerminalPaths(dataFolder));
    }

    /// <summary>A server data folder with two plain files, served zipped.</summary>
    private static string ServerData()
    {
        string folder = NewFolder();
        // startdaten.json is copied unchanged from the test's output folder.
        File.Copy(Path.Combine(AppContext.BaseDirectory, "data", "startdaten.json"), Path.Combine(folder, "startdaten.json"));
        Directory.CreateDirectory(Path.Combine(folder, "files"));
        File.WriteAllText(Path.Combine(folder, "files", "Hallo.txt"), "Hallo Welt");
        File.WriteAllText(Path.Combine(folder, "files", "Linien.txt"), "1;2;3");
        return folder;
    }

    /// <summary>
    /// Creates a new, uniquely named temp folder on each call, so no two folders share files.
    /// </summary>
    private static string NewFolder() => Directory.CreateTempSubdirectory("UpdaterTests-").FullName;
}
