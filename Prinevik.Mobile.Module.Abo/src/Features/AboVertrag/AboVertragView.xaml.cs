/*
 * Page bound to AboVertragViewModel that gives the view model a reference back to itself and keeps
 * screen security protection switched on only while the page is shown.
 */
using Plugin.Maui.ScreenSecurity;
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Abo.Features.AboVertrag;

public partial class AboVertragView : ViewBase
{
    private readonly IScreenSecurity screenSecurity;

    public AboVertragView(AboVertragViewModel viewModel, IScreenSecurity screenSecurity) : base(viewModel)
    {
        InitializeComponent();
        this.screenSecurity = screenSecurity;
        BindingContext = viewModel;

        // Gives the view model a handle on this page through its View property.
        viewModel.View = this;
    }

    public void ClearSelectedDate()
    {
    }

    protected override void OnAppearing()
    {
        // Paired with the deactivation in OnDisappearing, so protection is active only while this
        // page is visible.
        screenSecurity.ActivateScreenSecurityProtection();
        base.OnAppearing();
    }

    protected override void OnDisappearing()
    {
        screenSecurity.DeactivateScreenSecurityProtection();
        base.OnDisappearing();
    }
}
