/*
 * Query and collection helpers for change-tracked entities. One clones a sequence and sets every
 * clone to the same change-tracking state. The other adds a Where filter that keeps rows whose
 * selected member equals any of the given values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Extention
{
	public static class IEnumerableExtensions
	{
		/// <summary>
		/// The list is built eagerly. An unsupported state throws ArgumentOutOfRangeException on
		/// the first element, and an empty sequence returns an empty list without checking state.
		/// </summary>
		public static IEnumerable<T> CloneEnumerableWithTracker<T>(this IEnumerable<T> self, ObjectState state) where T : class, IObjectWithChangeTracker, new()
		{
			var list = new List<T>();
			foreach (var t in self)
			{
				var tmp = t.Clone();
				switch (state)
				{
					case ObjectState.Unchanged: 
						tmp.MarkAsUnchanged();
						break;
					case ObjectState.Added: 
						tmp.MarkAsAdded();
						break;
					case ObjectState.Modified:
						tmp.MarkAsModified();
						break;
					case ObjectState.Deleted:
						tmp.MarkAsDeleted();
						break;
					default:
						throw new ArgumentOutOfRangeException("state");
				}

				list.Add(tmp);
			}

			return list;
		}

		public static IQueryable<T> WhereIn<T, TProp>(this IQueryable<T> source, Expression<Func<T, TProp>> memberExpr, IEnumerable<TProp> values)
		where T : class
		{
			Expression predicateBody = null;
			var parameter = memberExpr.Parameters[0];
			bool isFirst = true;

			// memberExpr must be a plain member access such as x => x.Id. Any other body fails
			// this cast.
			MemberExpression member = (MemberExpression)memberExpr.Body;
			foreach (TProp value in values)
			{
				ConstantExpression valueConstExpr = Expression.Constant(value);
				Expression predicate = Expression.Equal(member, valueConstExpr);
				if (isFirst)
				{
					predicateBody = predicate;
					isFirst = false;
				}
				else
				{
					// The equalities are chained with Expression.Or. For values {1, 2, 3} the
					// filter is x.P == 1 | x.P == 2 | x.P == 3, and each value is embedded as a
					// constant.
					predicateBody = Expression.Or(predicateBody, predicate);
				}
			}
			// With no values there is no predicate, and the query is returned unfiltered rather
			// than empty.
			return predicateBody != null ? source.Where(Expression.Lambda<Func<T, bool>>(predicateBody, parameter)).AsQueryable() : source;
		}
	}
}
