/*
 * Tests whether a value equals any of the given values, using the default equality.
 */
using System.Linq;

namespace VALNEVIK.Huxley.Utilities.General
{
    public static class ObjectExtensions
    {
        public static bool In<T>(this T value, params T[] values)
        {
            return values.Contains(value);
        }
    }
}
