/*
 * A title view whose title text, label style, icon source, icon command and badge text are
 * bindable properties, so a page can set or bind each one. Every CLR property only reads or writes
 * its BindableProperty and holds no value of its own. Changes made through a binding or SetValue
 * reach the control's content without further code.
 */
using System.Windows.Input;

namespace Prinevik.Mobile.CustomControls.TitleView;

/// <summary>
/// Page title; with an IconSource it shows an icon on the right that runs IconCommand, with BadgeText on it.
/// </summary>
public partial class DynamicTitleControl : ContentView
{
    /// <summary>
    /// None of the five properties is created with a default value, so each stays null until it is
    /// set or bound. An unset IconSource, IconCommand or BadgeText therefore reads as null.
    /// </summary>
    public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(nameof(TitleText), typeof(string), typeof(DynamicTitleControl));

    public static readonly BindableProperty LabelStyleProperty = BindableProperty.Create(nameof(LabelStyle), typeof(Style), typeof(DynamicTitleControl));

    public static readonly BindableProperty IconSourceProperty = BindableProperty.Create(nameof(IconSource), typeof(string), typeof(DynamicTitleControl));

    public static readonly BindableProperty IconCommandProperty = BindableProperty.Create(nameof(IconCommand), typeof(ICommand), typeof(DynamicTitleControl));

    public static readonly BindableProperty BadgeTextProperty = BindableProperty.Create(nameof(BadgeText), typeof(string), typeof(DynamicTitleControl));

    public string TitleText
    {
        // The cast is safe only because the property was created with typeof(string), which limits
        // what it can store.
        get => (string)GetValue(TitleTextProperty);
        set => SetValue(TitleTextProperty, value);
    }

    public Style LabelStyle
    {
        get => (Style)GetValue(LabelStyleProperty);
        set => SetValue(LabelStyleProperty, value);
    }

    public string IconSource
    {
        get => (string)GetValue(IconSourceProperty);
        set => SetValue(IconSourceProperty, value);
    }

    public ICommand IconCommand
    {
        get => (ICommand)GetValue(IconCommandProperty);
        set => SetValue(IconCommandProperty, value);
    }

    public string BadgeText
    {
        get => (string)GetValue(BadgeTextProperty);
        set => SetValue(BadgeTextProperty, value);
    }

    public DynamicTitleControl()
    {
        InitializeComponent();
    }
}
