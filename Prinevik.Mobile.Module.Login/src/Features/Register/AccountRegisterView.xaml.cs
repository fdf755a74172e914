/*
 * Builds the page from its XAML markup, then binds it to the supplied view model.
 */
namespace Prinevik.Mobile.Module.Login.Features.Register;

public partial class AccountRegisterView : ContentPage
{
	public AccountRegisterView(AccountRegisterViewModel accountRegisterViewModel)
	{
		InitializeComponent();

		BindingContext = accountRegisterViewModel;
	}
}
