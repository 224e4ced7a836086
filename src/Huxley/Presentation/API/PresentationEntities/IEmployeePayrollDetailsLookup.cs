using System;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// Id is the payroll details id; EmployeeId the employee's card id.
    /// </summary>
    public interface IEmployeePayrollDetailsLookup : ILookupKey
    {
        int EmployeeId { get; }
        Guid UID { get; }
        EmploymentType EmploymentType { get; }
        string TaxFileNumber { get; }
        DateTime? DateOfBirth { get; }
        string PaySlipEmail { get; }
    }
}
