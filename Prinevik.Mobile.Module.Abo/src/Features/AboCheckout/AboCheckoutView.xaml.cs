/*
 * Code-behind for a MAUI page that builds its XAML-defined controls and binds them to the view
 * model passed into its constructor.
 */
using Microsoft.Maui.Controls.Shapes;
using Plugin.Maui.ScreenSecurity;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls;
using Telerik.Maui;
using Telerik.Maui.Controls.Compatibility;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls.Platform;
using Briraria.Sqlite.Infrastructure.Helper;

namespace Prinevik.Mobile.Module.Abo.Features.AboCheckout;

public partial class AboCheckoutView : ViewBase
{
    #region Public Constructor
    public AboCheckoutView(AboCheckoutViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        // Bindings declared in the XAML resolve against this view model once it is set as the
        // binding context.
        BindingContext = viewModel;
    }
    #endregion
}
