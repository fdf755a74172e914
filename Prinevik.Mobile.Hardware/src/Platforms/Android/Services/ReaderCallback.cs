using Android.Nfc;

namespace Prinevik.Mobile.Hardware.Platforms.Android.Services;

/// <summary>
/// Class to watch foreground communication with Android SO
/// </summary>
public sealed class ReaderCallback : Java.Lang.Object, NfcAdapter.IReaderCallback
{
    public TaskCompletionSource<Tag>? NfcTag { get; set; } = null;

    /// <summary>
    /// Discovered tags are ignored here. Tags reach NfcService through NfcAdapterActivity instead.
    /// </summary>
    public void OnTagDiscovered(Tag? tag)
    {
    }
}
