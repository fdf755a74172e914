#if ANDROID
using Prinevik.Mobile.Hardware.Platforms.Android.Services;
#endif
using Prinevik.Mobile.Hardware.Services;
using Prinevik.Mobile.Hardware.Services.Shared;
using Prinevik.Mobile.Services.Interfaces;

namespace Prinevik.Mobile.Hardware.Extensions;

public static class HardwareExtensions
{
    public static MauiAppBuilder ConfigureHardware(this MauiAppBuilder builder)
    {
        // Singletons, so every consumer shares one system-info and one Bluetooth instance for the
        // app's lifetime.
#if ANDROID
        builder.Services.AddSingleton<ISystemInfo, SystemInfoAndroid>();

        builder.Services.AddSingleton<IBluetoothService, BluetoothService>();
#else
        builder.Services.AddSingleton<ISystemInfo, SystemInfoEmpty>();
#endif

        return builder;
    }

    public static MauiAppBuilder ConfigureNfcReader(this MauiAppBuilder builder)
    {
        // Transient: each resolve gets a fresh service with its own listening flag and event
        // subscribers.
#if ANDROID
        builder.Services.AddTransient<INfcService, NfcService>();
#endif

        return builder;
    }

    public static MauiAppBuilder ConfigureHardwareForStore(this MauiAppBuilder builder)
    {
        // Registers the same contract as ConfigureHardware; call only one of the two per builder.
        builder.Services.AddSingleton<ISystemInfo, Hardware.Services.SystemInfoEmpty>();

        return builder;
    }

}
