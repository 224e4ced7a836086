/*
 * Numeric codes that HuxleyApplicationException.Code carries to tell application errors apart.
 */
namespace VALNEVIK.Huxley.API
{
    public static class ExceptionCodes
    {
        public const int EmployeeDoesNotHavePayrollDetails = 1001;
        public const int InvalidPersonalEmail = 1002;
    }
}
