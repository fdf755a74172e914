/*
 * Code-behind for the NFC scan popup. It binds the given view model, gives it a back-reference to
 * this popup, and forwards the cancel button to it.
 */
using CommunityToolkit.Maui.Views;
using Prinevik.Mobile.Hardware.Platforms.Android.Services;
using Prinevik.Mobile.Hardware.Services.Shared;

namespace Prinevik.Mobile.Hardware.CustomControls.NfcReaderPopup;

public partial class NfcReaderPopupView : Popup
{
    NfcReaderPopupViewModel viewModel;
    public NfcReaderPopupView(NfcReaderPopupViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        this.viewModel = viewModel;
        // The view model needs this reference to close the popup when the service asks.
        viewModel.popup = this;
    }

    private void AbbrechenButtonClicked(object? sender, EventArgs e)
    {
        viewModel.OnAbbrechenButtonClicked();
    }
}
