/*
 * Wires a CheckoutViewModel binding context to this view by handing it a callback for scrolling an
 * item into view.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Tarife.Domain;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Module.Tarife.Features.Checkout;

public partial class CheckoutView : ViewBase
{
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // A null binding context, or one of another type, gets no callback.
        if (BindingContext is CheckoutViewModel viewModel)
        {
            viewModel.ScrollIntoViewAction = AnimateToView;
        }
    }
    private async Task AnimateToView(ObservableObject item)
    {
    }
}
