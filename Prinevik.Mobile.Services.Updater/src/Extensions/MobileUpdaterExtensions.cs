/*
 * Registers the updater's start view, its view model and the IMobileUpdater implementation as
 * singletons on the MAUI builder, so each resolution shares one instance, and returns the builder
 * for chaining.
 */
using Microsoft.Maui.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Prinevik.Mobile.Services.Updater.StartUpdater;
using Prinevik.Mobile.Services.Updater.Services;

namespace Prinevik.Mobile.Services.Updater.Extensions;

public static class MobileUpdaterExtensions
{
    public static MauiAppBuilder ConfigureMobileUpdaterServices(this MauiAppBuilder builder)
    {
        builder.Services.AddSingleton<StartUpdaterView>();
        builder.Services.AddSingleton<StartUpdaterViewModel>();
        builder.Services.AddSingleton<IMobileUpdater, Services.MobileUpdater>();

        return builder;
    }
}
