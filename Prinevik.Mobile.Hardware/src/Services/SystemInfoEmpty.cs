using Prinevik.Mobile.Services.Interfaces;

namespace Prinevik.Mobile.Hardware.Services;

/// <summary>
/// A system information service that provides empty implementations for serial number and registry key.
/// </summary>
public sealed class SystemInfoEmpty : ISystemInfo
{
    /// <summary>
    /// Gets the serial number (empty in this implementation).
    /// </summary>
    public string SerialNumber => string.Empty;

    /// <summary>
    /// Gets the registry key (empty in this implementation).
    /// </summary>
    public string RegistryKey => string.Empty;
}
