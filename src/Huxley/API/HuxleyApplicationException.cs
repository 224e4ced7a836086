/*
 * An exception tagged with a numeric code from ExceptionCodes, so callers can branch on Code
 * rather than on the message text.
 */
using System;

namespace VALNEVIK.Huxley.API
{
    public class HuxleyApplicationException : Exception
    {
        /// <summary>
        /// Only EmployeeDoesNotHavePayrollDetails gets a fixed message; any other code, such as
        /// 1002, gives "Application error 1002."
        /// </summary>
        public HuxleyApplicationException(int code)
            : this(code, code == ExceptionCodes.EmployeeDoesNotHavePayrollDetails
                ? "The employee has no payroll details."
                : string.Format("Application error {0}.", code))
        {
        }

        public HuxleyApplicationException(int code, string message)
            : base(message)
        {
            Code = code;
        }

        public int Code { get; private set; }
    }
}
