/*
 * Creates the purchase detail page and binds its XAML to the injected view model.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Tarife.Features.Purchases;

public partial class PurchasesDetailView : ViewBase
{
    public PurchasesDetailView(PurchasesDetailViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
