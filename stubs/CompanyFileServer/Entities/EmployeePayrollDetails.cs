// Part of the company file server stand-in (stands in for the server that holds company files).
using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    /// <summary>
    /// Besides the card's payroll fields: the start date (for the summary period) and the
    /// reportable fringe benefits of the FBT year, from which the fringe benefit line is generated.
    /// </summary>
    public class EmployeePayrollDetails : Entity, IEmployeePayrollDetails, IEmployeePayrollDetailsLookup
    {
        public int EmployeeId { get; set; }
        public Guid UID { get; set; }
        public EmploymentType EmploymentBasis { get; set; }
        public string TaxFileNumber { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? TerminationDate { get; set; }
        public string PaySlipEmail { get; set; }
        public decimal? ReportableFringeBenefits { get; set; }

        EmploymentType IEmployeePayrollDetailsLookup.EmploymentType => EmploymentBasis;
    }
}
