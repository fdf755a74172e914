/*
 * Wraps a date picker in a ContentView that keeps a bindable nullable date, a placeholder text and
 * a picker mode. A placeholder grid looked up by name is shown or hidden whenever the date
 * changes, and an enabled flag is forwarded to the inner picker.
 */
using System;
using Microsoft.Maui.Controls;

namespace Prinevik.Mobile.CustomControls.DatePicker
{
    /// <summary>
    /// OutlinedDatePickerControl
    /// 
    /// This control is implemented using the base class ContentView because it allows for more customization than the basic DatePicker provided by the Maui framework.
    /// </summary>
    public partial class OutlinedDatePickerControl : ContentView
    {
        public static readonly BindableProperty PlaceholderValueProperty =
           BindableProperty.Create(nameof(PlaceholderValue), typeof(string), typeof(OutlinedDatePickerControl), string.Empty);

        public string PlaceholderValue
        {
            get => (string)GetValue(PlaceholderValueProperty);
            set => SetValue(PlaceholderValueProperty, value);
        }

        /// <summary>
        /// TwoWay, so a date picked in the control flows back to the bound source.
        /// </summary>
        public static readonly BindableProperty SelectedDateProperty =
            BindableProperty.Create(nameof(SelectedDate), typeof(DateTime?), typeof(OutlinedDatePickerControl), null, BindingMode.TwoWay, propertyChanged: OnSelectedDateChanged);

        public DateTime? SelectedDate
        {
            get => (DateTime?)GetValue(SelectedDateProperty);
            set => SetValue(SelectedDateProperty, value);
        }

        /// <summary>
        /// Although the type is nullable, the default is the enum's zero value rather than null.
        /// </summary>
        public static readonly BindableProperty SelectedPickerModeProperty =
            BindableProperty.Create(nameof(SelectedPickerMode), typeof(Telerik.Maui.Controls.PickerMode?), typeof(OutlinedDatePickerControl), default(Telerik.Maui.Controls.PickerMode));

        public Telerik.Maui.Controls.PickerMode? SelectedPickerMode
        {
            get => (Telerik.Maui.Controls.PickerMode?)GetValue(SelectedPickerModeProperty);
            set => SetValue(SelectedPickerModeProperty, value);
        }

        /// <summary>
        /// Set once in the constructor; every visibility update writes to this grid.
        /// </summary>
        private Grid placeholderGrid = null!;

        public OutlinedDatePickerControl()
        {
            this.InitializeComponent();

            // Must run after InitializeComponent, which creates the named element being looked up.
            this.placeholderGrid = this.FindByName<Grid>(nameof(PlaceholderGrid));
        }

        private static void OnSelectedDateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (OutlinedDatePickerControl)bindable;

            control.UpdatePlaceholderVisibility();
        }

        /// <summary>
        /// The grid is visible only while a date is set; clearing the date to null hides it.
        /// </summary>
        private void UpdatePlaceholderVisibility()
        {
            this.placeholderGrid.IsVisible = SelectedDate.HasValue;
        }

        // New enabled/disabled property
        public static readonly BindableProperty IsEnabledProperty =
            BindableProperty.Create(
                nameof(IsEnabled),
                typeof(bool),
                typeof(OutlinedDatePickerControl),
                true,
                propertyChanged: OnIsEnabledPropertyChanged);

        // Handler
        private static void OnIsEnabledPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The pattern check ignores any value that is not a bool, so only real booleans reach
            // the inner picker.
            if (bindable is OutlinedDatePickerControl control && newValue is bool isEnabled)
            {
                // Call UpdateIsEnabled method when the property changes
                control.UpdateIsEnabled(isEnabled);
            }
        }

        // UpdateIsEnabled
        private void UpdateIsEnabled(bool isEnabled)
        {
            // Update the IsEnabled state of the RadDatePicker
            this.outlinedDatePicker.IsEnabled = isEnabled;
        }

    }
}
