// Extension methods of RALNONO.Common.Collective.Extention on sequences and collections, as the callers use them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.Common.Collective.Extention
{
    public static class IEnumerableExtentions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }

        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }

        /// <summary>True when the sequence holds no element (that matches the predicate).</summary>
        public static bool NotAny<T>(this IEnumerable<T> source)
        {
            return !source.Any();
        }

        public static bool NotAny<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return !source.Any(predicate);
        }
    }
}
