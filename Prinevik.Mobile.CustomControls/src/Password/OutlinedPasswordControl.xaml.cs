/*
 * A password field with a floating placeholder label. Focusing the entry shrinks the label to size
 * 12 and slides it 30 units up over 80 ms. Losing focus returns it to its starting size and
 * position only when the bound password is empty or whitespace. Bindable properties expose the
 * placeholder text, the password, the hidden state and the keyboard to XAML, and a toggle handler
 * flips the hidden state.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Prinevik.Mobile.CustomControls.Password;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class OutlinedPasswordControl : Grid
{
    /// <summary>
    /// Hold the label's starting font size and its reduced size, so unfocusing can restore the
    /// first.
    /// </summary>
    double orginalFontSize,
        samllPlaceholderFontSize;
    #region Properties

    public static readonly BindableProperty PlaceholderValueProperty = BindableProperty.Create(nameof(PlaceholderValue), typeof(string), typeof(OutlinedPasswordControl),
            string.Empty, BindingMode.OneWay);


    public string PlaceholderValue
    {
        get => (string)GetValue(PlaceholderValueProperty);
        set => SetValue(PlaceholderValueProperty, value);
    }

    /// <summary>
    /// Defaults to two-way binding, and OnEntryUnfocused reads it to decide whether the label drops
    /// back.
    /// </summary>
    public static readonly BindableProperty SelectedPasswordProperty = BindableProperty.Create(nameof(SelectedPassword), typeof(string), typeof(OutlinedPasswordControl),
            string.Empty, BindingMode.TwoWay);


    public string SelectedPassword
    {
        get => (string)GetValue(SelectedPasswordProperty);
        set => SetValue(SelectedPasswordProperty, value);
    }

    /// <summary>
    /// Defaults to true, so the password starts hidden.
    /// </summary>
    public static readonly BindableProperty PasswordIsHiddenProperty = BindableProperty.Create(nameof(PasswordIsHidden), typeof(bool), typeof(OutlinedPasswordControl),
            true, BindingMode.OneWay);


    public bool PasswordIsHidden
    {
        get => (bool)GetValue(PasswordIsHiddenProperty);
        set => SetValue(PasswordIsHiddenProperty, value);
    }

    public static readonly BindableProperty KeyboardTypeProperty = BindableProperty.Create(nameof(KeyboardType), typeof(Keyboard), typeof(OutlinedPasswordControl),
            Keyboard.Default, BindingMode.OneWay);


    public Keyboard KeyboardType
    {
        get => (Keyboard)GetValue(KeyboardTypeProperty);
        set => SetValue(KeyboardTypeProperty, value);
    }

    public static readonly BindableProperty IsPlaceholderVisibleProperty = BindableProperty.Create(nameof(IsPlaceholderVisible), typeof(bool), typeof(OutlinedPasswordControl),
            false, BindingMode.OneWay);


    public bool IsPlaceholderVisible
    {
        get => (bool)GetValue(IsPlaceholderVisibleProperty);
        set => SetValue(IsPlaceholderVisibleProperty, value);
    }
    #endregion

    public OutlinedPasswordControl()
    {
        InitializeComponent();
        // This must follow InitializeComponent, because labelPlaceholder is created there.
        orginalFontSize = labelPlaceholder.FontSize;
        samllPlaceholderFontSize = 12;
    }

    void OnTogglePasswordVisibilityClicked(object sender, EventArgs e) =>
        TogglePasswordVisibility();


    void TogglePasswordVisibility() =>
        PasswordIsHidden = !PasswordIsHidden;

    void OnEntryFocused(object sender, FocusEventArgs e)
    {
        labelPlaceholder.FontSize = samllPlaceholderFontSize;
        // The animation is not awaited, so the handler returns while the label is still moving.
        labelPlaceholder.TranslateTo(0, -30, 80, Easing.Linear);
    }

    void OnEntryUnfocused(object sender, FocusEventArgs e)
    {
        // A value of only spaces counts as empty, so the label drops back, while any visible
        // character keeps it raised.
        if (string.IsNullOrWhiteSpace(SelectedPassword))
        {
            labelPlaceholder.FontSize = orginalFontSize;
            labelPlaceholder.TranslateTo(0, 0, 80, Easing.Linear);
        }
    }
    /// <summary>
    /// Tapping moves focus to the entry, which then raises OnEntryFocused.
    /// </summary>
    void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e) =>
        passwordEntry.Focus();
}
