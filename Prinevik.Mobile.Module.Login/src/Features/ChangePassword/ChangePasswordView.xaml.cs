/*
 * Content page whose bindings resolve against the view model passed to its constructor.
 */
namespace Prinevik.Mobile.Module.Login.Features.ChangePassword;

public partial class ChangePasswordView : ContentPage
{
    public ChangePasswordView(ChangePasswordViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
