/*
 * Wraps an ISuperannuationPaymentSummaryField business object for the UI and builds a cached list
 * of its related payroll category references on first access. Each reference is wrapped on its own
 * in UISuperannuationPaymentSummaryFieldPayrollCategoryRef. That wrapper reads and writes
 * PayrollCategoryId directly on the underlying reference and exposes the category type as
 * read-only. A list type holds the wrapped references.
 */
namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    using VALNEVIK.Huxley.API.Enums;
    using VALNEVIK.Huxley.API.Entities.PayrollAU;
    using VALNEVIK.Huxley.API.ValueObjects;
    using VALNEVIK.Huxley.UI.API.Base;
    using System.Collections.Generic;

    public class UISuperannuationPaymentSummaryField : UIReportablePaymentSummaryField, IUIObject<ISuperannuationPaymentSummaryField>
    {
        #region Properties

        /// <summary>
        /// Private backing cache that stays null until RelatedPayrollCategories is first read; only
        /// that getter ever assigns it.
        /// </summary>
        private UISuperannuationPaymentSummaryFieldPayrollCategoryRefList _relatedPayrollCategories { get; set; }
        public UISuperannuationPaymentSummaryFieldPayrollCategoryRefList RelatedPayrollCategories
        {
            get
            {
                // The list is built once and later reads return the same instance. Injecting a new
                // business object leaves the cache unchanged, because this private field is not
                // touched there.
                if (_relatedPayrollCategories == null)
                {
                    // The source references are copied into a local list first, and the UI list is
                    // then built from that snapshot.
                    var refList = new List<ISuperannuationPaymentSummaryFieldPayrollCategoryRef>();
                    // Declaring the loop variable's type makes foreach cast each element, so an
                    // element of another type raises an InvalidCastException.
                    foreach (ISuperannuationPaymentSummaryFieldPayrollCategoryRef p in BusinessObject.RelatedPayrollCategories)
                    {
                        refList.Add(p);
                    }
                    _relatedPayrollCategories = new UISuperannuationPaymentSummaryFieldPayrollCategoryRefList();
                    foreach (ISuperannuationPaymentSummaryFieldPayrollCategoryRef p in refList)
	                {
                        // Unlike the standard field, each reference is wrapped and added one at a
                        // time rather than handed to the list's constructor.
                        _relatedPayrollCategories.Add(BuildUIObject<ISuperannuationPaymentSummaryFieldPayrollCategoryRef, UISuperannuationPaymentSummaryFieldPayrollCategoryRef>(p));
	                }
                }
                return _relatedPayrollCategories;
            }
        }
        #endregion

        #region Constructor(s)

        public UISuperannuationPaymentSummaryField(ISuperannuationPaymentSummaryField superannuationPaymentSummaryField)
            : base(superannuationPaymentSummaryField)
        { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns null when the wrapped object is not an ISuperannuationPaymentSummaryField, and
        /// RelatedPayrollCategories then throws on its first read.
        /// </summary>
        public new ISuperannuationPaymentSummaryField BusinessObject
        {
            get
            {
                return base.BusinessObject as ISuperannuationPaymentSummaryField;
            }
        }

        public void InjectBusinessObject(ISuperannuationPaymentSummaryField businessObject)
        {
            base.InjectBusinessObject(businessObject);
        }

        #endregion

    };

    public class UISuperannuationPaymentSummaryFieldPayrollCategoryRef : Facades.Base.UIObject<ISuperannuationPaymentSummaryFieldPayrollCategoryRef>
    {
        /// <summary>
        /// Has no local copy, so the getter and setter go straight to the business object and a set
        /// is seen at once through that object.
        /// </summary>
        public int PayrollCategoryId
        {
            get { return BusinessObject.PayrollCategoryId; }
            set { BusinessObject.PayrollCategoryId = value; }
        }

        /// <summary>
        /// Read-only here, because the category type can only change on the business object itself.
        /// </summary>
        public SuperannuationPaymentSummaryFieldPayrollCategoryType PayrollCategoryTypeEnum
        {
            get { return BusinessObject.PayrollCategoryTypeEnum; }
        }

        #region Constructor(s)

        public UISuperannuationPaymentSummaryFieldPayrollCategoryRef(ISuperannuationPaymentSummaryFieldPayrollCategoryRef superannuationPaymentSummaryFieldPayrollCategoryRef)
            : base(superannuationPaymentSummaryFieldPayrollCategoryRef)
        { }

        #endregion
    }

    /// <summary>
    /// The parameterless constructor starts the empty list that RelatedPayrollCategories fills, and
    /// the other seeds it from existing references.
    /// </summary>
    public class UISuperannuationPaymentSummaryFieldPayrollCategoryRefList : Facades.Base.UIObjectList<UISuperannuationPaymentSummaryFieldPayrollCategoryRef, ISuperannuationPaymentSummaryFieldPayrollCategoryRef>
    {
        #region Constructors

        public UISuperannuationPaymentSummaryFieldPayrollCategoryRefList()
        { }

        public UISuperannuationPaymentSummaryFieldPayrollCategoryRefList(IEnumerable<ISuperannuationPaymentSummaryFieldPayrollCategoryRef> superannuationPaymentSummaryFieldPayrollCategoryRefList)
            : base(superannuationPaymentSummaryFieldPayrollCategoryRefList)
        { }

        #endregion
    }
}
