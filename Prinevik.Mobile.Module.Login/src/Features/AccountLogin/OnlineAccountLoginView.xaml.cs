/*
 * A plain ContentPage whose binding context is the view model passed in by constructor injection.
 */
namespace Prinevik.Mobile.Module.Login.Features.AccountLogin;

public partial class OnlineAccountLoginView : ContentPage
{
    public OnlineAccountLoginView(OnlineAccountLoginViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
