namespace Prinevik.Mobile.Extensions;

using Briraria.Storage;
using Prinevik.Mobile.Features.Config;
using Prinevik.Mobile.Services;

#pragma warning disable CA1515 // Consider making public types internal

/// <summary>
/// Extension methods which are used in this assembly.
/// </summary>
public static class MobileExtensions
{
    /// <summary>
    /// Configures the hosting services and the dependecy injection of the maui assembly
    /// </summary>
    /// <param name="builder">The builder for Maui.</param>
    /// <returns>The Maui builder.</returns>
    public static MauiAppBuilder ConfigureMobileServices(this MauiAppBuilder builder)
    {
        ConfigureConfig(builder);
        return builder;
    }

    /// <summary>
    /// Configure the Config Settings.
    /// </summary>
    /// <param name="builder">The builder for Maui</param>
    private static void ConfigureConfig(MauiAppBuilder builder)
    {
        string configFile = "ReleaseKundeProd.config.xml";
        
        // One MobileConfig instance is created at startup and returned by both registrations, so
        // IAppConfig and IDefaultsAppConfig always resolve to the same object.
        var config = new MobileConfig(configFile);
        builder.Services.AddSingleton<IAppConfig>(provider => config);
        builder.Services.AddSingleton<IDefaultsAppConfig>(provider => config);

        // Both are singletons, so one instance of each is shared for the app's lifetime.
        builder.Services.AddSingleton<TransNummerRepository>();
        builder.Services.AddSingleton<IAccountDataProvider, AccountDataProvider>();
        builder.Services.AddSingleton<IDataProvider, DataProvider>();
    }
}
