/*
 * Gives the checkout view a parameterless constructor, which builds the view from its markup.
 */
using Microsoft.Maui.Controls;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.Controls;
using Prinevik.Mobile.Module.Abo.Models;

namespace Prinevik.Mobile.Module.Abo.Features.AboCheckout;

/// <summary>
/// Interaction logic for AboCheckoutView.xaml
/// </summary>
public partial class AboCheckoutView : ViewBase
{
    public AboCheckoutView()
    {
        // Creates the controls declared in the view's XAML.
        InitializeComponent();
    }
}
