/*
 * Builds the XAML layout and passes the injected view model to the base class and as binding
 * context.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Features.Einstellungen;

public partial class EinstellungenView : ViewBase
{
    public EinstellungenView(EinstellungenViewModel viewModel)
        : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
