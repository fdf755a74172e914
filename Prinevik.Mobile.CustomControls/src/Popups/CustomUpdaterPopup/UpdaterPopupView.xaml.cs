/*
 * Popup that binds to the view model passed in and gives that model a reference back to itself.
 */
namespace Prinevik.Mobile.CustomControls.Popups.CustomUpdaterPopup;

public partial class UpdaterPopupView : CommunityToolkit.Maui.Views.Popup
{
	public UpdaterPopupView(UpdaterPopupViewModel viewModel)
	{
		InitializeComponent();
        BindingContext = viewModel;
        // Lets the view model reach this popup instance.
        viewModel.Popup = this; 
    }
}
