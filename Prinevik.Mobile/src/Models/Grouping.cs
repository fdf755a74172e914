/*
 * Observable collection of items tagged with a Key, usable as one group in grouped list views.
 */
using System.Collections.ObjectModel;

namespace Prinevik.Mobile.Models;

public class Grouping<TKey, TElement> : ObservableCollection<TElement>
{
    public TKey Key { get; set; }

    public Grouping(TKey key, IEnumerable<TElement> items) : base(items)
    {
        Key = key;
    }
}
