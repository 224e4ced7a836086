// Part of the company file server stand-in (stands in for the server that holds company files).
using System;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    /// <summary>
    /// One line of the pay history: what an employee (card id) was paid in a payroll category on a date.
    /// </summary>
    public class PayLine
    {
        public DateTime Date { get; set; }
        public int EmployeeId { get; set; }
        public int PayrollCategoryId { get; set; }
        public decimal Amount { get; set; }
    }
}
