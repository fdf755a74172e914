using Microsoft.Maui.ApplicationModel;
using Prinevik.Mobile.Services.Interfaces;

namespace Prinevik.Mobile.Hardware.Platforms.Android.Services;

/// <summary>
/// Provides serial number and hardware registry key functionality for Android devices.
/// </summary>
public sealed class SystemInfoAndroid : ISystemInfo
{
    /// <summary>
    /// Gets the serial number of the device.
    /// </summary>
    /// <returns>The serial number of the device.</returns>
    public string SerialNumber => global::Android.Provider.Settings.Secure.GetString(Platform.AppContext?.ContentResolver, global::Android.Provider.Settings.Secure.AndroidId) ?? string.Empty;

    /// <summary>
    /// Gets the hardware registry key for the device.
    /// </summary>
    /// <returns>The hardware registry key.</returns>
    public string RegistryKey => SerialNumber;
}
