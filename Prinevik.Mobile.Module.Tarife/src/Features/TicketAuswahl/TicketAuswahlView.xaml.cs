/*
 * Code-behind for the ticket selection page, which builds its layout and binds it to the injected
 * view model.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketAuswahl;

public partial class TicketAuswahlView : ViewBase
{
    public TicketAuswahlView(TicketAuswahlViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
