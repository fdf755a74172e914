/*
 * Contract for Bluetooth state, its change event, and the connected device's MAC address.
 */
namespace Prinevik.Mobile.Hardware.Services
{
    public interface IBluetoothService
    {
        event EventHandler<bool> BluetoothStateChanged;
        Task<bool> IsBluetoothEnabled();
        Task<string?> GetConnectedDeviceMacAddressAsync();

    }
}
