/*
 * Binds to itself so the markup can reach Items and DisplayMemberPath directly.
 */
using System.Collections;

namespace Prinevik.Mobile.CustomControls.ListView.Views;

/// <summary>
/// The flat list of GroupedSelectionPage: tapping an item raises ItemSelected and pops the page.
/// </summary>
public partial class SelectionPage : ContentPage
{
    public event EventHandler<object> ItemSelected;

    public IList Items { get; }

    public string DisplayMemberPath { get; }

    public SelectionPage(IList itemSource, string displayMemberPath = null, string title = null)
    {
        InitializeComponent();
        Items = itemSource;
        DisplayMemberPath = displayMemberPath;
        Title = title;
        BindingContext = this;
    }

    private async void OnSelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        var selectedItem = e.CurrentSelection.FirstOrDefault();
        // A cleared selection arrives with no item and is ignored.
        if (selectedItem != null)
        {
            // Subscribers get the item before the page pops itself off the navigation stack.
            ItemSelected?.Invoke(this, selectedItem);
            await Navigation.PopAsync();
        }
    }
}
