/*
 * Code-behind that builds the page from its XAML and binds it to the view model passed in.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Login.Features.SsoLogin;

public partial class SsoLoginView : ViewBase
{
	public SsoLoginView(SsoLoginViewModel viewModel) : base(viewModel)
	{
		InitializeComponent();
		BindingContext = viewModel;
	}
}
