/*
 * Floating-label text input built on a Grid: a placeholder label sits inside the entry until the
 * entry gains focus or SelectedValue holds non-whitespace text, then shrinks to 12 and moves 30
 * units up. Focus animates that move, while value changes, unfocus and construction set size and
 * offset at once through UpdatePlaceholderPosition. Enabled state reaches the inner entry by two
 * routes, the IsEnabledProperty change callback and the PropertyChanged listener, and both end in
 * UpdateIsEnabled, which also greys the text.
 */
using System.ComponentModel;
using Prinevik.Helpers;

namespace Prinevik.Mobile.CustomControls.Entry
{
    public partial class OutlinedEntryControl : Grid
    {
        /// <summary>
        /// Font size the XAML gives the label, kept so the placeholder can return to it when it
        /// drops back.
        /// </summary>
        private double orginalFontSize;
        private double samllPlaceholderFontSize;

        public static readonly BindableProperty PlaceholderValueProperty =
            BindableProperty.Create(nameof(PlaceholderValue), typeof(string), typeof(OutlinedEntryControl), string.Empty, BindingMode.TwoWay);

        public string PlaceholderValue
        {
            get => (string)GetValue(PlaceholderValueProperty);
            set => SetValue(PlaceholderValueProperty, value);
        }

        public static readonly BindableProperty SelectedValueProperty =
            BindableProperty.Create(nameof(SelectedValue), typeof(string), typeof(OutlinedEntryControl), string.Empty);

        public string SelectedValue
        {
            get => (string)GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }

        public static readonly BindableProperty KeyboardTypeProperty =
          BindableProperty.Create(nameof(KeyboardType), typeof(Keyboard), typeof(OutlinedEntryControl), Keyboard.Chat, BindingMode.TwoWay);

        public Keyboard KeyboardType
        {
            get => (Keyboard)GetValue(KeyboardTypeProperty);
            set => SetValue(KeyboardTypeProperty, value);
        }

        public static readonly BindableProperty IsPlaceholderVisibleProperty =
          BindableProperty.Create(nameof(IsPlaceholderVisible), typeof(bool), typeof(OutlinedEntryControl), false, BindingMode.TwoWay);

        public bool IsPlaceholderVisible
        {
            get => (bool)GetValue(IsPlaceholderVisibleProperty);
            set => SetValue(IsPlaceholderVisibleProperty, value);
        }

        /// <summary>
        /// Same name as the inherited VisualElement.IsEnabledProperty, which this static field
        /// hides; its change callback passes the new bool to UpdateIsEnabled.
        /// </summary>
        public static readonly BindableProperty IsEnabledProperty =
          BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(OutlinedEntryControl), true,
              BindingMode.TwoWay, propertyChanged: OnIsEnabledPropertyChanged);

        public OutlinedEntryControl()
        {
            InitializeComponent();
            // Read after InitializeComponent so the XAML size is in place, and before
            // UpdatePlaceholderPosition, which may replace it with the small size.
            orginalFontSize = labelPlaceholder.FontSize;
            samllPlaceholderFontSize = 12;
            UpdatePlaceholderPosition();

            this.PropertyChanged += OutlinedEntryControlPropertyChanged;
        }

        private void OutlinedEntryControlPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SelectedValue))
            {
                UpdatePlaceholderPosition();
            }
            else if (e.PropertyName == nameof(IsEnabled))
            {
                // Enabled only when both the inherited IsEnabled and this class's
                // IsEnabledProperty value are true; base true with custom false gives false.
                UpdateIsEnabled(IsEnabled && (bool)GetValue(IsEnabledProperty));
            }
        }

        private void UpdatePlaceholderPosition()
        {
            // Whitespace-only text counts as empty, so "  " leaves the placeholder at full size
            // and zero offset.
            if (!string.IsNullOrWhiteSpace(SelectedValue))
            {
                labelPlaceholder.FontSize = samllPlaceholderFontSize;
                labelPlaceholder.TranslationY = -30;
            }
            else
            {
                labelPlaceholder.FontSize = orginalFontSize;
                labelPlaceholder.TranslationY = 0;
            }
        }

        private void OnEntryFocused(object? sender, FocusEventArgs e)
        {
            labelPlaceholder.FontSize = samllPlaceholderFontSize;
            // Animates over 80 ms to the same -30 offset that UpdatePlaceholderPosition sets
            // instantly, while the font shrinks at once.
            labelPlaceholder.TranslateTo(0, -30, 80, Easing.Linear);
        }

        private void OnEntryUnfocused(object? sender, FocusEventArgs e)
        {
            UpdatePlaceholderPosition();
        }

        private void TapGestureRecognizer_Tapped(object? sender, TappedEventArgs e)
        {
            // Moves focus to the inner entry.
            txtEntry.Focus();
        }

        private static void OnIsEnabledPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is OutlinedEntryControl control && newValue is bool isEnabled)
            {
                control.UpdateIsEnabled(isEnabled);
            }
        }

        private void UpdateIsEnabled(bool isEnabled)
        {
            txtEntry.IsEnabled = isEnabled;
            // Disabled text takes the Gray400 resource color looked up through ResourceHelper.
            txtEntry.TextColor = isEnabled ? Colors.Black : ResourceHelper.TryGetResourceColor("Gray400");
        }
    }
}
