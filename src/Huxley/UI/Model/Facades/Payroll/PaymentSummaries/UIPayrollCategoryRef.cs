/*
 * Wraps a payroll category reference, with a read-write id and a read-only category type given as
 * an int.
 */
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIPayrollCategoryRef : UIObject<IPayrollCategoryRef>
    {
        public UIPayrollCategoryRef(IPayrollCategoryRef payrollCategoryRef) : base(payrollCategoryRef)
        {
        }

        public int PayrollCategoryId
        {
            get { return BusinessObject.PayrollCategoryId; }
            set { BusinessObject.PayrollCategoryId = value; }
        }
       
        /// <summary>
        /// Read-only int taken from the business object's PayrollCategoryTypeEnumAsInt.
        /// </summary>
        public int PayrollCategoryTypeEnum
        {
            get { return BusinessObject.PayrollCategoryTypeEnumAsInt; }
        }
    }
}
