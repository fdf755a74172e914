/*
 * Builds the profile page and passes its view model to the base view, also setting it as the
 * binding context.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Features.Profile;

public partial class ProfileView : ViewBase
{
	public ProfileView(ProfileViewModel viewModel) : base(viewModel)
	{
		InitializeComponent();
		BindingContext = viewModel;
	}
}
