// Stand-in for the Telerik UI toolkit: plain types only, no UI.
using System;
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    public static class EnumerableExtensions
    {
        /// <summary>Runs the action on each item, in order.</summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
            if (action == null)
                throw new ArgumentNullException(nameof(action));

            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
