using System;
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.Huxley.API.Services.PayrollAU
{
    public interface IElectronicReportingSpecificationService : IService<IElectronicReportingSpecification>
    {
        /// <summary>
        /// The specification in force at the date (a payroll year's end date), or null.
        /// </summary>
        IElectronicReportingSpecification GetElectronicReportingSpecification(DateTime date);
    }
}
