/*
 * Keeps one process-wide cart list in a static observable collection and raises ItemCountChanged
 * whenever an add, remove or clear changes it. Callers read it through a read-only view and can
 * change it only through the three methods below.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Prinevik.Mobile.Module.Tarife.Domain;

public static class WarenkorbQueue
{
    private static readonly ObservableCollection<WarenkorbCheckoutItem> items;

    static WarenkorbQueue()
    {
        items = new ObservableCollection<WarenkorbCheckoutItem>();
        items.CollectionChanged += OnItemsCollectionChanged;
    }

    public static IReadOnlyCollection<WarenkorbCheckoutItem> Items => items;
    public static int ItemCount => items.Count;
    public static event EventHandler ItemCountChanged;

    static void OnItemsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // The sender is null because the class is static and has no instance to pass.
        ItemCountChanged?.Invoke(null, EventArgs.Empty);
    }

    public static void AddItem(WarenkorbCheckoutItem item)
    {
        items.Add(item);
    }

    public static void RemoveItem(WarenkorbCheckoutItem item)
    {
        // Removing an item that is not in the list changes nothing and raises no event.
        items.Remove(item);
    }

    public static void Clear()
    {
        items.Clear();
    }
}
