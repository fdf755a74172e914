/*
 * The injected view model is passed to ViewBase and also set as the binding context.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Abo.Features.AboTicket;

public partial class AboTicketUebersichtView : ViewBase
{
    public AboTicketUebersichtView(AboTicketUebersichtViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
