/*
 * Shows a popup whose XAML binds to the view model passed into the constructor, and dismisses the
 * popup when its close button is tapped.
 */
using CommunityToolkit.Maui.Views;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Tarife.WarenkorbPopups;

public partial class WarenkorbPersonBearbeitenPopup : Popup
{
    public WarenkorbPersonBearbeitenPopup(WarenkorbPersonBearbeitenPopupViewModel viewModel)
    {
        InitializeComponent();

        this.BindingContext = viewModel;
    }

    private void CloseButtonTapped(object sender, EventArgs e)
    {
        this.Close();
    }
}
