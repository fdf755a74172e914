using CommunityToolkit.Maui.Views;
using Prinevik.Mobile.Services.Payment.Domain;

namespace Prinevik.Mobile.Module.Tarife.Features.Checkout;

public partial class CheckoutPopupView : Popup
{
    public CheckoutPopupView()
    {
        // The XAML bindings are compiled against CheckoutPopupViewModel, so BindingContext must be
        // one.
        InitializeComponent();
    }
}
