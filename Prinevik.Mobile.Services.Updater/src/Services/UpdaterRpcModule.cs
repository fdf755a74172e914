/*
 * Base class for the updater's RPC modules. It holds the RPC client and the app name and version,
 * and builds the header set sent with requests. GetBaseHeaders reads the stored Account and the
 * current connectivity on every call, so the headers follow the latest login and network state.
 */
using System.Linq;
using System.Threading.Tasks;
using Dralelin.Communication;
using Briraria.Diagnostics;
using Microsoft.Maui.Networking;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services.Interfaces;

namespace Prinevik.Mobile.Services.Updater.Services;

public abstract class UpdaterRpcModule
{
    private readonly IDralelinRpcClient dralelinRpcClient;
    private readonly string appName;
    private readonly string appVersion;
    private readonly ISystemInfo systemInfo;
    private readonly IDataProvider dataProvider;
    private readonly IAppConfig appConfig;

    public IDralelinRpcClient Client => dralelinRpcClient;

    protected UpdaterRpcModule(IDralelinRpcClient dralelinRpcClient, string appName, string appVersion, ISystemInfo systemInfo, IDataProvider dataProvider, IAppConfig appConfig)
    {
        // Only the services are checked here. appName and appVersion may be null.
        Assert.NotNull(dralelinRpcClient, nameof(dralelinRpcClient));
        Assert.NotNull(systemInfo, nameof(systemInfo));
        Assert.NotNull(dataProvider, nameof(dataProvider));
        Assert.NotNull(appConfig, nameof(appConfig));

        this.dralelinRpcClient = dralelinRpcClient;
        this.appName = appName;
        this.appVersion = appVersion;
        this.systemInfo = systemInfo;
        this.dataProvider = dataProvider;
        this.appConfig = appConfig;
    }

    public async Task<NameValueCollection> GetBaseHeaders()
    {
        var account = await dataProvider.GetStoredData<Account>();

        // Falls back to "Android" when the config has no Platform entry.
        string platform = appConfig.Get("Platform") ?? "Android";

        // ConnectionType is "LAN" only when a WiFi profile is present, and "WAN" otherwise, even
        // with no connection at all. The serial number fills both device identifier keys. Without
        // a stored Account, LoginName and Password stay null. MandantId is always "100".
        var header = new NameValueCollection
        {
            { "MTTYP", appName },
            { "MTVERSION", appVersion },
            { "PLATFORM", platform },
            { "ConnectionType", Connectivity.Current.ConnectionProfiles.Contains(ConnectionProfile.WiFi) ? "LAN" : "WAN" },
            { DralelinHeaderKey.NTFY_DEVICE_IDENTIFIER.ToString(), systemInfo.SerialNumber },
            { DralelinHeaderKey.InstanceId.ToString(), systemInfo.SerialNumber },
            { DralelinHeaderKey.LoginName.ToString(), account?.LoginName },
            { DralelinHeaderKey.Password.ToString(), account?.ClearPassword },
            {"MandantId", "100"}
        };

        return header;
    }
}
