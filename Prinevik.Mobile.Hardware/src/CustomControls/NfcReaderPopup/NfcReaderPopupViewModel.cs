/*
 * Links the NFC scan popup to the NFC service. Load subscribes to the service's PopupClosing
 * event. When that event fires, the handler unsubscribes and closes the popup that the view stored
 * in popup, so the view must be built before the event fires. Cancel raises the service's cancel
 * event first, then stops listening.
 */
using System;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using Prinevik.Mobile.Hardware.CustomControls.NfcReaderPopup;
using Prinevik.Mobile.Hardware.Platforms.Android.Services;
using Prinevik.Mobile.Hardware.Services.Shared;

namespace Prinevik.Mobile.Hardware.CustomControls.NfcReaderPopup;

public partial class NfcReaderPopupViewModel : ObservableObject
{
    NfcService nfcService;
    public Popup popup { get; set; }

    /// <summary>
    /// Display pixels divided by density give device-independent units, e.g. 1080 px at density
    /// 2.625 gives a width of 411.
    /// </summary>
    [ObservableProperty]
    int popupWidth = Convert.ToInt32(Math.Round((DeviceDisplay.MainDisplayInfo.Width/ DeviceDisplay.MainDisplayInfo.Density) * 1));
    [ObservableProperty]
    int popupHeight = Convert.ToInt32(Math.Round((DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density) * 0.35));
    [ObservableProperty]
    int iconHeight = Convert.ToInt32(Math.Round((DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density) * 0.15));

    public NfcReaderPopupViewModel(NfcService nfcService)
    {
        this.nfcService = nfcService;
    }
    public async void OnPopupClosing(object? sender, EventArgs e)
    {
        // Unsubscribing first stops a later close request from closing this popup again, and lets
        // Load subscribe afresh without stacking handlers.
        nfcService.PopupClosing -= OnPopupClosing;
        await popup.CloseAsync();
    }


    public void OnAbbrechenButtonClicked()
    {
        nfcService.RaiseNfcScanCanceled();
        nfcService.StopListening();
    }

    public void Load()
    {
        nfcService.PopupClosing += OnPopupClosing;
    }
}
