/*
 * The injected view model goes to ViewBase and is also set as the binding context for this page.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Tarife.Features.ManuellerTicketVerkauf;

public partial class ManuellerTicketVerkaufView : ViewBase
{
    public ManuellerTicketVerkaufView(ManuellerTicketVerkaufViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
