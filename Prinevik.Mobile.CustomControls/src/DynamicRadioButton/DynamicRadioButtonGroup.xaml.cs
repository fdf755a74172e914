/*
 * Renders one RadioButton per entry of a bound list inside RadioButtonContainer and keeps a
 * two-way SelectedItem in step with whichever button is checked. Assigning ItemsSource rebuilds
 * every button, labels each one from DisplayMemberPath or ToString, and stores the item as the
 * button's BindingContext. Checking a button writes its item to SelectedItem and unchecks the
 * others. Setting SelectedItem from outside checks each button whose item compares equal under
 * AreEqual. IsChecked is only written when it differs, so the two paths settle instead of firing
 * again and again.
 */
using System.Collections;
using System.Reflection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using static Prinevik.Mobile.CustomControls.Services.Constants;

namespace Prinevik.Mobile.CustomControls.DynamicRadioButton;

public partial class DynamicRadioButtonGroup : ContentView
{
    /// <summary>
    /// Only assigning a different list reruns OnItemsSourceChanged; adding or removing entries in
    /// the same list instance leaves the buttons as they were.
    /// </summary>
    public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(DynamicRadioButtonGroup), default(IList), propertyChanged: OnItemsSourceChanged);

    /// <summary>
    /// Has no change callback, so changing the path after the buttons exist does not relabel them
    /// until ItemsSource is assigned again.
    /// </summary>
    public static readonly BindableProperty DisplayMemberPathProperty =
        BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(DynamicRadioButtonGroup));

    /// <summary>
    /// TwoWay, so the item of the button the user checks flows back to the bound source.
    /// </summary>
    public static readonly BindableProperty SelectedItemProperty =
        BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(DynamicRadioButtonGroup), default(object), BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

    public DynamicRadioButtonGroup()
    {
        InitializeComponent();
    }

    public IList ItemsSource
    {
        get => (IList)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public string DisplayMemberPath
    {
        get => (string)GetValue(DisplayMemberPathProperty);
        set => SetValue(DisplayMemberPathProperty, value);
    }

    public object SelectedItem
    {
        get => GetValue(SelectedItemProperty);
        set => SetValue(SelectedItemProperty, value);
    }

    private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is DynamicRadioButtonGroup group)
        {
            group.GenerateRadioButtons();
        }
    }

    private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is DynamicRadioButtonGroup group)
        {
            group.UpdateSelectedRadioButton();
        }
    }

    private void GenerateRadioButtons()
    {
        // Clearing comes before the null check, so a null ItemsSource leaves the group empty
        // rather than showing stale buttons.
        RadioButtonContainer.Children.Clear();

        if (ItemsSource == null)
            return;

        foreach (var item in ItemsSource)
        {
            var displayText = GetDisplayValue(item);

            var radioButton = new RadioButton
            {
                Content = displayText,
                BindingContext = item
            };

            radioButton.CheckedChanged += OnRadioButtonCheckedChanged;
            RadioButtonContainer.Children.Add(radioButton);
        }

        // Applies a SelectedItem that was set before the list arrived, because the selection
        // callback found no buttons then.
        UpdateSelectedRadioButton();
    }

    private void OnRadioButtonCheckedChanged(object? sender, CheckedChangedEventArgs e)
    {
        // Events for a button being unchecked are ignored; only the newly checked button drives
        // the selection.
        if (e.Value && sender is RadioButton radioButton)
        {
            // This assignment can itself rerun UpdateSelectedRadioButton through
            // OnSelectedItemChanged. The loop below still unchecks the rest, because the buttons
            // get no GroupName here.
            SelectedItem = radioButton.BindingContext;

            foreach (var child in RadioButtonContainer.Children)
            {
                if (child is RadioButton other && other != radioButton)
                {
                    other.IsChecked = false;
                }
            }
        }
    }

    private void UpdateSelectedRadioButton()
    {
        foreach (var child in RadioButtonContainer.Children)
        {
            if (child is RadioButton radioButton)
            {
                // Example: SelectedItem is a new object with the same property values as a
                // button's item, so the button is checked even though the two references differ.
                var isSelected = AreEqual(SelectedItem, radioButton.BindingContext);
                // Skipping equal values avoids raising CheckedChanged again for buttons that are
                // already correct.
                if (isSelected != radioButton.IsChecked)
                {
                    radioButton.IsChecked = isSelected;
                }
            }
        }
    }

    /// <summary>
    /// Compares by value: same runtime type and every public non-indexed property equal, except the
    /// one named RV; strings compare by their text. That way a fresh instance with the same data
    /// still selects its button. Null on either side is never equal.
    /// </summary>
    private bool AreEqual(object? obj1, object? obj2)
    {
        if (obj1 == null || obj2 == null)
        {
            return false;
        }

        if (obj1.GetType() != obj2.GetType())
        {
            return false;
        }

        if (obj1 is string)
        {
            return Equals(obj1, obj2);
        }

        // Example: items {Name="A", RV=1} and {Name="A", RV=2} compare equal because RV is
        // skipped. Each property is compared with object.Equals, so nested reference values use
        // their own Equals and are not walked.
        var properties = obj1.GetType().GetProperties();
        foreach (var property in properties)
        {
            // Indexers are skipped because GetValue without index arguments cannot read them.
            if (property.Name == nameof(IRelativeValue.RV) || property.GetIndexParameters().Length > 0)
            {
                continue;
            }

            var value1 = property.GetValue(obj1);
            var value2 = property.GetValue(obj2);
            if (!Equals(value1, value2))
            {
                return false;
            }
        }

        return true;
    }

    private string GetDisplayValue(object item)
    {
        if (string.IsNullOrEmpty(DisplayMemberPath))
            return item?.ToString() ?? string.Empty;

        // A path that names no property yields an empty label instead of an error.
        var propertyInfo = item.GetType().GetProperty(DisplayMemberPath);
        return propertyInfo?.GetValue(item)?.ToString() ?? string.Empty;
    }
}
