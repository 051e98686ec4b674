// Stand-in for the Xamarin.CommunityToolkit library: Grouping, a keyed group of items for grouped
// list views.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Xamarin.CommunityToolkit.ObjectModel
{
    /// <summary>
    /// The items of one group together with the <see cref="Key"/> the group header shows.
    /// </summary>
    public class Grouping<TKey, TItem> : ObservableCollection<TItem>
    {
        public Grouping(TKey key, IEnumerable<TItem> items)
            : base(items)
        {
            Key = key;
        }

        public TKey Key { get; }
    }
}
