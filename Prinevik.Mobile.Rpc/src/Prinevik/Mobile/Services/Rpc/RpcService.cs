/*
 * Sets up one shared authenticating RPC client for the app and keeps its credentials matched to
 * the current account. The constructor builds the client over a REST connection that uses a
 * thumbprint service and two payload parsers. It then loads the stored account to set the
 * credentials, or only the mandant id if there is none. After that it subscribes to account-change
 * messages, which reapply the same settings later. GetRpcClient hands out this single instance,
 * and SendLogs reuses it.
 */
using System.Web;
using Dralelin.Communication;
using Dralelin.Communication.Standard.Connections;
using Dralelin.Infrastructure.Authentication;
using CommunityToolkit.Mvvm.Messaging;
using Briraria.Diagnostics;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services.Interfaces;
using Prinevik.Mobile.Services.Rpc.Services;

namespace Prinevik.Mobile.Services.Rpc;

public sealed class RpcService : IRpcService, IRecipient<CurrentAccountChangedMessage>
{
    private readonly AuthenticatingDralelinRpcClient rpcClient;
    private readonly IAppConfig appConfig;
    private readonly ISystemInfo systemInfo;
    private readonly IDataProvider dataProvider;

    public RpcService(IAppConfig appConfig, ISystemInfo systemInfo, IDataProvider dataProvider)
    {
        try
        {
            Assert.NotNull(appConfig, nameof(appConfig));
            Assert.NotNull(systemInfo, nameof(systemInfo));
            Assert.NotNull(dataProvider, nameof(dataProvider));
            this.appConfig = appConfig;
            this.systemInfo = systemInfo;
            this.dataProvider = dataProvider;

            var thumbprintService = new ThumbprintService();

            var payloadParsers = new List<IPayloadParser>
            {
                new ServiceAnswerXmlParser(),
                new ServiceAnswerByteParser()
            };

            // If "UpdateUrl" is missing, the empty default makes new Uri throw, so construction
            // drops into the catch below.
            var url = appConfig.Get("UpdateUrl", string.Empty);
            rpcClient = new AuthenticatingDralelinRpcClient(
                new DralelinRpcClient(
                    new DralelinClient(
                        new NetworkConfig(new Uri(url), 20000),
                        new DralelinRestConnection(
                            new HttpsRequestHelperService(thumbprintService),
                            null,
                            new MobileSocketsHttpHandlerService(thumbprintService, appConfig),
                            null
                        ),
                        payloadParsers,
                        new InvariantQueryStringConverter())
                ),
                System.Text.Encoding.UTF8);

            // Blocks the constructor on the async account load by running it on a pool task and
            // reading Result.
            var account = Task.Run(async () => await dataProvider.GetStoredData<Account>()).Result;

            // With a stored account, login and password are HTML-encoded and session-cookie
            // authentication is chosen. Without one, only the mandant id is set, from config, with
            // "100" as the fallback.
            if (account != null)
            {
                rpcClient.UserName = HttpUtility.HtmlEncode(account.LoginName);
                rpcClient.Password = HttpUtility.HtmlEncode(account.ClearPassword);
                rpcClient.MandantId = account.MandantId?.ToString();
                rpcClient.AuthenticationType = AuthenticationType.SessionCookie.ToString();
            }
            else
            {
                rpcClient.MandantId = appConfig.Get("MandantId", "100");
            }
            // Registration comes last, so messages only arrive once the client is configured. The
            // weak messenger does not keep this service alive.
            WeakReferenceMessenger.Default.Register<CurrentAccountChangedMessage>(this);
        }
        catch (Exception ex)
        {
            // Failures are logged and not rethrown, so the service still exists but rpcClient may
            // be null.
            Log.Error(ex, ex.Message);
        }
    }

    public IDralelinRpcClient GetRpcClient()
    {
        return rpcClient;
    }
    public void Receive(CurrentAccountChangedMessage message)
    {
        // Skips the update when the constructor failed before assigning the client.
        if (rpcClient != null)
        {
            rpcClient.UserName = HttpUtility.HtmlEncode(message.Value?.LoginName);
            rpcClient.Password = HttpUtility.HtmlEncode(message.Value?.ClearPassword);
            // When message.Value is null, the mandant id falls back to config or "100", as in the
            // constructor.
            rpcClient.MandantId = message.Value?.MandantId?.ToString() ?? appConfig.Get("MandantId", "100");
            rpcClient.AuthenticationType = AuthenticationType.SessionCookie.ToString();
        }
    }

    public async Task SendLogs()
    {
        try
        {
            // Builds a new LogSender on every call over the shared client. Any exception is
            // swallowed, so callers never see a failure.
            var logSender = new LogSender(rpcClient, systemInfo, dataProvider, appConfig);
            await logSender.SendLogs();
        }
        catch
        {
        }
    }

    #region Fields

    private static readonly ILog Log = LogManager.GetLog(typeof(RpcService));

    #endregion
}
