/*
 * Builds MAUI bindings for the checkout view; each getter creates a new Binding on every access.
 */
using Microsoft.Maui.Controls;

namespace Prinevik.Mobile.Module.Abo.Features.AboCheckout
{
    public partial class AboCheckoutView
    {
        /// <summary>
        /// Two-way, so changes on the bound control are written back through the nested
        /// RestPreisInCent path.
        /// </summary>
        private static BindingBase RestPreisInCentBinding =>
            new Binding("GutscheinResponse.RestPreisInCent", BindingMode.TwoWay);

        private static BindingBase PurchaseAboProductCommandBinding =>
            new Binding(nameof(AboCheckoutViewModel.PurchaseAboProductCommand));

        private static BindingBase CanPurchaseBinding =>
            new Binding(nameof(AboCheckoutViewModel.CanPurchase));
    }
}
