/*
 * The view model arrives by constructor injection; ViewBase receives it, and it becomes the
 * binding context.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Abo.Features.AboTicket;

public partial class AboVerknuepfenView : ViewBase
{
    public AboVerknuepfenView(AboVerknuepfenViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
