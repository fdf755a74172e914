namespace Prinevik.Mobile.Module.Abo.Features.AboVertrag.Popups;

public partial class ZahlartenAuswahlPopup : CommunityToolkit.Maui.Views.Popup
{
    /// <summary>
    /// The view model closes this popup itself once a payment is picked.
    /// </summary>
    public ZahlartenAuswahlPopup(ZahlartenAuswahlPopupViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        viewModel.Popup = this;
    }
}
