/*
 * Reports whether Bluetooth is on, raises BluetoothStateChanged when the system broadcasts an
 * adapter state change, and finds the address of a bonded device whose name or alias contains a
 * fixed fragment.
 */
using Android.Bluetooth;
using Android.Content;
using Android.OS;
using Android.Provider;
using AndroidX.Core.App;
using Prinevik.Mobile.Hardware.Services;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Prinevik.Mobile.Services.Interfaces;
using Briraria;
using static Android.Provider.Telephony.Mms;
using Android.Bluetooth.LE;
using Android.Content.Res;

namespace Prinevik.Mobile.Hardware.Platforms.Android.Services;

public class BluetoothService : IBluetoothService
{
    private readonly BluetoothAdapter? bluetoothAdapter;

    public event EventHandler<bool>? BluetoothStateChanged;
    private readonly BluetoothStateReceiver bluetoothStateReceiver;

    public BluetoothService()
    {
        bluetoothAdapter = BluetoothAdapter.DefaultAdapter;
        bluetoothStateReceiver = new BluetoothStateReceiver();
        // The receiver's event is passed on with this service as the sender.
        bluetoothStateReceiver.BluetoothStateChanged += (_, isEnabled) =>
                {
                    BluetoothStateChanged?.Invoke(this, isEnabled);
                };

        // The receiver is registered on the application context in the constructor, so broadcasts
        // arrive from the moment the service is created.
        Platform.AppContext.RegisterReceiver(bluetoothStateReceiver,
            new IntentFilter(BluetoothAdapter.ActionStateChanged));
    }

    public Task<bool> IsBluetoothEnabled()
    {
        // With no default adapter the result is false rather than an exception.
        return Task.FromResult(bluetoothAdapter?.IsEnabled ?? false);
    }

    public async Task<string> GetConnectedDeviceMacAddressAsync()
    {
        return await Task.Run(GetConnectedDeviceMacAddress);
    }

    private string GetConnectedDeviceMacAddress()
    {
        if (bluetoothAdapter?.IsEnabled ?? false)
        {
            var devices = bluetoothAdapter.BondedDevices;
            foreach (var device in devices)
            {
                // Name and alias are matched ignoring case; the first bonded device that matches
                // either one is returned, in BondedDevices enumeration order.
                if ((device.Name?.Contains("VerixBT",
                        StringComparison.OrdinalIgnoreCase) ?? false)
                    || (device.Alias?.Contains("VerixBT",
                        StringComparison.OrdinalIgnoreCase) ?? false))
                {
                    return device.Address!;
                }
            }
        }

        // An empty string means Bluetooth is off, there is no adapter, or no bonded device
        // matched.
        return string.Empty;
    }
}
