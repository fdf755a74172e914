/*
 * Hosts the auto-login screen: it passes the view model to the base view and binds to it.
 */
using Prinevik.Mobile.Base;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Login.Features.AutoLogin
{
    public partial class AutoLoginView : ViewBase
    {
        public AutoLoginView(AutoLoginViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();

            BindingContext = viewModel;
        }
    }
}
