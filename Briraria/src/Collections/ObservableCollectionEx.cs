/*
 * An ObservableCollection that adds many items but raises a single Reset change event instead of
 * one Add event per item. AddRange clears a shared flag, and OnCollectionChanged drops events
 * while that flag is false; AddRange then restores the flag and raises the reset.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using Briraria.Diagnostics;

namespace Briraria.Collections;

public class ObservableCollectionEx<T> : ObservableCollection<T>, ICollectionEx<T>
{
    /// <summary>
    /// Read by OnCollectionChanged; it is false only while AddRange is adding items.
    /// </summary>
    private bool notifyCollectionChanged = true;

    public void AddRange(IEnumerable<T> items)
    {
        Assert.NotNull(items, "items");
        // avoid duplicate events: we execute a reset event and that's it

        try
        {
            notifyCollectionChanged = false;
            foreach (T e in items)
            {
                Add(e);
            }
        }
        finally
        {
            //fire the reset event
            notifyCollectionChanged = true;
            // Because this runs in finally, the flag is restored even if enumerating items throws.
            // Listeners then get a Reset for the items added so far. A Reset is also raised for an
            // empty sequence.
            base.OnCollectionChanged(new(NotifyCollectionChangedAction.Reset));
        }
    }

    /// <summary>
    /// Only CollectionChanged is filtered here; the property change notifications that each Add
    /// raises are not affected.
    /// </summary>
    protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
    {
        if (notifyCollectionChanged)
        {
            base.OnCollectionChanged(e);
        }
    }
}
