using Prinevik.Mobile.Base;


namespace Prinevik.Mobile.Module.Tarife.Features.Checkout;


public partial class CheckoutView : ViewBase
{
}
