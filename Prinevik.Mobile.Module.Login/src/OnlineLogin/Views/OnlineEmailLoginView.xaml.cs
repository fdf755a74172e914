/*
 * Login page whose XAML-built controls bind to the email login view model passed to its
 * constructor.
 */
using Prinevik.Mobile.Module.Login.Features.OnlineLogin;

namespace Prinevik.Mobile.Module.Login.OnlineLogin.Views
{
    public partial class OnlineEmailLoginView : ContentPage
    {
        public OnlineEmailLoginView(OnlineEmailLoginViewModel viewModel)
        {
            InitializeComponent();
            // Bindings declared in the XAML resolve against this view model.
            BindingContext = viewModel;
        }
    }
}
