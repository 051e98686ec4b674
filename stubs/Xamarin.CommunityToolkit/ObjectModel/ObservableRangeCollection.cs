// Stand-in for the Xamarin.CommunityToolkit library: ObservableRangeCollection, an observable
// collection whose contents can be replaced with a single change notification.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Xamarin.CommunityToolkit.ObjectModel
{
    public class ObservableRangeCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Clears the collection and adds <paramref name="collection"/>, raising one Reset instead
        /// of one event per item.
        /// </summary>
        public void ReplaceRange(IEnumerable<T> collection)
        {
            if (collection == null)
                throw new ArgumentNullException(nameof(collection));

            CheckReentrancy();

            // The source may be a lazy query over this collection, so it is read in full first.
            var newItems = new List<T>(collection);
            var hadItems = Items.Count > 0;

            Items.Clear();
            foreach (var item in newItems)
                Items.Add(item);

            if (!hadItems && newItems.Count == 0)
                return;

            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
