/*
 * A tappable field that lets the user pick an item from ItemSource and then shows that item's
 * text. A tap pushes a new AutoCompleteSearchPage built from ItemSource, DisplayMemberPath and
 * Placeholder. It also passes on an optional TextChangedHandler. The page's ItemSelected event
 * calls OnItemSelected, which stores SelectedItem, derives SelectedItemText and then sets
 * HeaderGrid visibility. Setting HeaderText seeds a prompt into SelectedItemText while that text
 * is still empty.
 */
using System;
using System.Collections;
using Microsoft.Maui.Controls.Shapes;
using Prinevik.Mobile.CustomControls.AutoComplete.Views;

namespace Prinevik.Mobile.CustomControls.AutoComplete.Views;

public partial class DynamicAutoCompleteControl : ContentView
{
    /// <summary>
    /// Setting HeaderText runs OnHeaderTextChanged, so a header also produces the default prompt
    /// text.
    /// </summary>
    public static readonly BindableProperty HeaderTextProperty = BindableProperty.Create(
        nameof(HeaderText),
        typeof(string),
        typeof(DynamicAutoCompleteControl),
        string.Empty,
        BindingMode.TwoWay,
        propertyChanged: OnHeaderTextChanged);

    public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create(
        nameof(ItemSource),
        typeof(IList),
        typeof(DynamicAutoCompleteControl),
        null,
        BindingMode.TwoWay);

    public static readonly BindableProperty DisplayMemberPathProperty = BindableProperty.Create(
        nameof(DisplayMemberPath),
        typeof(string),
        typeof(DynamicAutoCompleteControl),
        null,
        BindingMode.TwoWay);

    public static readonly BindableProperty SelectedItemTextProperty = BindableProperty.Create(
        nameof(SelectedItemText),
        typeof(string),
        typeof(DynamicAutoCompleteControl),
        null,
        BindingMode.TwoWay);

    public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(
        nameof(Placeholder),
        typeof(string),
        typeof(DynamicAutoCompleteControl),
        string.Empty,
        BindingMode.TwoWay);

    public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
        nameof(SelectedItem),
        typeof(object),
        typeof(DynamicAutoCompleteControl),
        null,
        BindingMode.TwoWay);

    /// <summary>
    /// The delegate is held as a bindable value so a consumer can bind a handler that is attached
    /// to each search page's TextChanged event.
    /// </summary>
    public static readonly BindableProperty TextChangedHandlerProperty = BindableProperty.Create(
        nameof(TextChangedHandler),
        typeof(EventHandler<TextChangedEventArgs>),
        typeof(DynamicAutoCompleteControl),
        null,
        BindingMode.TwoWay);
    
    public DynamicAutoCompleteControl()
    {
        this.InitializeComponent();
    }
    
    public EventHandler<TextChangedEventArgs> TextChangedHandler
    {
        get => (EventHandler<TextChangedEventArgs>)GetValue(TextChangedHandlerProperty);
        set => SetValue(TextChangedHandlerProperty, value);
    }
    
    public string HeaderText
    {
        get => (string)GetValue(HeaderTextProperty);
        set => SetValue(HeaderTextProperty, value);
    }
    
    public IList ItemSource
    {
        get => (IList)GetValue(ItemSourceProperty);
        set => SetValue(ItemSourceProperty, value);
    }
    public string DisplayMemberPath
    {
        get => (string)GetValue(DisplayMemberPathProperty);
        set => SetValue(DisplayMemberPathProperty, value);
    }
    
    public string SelectedItemText
    {
        get => (string)GetValue(SelectedItemTextProperty);
        set => SetValue(SelectedItemTextProperty, value);
    }
    
    public string Placeholder
    {
        get => (string)GetValue(PlaceholderProperty);
        set => SetValue(PlaceholderProperty, value);
    }

    public object? SelectedItem
    {
        get => GetValue(SelectedItemProperty);
        set => SetValue(SelectedItemProperty, value);
    }
    
    private static void OnHeaderTextChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (DynamicAutoCompleteControl)bindable;
        
        // The prompt is written only when the text is empty, so an existing selection text is
        // kept; for example, HeaderText "Land" gives "Land auswählen".
        if (string.IsNullOrEmpty(control.SelectedItemText))
        {
            control.SelectedItemText = $"{control.HeaderText} auswählen";
        }
    }
    
    private async void OnFrameTapped(object sender, EventArgs e)
    {
        // A fresh page is created on every tap, and both event subscriptions are attached to that
        // new instance.
        var searchPage = new AutoCompleteSearchPage(ItemSource, DisplayMemberPath, Placeholder);
        if (TextChangedHandler is not null) searchPage.TextChanged += TextChangedHandler;
        searchPage.ItemSelected += OnItemSelected;
        await Navigation.PushAsync(searchPage);
    }

    private void OnItemSelected(object sender, object selectedItem)
    {
        SelectedItem = selectedItem;
        if (!string.IsNullOrEmpty(DisplayMemberPath))
        {
            // If no property has that name, or its value is null, the text becomes empty. Unlike
            // PropertyDisplayConverter, there is no ToString fallback in this case.
            SelectedItemText = selectedItem.GetType()
                .GetProperty(DisplayMemberPath)?.GetValue(selectedItem)?.ToString() ?? string.Empty;
        }
        else
        {
            SelectedItemText = selectedItem.ToString() ?? string.Empty;
        }

        UpdateGridVisibility();
    }
    
    private void UpdateGridVisibility()
    {
        // This runs only after a selection. With HeaderText "Land" and SelectedItemText
        // "Deutschland" the grid is shown, while an empty text or one equal to the header hides
        // it.
        HeaderGrid.IsVisible = !string.IsNullOrEmpty(SelectedItemText) && SelectedItemText != HeaderText;
    }

}
