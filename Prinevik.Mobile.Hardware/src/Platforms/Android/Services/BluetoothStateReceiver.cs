/*
 * Turns Android Bluetooth adapter state broadcasts into a true/false event.
 */
using Android.Bluetooth;
using Android.Content;

namespace Prinevik.Mobile.Hardware.Platforms.Android.Services;

public class BluetoothStateReceiver : BroadcastReceiver
{
    public event EventHandler<bool>? BluetoothStateChanged;

    public override void OnReceive(Context? context, Intent? intent)
    {
        if (intent.Action == BluetoothAdapter.ActionStateChanged)
        {
            // Retrieve the new state from the intent
            var state = (State)intent.GetIntExtra(BluetoothAdapter.ExtraState, -1);
            // Only State.On counts as enabled; turning on, turning off, off, or a missing extra
            // (read as -1) all give false.
            bool isEnabled = state == State.On;

            BluetoothStateChanged?.Invoke(this, isEnabled);
        }
    }
}
