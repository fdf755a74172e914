/*
 * Purchase detail page code-behind: it takes its view model by constructor, passes it to the base
 * page, then loads the XAML.
 */
using Prinevik.Mobile.Custom;
using Prinevik.Mobile.Module.Tarife.Features.PaymentMethod;
using Prinevik.Mobile.Services.Receipt.Domain;

namespace Prinevik.Mobile.Module.Tarife.Features.Purchases;

public partial class PurchasesDetailPage : BasePage
{
    public PurchasesDetailPage(PurchasesDetailViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
    }
}
