/*
 * Loads the profile details page markup and binds it to the supplied view model.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Prinevik.Mobile.Base;
namespace Prinevik.Mobile.Module.Features.Profile;
public partial class ProfileDetailsView : ViewBase
{
    public ProfileDetailsView(ProfileDetailsViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        // Set after the markup loads, so its bindings resolve against this view model.
        BindingContext = viewModel;
    }
}
