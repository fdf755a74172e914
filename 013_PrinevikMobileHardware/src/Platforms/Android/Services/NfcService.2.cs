using CommunityToolkit.Maui.Views;
using Prinevik.Mobile.Hardware.CustomControls.NfcReaderPopup;
using Prinevik.Mobile.Hardware.Services.Shared;

namespace Prinevik.Mobile.Hardware.Platforms.Android.Services;

public class NfcService : Java.Lang.Object, INfcService
{

    public event EventHandler<TagInfo> OnTagDetected;
    public event EventHandler PopupClosing;
    public event Action OnNfcScanCanceled;


    public NfcService()
    {

    }

    private bool isListening = false;

    /// <summary>
    /// Assumes the current shell section's first content is a ContentPage; otherwise the cast
    /// yields null and ShowPopup fails.
    /// </summary>
    public void StartListening()
    {
        isListening = true;
        var popup = Shell.Current.CurrentItem.Items[0].CurrentItem.Items[0].Content as ContentPage;
        popup.ShowPopup(new NfcReaderPopupView(new NfcReaderPopupViewModel(this)));
    }

    public void StopListening()
    {
        TriggerPopupClose();
    }

    /// <summary>
    /// Fires the cancel event at most once per StartListening, because the flag is cleared first.
    /// </summary>
    public async void RaiseNfcScanCanceled()
    {
        if (isListening)
        {
            isListening = false;
            OnNfcScanCanceled?.Invoke();
        }

    }

    public void TriggerPopupClose()
    {
        PopupClosing?.Invoke(this, new EventArgs());
    }
}
