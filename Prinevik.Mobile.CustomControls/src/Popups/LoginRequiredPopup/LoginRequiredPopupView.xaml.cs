/*
 * Code-behind for a popup that takes its view model as binding context; its button closes the
 * popup, then sends the shell to an absolute route.
 */
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui.Views;

namespace Prinevik.Mobile.CustomControls.Popups.LoginRequiredPopup;
    
public partial class LoginRequiredPopupView : Popup
{	
	public LoginRequiredPopupView(LoginRequiredPopupViewModel  viewModel)
	{
        InitializeComponent();
        BindingContext = viewModel;
    }

    private async void AnmeldenButtonClicked(object sender, EventArgs e)
    {
        // The popup closes before the shell navigates; the leading three slashes make the route
        // absolute.
        Close();
        await Shell.Current.GoToAsync("///loginWithoutLogin");
    }
}
