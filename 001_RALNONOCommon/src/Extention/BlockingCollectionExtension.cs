/*
 * Removes the first item equal to itemToRemove from a BlockingCollection. It takes items out one
 * by one until it finds a match, then adds the other taken items back. If the collection runs
 * empty first, it returns false.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RALNONO.Common.Extention
{
	public static class BlockingCollectionExtension
	{
		public static bool Remove<T>(this BlockingCollection<T> self, T itemToRemove)
		{
			lock(self)
			{
				T item;
				var tmp = new List<T>();
				do
				{
					bool x = self.TryTake(out item);
					if(x == false)
					{
						Parallel.ForEach(tmp, t => self.Add(t));
						return false;
					}
					// Taken items that don't match are kept in tmp so they can be added back. Only
					// the first match is consumed, and later equal items stay in the collection.
					if(!item.Equals(itemToRemove))
						tmp.Add(item);
				} while(!item.Equals(itemToRemove));
	
				Parallel.ForEach(tmp, t => self.Add(t));
			}

			return true;
		}
	}
}
