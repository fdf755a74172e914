/*
 * Builds the reset-password view from its XAML and binds its controls to the given view model.
 */
using Prinevik.Mobile.Module.Login.Features.ResetPassword;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Login.Features.ResetPassword;

public partial class ResetPasswordView
{
    public ResetPasswordView(ResetPasswordViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
