/*
 * Ticket overview page that passes its injected view model to the shared base view, then builds
 * its XAML layout.
 */
using Telerik.Maui.Controls.Compatibility.DataControls;

namespace Prinevik.Mobile.Module.Tickets;

public partial class TicketsMainView : Prinevik.Mobile.Base.ViewBase
{
    public TicketsMainView(Features.Tickets.TicketUebersichtViewModel viewModel)
        : base(viewModel)
    {
        // Creates the controls declared in the page's XAML markup.
        InitializeComponent();
    }

    private async void OnRefreshRequested(object sender, EventArgs e)
    {
    }
}
