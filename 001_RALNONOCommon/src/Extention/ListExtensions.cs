using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.CustomTypes.Editable;

namespace RALNONO.Common.Extention
{
	public static class ListExtensions
	{
		private static readonly object _locker = new object();

		/// <summary>
		/// Sorts in place by key. Items whose key does not implement IComparable are left where
		/// they are. The lock is shared by all lists, so concurrent sorts of different lists run
		/// one at a time.
		/// </summary>
		public static void BubbleSort<TSource, TKey>(this IList<TSource> self, Func<TSource, TKey> filter, bool reverse = false)
		{
			lock (_locker)
			{
				for (int i = (self.Count - 1); i >= 0; i--)
				{
					for (int j = 1; j <= i; j++)
					{
						var itemA = self[j - 1];
						var itemB = self[j];
						var valueA = filter(itemA);
						var valueB = filter(itemB);
						if (valueA is IComparable)
						{
							var condition = false;
							var compareResult = (valueA as IComparable).CompareTo(valueB);

							if (!reverse) condition = compareResult > 0;
							if (reverse) condition = compareResult < 0; // for reversing the alphabetical order

							if (condition)
							{
								// Remove drops the first equal item, so with duplicate items this
								// can move the wrong instance.
								self.Remove(itemA);
								self.Insert(j, itemA);
							}
						}
					}
				}
			}
		}

		//use this method to safely tranfer collection of ObservableCollection
		public static void Transfer(IList source, IList target)
		{
			if (source == null || target == null) return;
			// Only code that also locks on source is excluded while copying; target is cleared
			// first.
			lock (source)
			{
				target.Clear();
				foreach (var t in source.Cast<object>())
				{
					target.Add(t);
				}
			}
		}

		/// <summary>
		/// Clone list
		/// </summary>
		/// <typeparam name="T">type of list items</typeparam>
		/// <param name="self">initial list</param>
		/// <param name="cloneFunc">Optional function to clone an object. Default cloning is memento</param>
		/// <returns>copy of initial list</returns>
		public static List<T> CloneList<T>(this IList<T> self, Func<T, T> cloneFunc = null) where T : new()
		{
			var list = new List<T>();
			self.ForEach(
				t =>
					{
						// Default cloning copies state through ValueTypeMemento into a fresh new
						// T().
						var newItem = (cloneFunc != null) ?  cloneFunc(t) : GetClonedItem(t);
						list.Add(newItem);
					});
			return list;
		}

		public static T GetClonedItem<T>(T oldItem) where T:new()
		{
			var memento = new ValueTypeMemento<T>(oldItem);
			var item = new T();
			memento.Restore(item);
			return item;
		}
	}
}
