using Briraria;
using Microsoft.Extensions.DependencyInjection;
using Prinevik.Mobile.Paths;
using Prinevik.Mobile.Services.Url;

namespace Prinevik.Mobile.Services.Rpc.Extensions;

public static class RpcExtensions
{
    /// <summary>
    /// Registers the RPC service and the app services that the updater and the app resolve beside it: the terminal paths
    /// (all in the app data folder) and the URL service. Singletons, so every caller shares one RPC client. The stored
    /// data (IDataProvider) that RpcService needs comes from ConfigureMobileServices.
    /// </summary>
    public static MauiAppBuilder ConfigureRpcServices(this MauiAppBuilder builder)
    {
        builder.Services.AddSingleton<ITerminalPaths>(_ => new TerminalPaths(FileSystem.Current.AppDataDirectory));
        builder.Services.AddSingleton<IUrlService, UrlService>();
        builder.Services.AddSingleton<IRpcService, RpcService>();
        return builder;
    }
}
