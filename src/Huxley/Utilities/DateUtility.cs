using System;

namespace VALNEVIK.Huxley.Utilities
{
    public static class DateUtility
    {
        /// <summary>
        /// 1 July of the year before: payroll year 2017 starts on 1/7/2016.
        /// </summary>
        public static DateTime PayrollYearStartDate(int payrollYear)
        {
            return new DateTime(payrollYear - 1, 7, 1);
        }

        /// <summary>
        /// 30 June of the payroll year.
        /// </summary>
        public static DateTime PayrollYearEndDate(int payrollYear)
        {
            return new DateTime(payrollYear, 6, 30);
        }

        public static DateTime ToKind(DateTime value, DateTimeKind kind)
        {
            return DateTime.SpecifyKind(value, kind);
        }
    }
}
