/*
 * Wraps an IStandardPaymentSummaryField business object for the UI. It exposes a typed
 * BusinessObject and a typed InjectBusinessObject that forward to the base class, and it builds a
 * list of related payroll category references on first access. Two companion types wrap each
 * category reference and hold the list of wrapped references.
 */
namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    using VALNEVIK.Huxley.API.Entities.PayrollAU;
    using VALNEVIK.Huxley.API.ValueObjects;
    using VALNEVIK.Huxley.UI.API.Base;
    using System.Collections.Generic;

    public class UIStandardPaymentSummaryField : UIReportablePaymentSummaryField, IUIObject<IStandardPaymentSummaryField>
    {
        /// <summary>
        /// Private backing cache that stays null until RelatedPayrollCategories is first read; only
        /// that getter ever assigns it.
        /// </summary>
        private UIStandardPaymentSummaryFieldPayrollCategoryRefList _relatedPayrollCategories { get; set; }
        public UIStandardPaymentSummaryFieldPayrollCategoryRefList RelatedPayrollCategories 
        {
            get
            {
                // Built once and then reused, so reads after the first return the same list.
                // Because the field is private here, injecting a new business object does not
                // clear it.
                if (_relatedPayrollCategories == null)
                {
                    // A null BusinessObject, which the "as" cast below can produce, makes this
                    // line throw a NullReferenceException on the first read.
                    _relatedPayrollCategories = BuildUIObject<IStandardPaymentSummaryFieldPayrollCategoryRef, UIStandardPaymentSummaryFieldPayrollCategoryRefList>(BusinessObject.RelatedPayrollCategories);
                }
                return _relatedPayrollCategories;
            }
        }

        #region Constructor(s)

        public UIStandardPaymentSummaryField(IStandardPaymentSummaryField standardPaymentSummaryField)
            : base(standardPaymentSummaryField)
        { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Hides the base property with a typed view; the "as" cast yields null when the wrapped
        /// object is not an IStandardPaymentSummaryField.
        /// </summary>
        public new IStandardPaymentSummaryField BusinessObject
        {
            get
            {
                return base.BusinessObject as IStandardPaymentSummaryField;
            }
        }

        /// <summary>
        /// Typed overload that forwards to the base injection, limiting callers to the matching
        /// business object type.
        /// </summary>
        public void InjectBusinessObject(IStandardPaymentSummaryField businessObject)
        {
            base.InjectBusinessObject(businessObject);
        }

        #endregion

    };

    public class UIStandardPaymentSummaryFieldPayrollCategoryRef : UIPayrollCategoryRef, IUIObject<IStandardPaymentSummaryFieldPayrollCategoryRef>
    {
        #region Constructor(s)

        public UIStandardPaymentSummaryFieldPayrollCategoryRef(IStandardPaymentSummaryFieldPayrollCategoryRef standardPaymentSummaryFieldPayrollCategoryRef)
            : base(standardPaymentSummaryFieldPayrollCategoryRef)
        { }

        #endregion

        #region Public Methods

        public void InjectBusinessObject(IStandardPaymentSummaryFieldPayrollCategoryRef businessObject)
        {
            base.InjectBusinessObject(businessObject);
        }

        /// <summary>
        /// Returns null when the wrapped object is not an
        /// IStandardPaymentSummaryFieldPayrollCategoryRef.
        /// </summary>
        public new IStandardPaymentSummaryFieldPayrollCategoryRef BusinessObject
        {
            get
            {
                return base.BusinessObject as IStandardPaymentSummaryFieldPayrollCategoryRef;
            }
        }

        #endregion

    };

    /// <summary>
    /// Both constructors forward to the base list, one empty and one filled from the given
    /// references.
    /// </summary>
    public class UIStandardPaymentSummaryFieldPayrollCategoryRefList : Facades.Base.UIObjectList<UIStandardPaymentSummaryFieldPayrollCategoryRef, IStandardPaymentSummaryFieldPayrollCategoryRef>
    {
        #region Constructors

        public UIStandardPaymentSummaryFieldPayrollCategoryRefList()
        { }

        public UIStandardPaymentSummaryFieldPayrollCategoryRefList(IEnumerable<IStandardPaymentSummaryFieldPayrollCategoryRef> standardPaymentSummaryFieldPayrollCategoryRefList)
            : base(standardPaymentSummaryFieldPayrollCategoryRefList)
        { }

        #endregion
    }
}
