using Briraria.Diagnostics;
using Dralelin.Communication;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services.Interfaces;

namespace Prinevik.Mobile.Services.Rpc.Services;

/// <summary>
/// Uploads each file of the log directory as it is to ClientLogsAggregation/UploadLog, named by the header File,
/// with the device serial, the stored account's login name and the platform.
/// </summary>
public sealed class LogSender
{
    private static readonly ILog Log = LogManager.GetLog(typeof(LogSender));

    private readonly IDralelinRpcClient rpcClient;
    private readonly ISystemInfo systemInfo;
    private readonly IDataProvider dataProvider;
    private readonly IAppConfig appConfig;

    public LogSender(IDralelinRpcClient rpcClient, ISystemInfo systemInfo, IDataProvider dataProvider, IAppConfig appConfig)
    {
        this.rpcClient = rpcClient;
        this.systemInfo = systemInfo;
        this.dataProvider = dataProvider;
        this.appConfig = appConfig;
    }

    public async Task SendLogs()
    {
        // A log without a directory (the default debug log) throws here; the caller swallows it.
        var logDirectory = Log.GetLogDirectory();
        if (!Directory.Exists(logDirectory))
            return;

        var account = await dataProvider.GetStoredData<Account>();
        var headers = new NameValueCollection
        {
            { DralelinHeaderKey.Serial.ToString(), systemInfo.SerialNumber },
            { DralelinHeaderKey.LoginName.ToString(), account?.LoginName },
            { DralelinHeaderKey.Platform.ToString(), appConfig.Get("Platform", "Android") }
        };

        foreach (var file in Directory.GetFiles(logDirectory))
        {
            headers.Set(DralelinHeaderKey.File.ToString(), Path.GetFileName(file));
            using var stream = File.OpenRead(file);
            await rpcClient.PostAsync<bool>(DralelinModule.ClientLogsAggregation, "UploadLog", headers, stream, null);
        }
    }
}
