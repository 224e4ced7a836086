/*
 * A typed list that pairs UIReportableEmployeePaymentSummaryField wrappers with their business
 * objects for UIObjectList. It adds nothing beyond two constructors: an empty one, and one that
 * hands an enumerable of business objects to the base.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using System.Collections.Generic;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIReportableEmployeePaymentSummaryFieldList : UIObjectList<UIReportableEmployeePaymentSummaryField, IReportableEmployeePaymentSummaryField>, IUIReportableEmployeePaymentSummaryFieldList
    {
        public UIReportableEmployeePaymentSummaryFieldList()
        {
        }

        public UIReportableEmployeePaymentSummaryFieldList(
          IEnumerable<IReportableEmployeePaymentSummaryField>
            reportableEmployeePaymentSummaryFieldList):base(reportableEmployeePaymentSummaryFieldList)
        {
        }
    }
}
