/*
 * Lists groups read from any sequence on a pushed page, raises ItemSelected with the item the user
 * picks, then pops the page from the navigation stack.
 */
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls;
using Prinevik.Mobile.Models;

namespace Prinevik.Mobile.CustomControls.ListView.Views;

public partial class GroupedSelectionPage : ContentPage
{

    public event EventHandler<object> ItemSelected;

    public ObservableCollection<Grouping<string, object>> GroupedItems { get; set; }

    public string DisplayMemberPath { get; set; }

    public string Title { get; set; }

    public GroupedSelectionPage(System.Collections.IEnumerable itemSource, string displayMemberPath = null, string title = null)
    {
        InitializeComponent();
        ConvertToGroupedItems(itemSource);
        DisplayMemberPath = displayMemberPath;
        Title = title;
        // Binding the page to itself lets its XAML read GroupedItems, DisplayMemberPath and Title
        // directly.
        BindingContext = this;
    }
    
    /// <summary>
    /// Keeps each element that has a Key property and is an IEnumerable&lt;object&gt;; others are
    /// skipped, and GroupedItems stays null if none qualify.
    /// </summary>
    private void ConvertToGroupedItems(System.Collections.IEnumerable itemSource)
    {
        foreach (var group in itemSource)
        {
            var keyProperty = group.GetType().GetProperty("Key");
            if (keyProperty != null)
            {
                var key = keyProperty.GetValue(group)?.ToString() ?? string.Empty;
                // Groups of value types, such as ints, fail this check because covariance applies
                // only to reference types.
                if (group is IEnumerable<object> enumerableItems)
                {
                    GroupedItems ??= [];
                    GroupedItems.Add(new Grouping<string, object>(key, enumerableItems));
                }
            }
        }
    }
    
    private async void OnSelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        // This is null when the selection is cleared, so nothing fires and the page stays.
        var selectedItem = e.CurrentSelection.FirstOrDefault();
        if (selectedItem != null)
        {
            ItemSelected?.Invoke(this, selectedItem);
            await Navigation.PopAsync();
        }
    }
}
