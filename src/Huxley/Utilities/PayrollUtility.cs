using System;

namespace VALNEVIK.Huxley.Utilities
{
    public static class PayrollUtility
    {
        /// <summary>
        /// The largest whole-dollar amount an ATO amount field holds (eight digits).
        /// </summary>
        public const int AtoMaximumAmount = 99999999;

        /// <summary>
        /// Reportable fringe benefits are reported only above this grossed-up amount.
        /// </summary>
        public const decimal MinimumFringeBenefitAmount = 2000m;

        /// <summary>
        /// Whole dollars (cents cut), capped at the ATO maximum.
        /// </summary>
        public static int LimitAtoMaximum(decimal amount)
        {
            return (int)Math.Min(decimal.Truncate(amount), AtoMaximumAmount);
        }

        /// <summary>
        /// Fringe benefits from an exempt employer and from a non-exempt one go on two separate
        /// payment summaries.
        /// </summary>
        public static bool RequiresTwoPaymentSummaries(decimal exemptAmount, decimal otherAmount)
        {
            return exemptAmount > 0 && otherAmount > 0;
        }
    }
}
