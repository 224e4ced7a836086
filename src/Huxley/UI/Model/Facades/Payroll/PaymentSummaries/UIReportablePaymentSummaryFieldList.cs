/*
 * A typed list of UIReportablePaymentSummaryField wrappers over IReportablePaymentSummaryField
 * objects. It has an empty constructor and one that passes an enumerable of business objects to
 * UIObjectList.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIReportablePaymentSummaryFieldList : UIObjectList<UIReportablePaymentSummaryField, IReportablePaymentSummaryField>
    {
        public UIReportablePaymentSummaryFieldList()
        {
        }

        public UIReportablePaymentSummaryFieldList(
          IEnumerable<IReportablePaymentSummaryField>
            reportablePaymentSummaryFieldList):base(reportablePaymentSummaryFieldList)
        {
        }
    }
}
