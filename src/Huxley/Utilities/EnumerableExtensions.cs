using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Utilities
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// A list of the items; an empty list when the source is null.
        /// </summary>
        public static List<T> ToListWithCheck<T>(this IEnumerable<T> source)
        {
            return source == null ? new List<T>() : source.ToList();
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
