/*
 * Exposes two read-only device strings: a serial number and a registry key.
 */
namespace Prinevik.Mobile.Services.Interfaces
{
    public interface ISystemInfo
    {
        string SerialNumber { get; }
        string RegistryKey { get;}
    }
}
