/*
 * A wizard page that matches payment summary fields to payroll categories with two grids. The left
 * grid lists field lines and the right grid lists payroll categories with check boxes. Changing
 * the focused field row passes that field's Id to the controller through
 * ChangeSelectedPaymentField and then refreshes the category grid. Focus handlers keep the caret
 * on the one editable column per field row and skip read-only category rows. Activating the page
 * marks it unsaved and rebinds both grids, and leaving it saves through PerformAction. Leaving is
 * cancelled when the save fails, unless the form is closing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Controls.Standard;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using VALNEVIK.Huxley.UI.Resources;
using VALNEVIK.Huxley.UI.Utilities;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    /// <summary>
    /// The page reaches its controller through the Controller cast below. The reinjection interface
    /// only forwards to the base class.
    /// </summary>
    public class PaymentSummaryFields : BaseViewWizardPage, IAllowReinjectOfData
    {
        #region Constants
        /// <summary>
        /// Help topic passed to HelpUtility.ShowHelp when the guidelines link is clicked.
        /// </summary>
        private const string AtoGuidelinesLink = "ato_paymentsummaries.htm";
        #endregion

        #region Fields
        /// <summary>
        /// Has three states: null means the last key in the field grid was not Tab, true means
        /// Shift+Tab and false means Tab. FocusedColumnChanged reads it to step one row up or down
        /// after it redirects the column, then clears it.
        /// </summary>
        private bool? _lastPSKeyWasShiftTab;
        /// <summary>
        /// Raised only while FocusedColumnChanged sets FocusedColumn itself, so the nested event it
        /// raises returns at once instead of redirecting again.
        /// </summary>
        private bool _suspendFocusColumnChanged;
        /// <summary>
        /// Set to false on activation and back to true only after a save succeeds. While it is
        /// false, OnPageLeaving runs the save.
        /// </summary>
        public bool pageSaved = true;
        /// <summary>
        /// Set once by OnFormClosing so that a failed save no longer cancels leaving the page.
        /// </summary>
        public bool FormClosing;

        private System.ComponentModel.IContainer components;
        private StaLabel lblPageTitle;
        private ExtGridControl grdPaymentSummaryField;
        private ExtGridView grdvPaymentSummaryField;
        private ExtGridColumn grdColPaymentSummaryField;
        private ExtGridColumn grdColDescription;
        private ExtGridControl grdPayrollCategories;
        private ExtGridView grdvPayrollCategories;
        private ExtGridColumn grdColPayrollCategories;
        private ExtGridColumn grdColGroupLabel;
        private ExtGridColumn grdColSelect;
        private RepositoryItemCheckEdit repositoryItemCheckEdit;
        private DevExpress.Utils.ToolTipController toolTipControllerGrid;
        private PictureEdit pictInfo;
        private StaLinkLabel linkAtoGuidelines;
        private LabelControl lblFieldsAndCategoriesHelp;
        private PictureEdit pictureEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit;
        private LabelControl lblPayrollCat1;
        private LabelControl lblPayrollCat2;
        private LabelControl lblPaymentSummaryFieldDynamic;
        private LabelControl lblPaymentSummaryFieldDesc;
        private LabelControl lblPageDescription;
        #endregion

        public PaymentSummaryFields()
        {
            InitializeComponent();
        }

        #region Proprties
        /// <summary>
        /// Casts the base controller. An InvalidCastException is thrown if the page was given a
        /// controller of another type.
        /// </summary>
        public new PaymentSummaryController Controller
        {
            get { return (PaymentSummaryController)base.Controller; }
        }
        #endregion

        #region Overriden Methods
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // At 125% scaling the label widths change, so each trailing label is placed 3 pixels
            // right of the label before it, on the same top line, to keep each sentence joined.
            if (VALNEVIK.Huxley.UI.Utilities.GraphicsUtility.Is125PercentDisplay(this))
            {
                
                this.linkAtoGuidelines.Location = new Point(this.lblFieldsAndCategoriesHelp.Right + 3, this.lblFieldsAndCategoriesHelp.Top);
                this.lblPaymentSummaryFieldDynamic.Location = new Point(this.lblPayrollCat2.Right + 3, this.lblPayrollCat2.Top);
             
            }
        }

        /// <summary>
        /// Both grids are rebound on every activation. The field list shows the standard field
        /// lines, the nameable fields among them, as they derive from the standard field.
        /// </summary>
        protected void BindContainerFields()
        {
            // HandlePerformActionException later casts this DataSource to
            // List<UIReportablePaymentSummaryField> to find a row index. With any other collection
            // type, that lookup finds nothing.
            this.grdPaymentSummaryField.DataSource = this.Controller.StandardPaymentSummaryFieldLines;
            this.grdPayrollCategories.DataSource = this.Controller.PayrollCategories;
        }
        #endregion

        #region Events
        /// <summary>
        /// Syncs the category grid first, then moves focus to the row's editable column. Nameable
        /// fields go to Description, whose shared text editor is given a MaxLength of 15, and other
        /// fields go to the read-only name column. The help label then shows the field name.
        /// </summary>
        private void grdvPaymentSummaryField_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.UpdatePayrollCategories();

            ExtGridView view = sender as ExtGridView;

            if (view == null)
            {
                return;
            }

            // A null row, for example when nothing is focused, skips all focus changes and leaves
            // the help label as it was.
            UIReportablePaymentSummaryField selectedline = (UIReportablePaymentSummaryField)view.GetRow(view.FocusedRowHandle);

            if (selectedline != null)
            {
                // Both field columns use the same repositoryItemTextEdit, so the 15-character
                // limit set here also applies to that editor wherever the name column uses it.
                if (selectedline is UINameablePaymentSummaryField)
                {
                    if (view.FocusedColumn != this.grdColDescription)
                    {
                        view.FocusedColumn = view.Columns["Description"];
                        view.ShowEditor();
                    }
                    (view.FocusedColumn.ColumnEdit as RepositoryItemTextEdit).MaxLength = 15;
                }
                else
                {
                    // Description cannot be edited on standard rows, so the name column is the
                    // only place focus may rest.
                    if (view.FocusedColumn != this.grdColPaymentSummaryField)
                    {
                        view.FocusedColumn = this.grdColPaymentSummaryField;
                        view.ShowEditor();
                    }
                }

                // Setup the Help text
                this.lblPaymentSummaryFieldDynamic.Text = selectedline.Name ?? "(Payment Summary Field)";
            }
        }

        /// <summary>
        /// Reports the selected standard field's Id to the controller and then refreshes the
        /// category grid so its Checked and ReadOnly values are read again. With no such selected
        /// item, the controller keeps its previous field but the grid is still refreshed.
        /// </summary>
        protected void UpdatePayrollCategories()
        {
            UIStandardPaymentSummaryField selectedLine = this.grdPaymentSummaryField.GetSelectedItem<UIStandardPaymentSummaryField>();
            if (selectedLine != null)
            {
                this.Controller.ChangeSelectedPaymentField(selectedLine.Id);
            }

            this.grdPayrollCategories.RefreshDataSource();
        }

        /// <summary>
        /// Each key press first clears the flag, so only a Tab or Shift+Tab pressed just before a
        /// column change can shift rows.
        /// </summary>
        void grdvPaymentSummaryField_KeyDown(object sender, KeyEventArgs e)
        {
            this._lastPSKeyWasShiftTab = null;


            if (e.Shift && e.KeyCode == Keys.Tab)
            {
                this._lastPSKeyWasShiftTab = true;
            }
            else if (!e.Shift && e.KeyCode == Keys.Tab)
            {
                this._lastPSKeyWasShiftTab = false;
            }
        }

        /// <summary>
        /// Routes column focus per row. The name column on a nameable row is sent to Description.
        /// Description, or no column, on a standard row is sent to the name column, and then the
        /// row moves by the last Tab direction. Example: Tab lands on Description of standard row
        /// 3, so focus goes to the name column and then row 4.
        /// </summary>
        void grdvPaymentSummaryField_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            if (this._suspendFocusColumnChanged)
            {
                return;
            }

            ExtGridView view = sender as ExtGridView;
            if (view == null)
            {
                return;
            }
            // This redirect is not suspended, so it raises this handler again with Description.
            // For the nameable row, Description is already focused, so the nested call changes
            // nothing.
            if (e.FocusedColumn == this.grdColPaymentSummaryField)
            {
                UIReportablePaymentSummaryField selectedline = (UIReportablePaymentSummaryField)view.GetRow(view.FocusedRowHandle);
                if (selectedline is UINameablePaymentSummaryField && view.FocusedColumn != this.grdColDescription)
                {
                    view.FocusedColumn = this.grdColDescription;
                    view.ShowEditor();
                }
            }
            else if (e.FocusedColumn == this.grdColDescription || e.FocusedColumn == null)
            {
                // Also runs when no column is focused, so a new row always ends up on a valid
                // column.
                UIReportablePaymentSummaryField selectedline = (UIReportablePaymentSummaryField)view.GetRow(view.FocusedRowHandle);
                if (selectedline != null)
                {
                    if (!(selectedline is UINameablePaymentSummaryField))
                    {
                        if (view.FocusedColumn != this.grdColPaymentSummaryField)
                        {
                            // The flag is raised only around the assignment, so the nested event
                            // is ignored. ShowEditor runs after it is cleared.
                            this._suspendFocusColumnChanged = true;
                            view.FocusedColumn = this.grdColPaymentSummaryField;
                            this._suspendFocusColumnChanged = false;
                            view.ShowEditor();
                            if (this._lastPSKeyWasShiftTab.HasValue)
                            {
                                // Shift+Tab steps the handle back by one and Tab steps it forward
                                // by one.
                                int target = view.FocusedRowHandle;
                                if (this._lastPSKeyWasShiftTab.Value)
                                {
                                    --target;
                                }
                                else if (this._lastPSKeyWasShiftTab.Value == false)
                                {
                                    ++target;
                                }

                                // A handle past either end of the grid yields no row, so the `is`
                                // test fails and focus stays on the first or last row.
                                if (view.GetRow(target) is UIReportablePaymentSummaryField && view.FocusedRowHandle != target)
                                {
                                    view.FocusedRowHandle = target;
                                }

                                // Reset LastKeyWasShiftTab since it has been handled
                                _lastPSKeyWasShiftTab = null;
                            }
                        }
                    }
                    else if (view.FocusedColumn != this.grdColDescription)
                    {
                        // A nameable row reached with no column focused gets Description. After a
                        // Shift+Tab, focus goes on to the row above, as the existing comment
                        // explains.
                        this._suspendFocusColumnChanged = true;
                        view.FocusedColumn = this.grdColDescription;
                        this._suspendFocusColumnChanged = false;
                        view.ShowEditor();
                        if (this._lastPSKeyWasShiftTab == true)
                        {                            
                            // Since we cannot focus on a disabled field, BackTab to the previous row.
                            view.FocusedRowHandle -= 1;
                            
                            // Reset LastKeyWasShiftTab since it has been handled
                            _lastPSKeyWasShiftTab = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Grays the Description cell of every non-nameable row. This matches ShowingEditor, which
        /// refuses to open an editor there.
        /// </summary>
        private void grdvPaymentSummaryField_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == this.grdColDescription)
            {
                ExtGridView view = sender as ExtGridView;
                if (view == null)
                {
                    return;
                }
                UIReportablePaymentSummaryField selectedline = view.GetRow(e.RowHandle) as UIReportablePaymentSummaryField;
                if (selectedline != null)
                {
                    if (!(selectedline is UINameablePaymentSummaryField))
                    {
                        e.Appearance.BackColor = Color.LightGray;
                    }
                }
            }
        }

        /// <summary>
        /// Cancels the Description editor on non-nameable rows, so only nameable fields can be
        /// given a description. The column is matched by its field name.
        /// </summary>
        private void grdvPaymentSummaryField_ShowingEditor(object sender, CancelEventArgs e)
        {
            ExtGridView view = sender as ExtGridView;
            if (view == null)
            {
                return;
            }
            if (view.FocusedColumn.FieldName == "Description")
            {
                UIReportablePaymentSummaryField selectedline = (UIReportablePaymentSummaryField)view.GetRow(view.FocusedRowHandle);
                if (selectedline != null)
                {
                    if (!(selectedline is UINameablePaymentSummaryField))
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// GroupLabel has a custom sort mode and is the grid's single group and sort column, so
        /// this comparison orders the category groups. Only that column is handled here, and every
        /// other column keeps the default sort.
        /// </summary>
        private void grdvPayrollCategories_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column == this.grdColGroupLabel)
            {
                e.Handled = true;
                // Example: GroupOrder 2 against 1 gives 1, placing the first row after the second.
                // Equal orders fall back to comparing Description, and a lower order gives -1.
                int group1 = ((UIPaymentSummaryAssistantStandardPayrollCategorySummary)e.RowObject1).GroupOrder;
                int group2 = ((UIPaymentSummaryAssistantStandardPayrollCategorySummary)e.RowObject2).GroupOrder;
                if (group1 > group2)
                {
                    e.Result = 1; return;
                }
                if (group1 == group2)
                {
                    e.Result = Comparer.Default.Compare(((UIPaymentSummaryAssistantStandardPayrollCategorySummary)e.RowObject1).Description, ((UIPaymentSummaryAssistantStandardPayrollCategorySummary)e.RowObject2).Description);
                    return;
                }
                e.Result = -1;
            }
        }

        /// <summary>
        /// Grays the check box and the name of each read-only category, which ShowingEditor also
        /// keeps from being checked.
        /// </summary>
        private void grdvPayrollCategories_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == this.grdColSelect || e.Column == this.grdColPayrollCategories)
            {
                ExtGridView view = sender as ExtGridView;
                if (view == null) return;

                UIPaymentSummaryAssistantStandardPayrollCategorySummary payrollCategory =
                    view.GetRow(e.RowHandle) as UIPaymentSummaryAssistantStandardPayrollCategorySummary;

                if (payrollCategory != null && payrollCategory.ReadOnly)
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// Blocks the Checked editor only for read-only categories. Editable rows and other columns
        /// are not affected.
        /// </summary>
        private void grdvPayrollCategories_ShowingEditor(object sender, CancelEventArgs e)
        {
            ExtGridView view = sender as ExtGridView;
            if (view == null)
            {
                return;
            }
            if (view.FocusedColumn.FieldName == "Checked")
            {
                UIPaymentSummaryAssistantStandardPayrollCategorySummary category =
                    (UIPaymentSummaryAssistantStandardPayrollCategorySummary)view.GetRow(view.FocusedRowHandle);

                if ((category != null) && (category.ReadOnly))
                {
                    e.Cancel = category.ReadOnly;
                }
            }
        }

        /// <summary>
        /// 16.8 does not support the use of CalcHitInfo(Point, false) to 
        /// match how the original selection checkbox is toggled. This function
        /// causes obvious issues when a user mouse down on a partiallly visible
        /// checkbox row(aka when a 1/2 row shows at the bottom of the grid.)
        /// 
        /// This function allows us to handle the partial show and fix any issues.
        /// </summary>
        /// <remarks>
        /// When the row is read only, click on the row will not check the checkbox.
        /// </remarks>
        private void grdvPayrollCategories_MouseDown(object sender, MouseEventArgs e)
        {
            // The sender is cast directly, which is safe here because this handler is wired only
            // to the category view.
            var v = ((ExtGridView)sender);

            var rowHandle = v.CalcHitInfo(e.Location).RowHandle;
            var category = (UIPaymentSummaryAssistantStandardPayrollCategorySummary)grdvPayrollCategories.GetRow(rowHandle);
            // Read-only rows never reach the helper, so a click there cannot toggle the Select
            // check box.
            if (category != null && !category.ReadOnly)
            {
                v.HandlePartiallyVisibleRowWithCheckableColumn(e, grdColSelect);
            }
        }

        /// <summary>
        /// Moves focus off read-only categories. If the previous row was editable, focus returns to
        /// it. Otherwise the handler walks row by row in the direction of travel, reversing
        /// whenever a handle yields no row, until it finds an editable row or reaches the step cap.
        /// </summary>
        private void grdvPayrollCategories_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Redirect focus to the next valid row if the row is grayed out
            UIPaymentSummaryAssistantStandardPayrollCategorySummary category =
                this.grdPayrollCategories.GetSelectedItem<UIPaymentSummaryAssistantStandardPayrollCategorySummary>();

            // Starts as the proposed handle, and focus is changed only if the search moves it.
            // Moving to handle 0, or to a higher handle than before, counts as moving down.
            int newRowHandle = e.FocusedRowHandle;

            // Determine the select direction (UP or DOWN)
            bool selectDown = e.FocusedRowHandle == 0 || e.FocusedRowHandle > e.PrevFocusedRowHandle;

            if (category != null && category.ReadOnly)
            {
                UIPaymentSummaryAssistantStandardPayrollCategorySummary prevCategory = (UIPaymentSummaryAssistantStandardPayrollCategorySummary)grdvPayrollCategories.GetRow(e.PrevFocusedRowHandle);
                if (prevCategory != null && !prevCategory.ReadOnly)
                {
                    // Select previous row since it is valid
                    newRowHandle = e.PrevFocusedRowHandle;
                }
                else
                {
                    // Start looking for a non readonly row
                    int i = 0;
                    // Caps the steps taken across read-only rows at the category count plus one.
                    int max = Controller.PayrollCategories.Count;
                    // The loop keeps going while the row is null, whatever the step count. It
                    // keeps going on read-only rows only up to the cap.
                    while (category == null || (category.ReadOnly && i <= max))
                    {
                        ++i;
                        if (selectDown)
                        {
                            ++newRowHandle;
                        }
                        else
                        {
                            --newRowHandle;
                        }

                        category = (UIPaymentSummaryAssistantStandardPayrollCategorySummary)grdvPayrollCategories.GetRow(newRowHandle);

                        // If nothing is selected, reverse the find and go the other direction
                        if (category == null)
                        {
                            // Running past an end yields null, so the next step goes back the
                            // other way.
                            selectDown = !selectDown;
                        }
                    }

                    // When every reachable row is read-only, the handler returns and focus stays
                    // where the grid put it.
                    if (category.ReadOnly)
                    {
                        // There are no valid rows to select...
                        return;
                    }
                }

            }

            // Setting the handle raises this handler again. That pass starts from an editable row
            // and makes no further change.
            if (e.FocusedRowHandle != newRowHandle)
            {
                grdvPayrollCategories.FocusedRowHandle = newRowHandle;
            }
        }

        /// <summary>
        /// Text of the hint last shown, so a new hint is built only when the hovered row's text
        /// changes.
        /// </summary>
        private string _toolTipText = string.Empty;
        /// <summary>
        /// Shows an "in use by" hint, formatted with InUseByName, while the pointer is over a
        /// read-only category. Any other position gives empty text. When the text changes, the old
        /// hint is hidden and a new SuperTip with the new text is shown.
        /// </summary>
        void grdPayrollCategories_MouseMove(object sender, MouseEventArgs e)
        {
            // Bind the tooltip to the control only when we need it.  Removing it later cuases control to hide.
            this.grdPayrollCategories.ToolTipController = this.toolTipControllerGrid;

            //Get the mouse hover rowhandle and column
            Point grdScreenLocation = grdPayrollCategories.PointToScreen(new Point(0, 0));
            // Converts the cursor from screen to grid coordinates. Example: a grid at screen point
            // (100,200) and a cursor at (150,230) give a hit test at (50,30).
            GridHitInfo hitInfo = grdvPayrollCategories.CalcHitInfo(Cursor.Position.X - grdScreenLocation.X, Cursor.Position.Y - grdScreenLocation.Y);

            string newToolTipText = string.Empty;

            if (hitInfo.InRow)
            {
                UIPaymentSummaryAssistantStandardPayrollCategorySummary category =
                    grdvPayrollCategories.GetRow(hitInfo.RowHandle) as UIPaymentSummaryAssistantStandardPayrollCategorySummary;
                if (category != null && category.ReadOnly)
                {
                    newToolTipText = string.Format(Languages.PaymentSummaryAssistant_Fields_InUseByTooltip, category.InUseByName);
                }
            }            

            if (newToolTipText != _toolTipText)
            {
                toolTipControllerGrid.HideHint();

                DevExpress.Utils.ToolTipControllerShowEventArgs args = new DevExpress.Utils.ToolTipControllerShowEventArgs();
                DevExpress.Utils.SuperToolTip superToolTip = new DevExpress.Utils.SuperToolTip();
                DevExpress.Utils.SuperToolTipSetupArgs superArgs = new DevExpress.Utils.SuperToolTipSetupArgs();
                superArgs.Contents.Text = newToolTipText;
                superToolTip.Setup(superArgs);
                args.SuperTip = superToolTip;

                args.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
                toolTipControllerGrid.ShowHint(args);
                _toolTipText = newToolTipText;

            }
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// The order matters. Read-only flags are reset and both grids rebound before
        /// UpdatePayrollCategories, so the selection it reports comes from the freshly bound field
        /// grid.
        /// </summary>
        public override void OnPageActivated(PageActivatedEventArgs args = null)
        {
            this.pageSaved = false;

            this.Controller.ResetPayrollCategoryReadOnlyFlag();
            this.BindContainerFields();
            this.UpdatePayrollCategories();
        }

        /// <summary>
        /// The base handler runs first. The flag set afterwards lets OnPageLeaving let the page go
        /// after a failed save.
        /// </summary>
        public override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            this.FormClosing = true;
        }

        /// <summary>
        /// Runs only while unsaved. It re-syncs the selected field and turns child warnings off
        /// during the save and back on afterwards. A successful save sets pageSaved. A failed save
        /// cancels leaving unless the form is closing, so closing is never blocked.
        /// </summary>
        public override void OnPageLeaving(PageLeavingEventArgs args)
        {
            if (!this.pageSaved)
            {
                this.UpdatePayrollCategories();
                this.SetWarningInChildren(false);

                if (this.PerformAction(new MethodToExecute(this.SavePaymentSummaryData), null))
                {
                    this.pageSaved = true;
                }
                else
                {
                    if (!this.FormClosing)
                    {
                        args.Cancel = true;
                    }
                }

                this.SetWarningInChildren(true);
            }
        }

        /// <summary>
        /// Runs the controller save behind the wait spinner and returns true once that call
        /// returns. The argument passed in is not read.
        /// </summary>
        public bool SavePaymentSummaryData(IEnumerable<IUIObject> temp)
        {
            this.Controller.PerformActionWithWaitAnimationSpinner(delegate
            {
                this.Controller.SavePaymentSummaryFieldsData();
            });

            return true;
        }

        /// <summary>
        /// Handles only a Huxley validation exception whose first result is the code for a nameable
        /// field missing its description. It shows a stop message naming the field, focuses that
        /// field's Description editor and returns true. Every other exception goes to the base
        /// handler.
        /// </summary>
        protected override bool HandlePerformActionException(Exception exception)
        {
            var validationException = exception as VALNEVIK.Huxley.API.HuxleyValidationException;
            var firstValidationError = validationException != null ? validationException.ValidationResults.FirstOrDefault() : null;
            if (validationException != null &&
                firstValidationError.Code == GlobalStandardValidationCodes.PayrollPaymentSummay_NameablePaymentSummaryFieldRequiresDescription)
            {
                // Get the indicidual field that failed
                UINameablePaymentSummaryField fieldElement = null;
                string fieldName = "";
                // Picks the first nameable line that has a blank description and at least one
                // related payroll category. Blank lines with no categories are passed over.
                foreach (var field in Controller.NameablePaymentSummaryFieldLines.Where(a => string.IsNullOrEmpty(a.Description)))
                {
                    if (field.RelatedPayrollCategories.Count() > 0)
                    {
                        fieldName = field.Name;
                        fieldElement = field;
                        break;
                    }
                }               

                // Show the message
                string message = string.Format(Languages.Enum_ValidationCodes_PaymentSummary_NameablePaymentSummaryFieldRequiresDescription, fieldName);
                MessageBoxAlert.Show(MessageBoxAlertType.Stop, message);                

                // Selecting the item and put foces on the description
                if (fieldElement != null)
                {
                    // The DataSource must be this exact list type. Otherwise list is null, the
                    // index is -1 and no row is focused.
                    var list = grdPaymentSummaryField.DataSource as List<UIReportablePaymentSummaryField>;
                    var lineIndex = list?.IndexOf(fieldElement) ?? -1;
                    if (lineIndex != -1)
                    {
                        // The list index is converted to a row handle and scrolled into view.
                        // Focus then goes to Description with its editor open, so the user can
                        // type the missing text.
                        this.grdvPaymentSummaryField.FocusedRowHandle = this.grdvPaymentSummaryField.GetRowHandle(lineIndex);
                        this.grdvPaymentSummaryField.MakeRowVisible(this.grdvPaymentSummaryField.FocusedRowHandle, false);
                        this.grdvPaymentSummaryField.FocusedColumn = this.grdColDescription;
                        this.grdvPaymentSummaryField.ShowEditor();
                    }
                }
                
                // Returning true marks the exception as handled after the message has been shown.
                return true;
            }

            return base.HandlePerformActionException(exception);
        }

        #endregion


        /// <summary>
        /// Paints a light gray rounded panel behind the info icon and the guidelines link. With the
        /// designer layout (icon at 25,86, size 24, and the link ending at 458), the rectangle is x
        /// 15, y 78, width 473 (458+30-15) and height 39 (24+8+7).
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // Extension for the ATO guidlines link
            Color backColor = Color.FromArgb(0xFF, 242, 242, 242);
            using (Pen pen = new Pen(backColor, 5))
            {
                int offsetLeft = 10;
                int offsetRight = 30;
                int offsetTop = 8;
                int offsetBottom = 7;

                int x = this.pictInfo.Left - offsetLeft;
                int y = this.pictInfo.Top - offsetTop;
                int width = this.linkAtoGuidelines.Right + offsetRight - (this.pictInfo.Left - offsetLeft);
                int height = this.pictInfo.Height + offsetTop + offsetBottom;

                Rectangle rectangle = new Rectangle(new Point(x, y), new Size(width, height));

                GraphicsUtility.DrawRoundedRectangle(e.Graphics, rectangle, 10, pen, backColor);
            }
        }

        /// <summary>
        /// Opens the help topic named by the constant through the platform help utility.
        /// </summary>
        private void linkAtoGuidelines_Click(object sender, EventArgs e)
        {
            HelpUtility.ShowHelp(AtoGuidelinesLink);
        }

        /// <summary>
        /// Explicit interface member that only passes the controller to the base class.
        /// </summary>
        void IAllowReinjectOfData.ReinjectParentData(IController controller)
        {
            base.ReinjectParentData(controller);
        }

        /// <summary>
        /// The components container owns the tooltip controller, so disposing it here releases that
        /// controller before the base class is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout. Both field columns share one text editor. The category grid is grouped
        /// and sorted by GroupLabel with the custom sort above, and only its Select column accepts
        /// input. The tooltip controller is created inside components, and the inherited repository
        /// editors are wrapped in BeginInit and EndInit with the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.repositoryItemTextEdit = new RepositoryItemTextEdit();
            this.lblPageTitle = new StaLabel();
            this.grdPaymentSummaryField = new ExtGridControl();
            this.grdvPaymentSummaryField = new ExtGridView();
            this.grdColPaymentSummaryField = new ExtGridColumn();
            this.grdColDescription = new ExtGridColumn();
            this.grdPayrollCategories = new ExtGridControl();
            this.grdvPayrollCategories = new ExtGridView();
            this.grdColSelect = new ExtGridColumn();
            this.repositoryItemCheckEdit = new RepositoryItemCheckEdit();
            this.grdColPayrollCategories = new ExtGridColumn();
            this.grdColGroupLabel = new ExtGridColumn();
            this.toolTipControllerGrid = new DevExpress.Utils.ToolTipController(this.components);
            this.pictInfo = new PictureEdit();
            this.linkAtoGuidelines = new StaLinkLabel();
            this.lblFieldsAndCategoriesHelp = new LabelControl();
            this.pictureEdit1 = new PictureEdit();
            this.lblPayrollCat1 = new LabelControl();
            this.lblPayrollCat2 = new LabelControl();
            this.lblPaymentSummaryFieldDynamic = new LabelControl();
            this.lblPaymentSummaryFieldDesc = new LabelControl();
            this.lblPageDescription = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.AccountGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CardGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JobGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StdMoneyCalcEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PosOnlyMoneyCalcEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEdit.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivityGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemActivityGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PayrollCategoryGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPaymentSummaryField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvPaymentSummaryField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPayrollCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvPayrollCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // inplaceEditorRepository
            // 
            this.inplaceEditorRepository.Items.AddRange(new RepositoryItem[] {
            this.AccountGridLookupEditor,
            this.TaxGridLookupEditor,
            this.CardGridLookupEditor,
            this.JobGridLookupEditor,
            this.ItemGridLookupEditor,
            this.PayrollCategoryGridLookupEditor,
            this.StdMoneyCalcEdit,
            this.PosOnlyMoneyCalcEdit,
            this.repDateEdit,
            this.LocationGridLookupEditor,
            this.ItemActivityGridLookupEditor,
            this.ActivityGridLookupEditor,
            this.RepositoryMemoEdit});
            // 
            // repositoryItemTextEdit
            // 
            this.repositoryItemTextEdit.AutoHeight = false;
            this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.AutoSize = true;
            this.lblPageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold);
            this.lblPageTitle.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblPageTitle.Location = new System.Drawing.Point(20, 20);
            this.lblPageTitle.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPageTitle.Name = "lblPageTitle";
            this.lblPageTitle.Size = new System.Drawing.Size(199, 18);
            this.lblPageTitle.TabIndex = 2;
            this.lblPageTitle.Text = "Payment Summary Fields";
            // 
            // grdPaymentSummaryField
            // 
            this.grdPaymentSummaryField.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPaymentSummaryField.BindingControlSource = "PaymentSummaryFieldLines";
            this.grdPaymentSummaryField.ExternalRepository = this.inplaceEditorRepository;
            this.grdPaymentSummaryField.Location = new System.Drawing.Point(20, 171);
            this.grdPaymentSummaryField.MainView = this.grdvPaymentSummaryField;
            this.grdPaymentSummaryField.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.grdPaymentSummaryField.Name = "grdPaymentSummaryField";
            this.grdPaymentSummaryField.Size = new System.Drawing.Size(258, 321);
            this.grdPaymentSummaryField.TabIndex = 24;
            this.grdPaymentSummaryField.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvPaymentSummaryField});
            // 
            // grdvPaymentSummaryField
            // 
            this.grdvPaymentSummaryField.AllowStoreIsolateGridLayoutName = null;
            this.grdvPaymentSummaryField.Appearance.EvenRow.BackColor = System.Drawing.Color.LightGray;
            this.grdvPaymentSummaryField.AutoResizeBasedOnRows = false;
            this.grdvPaymentSummaryField.Columns.AddRange(new GridColumn[] {
            this.grdColPaymentSummaryField,
            this.grdColDescription});
            this.grdvPaymentSummaryField.GridControl = this.grdPaymentSummaryField;
            this.grdvPaymentSummaryField.Name = "grdvPaymentSummaryField";
            this.grdvPaymentSummaryField.OptionsBehavior.FocusLeaveOnTab = true;
            this.grdvPaymentSummaryField.OptionsCustomization.AllowFilter = false;
            this.grdvPaymentSummaryField.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdvPaymentSummaryField.OptionsDetail.EnableMasterViewMode = false;
            this.grdvPaymentSummaryField.OptionsHint.ShowColumnHeaderHints = false;
            this.grdvPaymentSummaryField.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdvPaymentSummaryField.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.grdvPaymentSummaryField.OptionsView.ShowGroupPanel = false;
            this.grdvPaymentSummaryField.OptionsView.ShowIndicator = false;
            this.grdvPaymentSummaryField.CustomDrawCell += new RowCellCustomDrawEventHandler(this.grdvPaymentSummaryField_CustomDrawCell);
            this.grdvPaymentSummaryField.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.grdvPaymentSummaryField_ShowingEditor);
            this.grdvPaymentSummaryField.FocusedRowChanged += new FocusedRowChangedEventHandler(this.grdvPaymentSummaryField_FocusedRowChanged);
            this.grdvPaymentSummaryField.FocusedColumnChanged += new FocusedColumnChangedEventHandler(this.grdvPaymentSummaryField_FocusedColumnChanged);
            this.grdvPaymentSummaryField.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdvPaymentSummaryField_KeyDown);
            // 
            // grdColPaymentSummaryField
            // 
            this.grdColPaymentSummaryField.AppearanceCell.Options.UseTextOptions = true;
            this.grdColPaymentSummaryField.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.grdColPaymentSummaryField.Caption = "Payment Summary Field";
            this.grdColPaymentSummaryField.ColumnEdit = this.repositoryItemTextEdit;
            this.grdColPaymentSummaryField.FieldName = "Name";
            this.grdColPaymentSummaryField.Name = "grdColPaymentSummaryField";
            this.grdColPaymentSummaryField.OptionsColumn.AllowEdit = false;
            this.grdColPaymentSummaryField.OptionsColumn.AllowMove = false;
            this.grdColPaymentSummaryField.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColPaymentSummaryField.OptionsColumn.FixedWidth = true;
            this.grdColPaymentSummaryField.OptionsColumn.ReadOnly = true;
            this.grdColPaymentSummaryField.OptionsColumn.TabStop = false;
            this.grdColPaymentSummaryField.Visible = true;
            this.grdColPaymentSummaryField.VisibleIndex = 0;
            this.grdColPaymentSummaryField.Width = 142;
            // 
            // grdColDescription
            // 
            this.grdColDescription.AppearanceCell.Options.UseTextOptions = true;
            this.grdColDescription.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.grdColDescription.Caption = "Description";
            this.grdColDescription.ColumnEdit = this.repositoryItemTextEdit;
            this.grdColDescription.FieldName = "Description";
            this.grdColDescription.Name = "grdColDescription";
            this.grdColDescription.OptionsColumn.AllowMove = false;
            this.grdColDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColDescription.Visible = true;
            this.grdColDescription.VisibleIndex = 1;
            this.grdColDescription.Width = 124;
            // 
            // grdPayrollCategories
            // 
            this.grdPayrollCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPayrollCategories.BindingControlSource = "PaymentCategories";
            this.grdPayrollCategories.ExternalRepository = this.inplaceEditorRepository;
            this.grdPayrollCategories.Location = new System.Drawing.Point(314, 171);
            this.grdPayrollCategories.MainView = this.grdvPayrollCategories;
            this.grdPayrollCategories.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.grdPayrollCategories.Name = "grdPayrollCategories";
            this.grdPayrollCategories.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemCheckEdit});
            this.grdPayrollCategories.Size = new System.Drawing.Size(196, 321);
            this.grdPayrollCategories.TabIndex = 25;
            this.grdPayrollCategories.ToolTipController = this.toolTipControllerGrid;
            this.grdPayrollCategories.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvPayrollCategories});
            this.grdPayrollCategories.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdPayrollCategories_MouseMove);
            // 
            // grdvPayrollCategories
            // 
            this.grdvPayrollCategories.AllowStoreIsolateGridLayoutName = null;
            this.grdvPayrollCategories.Appearance.EvenRow.BackColor = System.Drawing.Color.LightGray;
            this.grdvPayrollCategories.AutoResizeBasedOnRows = false;
            this.grdvPayrollCategories.Columns.AddRange(new GridColumn[] {
            this.grdColSelect,
            this.grdColPayrollCategories,
            this.grdColGroupLabel});
            this.grdvPayrollCategories.GridControl = this.grdPayrollCategories;
            this.grdvPayrollCategories.GroupCount = 1;
            this.grdvPayrollCategories.GroupFormat = "[#image]{1} {2}";
            this.grdvPayrollCategories.Name = "grdvPayrollCategories";
            this.grdvPayrollCategories.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdvPayrollCategories.OptionsBehavior.FocusLeaveOnTab = true;
            this.grdvPayrollCategories.OptionsCustomization.AllowFilter = false;
            this.grdvPayrollCategories.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdvPayrollCategories.OptionsCustomization.AllowSort = false;
            this.grdvPayrollCategories.OptionsDetail.EnableMasterViewMode = false;
            this.grdvPayrollCategories.OptionsHint.ShowColumnHeaderHints = false;
            this.grdvPayrollCategories.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdvPayrollCategories.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.grdvPayrollCategories.OptionsView.ShowGroupPanel = false;
            this.grdvPayrollCategories.OptionsView.ShowIndicator = false;
            this.grdvPayrollCategories.SortInfo.AddRange(new GridColumnSortInfo[] {
            new GridColumnSortInfo(this.grdColGroupLabel, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdvPayrollCategories.CustomDrawCell += new RowCellCustomDrawEventHandler(this.grdvPayrollCategories_CustomDrawCell);
            this.grdvPayrollCategories.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.grdvPayrollCategories_ShowingEditor);
            this.grdvPayrollCategories.FocusedRowChanged += new FocusedRowChangedEventHandler(this.grdvPayrollCategories_FocusedRowChanged);
            this.grdvPayrollCategories.CustomColumnSort += new CustomColumnSortEventHandler(this.grdvPayrollCategories_CustomColumnSort);
            this.grdvPayrollCategories.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdvPayrollCategories_MouseDown);
            // 
            // grdColSelect
            // 
            this.grdColSelect.AppearanceCell.Options.UseTextOptions = true;
            this.grdColSelect.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.grdColSelect.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColSelect.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdColSelect.Caption = "Select";
            this.grdColSelect.ColumnEdit = this.repositoryItemCheckEdit;
            this.grdColSelect.FieldName = "Checked";
            this.grdColSelect.Name = "grdColSelect";
            this.grdColSelect.OptionsColumn.AllowMove = false;
            this.grdColSelect.OptionsColumn.AllowSize = false;
            this.grdColSelect.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColSelect.OptionsColumn.FixedWidth = true;
            this.grdColSelect.Visible = true;
            this.grdColSelect.VisibleIndex = 0;
            this.grdColSelect.Width = 50;
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            // 
            // grdColPayrollCategories
            // 
            this.grdColPayrollCategories.AppearanceCell.Options.UseTextOptions = true;
            this.grdColPayrollCategories.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.grdColPayrollCategories.Caption = "Payroll Categories";
            this.grdColPayrollCategories.FieldName = "Description";
            this.grdColPayrollCategories.Name = "grdColPayrollCategories";
            this.grdColPayrollCategories.OptionsColumn.AllowEdit = false;
            this.grdColPayrollCategories.OptionsColumn.AllowFocus = false;
            this.grdColPayrollCategories.OptionsColumn.AllowMove = false;
            this.grdColPayrollCategories.OptionsColumn.TabStop = false;
            this.grdColPayrollCategories.Visible = true;
            this.grdColPayrollCategories.VisibleIndex = 1;
            this.grdColPayrollCategories.Width = 156;
            // 
            // grdColGroupLabel
            // 
            this.grdColGroupLabel.AppearanceCell.Options.UseTextOptions = true;
            this.grdColGroupLabel.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.grdColGroupLabel.FieldName = "GroupLabel";
            this.grdColGroupLabel.Name = "grdColGroupLabel";
            this.grdColGroupLabel.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColGroupLabel.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // pictInfo
            // 
            this.pictInfo.EditValue = global::VALNEVIK.ARLive.UI.PaymentSummaries.Properties.Resources.Icon_info;
            this.pictInfo.Location = new System.Drawing.Point(25, 86);
            this.pictInfo.Name = "pictInfo";
            this.pictInfo.Properties.AllowFocused = false;
            this.pictInfo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictInfo.Properties.Appearance.Options.UseBackColor = true;
            this.pictInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictInfo.Properties.ShowMenu = false;
            this.pictInfo.Size = new System.Drawing.Size(24, 24);
            this.pictInfo.TabIndex = 1018;
            // 
            // linkAtoGuidelines
            // 
            this.linkAtoGuidelines.AutoSize = true;
            this.linkAtoGuidelines.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.linkAtoGuidelines.Location = new System.Drawing.Point(364, 89);
            this.linkAtoGuidelines.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.linkAtoGuidelines.Name = "linkAtoGuidelines";
            this.linkAtoGuidelines.Size = new System.Drawing.Size(94, 16);
            this.linkAtoGuidelines.TabIndex = 1023;
            this.linkAtoGuidelines.TabStop = true;
            this.linkAtoGuidelines.Text = "ATO guidelines";
            this.linkAtoGuidelines.Click += new System.EventHandler(this.linkAtoGuidelines_Click);
            // 
            // lblFieldsAndCategoriesHelp
            // 
            this.lblFieldsAndCategoriesHelp.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblFieldsAndCategoriesHelp.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldsAndCategoriesHelp.Location = new System.Drawing.Point(51, 89);
            this.lblFieldsAndCategoriesHelp.Name = "lblFieldsAndCategoriesHelp";
            this.lblFieldsAndCategoriesHelp.Size = new System.Drawing.Size(311, 16);
            this.lblFieldsAndCategoriesHelp.TabIndex = 1022;
            this.lblFieldsAndCategoriesHelp.Text = "Need help matching the fields and categories? See the";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEdit1.EditValue = global::VALNEVIK.ARLive.UI.PaymentSummaries.Properties.Resources.Icon_arrow;
            this.pictureEdit1.Location = new System.Drawing.Point(287, 127);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Size = new System.Drawing.Size(24, 31);
            this.pictureEdit1.TabIndex = 1026;
            // 
            // lblPayrollCat1
            // 
            this.lblPayrollCat1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPayrollCat1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblPayrollCat1.Location = new System.Drawing.Point(320, 127);
            this.lblPayrollCat1.Name = "lblPayrollCat1";
            this.lblPayrollCat1.Size = new System.Drawing.Size(146, 13);
            this.lblPayrollCat1.TabIndex = 1035;
            this.lblPayrollCat1.Text = "Select the categories reported";
            // 
            // lblPayrollCat2
            // 
            this.lblPayrollCat2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPayrollCat2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblPayrollCat2.Location = new System.Drawing.Point(320, 141);
            this.lblPayrollCat2.Name = "lblPayrollCat2";
            this.lblPayrollCat2.Size = new System.Drawing.Size(11, 13);
            this.lblPayrollCat2.TabIndex = 1036;
            this.lblPayrollCat2.Text = "as";
            // 
            // lblPaymentSummaryFieldDynamic
            // 
            this.lblPaymentSummaryFieldDynamic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPaymentSummaryFieldDynamic.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymentSummaryFieldDynamic.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPaymentSummaryFieldDynamic.Location = new System.Drawing.Point(334, 141);
            this.lblPaymentSummaryFieldDynamic.Name = "lblPaymentSummaryFieldDynamic";
            this.lblPaymentSummaryFieldDynamic.Size = new System.Drawing.Size(148, 13);
            this.lblPaymentSummaryFieldDynamic.TabIndex = 1037;
            this.lblPaymentSummaryFieldDynamic.Text = "(Payment Summary Field)";
            // 
            // lblPaymentSummaryFieldDesc
            // 
            this.lblPaymentSummaryFieldDesc.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymentSummaryFieldDesc.Location = new System.Drawing.Point(23, 135);
            this.lblPaymentSummaryFieldDesc.Name = "lblPaymentSummaryFieldDesc";
            this.lblPaymentSummaryFieldDesc.Size = new System.Drawing.Size(182, 13);
            this.lblPaymentSummaryFieldDesc.TabIndex = 1038;
            this.lblPaymentSummaryFieldDesc.Text = "Select an ATO payment summary field";
            // 
            // lblPageDescription
            // 
            this.lblPageDescription.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblPageDescription.Location = new System.Drawing.Point(23, 55);
            this.lblPageDescription.Name = "lblPageDescription";
            this.lblPageDescription.Size = new System.Drawing.Size(321, 13);
            this.lblPageDescription.TabIndex = 1039;
            this.lblPageDescription.Text = "Match the ATO payment summary fields to your payroll categories.";
            // 
            // PaymentSummaryFields
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPageDescription);
            this.Controls.Add(this.lblPaymentSummaryFieldDesc);
            this.Controls.Add(this.lblPaymentSummaryFieldDynamic);
            this.Controls.Add(this.lblPayrollCat2);
            this.Controls.Add(this.lblPayrollCat1);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.linkAtoGuidelines);
            this.Controls.Add(this.lblFieldsAndCategoriesHelp);
            this.Controls.Add(this.pictInfo);
            this.Controls.Add(this.grdPayrollCategories);
            this.Controls.Add(this.grdPaymentSummaryField);
            this.Controls.Add(this.lblPageTitle);
            this.FormProperties.ShowToolStrip = true;
            this.Name = "PaymentSummaryFields";
            this.PageText = "Payment Summary Fields";
            this.Size = new System.Drawing.Size(530, 515);
            this.WindowHelpContextID = 3;
            this.WindowHelpID = WindowID.PaymentSummaryAssistant;
            ((System.ComponentModel.ISupportInitialize)(this.AccountGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CardGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.JobGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StdMoneyCalcEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PosOnlyMoneyCalcEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivityGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemActivityGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PayrollCategoryGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPaymentSummaryField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvPaymentSummaryField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPayrollCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvPayrollCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
