// Stand-in for the Telerik UI for .NET MAUI package (Telerik.Maui.Controls.Compatibility): RadRadioGroup, a MAUI
// stack layout of radio buttons.
using System.Collections;

namespace Telerik.Maui.Controls.Compatibility;

/// <summary>
/// Makes one child per item from the ItemTemplate; a radio button's item becomes the SelectedItem when it is checked.
/// </summary>
public class RadRadioGroup : VerticalStackLayout
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadRadioGroup), propertyChanged: (b, o, n) => BindableLayout.SetItemsSource(b, (IEnumerable)n));
    public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(RadRadioGroup), null, BindingMode.TwoWay);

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

    public DataTemplate ItemTemplate
    {
        get => BindableLayout.GetItemTemplate(this);
        set => BindableLayout.SetItemTemplate(this, value);
    }

    protected override void OnChildAdded(Element child)
    {
        base.OnChildAdded(child);
        if (child is RadioButton radioButton)
        {
            radioButton.CheckedChanged += (s, e) =>
            {
                if (e.Value)
                {
                    SelectedItem = radioButton.BindingContext;
                }
            };
        }
    }
}
