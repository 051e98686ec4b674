/*
 * Adds helpers that turn sequences into observable collections, drop items with repeated keys, and
 * split a sequence by alternating position.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace Operator.Website.NativeApp.Resources.Extensions
{
	public static class LinqExtention
	{
		/// <summary>
		/// A null input gives null, not an empty collection.
		/// </summary>
		public static ObservableCollection<T> ToObservable<T>(this IEnumerable<T> enumerableList)
		{
			if (enumerableList != null)
			{
				ObservableCollection<T> observable = new ObservableCollection<T>();
				foreach (var item in enumerableList)
				{
					observable.Add(item);
				}
				return observable;
			}
			return null;
		}


		/// <summary>
		/// Runs lazily and keeps the first element for each key. For example, the words "ab", "ac"
		/// and "b" keyed by their first letter give "ab" and "b".
		/// </summary>
		public static IEnumerable<TSource> DistinctBy<TSource, TKey>
			(this IEnumerable<TSource> source,
				  Func<TSource, TKey> keySelector)
		{
			HashSet<TKey> seenKeys = new HashSet<TKey>();
			foreach (TSource element in source)
				if (seenKeys.Add(keySelector(element)))
					yield return element;
		}

		/// <summary>
		/// Adds to the existing collection and returns it, so each item raises its own change
		/// notification.
		/// </summary>
		public static ObservableCollection<T> AddRange<T>(this ObservableCollection<T> collection, ObservableCollection<T> toAdd)
		{
			foreach (T item in toAdd)
			{
				collection.Add(item);
			}
			return collection;
		}

		/// <summary>
		/// Yields the 1st, 3rd, 5th item and so on; for a, b, c, d it gives a and c.
		/// </summary>
		public static IEnumerable<T> SelectOdds<T>(this IEnumerable<T> enumerable)
		{
			var odd = true;
			foreach (T item in enumerable)
			{
				if (odd)
					yield return item;

				odd = !odd;
			}
		}

		/// <summary>
		/// Complements SelectOdds: for a, b, c, d it gives b and d.
		/// </summary>
		public static IEnumerable<T> SelectEvens<T>(this IEnumerable<T> enumerable)
		{
			var even = false;
			foreach (T item in enumerable)
			{
				if (even)
					yield return item;

				even = !even;
			}
		}
	}
}
