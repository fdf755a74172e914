/*
 * Loads the view's XAML-defined content, then binds it to the view model that is also handed to
 * the base class.
 */
using CommunityToolkit.Maui.Converters;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Services.Payment.Domain;

namespace Prinevik.Mobile.Module.Tarife.Features.Checkout;

public partial class CheckoutZahlartenView : ViewBase
{
	public CheckoutZahlartenView(CheckoutZahlartenViewModel viewModel) : base(viewModel)
	{
		InitializeComponent();
		BindingContext = viewModel;
	}
}
