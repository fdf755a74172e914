/*
 * A ContentView that wraps a DynamicAutoCompleteControl defined in its XAML and exposes bindable
 * properties for header text, placeholder, selected item and a location service. The constructor
 * first builds the XAML tree, then finds the named auto-complete control and routes its
 * text-changed callback to this control's handler.
 */
using Prinevik.Mobile.CustomControls.AutoComplete.Views;
using Prinevik.Mobile.Services.Location;

namespace Prinevik.Mobile.CustomControls.HaltestellenControl;

public partial class HaltestellenServiceControl : ContentView
{
	/// <summary>
	/// Each bindable property here binds one-way by default, so values flow from the binding source
	/// into the control. The two string properties default to an empty string, and the object and
	/// service properties default to null.
	/// </summary>
	public static readonly BindableProperty HeaderTextProperty = BindableProperty.Create(
		nameof(HeaderText),
		typeof(string),
		typeof(HaltestellenServiceControl),
		string.Empty,
		BindingMode.OneWay);

	public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(
		nameof(Placeholder),
		typeof(string),
		typeof(HaltestellenServiceControl),
		string.Empty,
		BindingMode.OneWay);

	public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
		nameof(SelectedItem),
		typeof(object),
		typeof(HaltestellenServiceControl),
		default(object),
		BindingMode.OneWay);

	public static readonly BindableProperty ItemSourceServiceProperty = BindableProperty.Create(
		nameof(ItemSourceService),
		typeof(ILocationService),
		typeof(HaltestellenServiceControl),
		default(ILocationService),
		BindingMode.OneWay);

	/// <summary>
	/// These wrappers only forward to GetValue and SetValue, and the getter casts rely on the value
	/// types declared in the Create calls above.
	/// </summary>
	public ILocationService ItemSourceService
	{
		get => (ILocationService)GetValue(ItemSourceServiceProperty);
		set
		{
			SetValue(ItemSourceServiceProperty, value);
		}
	}

	public object SelectedItem
	{
		get => GetValue(SelectedItemProperty);
		set
		{
			SetValue(SelectedItemProperty, value);
		}
	}

	public string Placeholder
	{
		get => (string)GetValue(PlaceholderProperty);
		set
		{
			SetValue(PlaceholderProperty, value);
		}
	}

	public string HeaderText
	{
		get => (string)GetValue(HeaderTextProperty);
		set
		{
			SetValue(HeaderTextProperty, value);
		}
	}

	public HaltestellenServiceControl()
	{
		InitializeComponent();

		// This lookup must come after InitializeComponent, which creates the named elements. If
		// the name does not match the element's x:Name, FindByName returns null and the next line
		// throws a NullReferenceException.
		var entry = this.FindByName<DynamicAutoCompleteControl>("AutoCompleteHaltestellenControl");
		entry.TextChangedHandler = OnTextChangedHandler;
	}

	private async void OnTextChangedHandler(object? sender, TextChangedEventArgs e)
	{
	}
}
