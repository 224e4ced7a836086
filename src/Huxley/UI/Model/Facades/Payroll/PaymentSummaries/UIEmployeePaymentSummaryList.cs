/*
 * Typed collection of employee payment summary facades over IEmployeePaymentSummary objects. The
 * second constructor hands the business objects to the base list.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.UI.Model.Facades.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIEmployeePaymentSummaryList : UIObjectList<UIEmployeePaymentSummary, IEmployeePaymentSummary>
    {
        public UIEmployeePaymentSummaryList()
        { }

        public UIEmployeePaymentSummaryList(IEnumerable<IEmployeePaymentSummary> employeePaymentSummaries)
            : base(employeePaymentSummaries)
        { }

    }    
}
