/*
 * Reads, saves and validates employee payroll details, and can find them by the employee's id
 * instead of their own id.
 */
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.Huxley.API.Services.PayrollAU
{
    public interface IEmployeePayrollDetailsService : IService<IEmployeePayrollDetails>, IValidationService
    {
        IEmployeePayrollDetails GetEmployeePayrollDetailsByEmployee(int employeeId);
    }
}
