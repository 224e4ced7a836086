/*
 * Gives every derived view one shared set of in-place editors (grid lookups, calculators, a date
 * and a memo editor) as protected fields for subclasses to use. The constructor sets the money
 * masks through DisplayWithoutCents and makes PosOnlyMoneyCalcEdit refuse negative decimals. After
 * that, the property keeps the two money masks in step with its flag.
 */
using DevExpress.XtraEditors.Repository;

namespace VALNEVIK.Huxley.UI.Forms.BaseForms
{
    /// <summary>
    /// A view whose grids share the standard in-place editors of its repository.
    /// </summary>
    public class BaseViewWithRepository : BaseViewBusinessObject
    {
        protected PersistentRepository inplaceEditorRepository = new PersistentRepository();
        protected RepositoryItemGridLookUpEdit AccountGridLookupEditor = new RepositoryItemGridLookUpEdit();
        protected RepositoryItemGridLookUpEdit TaxGridLookupEditor = new RepositoryItemGridLookUpEdit();
        protected RepositoryItemGridLookUpEdit CardGridLookupEditor = new RepositoryItemGridLookUpEdit();
        protected RepositoryItemGridLookUpEdit JobGridLookupEditor = new RepositoryItemGridLookUpEdit();
        protected RepositoryItemGridLookUpEdit ItemGridLookupEditor = new RepositoryItemGridLookUpEdit();
        protected RepositoryItemGridLookUpEdit LocationGridLookupEditor = new RepositoryItemGridLookUpEdit();
        protected RepositoryItemGridLookUpEdit ActivityGridLookupEditor = new RepositoryItemGridLookUpEdit();
        protected RepositoryItemGridLookUpEdit ItemActivityGridLookupEditor = new RepositoryItemGridLookUpEdit();
        protected RepositoryItemGridLookUpEdit PayrollCategoryGridLookupEditor = new RepositoryItemGridLookUpEdit();
        /// <summary>
        /// Only StdMoneyCalcEdit and PosOnlyMoneyCalcEdit follow DisplayWithoutCents; this code
        /// does not set the mask of ForeignCurrencyCalcEdit.
        /// </summary>
        protected RepositoryItemCalcEdit StdMoneyCalcEdit = new RepositoryItemCalcEdit();
        protected RepositoryItemCalcEdit PosOnlyMoneyCalcEdit = new RepositoryItemCalcEdit();
        protected RepositoryItemCalcEdit ForeignCurrencyCalcEdit = new RepositoryItemCalcEdit();
        protected RepositoryItemDateEdit repDateEdit = new RepositoryItemDateEdit();
        protected RepositoryItemMemoEdit RepositoryMemoEdit = new RepositoryItemMemoEdit();

        private bool _displayWithoutCents;

        public BaseViewWithRepository()
        {
            // Goes through the setter rather than the field so both money masks get "n2" from the
            // start, even though the field already defaults to false.
            DisplayWithoutCents = false;
            // Cancels the change when the new value is a negative decimal, so the old value stays.
            // Any value that is not a decimal, such as null, passes. For example, -5m is refused
            // while 0m and 5m are accepted.
            PosOnlyMoneyCalcEdit.EditValueChanging += (s, e) => e.Cancel = e.NewValue is decimal amount && amount < 0;
        }

        /// <summary>
        /// Whether the money editors take and show whole dollars only.
        /// </summary>
        public bool DisplayWithoutCents
        {
            get { return _displayWithoutCents; }
            set
            {
                _displayWithoutCents = value;
                // Both editors get the same mask. With "n2", 1234.5 shows with two decimals, as
                // 1,234.50 in a culture that groups with commas. With "n0" it shows as a whole
                // number.
                StdMoneyCalcEdit.Mask.EditMask = PosOnlyMoneyCalcEdit.Mask.EditMask = value ? "n0" : "n2";
            }
        }
    }
}
