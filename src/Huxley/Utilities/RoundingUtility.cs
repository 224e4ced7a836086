using System;

namespace VALNEVIK.Huxley.Utilities
{
    public static class RoundingUtility
    {
        /// <summary>
        /// Cuts the value to the given number of decimals, towards zero: 1234.99 to 0 decimals is 1234.
        /// </summary>
        public static decimal Truncate(this decimal value, int decimals)
        {
            var factor = (decimal)Math.Pow(10, decimals);
            return decimal.Truncate(value * factor) / factor;
        }
    }
}
