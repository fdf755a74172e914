/*
 * Sets up a checkout popup by giving its payment list item and footer templates, then binding it
 * to the view model and handing that view model a reference back.
 */
using CommunityToolkit.Maui.Views;
using Prinevik.Mobile.Services.Payment.Domain;

namespace Prinevik.Mobile.Module.Tarife.Features.Checkout;

public partial class CheckoutPopupView : Popup
{
    public CheckoutPopupView(CheckoutPopupViewModel viewModel)
    {
        // Must run first, since it creates paymentCollection, which the next two lines configure.
        InitializeComponent();
        paymentCollection.ItemTemplate = new DataTemplate(new PaymentItemTemplate().LoadDataTemplate);
        paymentCollection.FooterTemplate = CreateAddPaymentMethodTemplate();
        BindingContext = viewModel;
        viewModel.Popup = this;
    }
}
