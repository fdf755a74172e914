using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Features.Zahlungsmethode;

public partial class ZahlungsmethodeView : ViewBase
{
    public ZahlungsmethodeView(ZahlungsmethodeViewModel viewModel)
        : base(viewModel)
    {
        InitializeComponent();
        // The list, the busy state and the commands bind to this view model.
        BindingContext = viewModel;
    }
}
