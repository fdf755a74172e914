using Microsoft.Maui.Controls.Shapes;
using Plugin.Maui.ScreenSecurity;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.BoFeatures.VBOForAbo;
using Prinevik.Mobile.Controls.NavigationBar;
using Prinevik.Mobile.CustomControls;
using Prinevik.Mobile.Layouts.DomSignature;
using Prinevik.Mobile.Module.Abo.Features.AboDetails;
using Prinevik.Mobile.Module.Abo.Features.AboOrder;
using Prinevik.Mobile.Module.Abo.Features.AboSearch;
using Prinevik.Mobile.Module.Abo.Features.Popup;
using Telerik.Maui;
using Telerik.Maui.Controls.Compatibility;
using GestureRecognizers = Telerik.Maui.Controls.Compatibility.GestureRecognizers;
using Prinevik.Mobile.Module.Abo.DIContainer;
using Prinevik.Mobile.Base.Interface;
using CommunityToolkit.Mvvm.Messaging;
using Prinevik.Mobile.Module.Abo.Controls;
using Microsoft.Maui.Controls.Platform;
using Prinevik.Mobile.Module.Tarife.Features.Tarife;
using Prinevik.Mobile.BoFeatures.BusinessConfigurations;
using Prinevik.Mobile.Module.Abo.CustomControls;
using Prinevik.Mobile.Common.Source.BaseTypes;
using Prinevik.Mobile.Common.Source.Enums;
using Prinevik.Mobile.Skeleton.RoutingEngine;
using Prinevik.Mobile.Utilities;
using Prinevik.Mobile.Base.ThemeManagement;
using Briraria.Sqlite.Infrastructure.Helper;
using static Prinevik.Mobile.Module.Abo.CustomControls.AVAUserControl;

namespace Prinevik.Mobile.Module.Abo.Features.AboCheckout;

public partial class AboCheckoutView : ViewBase
{
    #region Public Constructor
    /// <summary>
    /// Takes its view model by injection and passes it to the base type, so the page and its base
    /// share one view model instance instead of creating a second one.
    /// </summary>
    public AboCheckoutView(AboCheckoutViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent so the bindings declared in markup exist before they
        // resolve against the view model's order data and validation state.
        BindingContext = viewModel;
    }
    #endregion
}
