namespace RALNONO.Common.CustomTypes.Comparesion
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class EnumerableComparisonExtensions
    {
        /// <summary>
        /// Keeps the first item for each key; how well this works depends on how
        /// LambdaEqualityComparer hashes the keys.
        /// </summary>
        public static IEnumerable<T> DistinctByKey<T>(this IEnumerable<T> self, Func<T, object> keyExtractor)
        {
            return self.Distinct(new LambdaEqualityComparer<T>(keyExtractor));
        } 

        /// <summary>
        /// Compares contents as multisets: with duplicates, [a,a,b] against [a,b,b] passes the count
        /// check, but the second a finds no remaining match, so the result is false. Both
        /// sequences are enumerated more than once.
        /// </summary>
        public static bool IsSameContent<T>(this IEnumerable<T> self, IEnumerable<T> other)
        {
            if(other == null)
                return false;

            var thisSize = self.Count();
            if (thisSize != other.Count())
                return false;

            var remaining = other.ToList();
            return self.All(item => remaining.Remove(item));
        }
    }
}
