// Stand-in for the Telerik UI for .NET MAUI package (Telerik.Maui.Controls): the input controls, built on MAUI's
// own Entry, Button, CheckBox, Picker, TimePicker and RadioButton.
using System.Collections;

namespace Telerik.Maui.Controls;

public enum PickerMode { DropDown }

public class RadEntry : Entry
{
    /// <summary>
    /// The data form shows errors in its own label below the editor, so no room is kept here.
    /// </summary>
    public bool ReserveSpaceForErrorView { get; set; }
}

public class RadButton : Button
{
    /// <summary>
    /// MAUI's button centres its text already.
    /// </summary>
    public TextAlignment HorizontalContentAlignment { get; set; } = TextAlignment.Center;
}

public class IsCheckedChangedEventArgs : EventArgs
{
    internal IsCheckedChangedEventArgs(bool? oldValue, bool? newValue)
    {
        OldValue = oldValue;
        NewValue = newValue;
    }

    public bool? OldValue { get; }

    public bool? NewValue { get; }
}

/// <summary>
/// A check box drawn in CheckedColor or UncheckedColor, Length wide and high.
/// </summary>
public class RadCheckBox : CheckBox
{
    public static readonly BindableProperty CheckedColorProperty = BindableProperty.Create("CheckedColor", typeof(Color), typeof(RadCheckBox), propertyChanged: (b, o, n) => ((RadCheckBox)b).ShowColor());
    public static readonly BindableProperty UncheckedColorProperty = BindableProperty.Create("UncheckedColor", typeof(Color), typeof(RadCheckBox), propertyChanged: (b, o, n) => ((RadCheckBox)b).ShowColor());

    public RadCheckBox()
    {
        CheckedChanged += (s, e) =>
        {
            ShowColor();
            IsCheckedChanged?.Invoke(this, new IsCheckedChangedEventArgs(!e.Value, e.Value));
        };
    }

    public event EventHandler<IsCheckedChangedEventArgs> IsCheckedChanged;

    public double Length
    {
        get => WidthRequest;
        set => WidthRequest = HeightRequest = value;
    }

    /// <summary>
    /// MAUI's check box draws its own stroke.
    /// </summary>
    public double StrokeWidth { get; set; }

    private void ShowColor() => Color = (Color)GetValue(IsChecked ? CheckedColorProperty : UncheckedColorProperty);
}

/// <summary>
/// The entry the user types into; the callers filter and convert the text themselves.
/// </summary>
public class RadAutoComplete : Entry
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadAutoComplete));

    public IEnumerable ItemsSource
    {
        get => (IEnumerable)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public string TextSearchPath { get; set; }

    public DataTemplate NoResultsTemplate { get; set; }

    public string NoResultsMessage { get; set; }

    public bool ShowSuggestionView { get; set; }
}

/// <summary>
/// A picker that shows each item's DisplayMemberPath.
/// </summary>
public class RadComboBox : Picker
{
    public static readonly BindableProperty DisplayMemberPathProperty = BindableProperty.Create("DisplayMemberPath", typeof(string), typeof(RadComboBox), propertyChanged: (b, o, n) => ((Picker)b).ItemDisplayBinding = new Binding((string)n));
    public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create("ItemTemplate", typeof(DataTemplate), typeof(RadComboBox));
    public static readonly BindableProperty SelectedItemTemplateProperty = BindableProperty.Create("SelectedItemTemplate", typeof(DataTemplate), typeof(RadComboBox));
}

public class RadListPicker : Picker
{
    public static readonly BindableProperty DisplayMemberPathProperty = BindableProperty.Create("DisplayMemberPath", typeof(string), typeof(RadListPicker), propertyChanged: (b, o, n) => ((Picker)b).ItemDisplayBinding = new Binding((string)n));
}

public class PickerPopupSettings
{
    public ControlTemplate HeaderTemplate { get; set; }

    public ControlTemplate FooterTemplate { get; set; }

    public Style HeaderLabelStyle { get; set; }

    public Style FooterStyle { get; set; }
}

/// <summary>
/// MAUI's time picker, which shows and picks the time in its own dialog; the display template, the styles and
/// the popup settings have no place there and are only kept.
/// </summary>
public class RadTimePicker : TimePicker
{
    public RadTimePicker()
    {
        TimeSelected += (s, e) => SelectionChanged?.Invoke(this, EventArgs.Empty);
    }

    public event EventHandler SelectionChanged;

    public object Placeholder { get; set; }

    public ControlTemplate DisplayTemplate { get; set; }

    public Style PlaceholderLabelStyle { get; set; }

    public Style DisplayLabelStyle { get; set; }

    public Style SpinnerHeaderStyle { get; set; }

    public PickerPopupSettings PopupSettings { get; set; }
}

/// <summary>
/// A row of radio buttons, one per item; the checked one is the SelectedItem.
/// </summary>
public class RadSegmentedControl : HorizontalStackLayout
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadSegmentedControl), propertyChanged: (b, o, n) => ((RadSegmentedControl)b).CreateSegments());
    public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(RadSegmentedControl), null, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((RadSegmentedControl)b).ShowSelection());

    public IEnumerable ItemsSource
    {
        get => (IEnumerable)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public object SelectedItem
    {
        get => GetValue(SelectedItemProperty);
        set => SetValue(SelectedItemProperty, value);
    }

    private void CreateSegments()
    {
        Children.Clear();
        foreach (var item in ItemsSource ?? Array.Empty<object>())
        {
            var segment = new RadioButton { Content = item?.ToString(), Value = item };
            segment.CheckedChanged += (s, e) =>
            {
                if (e.Value)
                {
                    SelectedItem = item;
                }
            };
            Children.Add(segment);
        }

        ShowSelection();
    }

    private void ShowSelection()
    {
        foreach (RadioButton segment in Children)
        {
            segment.IsChecked = Equals(segment.Value, SelectedItem);
        }
    }
}
