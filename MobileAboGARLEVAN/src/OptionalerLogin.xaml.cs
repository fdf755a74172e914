/*
 * Page that binds its XAML to the view model passed to its constructor.
 */
namespace MobileAboGARLEVAN;

public partial class OptionalerLogin : ContentPage
{
    public OptionalerLogin(OptionalerLoginViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
