using System.Net;
using Dralelin.Authentication;
using Dralelin.Communication.Standard.Connections;
using Dralelin.Infrastructure.Authentication;

namespace Prinevik.Mobile.Services.Rpc.Services;

/// <summary>
/// The handler of the app's RPC connection: a SocketsHttpHandler on HTTP/1.1. Server certificates are checked by the
/// connection's helper service, which holds the pinned thumbprints; the setting "DisableProxy" bypasses the system proxy.
/// </summary>
public sealed class MobileSocketsHttpHandlerService : IDralelinHttpMessageHandlerFactory
{
    private readonly IAppConfig appConfig;

    public MobileSocketsHttpHandlerService(IThumbprintService thumbprintService, IAppConfig appConfig)
    {
        this.appConfig = appConfig;
    }

    public (HttpMessageHandler, Version) CreateHttpMessageHandler(IHttpsRequestHelperService httpsRequestHelperService, IAuthenticationTypeProvider authenticationTypeProvider, INetworkCredentialsProvider networkCredentialsProvider)
    {
        var handler = new SocketsHttpHandler
        {
            UseProxy = !appConfig.GetBool("DisableProxy", false),
            SslOptions = { RemoteCertificateValidationCallback = httpsRequestHelperService.ValidateRemoteCertificate }
        };
        return (handler, HttpVersion.Version11);
    }
}
