/*
 * Checkout page that binds its view model, renders cart rows through a template given this page as
 * parent, and goes back when the back button is tapped.
 */
using Microsoft.Maui.Controls;
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Tarife.Features.Checkout;

public partial class CheckoutView : ViewBase
{
    public CheckoutView(CheckoutViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        checkoutCollection.ItemTemplate = new DataTemplate(new CartItemTemplate { parentValues = [this] }.LoadDataTemplate);
        this.BindingContext = viewModel;
    }

    private async void BackButton_Tapped(object sender, TappedEventArgs e)
    {
        // The relative Shell route ".." navigates back one level in the navigation stack.
        await Shell.Current.GoToAsync("..");
    }
}
