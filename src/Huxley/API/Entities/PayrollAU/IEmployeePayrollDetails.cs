using System;

namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    /// <summary>
    /// The payroll part of an employee card.
    /// </summary>
    public interface IEmployeePayrollDetails : IEntity
    {
        EmploymentType EmploymentBasis { get; set; }
        string TaxFileNumber { get; set; }
        DateTime? DateOfBirth { get; set; }
        DateTime? TerminationDate { get; set; }
        string PaySlipEmail { get; set; }
    }
}
