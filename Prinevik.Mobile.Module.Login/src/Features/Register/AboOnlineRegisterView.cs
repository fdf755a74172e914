/*
 * Builds a registration page in code: an existing-subscription checkbox, a Telerik data form with
 * six templated editors, two consent checkboxes with tappable labels, a register button and a busy
 * indicator, all bound to the view model the constructor sets as BindingContext. View model flags
 * toggle three editors' visibility.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Prinevik.Mobile.CustomControls.Entry;
using Prinevik.Mobile.CustomControls.Password;
using Prinevik.Mobile.CustomControls.TitleView;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Login.Features.Register;

public partial class AboOnlineRegisterView : ContentPage
{
	RadDataForm RegisterForm;
	RadButton Register;

	public AboOnlineRegisterView(AboOnlineRegisterViewModel viewModel)
	{
		InitializeComponent();
		BindingContext = viewModel;
	}

	/// <summary>
	/// These attributes let the compiler treat RegisterForm and Register as assigned once this
	/// method returns.
	/// </summary>
	[MemberNotNull(nameof(RegisterForm))]
	[MemberNotNull(nameof(Register))]
	private void InitializeComponent()
	{
		Title = "Registrierung";
		HideSoftInputOnTapped = true;
		Shell.SetNavBarIsVisible(this, false);

		var rootGrid = new Grid
		{
			Padding = new Thickness(10),
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Star),
			},
		};

		var titleControl = new DynamicTitleControl
		{
			Padding = new Thickness(0, 10, 0, 20),
		};
		titleControl.SetDynamicResource(DynamicTitleControl.LabelStyleProperty, "TitleLabelStyle");
		titleControl.SetValue(DynamicTitleControl.TitleTextProperty, "Registrierung");
		rootGrid.Children.Add(titleControl);

		var contentStack = new VerticalStackLayout
		{
			Margin = new Thickness(10),
			Spacing = 10,
		};
		Grid.SetRow(contentStack, 1);

		var existingAboGrid = new Grid
		{
			Margin = new Thickness(10, 10, 20, 30),
			ColumnDefinitions =
			{
				new ColumnDefinition(GridLength.Auto),
				new ColumnDefinition(GridLength.Star),
			},
		};

		var existingAboLabel = new Label
		{
			HorizontalOptions = LayoutOptions.Start,
			Style = (Style)Application.Current!.Resources["BodyXLLabelStyle"],
			Text = "Bestehendes Abo",
			VerticalOptions = LayoutOptions.Center,
		};
		existingAboGrid.Children.Add(existingAboLabel);

		var existingAboCheckBox = new RadCheckBox
		{
			HorizontalOptions = LayoutOptions.End,
			Length = 30,
			StrokeWidth = 2,
		};
		Grid.SetColumn(existingAboCheckBox, 1);
		existingAboCheckBox.SetDynamicResource(RadCheckBox.CheckedColorProperty, "Primary");
		existingAboCheckBox.SetBinding(RadCheckBox.IsCheckedProperty, static (AboOnlineRegisterViewModel vm) => vm.IsToggledRegistrierung);
		existingAboCheckBox.SetDynamicResource(RadCheckBox.UncheckedColorProperty, "Gray800");
		existingAboGrid.Children.Add(existingAboCheckBox);
		contentStack.Children.Add(existingAboGrid);

		RegisterForm = new RadDataForm
		{
			AutoGenerateItems = false,
			HeaderDisplayOptions = default(DataFormHeaderDisplayOptions),
			ValidationMode = default(DataFormValidationMode),
			StyleId = "RegisterForm",
		};
		RegisterForm.SetDynamicResource(RadDataForm.ErrorLabelStyleProperty, "ErrorLabelStyle");
		RegisterForm.SetDynamicResource(RadDataForm.HeaderLabelStyleProperty, "RadDataFormHeaderLabel");

		var emailEditor = new DataFormCustomEditor { PropertyName = "Email" };
		var emailTemplate = new EmailEditorTemplate { root = this };
		emailEditor.EditorTemplate = new ControlTemplate(emailTemplate.LoadDataTemplate);
		RegisterForm.Items.Add(emailEditor);

		var vornameEditor = new DataFormCustomEditor { PropertyName = "Vorname" };
		vornameEditor.SetBinding(VisualElement.IsVisibleProperty, static (AboOnlineRegisterViewModel vm) => vm.IsVisibleVorname);
		var vornameTemplate = new VornameEditorTemplate { root = this };
		vornameEditor.EditorTemplate = new ControlTemplate(vornameTemplate.LoadDataTemplate);
		RegisterForm.Items.Add(vornameEditor);

		var nachnameEditor = new DataFormCustomEditor { PropertyName = "Nachname" };
		nachnameEditor.SetBinding(VisualElement.IsVisibleProperty, static (AboOnlineRegisterViewModel vm) => vm.IsVisibleNachname);
		var nachnameTemplate = new NachnameEditorTemplate { root = this };
		nachnameEditor.EditorTemplate = new ControlTemplate(nachnameTemplate.LoadDataTemplate);
		RegisterForm.Items.Add(nachnameEditor);

		var registrierungscodeEditor = new DataFormCustomEditor { PropertyName = "Registrierungscode" };
		registrierungscodeEditor.SetBinding(VisualElement.IsVisibleProperty, static (AboOnlineRegisterViewModel vm) => vm.IsVisibleRegistrierungscode);
		var registrierungscodeTemplate = new RegistrierungscodeEditorTemplate { root = this };
		registrierungscodeEditor.EditorTemplate = new ControlTemplate(registrierungscodeTemplate.LoadDataTemplate);
		RegisterForm.Items.Add(registrierungscodeEditor);

		var passwortEditor = new DataFormCustomEditor { PropertyName = "Passwort" };
		var passwortTemplate = new PasswortEditorTemplate { root = this };
		passwortEditor.EditorTemplate = new ControlTemplate(passwortTemplate.LoadDataTemplate);
		RegisterForm.Items.Add(passwortEditor);

		var passwortwiederholungEditor = new DataFormCustomEditor { PropertyName = "Passwortwiederholung" };
		var passwortwiederholungTemplate = new PasswortwiederholungEditorTemplate { root = this };
		passwortwiederholungEditor.EditorTemplate = new ControlTemplate(passwortwiederholungTemplate.LoadDataTemplate);
		RegisterForm.Items.Add(passwortwiederholungEditor);

		contentStack.Children.Add(RegisterForm);

		var consentGrid = new Grid
		{
			Margin = new Thickness(0, 10),
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
			},
			RowSpacing = 5,
		};

		var agbStack = new HorizontalStackLayout();
		var agbCheckBox = new CheckBox { Scale = 1.2 };
		agbCheckBox.SetBinding(CheckBox.IsCheckedProperty, static (AboOnlineRegisterViewModel vm) => vm.IsAGBChecked);
		agbCheckBox.SetDynamicResource(CheckBox.ColorProperty, "Secondary");
		agbStack.Children.Add(agbCheckBox);

		var agbLabel = new Label
		{
			Margin = new Thickness(7, 0, 0, 0),
			Style = (Style)Application.Current!.Resources["BodyMLabelStyle"],
			VerticalOptions = LayoutOptions.Center,
			FormattedText = new FormattedString
			{
				Spans =
				{
					new Span { Text = "AGB zustimmen", TextDecorations = TextDecorations.Underline },
				},
			},
		};
		var agbTap = new TapGestureRecognizer();
		agbTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(AboOnlineRegisterViewModel.OpenAGBCommand)));
		agbLabel.GestureRecognizers.Add(agbTap);
		agbStack.Children.Add(agbLabel);
		consentGrid.Children.Add(agbStack);

		var datenschutzStack = new HorizontalStackLayout();
		Grid.SetRow(datenschutzStack, 1);
		var datenschutzCheckBox = new CheckBox { Scale = 1.2 };
		datenschutzCheckBox.SetBinding(CheckBox.IsCheckedProperty, static (AboOnlineRegisterViewModel vm) => vm.IsDatenschutzChecked);
		datenschutzCheckBox.SetDynamicResource(CheckBox.ColorProperty, "Secondary");
		datenschutzStack.Children.Add(datenschutzCheckBox);

		var datenschutzLabel = new Label
		{
			Margin = new Thickness(7, 0, 0, 0),
			Style = (Style)Application.Current!.Resources["BodyMLabelStyle"],
			VerticalOptions = LayoutOptions.Center,
			FormattedText = new FormattedString
			{
				Spans =
				{
					new Span { Text = "Datenschutzbestimmung zustimmen", TextDecorations = TextDecorations.Underline },
				},
			},
		};
		var datenschutzTap = new TapGestureRecognizer();
		datenschutzTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(AboOnlineRegisterViewModel.OpenDatenschutzCommand)));
		datenschutzLabel.GestureRecognizers.Add(datenschutzTap);
		datenschutzStack.Children.Add(datenschutzLabel);
		consentGrid.Children.Add(datenschutzStack);

		contentStack.Children.Add(consentGrid);

		Register = new RadButton
		{
			Margin = new Thickness(0, 20, 0, 0),
			CommandParameter = RegisterForm,
			Text = "REGISTRIEREN",
			StyleId = "Register",
		};
		Register.SetBinding(Button.CommandProperty, new Binding(nameof(AboOnlineRegisterViewModel.RegisterCommand)));
		Register.SetBinding(VisualElement.IsEnabledProperty, static (AboOnlineRegisterViewModel vm) => vm.CanPurchase);
		contentStack.Children.Add(Register);

		rootGrid.Children.Add(contentStack);

		var busyIndicator = new RadBusyIndicator
		{
			HeightRequest = 200,
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center,
			WidthRequest = 250,
		};
		Grid.SetRow(busyIndicator, 1);
		busyIndicator.SetBinding(RadBusyIndicator.IsBusyProperty, static (AboOnlineRegisterViewModel vm) => vm.IsBusy);
		busyIndicator.SetBinding(VisualElement.IsVisibleProperty, static (AboOnlineRegisterViewModel vm) => vm.IsBusy);
		rootGrid.Children.Add(busyIndicator);

		var scrollView = new ScrollView
		{
			Content = rootGrid,
		};
		Content = scrollView;
	}

	/// <summary>
	/// Editor template of the form: an outlined entry (or password box) bound two-way to the editor's value.
	/// </summary>
	class EditorTemplate(string placeholder, Keyboard keyboard, bool isPassword = false)
	{
		public AboOnlineRegisterView root;

		public object LoadDataTemplate()
		{
			// The two-way binding to the templated parent's Value carries typed text back into the
			// form property named by the editor.
			var value = new Binding("Value", BindingMode.TwoWay, source: RelativeBindingSource.TemplatedParent);
			if (isPassword)
			{
				var password = new OutlinedPasswordControl { PlaceholderValue = placeholder };
				password.SetBinding(OutlinedPasswordControl.SelectedPasswordProperty, value);
				return password;
			}
			var entry = new OutlinedEntryControl { PlaceholderValue = placeholder, KeyboardType = keyboard };
			entry.SetBinding(OutlinedEntryControl.SelectedValueProperty, value);
			return entry;
		}
	}

	sealed class EmailEditorTemplate() : EditorTemplate("Email", Keyboard.Email);
	sealed class VornameEditorTemplate() : EditorTemplate("Vorname", Keyboard.Text);
	sealed class NachnameEditorTemplate() : EditorTemplate("Nachname", Keyboard.Text);
	sealed class RegistrierungscodeEditorTemplate() : EditorTemplate("Registrierungscode", Keyboard.Text);
	/// <summary>
	/// Passing true selects the password control, which ignores the keyboard argument.
	/// </summary>
	sealed class PasswortEditorTemplate() : EditorTemplate("Passwort", Keyboard.Text, true);
	sealed class PasswortwiederholungEditorTemplate() : EditorTemplate("Passwort wiederholen", Keyboard.Text, true);
}
