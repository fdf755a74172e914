/*
 * The Android NFC service's popup events: a scan-cancelled notification and a request for the
 * popup to close.
 */
using CommunityToolkit.Maui.Views;
using Prinevik.Mobile.Hardware.CustomControls.NfcReaderPopup;
using Prinevik.Mobile.Hardware.Services.Shared;

namespace Prinevik.Mobile.Hardware.Platforms.Android.Services;

public partial class NfcService : Java.Lang.Object, INfcService
{
    public async void RaiseNfcScanCanceled()
    {
        // Clearing the flag before invoking means repeated cancels raise the event only once per
        // listening session.
        if (IsListening)
        {
            IsListening = false;
            OnNfcScanCanceled?.Invoke();
        }

    }

    public void TriggerPopupClose()
    {
        PopupClosing?.Invoke(this, new EventArgs());
    }
}
