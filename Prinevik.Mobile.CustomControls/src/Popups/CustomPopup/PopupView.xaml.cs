/*
 * Shows a popup bound to the given view model, and dismisses it when its OK button is clicked.
 */
using Microsoft.Maui.Controls;
using System;

namespace Prinevik.Mobile.CustomControls.Popups.CustomPopup;

public partial class PopupView : CommunityToolkit.Maui.Views.Popup
{
    public PopupView(PopupViewModel viewModel)
    {
        InitializeComponent();
        // Bindings declared in XAML resolve against this view model.
        BindingContext = viewModel;
    }
    
    private void OkButtonClicked(object sender, EventArgs e)
    {
        Close();
    }
}
