/*
 * Removes duplicates from a query by wrapping the key extractor in a LambdaEqualityComparer and
 * passing it to Queryable.Distinct.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace RALNONO.Common.CustomTypes.Comparesion
{
    public static class QueryableComparisonExtensions
    {
        public static IQueryable<T> DistinctByKey<T>(this IQueryable<T> self, Func<T, object> keyExtractor)
        {
            return self.Distinct(new LambdaEqualityComparer<T>(keyExtractor));
        }
    }
}
