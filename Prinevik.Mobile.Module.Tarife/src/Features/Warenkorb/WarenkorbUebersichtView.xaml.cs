/*
 * Page whose XAML bindings resolve against the injected view model, which the ViewBase base class
 * also receives.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Tarife.Features.Warenkorb;

public partial class WarenkorbUebersichtView : ViewBase
{
    public WarenkorbUebersichtView(WarenkorbUebersichtViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
