/*
 * Code-behind for a page bound to TicketUebersichtViewModel that keeps screen security protection
 * active only while the page is shown.
 */
using Plugin.Maui.ScreenSecurity;
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Tickets.Features.Tickets;

public partial class TicketUebersichtView : ViewBase
{
    readonly TicketUebersichtViewModel                    viewModel;
    readonly Plugin.Maui.ScreenSecurity.IScreenSecurity screenSecurity;

    public TicketUebersichtView(TicketUebersichtViewModel viewModel, IScreenSecurity screenSecurity) : base(viewModel)
    {
        InitializeComponent();
        this.screenSecurity = screenSecurity;
        BindingContext      = viewModel;
        this.viewModel      = viewModel;
    }

    protected override void OnAppearing()
    {
        // Activation runs on every appearance, so returning to the page restores protection that
        // OnDisappearing removed.
        screenSecurity.ActivateScreenSecurityProtection();
        base.OnAppearing();
    }

    protected override void OnDisappearing()
    {
        // Paired with the activation in OnAppearing, so protection ends when the page leaves.
        screenSecurity.DeactivateScreenSecurityProtection();
        base.OnDisappearing();
    }
}
