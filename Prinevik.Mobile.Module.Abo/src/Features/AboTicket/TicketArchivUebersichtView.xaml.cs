/*
 * The view model given to the constructor goes to ViewBase and is also set as the binding context.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Abo.Features.AboTicket;

public partial class TicketArchivUebersichtView : ViewBase
{
    public TicketArchivUebersichtView(TicketArchivUebersichtViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
