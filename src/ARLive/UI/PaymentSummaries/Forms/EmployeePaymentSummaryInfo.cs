/*
 * Displays an employee's payment summary lines and termination payment (ETP) lines in two grids,
 * lets the user override amounts or revert them to generated values, and edits the extra ETP
 * details. Which detail controls appear depends on the employment basis and on whether the payroll
 * year is before 2013. SetupContainer fills the combos and sets visibility, BindContainer binds
 * the controls and grids to the controller's collections and records the starting TFN, and
 * RefreshContainer formats the payee details. RefreshETPDetails enables or disables the ETP detail
 * controls, and every ETP amount change, revert and reset runs it. OK runs TFN validation, line
 * validation and then SaveData, and only success lets OnFormClosing skip its discard prompt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.ValueObjects;

using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Enums;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Resources;
using VALNEVIK.Huxley.UI.Utilities;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    public partial class EmployeePaymentSummaryInfo : BaseViewWithRepository
    {
        /// <summary>
        /// Text of the hint last shown by either grid's MouseMove handler. Both grids share this
        /// field and toolTipControllerGrid, so a hint is rebuilt only when the text under the mouse
        /// changes.
        /// </summary>
        private string _toolTipText = string.Empty;
        /// <summary>
        /// Set only at the end of a successful OnOkClicked; until then OnFormClosing asks the user
        /// before discarding changes.
        /// </summary>
        private bool _allowClose;
        /// <summary>
        /// TFN as it stood when the controls were bound. It is the baseline for deciding whether to
        /// re-validate on leaving the TFN box and whether SaveData reports the TFN as changed.
        /// </summary>
        private string originalTFN { get; set; }
        /// <summary>
        /// Typed view of the base controller; the cast throws InvalidCastException if the base
        /// holds any other controller type.
        /// </summary>
        public new VALNEVIK.ARLive.UI.PaymentSummaries.Controllers.EmployeePaymentSummaryInfoController Controller
        {
            get { return (VALNEVIK.ARLive.UI.PaymentSummaries.Controllers.EmployeePaymentSummaryInfoController)base.Controller; }
        }
        /// <summary>
        /// Set by the grid's KeyDown on every key, so it is true only when the latest key was
        /// Shift+Tab; the FocusedColumnChanged handler reads it and clears it.
        /// </summary>
        private bool _lastEPSKeyWasShiftTab;
        private bool _lastETPKeyWasShiftTab;
        /// <summary>
        /// Only builds the controls from InitializeComponent; data-dependent setup happens later in
        /// the SetupContainer, BindContainer and RefreshContainer overrides.
        /// </summary>
        public EmployeePaymentSummaryInfo()
		{
			InitializeComponent();
		}

        protected override void SetupContainer()
        {
            // Both grids run their validation rules rather than suppressing them.
            grdvEmployeePaymentSummaryInfo.SuppressValidationRules = false;
            grdvETPInfo.SuppressValidationRules = false;

            // The combos display "Value" and store "Key", so these lists must expose members with
            // those names.
            cmbTypeOfDeathBenefit.DataSource = Controller.GetDeathBenefitTypeList();
            cmbBenefitType.DataSource = Controller.GetEtpBenefitTypeList();

            // Labour hire employees get no ETP section: every ETP grid, heading and question
            // control is hidden and the view is shortened to end just below the payment summary
            // grid.
            if (Controller.EmployeePayrollDetailsEPS.EmploymentBasis == EmploymentType.LabourHire)
            {
                grdETPInfo.Visible = false;
                lblETPHeading.Visible = false;
                lblPaymentDate.Visible = false;
                calPaymentDate.Visible = false;
                lblPaymentEarlierYear.Visible = false;
                rbgPaymentEarlierYear.Visible = false;
                lblDeathBenefit.Visible = false;
                rbgDeathBenefit.Visible = false;
                lblTypeOfDeathBenefit.Visible = false;
                cmbTypeOfDeathBenefit.Visible = false;
                lblBenefitType.Visible = false;
                cmbBenefitType.Visible = false;

                // Not sure why, but for some reason adding more usable space to the grid blows placement of the grid in the screen
                // to shifts down one row for the rest of the grid.
                int grdHeight = grdEmployeePaymentSummaryInfo.Height;
                // The payment summary grid is anchored to the top and bottom, so changing this
                // control's height would resize the grid too; its height is saved first and put
                // back afterwards. With top 105 and height 188 the view becomes 105 + 188 + 20 =
                // 313 high and the grid stays 188.
                this.Height = grdEmployeePaymentSummaryInfo.Top + grdEmployeePaymentSummaryInfo.Height + 20;
                grdEmployeePaymentSummaryInfo.Height = grdHeight;

                lblEmploymentBasis.Text = Languages.Enum_EmploymentType_LabourHire;
            }
            else
            {
                // Any basis other than Individual, here and not labour hire, shows the "Other"
                // caption.
                lblEmploymentBasis.Text = Controller.EmployeePayrollDetailsEPS.EmploymentBasis == EmploymentType.Individual
                    ? Languages.Enum_EmploymentType_Individual
                    : Languages.Enum_EmploymentType_Other;
            }

            // Years before 2013 use the transitional, earlier-year and death benefit questions;
            // 2013 and later use the benefit type combo with its code radio groups. For example,
            // 2012 takes the first branch and 2013 the second.
            if (Controller.DataRecord.PayrollYear < 2013)
            {
                // The controller decides whether the transitional question applies; its label
                // follows the same flag.
                bool visible = Controller.IsEtpTransitionInfoVisible();
                rbgTransitional.Visible = visible;
                lblTransition.Visible = visible;

                // The post-2013 benefit type and code controls never appear for these years.
                lblBenefitType.Visible = false;
                cmbBenefitType.Visible = false;
                rbgLifeEtpCode.Visible = false;
                rbgMultipleEtpCode.Visible = false;
                lblCodeDesc.Visible = false;
                rbgDeathBenefitCodes.Visible = false;
               
            }
            else
            {
                // For 2013 and later the code radio groups start from their InitializeComponent
                // state; cmbBenefitType_SelectedIndexChanged later shows the one that matches the
                // chosen benefit type.
                MakePre2013PayrollYearControlsInvisible();
            }

            // The right edge is added after any height change above, so the grid now stretches in
            // both directions when the view is resized.
            grdEmployeePaymentSummaryInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Hides the pre-2013 questions and their labels for 2013 and later years.
        /// RefreshETPDetails only shows the death benefit type again for years before 2013, so
        /// these stay hidden.
        /// </summary>
        private void MakePre2013PayrollYearControlsInvisible()
        {
            rbgTransitional.Visible = false;
            lblTransition.Visible = false;

            rbgDeathBenefit.Visible = false;
            lblDeathBenefit.Visible = false;
            cmbTypeOfDeathBenefit.Visible = false;
            lblTypeOfDeathBenefit.Visible = false;

            rbgPaymentEarlierYear.Visible = false;
            lblPaymentEarlierYear.Visible = false;
        }

        /// <summary>
        /// Builds the address text from the card: street, a line break, then city, and then either
        /// state and postcode or, for state "OTH", a further line break and the country. Street S,
        /// city C, state ST and postcode P give "S", newline, "C ST P". It ends by re-running
        /// RefreshETPDetails so the ETP controls follow the current amounts.
        /// </summary>
        public override void RefreshContainer()
        {
            lblNameDisplay.Text = Controller.CardEPS.PayeeCardName.Trim();

            // A null street starts the text empty, so no blank first line is added before the
            // city.
            lblAddressDisplay.Text = Controller.CardEPS.Address.StreetName ?? "";
            
            // Without a city the whole address is cleared, street included.
            if (Controller.CardEPS.Address.City != null)
            {
                if (!string.IsNullOrEmpty(lblAddressDisplay.Text))
                    lblAddressDisplay.Text += Environment.NewLine;

                lblAddressDisplay.Text += Controller.CardEPS.Address.City.Trim();
                if (!string.IsNullOrEmpty(Controller.CardEPS.Address.State))
                {
                    // "OTH" is compared in upper case, so "oth" or "Oth" also switch to showing
                    // the country instead of state and postcode.
                    if (Controller.CardEPS.Address.State.ToUpper() != "OTH")
                    {
                        lblAddressDisplay.Text += " " + Controller.CardEPS.Address.State.Trim();
                        if (!string.IsNullOrEmpty(Controller.CardEPS.Address.ZipCode))
                        {
                            lblAddressDisplay.Text += " " + Controller.CardEPS.Address.ZipCode;
                        }
                    }
                    else
                    {
                        lblAddressDisplay.Text += Environment.NewLine;
                        lblAddressDisplay.Text += Controller.CardEPS.Address.Country.Trim();
                    }
                }
            }
            else
            {
                lblAddressDisplay.Text = "";
            }

            RefreshETPDetails();
        }
        

        // This method is used to bind data to all the controls
        protected override void BindContainer()
        {
            // Binds each control to the controller through the member path it was given in
            // InitializeComponent, such as EtpInformation.PaymentDate or
            // EmployeePayrollDetailsEPS.TaxFileNum.
            BindControls(Controller);
            grdEmployeePaymentSummaryInfo.DataSource = Controller.EmployeePaymentSummaryLines;
            grdETPInfo.DataSource = Controller.EmployeePaymentSummaryETPLines;
            // Captured after binding, so it holds the value the user started from.
            originalTFN = Controller.EmployeePayrollDetailsEPS.TaxFileNum;
        }

        private void txtTaxFileNo_Validated(object sender, EventArgs e)
        {
            // An unchanged TFN is not re-validated, so tabbing through the box raises no message.
            if (Controller.EmployeePayrollDetailsEPS.TaxFileNum != originalTFN)
                ValidateTFN();
        }

        /// <summary>
        /// Re-runs the controller's validation on the payroll details and looks only at
        /// Error-severity results for TaxFileNum; warnings and results for other properties are
        /// ignored. It shows the first error beside the TFN box and returns false, or clears any
        /// message and returns true.
        /// </summary>
        public bool ValidateTFN()
        {
            Controller.Validate(Controller.EmployeePayrollDetailsEPS);
            var result = Controller.EmployeePayrollDetailsEPS.ValidationResults("TaxFileNum").FirstOrDefault(x => x.Severity == Huxley.API.Core.Validation.Severity.Error);

            if (result != null)
            {
                SetBlinkyMessage(txtTaxFileNo, result.GetLocalisedText(Controller.ProductProfile), Huxley.API.Core.Validation.Severity.Error);
                return  false;
            }
            else
            {
                ClearBlinky(txtTaxFileNo);
                return true;
            }
        }

        /// <summary>
        /// Checks run in a fixed order: TFN, then summary lines, then the save. The first failure
        /// keeps the form open and skips the later steps.
        /// </summary>
        public override void OnOkClicked(ButtonClickedArgs args)
        {
            if (!ValidateTFN())
            {
                args.CloseForm = false;
                return;
            }

            if (!ValidateLines())
            {
                args.CloseForm = false;
                return;
            }

            // A false result, whether from SaveData's own check or from the action failing, keeps
            // the form open.
            if (!PerformAction(SaveData, null))
            {
                args.CloseForm = false;
                return;
            }
            // return true to allow form to close!
            args.CloseForm = true;
            FormProperties.ReturnValue = true;
            // Lets OnFormClosing close without the unsaved-changes prompt.
            _allowClose = true;
        }

        public override void OnFormClosing(FormClosingEventArgs e)
        {
            // The prompt appears unless OK succeeded or HideConfirmationMessage is true; any
            // answer other than Yes, including closing the message box, cancels the close.
            if (!_allowClose && HideConfirmationMessage == false)
            {
                var result = MessageBoxAlert.Show(MessageBoxAlertType.Warning
                                                  , string.Format(Languages.ClosingFormWarningForChanges, ParentForm.Text)
                                                  , Languages.ClosingFormWarningMessageTitle
                                                  , MessageBoxAlertButtons.YesNo
                                                  , null);

                if (result != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Returns false without saving when the controller's pre-save check fails. Otherwise it
        /// saves, passing true only when the TFN differs from the value captured at binding.
        /// </summary>
        public bool SaveData(IEnumerable<IUIObject> temp)
        {
            if (!Controller.ValidateDataBeforeSave())
            {
                return false;
            }
            Controller.SaveData(Controller.EmployeePayrollDetailsEPS.TaxFileNum != originalTFN);
            return true;
        }

        protected override bool HandlePerformActionException(Exception exception)
        {
            HuxleyValidationException huxleyValidationException = exception as HuxleyValidationException;
            if (huxleyValidationException != null)
            {
                // The code checked below means a nameable line has no description. The handler picks the first
                // such line with a positive amount, reports it, and focuses its description cell
                // for editing. Returning true stops the base handler from showing the exception
                // again.
                if (huxleyValidationException.ValidationResults.Any(r => r.Code == GlobalStandardValidationCodes.PayrollPaymentSummay_NameablePaymentSummaryFieldRequiresDescription)) // Nameable field not named
                {
                    // Only nameable lines with an empty description and a positive amount qualify;
                    // the first one is reported. If none qualifies, paymentType stays empty, the
                    // message is still shown and focus does not move.
                    UIReportableEmployeePaymentSummaryField epsLine = null;
                    string paymentType = "";
                    foreach (var epsItem in Controller.EmployeePaymentSummaryLines.OfType<UINameableEmployeePaymentSummaryField>().Where(a => string.IsNullOrEmpty(a.Description)))
                    {
                        if (epsItem.Amount > 0)
                        {
                            paymentType = epsItem.Name;
                            epsLine = epsItem;
                            break;
                        }
                    }
                    var message = string.Format(Languages.Enum_ValidationCodes_PaymentSummary_NameablePaymentSummaryFieldRequiresDescription, paymentType);
                    MessageBoxAlert.Show(MessageBoxAlertType.Error, message);

                    if (epsLine != null)
                    {
                        UIReportableEmployeePaymentSummaryFieldList records = grdEmployeePaymentSummaryInfo.DataSource as UIReportableEmployeePaymentSummaryFieldList;
                        // Looks up the line's position in the grid's bound list. If the data
                        // source is not that list type, or the line is not in it, the index is -1
                        // and focus is left alone.
                        var epsLineIndex = records?.IndexOf(epsLine) ?? -1;
                        if (epsLineIndex != -1)
                        {
                            // GetRowHandle turns the list index into the view's row handle before
                            // the row is focused and scrolled into view.
                            grdvEmployeePaymentSummaryInfo.FocusedRowHandle = grdvEmployeePaymentSummaryInfo.GetRowHandle(epsLineIndex);
                            grdvEmployeePaymentSummaryInfo.MakeRowVisible(grdvEmployeePaymentSummaryInfo.FocusedRowHandle, false);
                            grdvEmployeePaymentSummaryInfo.FocusedColumn = grdColPSDescription;
                            // Opens the description editor; the ShowingEditor handler allows it
                            // because the focused line is nameable.
                            grdvEmployeePaymentSummaryInfo.ShowEditor();
                        }
                    }
                    return true;
                }
                // The message names the payroll year's start and end dates in short date ("d")
                // format.
                if (huxleyValidationException.ValidationResults.Any(a => a.PropertyName == "PaymentDate"))
                {
                    var message = string.Format(Languages.Enum_ValidationCodes_EtpDetails_PaymentDateOutsideCurrentPayrollYear, Controller.PayrollYearStartDate.ToString("d"), Controller.PayrollYearEndDate.ToString("d"));
                    MessageBoxAlert.Show(MessageBoxAlertType.Error, message, MessageBoxAlertButtons.OK);
                    return true;
                }
                // Returns true without a message, so the base handler shows nothing for this
                // result.
                if (huxleyValidationException.ValidationResults.Any(a => a.PropertyName == "TaxFileNumber"))
                    return true;
            }
            // Any other exception, and any validation exception not matched above, goes to the
            // base handler.
            return base.HandlePerformActionException(exception);
        }

        protected override void OnRefreshError(IUIValidationResult result)
        {
            // A payment date error shows a message box with the payroll year range instead of the
            // base handling. Any other result first clears the payment date's message and then
            // goes to the base.
            if (result.PropertyName == "PaymentDate")
            {
                var message = string.Format(Languages.Enum_ValidationCodes_EtpDetails_PaymentDateOutsideCurrentPayrollYear, Controller.PayrollYearStartDate.ToString("d"), Controller.PayrollYearEndDate.ToString("d"));
                MessageBoxAlert.Show(MessageBoxAlertType.Error, message, MessageBoxAlertButtons.OK);
            }
            else
            {
                ClearBlinky(calPaymentDate);
                base.OnRefreshError(result);
            }
        }

        #region PS Grid and Repository encapsulation

        /// <summary>
        /// InitializeComponent attaches this handler to the whole view's KeyUp, not the grid's, so
        /// Space reverts the selected line whenever the grid's focused column is the amount-changed
        /// column. The check editor's own KeyUp can revert too; a second revert sets the same
        /// generated amount again.
        /// </summary>
        private void grdEmployeePaymentSummaryInfo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                if (grdvEmployeePaymentSummaryInfo.FocusedColumn != null &&
                    grdvEmployeePaymentSummaryInfo.FocusedColumn.Name == "grdColAmountChanged")
                {
                    RevertAmount(CurrentlySelectedEPS);
                }
            }
        }

        /// <summary>
        /// Only the most recent key counts, because every key press overwrites the flag.
        /// </summary>
        private void grdvEmployeePaymentSummaryInfo_KeyDown(object sender, KeyEventArgs e)
        {
            _lastEPSKeyWasShiftTab = e.Shift && e.KeyCode == Keys.Tab;
        }

        /// <summary>
        /// Skips cells that cannot be edited. Landing on the field column moves to the description
        /// for nameable lines and to the amount for others. Landing on a non-nameable description
        /// moves to the amount. If Shift+Tab caused that move, focus also goes up one row: from row
        /// 3's amount, Shift+Tab reaches row 3's description and ends on row 2's amount instead of
        /// returning to row 3's amount.
        /// </summary>
        private void grdvEmployeePaymentSummaryInfo_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            var view = sender as ExtGridView;
            if (view == null)
                return;

            if (e.FocusedColumn == grdColPSField)
            {
                UIReportableEmployeePaymentSummaryField item = view.GetRow(view.FocusedRowHandle) as UIReportableEmployeePaymentSummaryField;
                if (item != null)
                {
                    if (item is UINameableEmployeePaymentSummaryField)
                    {
                        view.FocusedColumn = view.Columns["Description"];
                        view.ShowEditor();
                    }
                    else
                    {
                        view.FocusedColumn = view.Columns["Amount"];
                        view.ShowEditor();
                    }

                }
            }
            else if (e.FocusedColumn == grdColPSDescription)
            {
                UIReportableEmployeePaymentSummaryField item = view.GetRow(view.FocusedRowHandle) as UIReportableEmployeePaymentSummaryField;
                if (item != null)
                {
                    if (item is UINameableEmployeePaymentSummaryField == false)
                    {
                        view.FocusedColumn = view.Columns["Amount"];
                        view.ShowEditor();
                        if (_lastEPSKeyWasShiftTab)
                        {
                            view.FocusedRowHandle--;
                            _lastEPSKeyWasShiftTab = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps vertical moves in the description column consistent: a nameable row opens its
        /// description editor, and any other row moves focus to its amount.
        /// </summary>
        private void grdvEmployeePaymentSummaryInfo_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var view = sender as ExtGridView;
            if (view == null)
                return;

            UIReportableEmployeePaymentSummaryField item = view.GetRow(view.FocusedRowHandle) as UIReportableEmployeePaymentSummaryField;
            if (item != null && view.FocusedColumn != null && view.FocusedColumn.FieldName == "Description")
            {
                if (item is UINameableEmployeePaymentSummaryField)
                {
                    view.FocusedColumn = view.Columns["Description"];
                    view.ShowEditor();
                }
                else
                {
                    view.FocusedColumn = view.Columns["Amount"];
                    view.ShowEditor();
                }
            }
        }

        /// <summary>
        /// Clicking the amount-changed icon restores the generated amount for the selected line.
        /// </summary>
        private void repositoryItemCheckEdit_Click(object sender, EventArgs e)
        {
            RevertAmount(CurrentlySelectedEPS);
        }
        private void repositoryItemCheckEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                RevertAmount(CurrentlySelectedEPS);
            }
        }

        /// <summary>
        /// The line selected in the payment summary grid, read through the grid's GetSelectedItem
        /// helper.
        /// </summary>
        public UIReportableEmployeePaymentSummaryField CurrentlySelectedEPS
        {
            get
            {
                return grdEmployeePaymentSummaryInfo.GetSelectedItem<UIReportableEmployeePaymentSummaryField>();
            }
        }

        /// <summary>
        /// Restores the generated amount, redraws the grid and leaves the amount editor open.
        /// Amount then equals GeneratedAmount, so the mouse-over hint no longer appears for that
        /// line.
        /// </summary>
        private void RevertAmount(UIReportableEmployeePaymentSummaryField currentlySelectedEPS)
        {
            currentlySelectedEPS.Amount = currentlySelectedEPS.GeneratedAmount;
            grdEmployeePaymentSummaryInfo.RefreshDataSource();
            grdvEmployeePaymentSummaryInfo.FocusedColumn = grdColPSAmount;
            grdvEmployeePaymentSummaryInfo.ShowEditor();
        }

        /// <summary>
        /// Only description cells are affected: those of non-nameable lines are shaded light grey
        /// as the sign that they cannot be edited.
        /// </summary>
        private void grdvEmployeePaymentSummaryInfo_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column != grdColPSDescription) return;

            var view = sender as ExtGridView;
            if (view == null)
                return;	

            UIReportableEmployeePaymentSummaryField item = view.GetRow(e.RowHandle) as UIReportableEmployeePaymentSummaryField;
            if (item != null && item is UINameableEmployeePaymentSummaryField == false)
            {
                e.Appearance.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// The description column itself allows editing, so this handler makes it read-only row by
        /// row: the editor is cancelled for any line that is not nameable.
        /// </summary>
        private void grdvEmployeePaymentSummaryInfo_ShowingEditor(object sender, CancelEventArgs e)
        {
            var view = sender as ExtGridView;
            if (view == null || view.FocusedColumn == null)
                return;

            if (view.FocusedColumn.FieldName == "Description")
            {
                UIReportableEmployeePaymentSummaryField item = view.GetRow(view.FocusedRowHandle) as UIReportableEmployeePaymentSummaryField;
                if (item != null && item is UINameableEmployeePaymentSummaryField == false)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Ignore stops the grid from showing an error dialog of its own for an invalid row.
        /// </summary>
        private void grdvEmployeePaymentSummaryInfo_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
        }

        /// <summary>
        /// Converts the screen mouse position to grid coordinates by subtracting the grid's screen
        /// origin: origin (300, 200) and mouse (350, 260) test the point (50, 60). Over a row whose
        /// amount differs from the generated amount, the hint gives both values with two decimals;
        /// generated 1000 and amount 1200 give a calculated value of $1,000.00 and a manual
        /// adjustment of $200.00.
        /// </summary>
        private void grdEmployeePaymentSummaryInfo_MouseMove(object sender, MouseEventArgs e)
        {
            grdEmployeePaymentSummaryInfo.ToolTipController = toolTipControllerGrid;

            Point screenViewInfo = grdEmployeePaymentSummaryInfo.PointToScreen(new Point(0, 0));
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = grdvEmployeePaymentSummaryInfo.CalcHitInfo(Control.MousePosition.X - screenViewInfo.X, Control.MousePosition.Y - screenViewInfo.Y);

            string title, text;
            title = string.Empty;
            text = string.Empty;

            // Outside any row, and over rows whose amount equals the generated amount, title and
            // text stay empty.
            if (info.InRow)
            {
                UIReportableEmployeePaymentSummaryField eps = grdvEmployeePaymentSummaryInfo.GetRow(info.RowHandle) as UIReportableEmployeePaymentSummaryField;
                if (eps != null && eps.Amount != eps.GeneratedAmount)
                {
                    title = eps.Name;
                    text = string.Format("Calculated: ${0:n2}", eps.GeneratedAmount) + "\r\n" +
                          string.Format("Manual Adjustment: ${0:n2}", eps.Amount - eps.GeneratedAmount);
                }
                else
                {
                    title = "";
                    text = "";
                }
            }

            // The hint is rebuilt only when its text changes. Moving onto an unchanged row makes
            // the text empty, which hides the old hint and passes the empty content to ShowHint.
            if (text != _toolTipText)
            {
                toolTipControllerGrid.HideHint();

                // Create a new SuperToolTip object both for the hint source
                // and the grid.
                DevExpress.Utils.ToolTipControllerShowEventArgs newArgs = new DevExpress.Utils.ToolTipControllerShowEventArgs();
                DevExpress.Utils.SuperToolTip sTooltip = new DevExpress.Utils.SuperToolTip();
                DevExpress.Utils.SuperToolTipSetupArgs superArgs = new DevExpress.Utils.SuperToolTipSetupArgs();

                superArgs.Title.Text = title;
                superArgs.Contents.Text = text;
                sTooltip.Setup(superArgs);

                newArgs.SuperTip = sTooltip;
                newArgs.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;

                toolTipControllerGrid.ShowHint(newArgs);
                _toolTipText = text;
            }
        }

        #endregion

        #region ETP Grid and Repository encapsulation

        /// <summary>
        /// Unlike the payment summary handler, this one is attached to the ETP grid itself, so
        /// Space counts only while that grid has focus.
        /// </summary>
        private void grdETPInfo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                if (grdvETPInfo.FocusedColumn != null &&
                    grdvETPInfo.FocusedColumn.Name == "grdColETPAmountChanged")
                {
                    RevertETPAmount(CurrentlySelectedETP);
                }
            }
        }

        /// <summary>
        /// Records whether the latest key in the ETP grid was Shift+Tab; it works like the payment
        /// summary grid's flag but is stored separately.
        /// </summary>
        private void grdvETPInfo_KeyDown(object sender, KeyEventArgs e)
        {
            _lastETPKeyWasShiftTab = e.Shift && e.KeyCode == Keys.Tab;
        }

        /// <summary>
        /// Follows the same skipping rules as the payment summary grid, using the ETP columns and
        /// the ETP Shift+Tab flag.
        /// </summary>
        private void grdvETPInfo_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            var view = sender as ExtGridView;
            if (view == null)
                return;

            if (e.FocusedColumn == grdColETPField)
            {
                UIReportableEmployeePaymentSummaryField item = view.GetRow(view.FocusedRowHandle) as UIReportableEmployeePaymentSummaryField;
                if (item != null )
                {
                    if (item is UINameableEmployeePaymentSummaryField)
                    {
                        view.FocusedColumn = view.Columns["Description"];
                        view.ShowEditor();
                    }
                    else
                    {
                        view.FocusedColumn = view.Columns["Amount"];
                        view.ShowEditor();
                    }

                }
            }
            else if (e.FocusedColumn == grdColETPDescription)
            {
                UIReportableEmployeePaymentSummaryField item = view.GetRow(view.FocusedRowHandle) as UIReportableEmployeePaymentSummaryField;
                if (item != null)
                {
                    if (item is UINameableEmployeePaymentSummaryField == false)
                    {
                        view.FocusedColumn = view.Columns["Amount"];
                        view.ShowEditor();
                        if (_lastETPKeyWasShiftTab)
                        {
                            view.FocusedRowHandle--;
                            _lastETPKeyWasShiftTab = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the description column is focused on a row change, a nameable row opens its
        /// description editor and any other row moves focus to its amount.
        /// </summary>
        private void grdvETPInfo_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var view = sender as ExtGridView;
            if (view == null)
                return;

            UIReportableEmployeePaymentSummaryField item = view.GetRow(view.FocusedRowHandle) as UIReportableEmployeePaymentSummaryField;
            if (item != null && view.FocusedColumn != null && view.FocusedColumn.FieldName == "Description")
            {
                if (item is UINameableEmployeePaymentSummaryField)
                {
                    view.FocusedColumn = view.Columns["Description"];
                    view.ShowEditor();
                }
                else
                {
                    view.FocusedColumn = view.Columns["Amount"];
                    view.ShowEditor();
                }
            }
        }

        /// <summary>
        /// Clicking the ETP amount-changed icon restores the generated amount for the selected ETP
        /// line.
        /// </summary>
        private void repositoryItemETPCheckEdit_Click(object sender, EventArgs e)
        {
            RevertETPAmount(CurrentlySelectedETP);
        }
        private void repositoryItemETPCheckEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                RevertETPAmount(CurrentlySelectedETP);
            }
        }

        /// <summary>
        /// The line selected in the ETP grid.
        /// </summary>
        public UIReportableEmployeePaymentSummaryField CurrentlySelectedETP
        {
            get
            {
                return grdETPInfo.GetSelectedItem<UIReportableEmployeePaymentSummaryField>();
            }
        }

        /// <summary>
        /// Works like RevertAmount but also runs RefreshETPDetails, because ETP amounts decide
        /// whether the ETP detail controls are enabled.
        /// </summary>
        private void RevertETPAmount(UIReportableEmployeePaymentSummaryField currentlySelectedETP)
        {
            currentlySelectedETP.Amount = currentlySelectedETP.GeneratedAmount;
            grdETPInfo.RefreshDataSource();
            grdvETPInfo.FocusedColumn = grdColETPAmount;
            grdvETPInfo.ShowEditor();
            RefreshETPDetails();
        }

        /// <summary>
        /// Shades the ETP description cells of non-nameable lines light grey.
        /// </summary>
        private void grdvETPInfo_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column != grdColETPDescription) return;

            var view = sender as ExtGridView;
            if (view == null)
                return;

            UIReportableEmployeePaymentSummaryField item = view.GetRow(e.RowHandle) as UIReportableEmployeePaymentSummaryField;
            if (item != null && item is UINameableEmployeePaymentSummaryField == false)
            {
                e.Appearance.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Cancels the ETP description editor for non-nameable lines.
        /// </summary>
        private void grdvETPInfo_ShowingEditor(object sender, CancelEventArgs e)
        {
            var view = sender as ExtGridView;
            if (view == null || view.FocusedColumn == null)
                return;

            if (view.FocusedColumn.FieldName == "Description")
            {
                UIReportableEmployeePaymentSummaryField item = view.GetRow(view.FocusedRowHandle) as UIReportableEmployeePaymentSummaryField;
                if (item != null && item is UINameableEmployeePaymentSummaryField == false)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// A nameable ETP line with a non-zero amount needs a description. Amount 500 with an empty
        /// description marks the row invalid and puts an error on the description cell; amount 0
        /// passes, and non-nameable lines never fail.
        /// </summary>
        private void grdvETPInfo_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            DevExpress.XtraGrid.Views.Base.ColumnView view = sender as DevExpress.XtraGrid.Views.Base.ColumnView;
            DevExpress.XtraGrid.Columns.GridColumn descriptionColumn = view.Columns["Description"];
            DevExpress.XtraGrid.Columns.GridColumn amountColumn = view.Columns["Amount"];

            string description = (string)view.GetRowCellValue(e.RowHandle, descriptionColumn);
            if ((Decimal)view.GetRowCellValue(e.RowHandle, amountColumn) != 0 && string.IsNullOrEmpty(description))
            {
                var gridView = sender as ExtGridView;
                if (gridView == null)
                    return;

                UIReportableEmployeePaymentSummaryField item = gridView.GetRow(e.RowHandle) as UIReportableEmployeePaymentSummaryField;
                if (item != null && item is UINameableEmployeePaymentSummaryField)
                {
                    e.Valid = false;
                    view.SetColumnError(descriptionColumn, "A description must be entered");
                }
            }
        }

        /// <summary>
        /// Ignore stops the ETP grid from showing an error dialog of its own after ValidateRow
        /// rejects a row.
        /// </summary>
        private void grdvETPInfo_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
        }

        /// <summary>
        /// Same hit test and hint as the payment summary grid. This handler writes the same
        /// _toolTipText, so a hint is only rebuilt when the text differs from the one last shown by
        /// either grid.
        /// </summary>
        private void grdETPInfo_MouseMove(object sender, MouseEventArgs e)
        {
            grdETPInfo.ToolTipController = toolTipControllerGrid;

            Point screenViewInfo = grdETPInfo.PointToScreen(new Point(0, 0));
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = grdvETPInfo.CalcHitInfo(Control.MousePosition.X - screenViewInfo.X, Control.MousePosition.Y - screenViewInfo.Y);

            string title, text;
            title = string.Empty;
            text = string.Empty;

            if (info.InRow)
            {
                UIReportableEmployeePaymentSummaryField eps = grdvETPInfo.GetRow(info.RowHandle) as UIReportableEmployeePaymentSummaryField;
                if (eps != null && eps.Amount != eps.GeneratedAmount)
                {
                    title = eps.Name;
                    text = string.Format("Calculated: ${0:n2}", eps.GeneratedAmount) + "\r\n" +
                          string.Format("Manual Adjustment: ${0:n2}", eps.Amount - eps.GeneratedAmount);
                }
                else
                {
                    title = "";
                    text = "";
                }
            }

            if (text != _toolTipText)
            {
                toolTipControllerGrid.HideHint();

                // Create a new SuperToolTip object both for the hint source
                // and the grid.
                DevExpress.Utils.ToolTipControllerShowEventArgs newArgs = new DevExpress.Utils.ToolTipControllerShowEventArgs();
                DevExpress.Utils.SuperToolTip sTooltip = new DevExpress.Utils.SuperToolTip();
                DevExpress.Utils.SuperToolTipSetupArgs superArgs = new DevExpress.Utils.SuperToolTipSetupArgs();

                superArgs.Title.Text = title;
                superArgs.Contents.Text = text;
                sTooltip.Setup(superArgs);

                newArgs.SuperTip = sTooltip;
                newArgs.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;

                toolTipControllerGrid.ShowHint(newArgs);
                _toolTipText = text;
            }
        }

        #endregion

        /// <summary>
        /// RefreshContainer rebuilds the payee details and re-runs RefreshETPDetails, which shows
        /// the death benefit type combo for years before 2013 only when the first item, "Yes", is
        /// selected.
        /// </summary>
        private void rbgDeathBenefit_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshContainer();
        }

        /// <summary>
        /// The "Reset All" button: every payment summary and ETP line goes back to its generated
        /// amount, both grids are redrawn, and the ETP detail controls are re-evaluated.
        /// </summary>
        private void tsbRecalc_Click(object sender, EventArgs e)
        {
            foreach (var eps in Controller.EmployeePaymentSummaryLines)
            {
                eps.Amount = eps.GeneratedAmount;
            }
            grdEmployeePaymentSummaryInfo.RefreshDataSource();

            foreach (var etp in Controller.EmployeePaymentSummaryETPLines)
            {
                etp.Amount = etp.GeneratedAmount;
            }
            grdETPInfo.RefreshDataSource();

            RefreshETPDetails();
        }

        /// <summary>
        /// Every edited ETP cell re-evaluates the ETP detail controls straight away.
        /// </summary>
        private void grdvETPInfo_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            RefreshETPDetails();
        }

        /// <summary>
        /// This method will handle the toggling of the PaymentDate and TransitionalETP checkboxes, on a change to
        /// the ETP amount grid.
        /// </summary>
        private void RefreshETPDetails()
        {
            // Counts only lines named exactly "ETP - Taxable component" with a non-zero amount; no
            // other ETP line affects the result. A tax-free amount of 300 with a taxable amount of
            // 0 gives 0, so the detail controls are disabled.
            var etpCount = Controller.EmployeePaymentSummaryETPLines.Where(a => a.Name == "ETP - Taxable component").Count(c => c.Amount != 0);

            // If there are no ETP amounts then clear down the details.
            if (etpCount == 0)
            {
                // Disable PaymentDate and TransitionalETP checkboxes if they are already enabled
                if (calPaymentDate.Enabled)
                {
                    // The payment date's Enabled state stands for the whole group, so the group is
                    // disabled only when it was enabled, and later re-enabled only when it was
                    // disabled.
                    calPaymentDate.Enabled = false;
                    rbgTransitional.Enabled = false;

                    rbgPaymentEarlierYear.Enabled = false;
                    rbgDeathBenefit.Enabled = false;
                    // This chained assignment hides the death benefit type label and combo and
                    // disables the combo.
                    lblTypeOfDeathBenefit.Visible = cmbTypeOfDeathBenefit.Visible = cmbTypeOfDeathBenefit.Enabled = false;

                    // Disables the post-2013 benefit type combo, the code description and all
                    // three code radio groups together.
                    lblCodeDesc.Enabled = rbgLifeEtpCode.Enabled = rbgDeathBenefitCodes.Enabled = rbgMultipleEtpCode.Enabled = cmbBenefitType.Enabled = false;
                }
            }
            else
            {
                // Enable PaymentDate and TransitionalETP checkboxes if they are disabled
                if (!calPaymentDate.Enabled)
                {
                    // Runs only when the group was disabled, so an enabled group keeps its current
                    // state.
                    EnableControlsBasedOnPayrollYear();
                }

                // if there is no paymentdate in the ETP object, copy the terminationdate of the employee into the paymentdate field
                if (!Controller.EtpInformation.PaymentDate.HasValue)
                {
                    if (Controller.EmployeePayrollDetailsEPS.TerminationDate.HasValue)
                    {
                        // The model is set directly, so ReadValueFromDataSource makes the date box
                        // show the new value; the message then tells the user where the date came
                        // from. This runs only when there is no payment date and the employee has
                        // a termination date.
                        Controller.EtpInformation.PaymentDate = Controller.EmployeePayrollDetailsEPS.TerminationDate;
                        calPaymentDate.ReadValueFromDataSource();
                        SetBlinkyMessage(calPaymentDate, "The termination date has been copied from the employee’s card. If required, change the date. Click OK to save.", Severity.Information);
                    }
                }

                if (Controller.DataRecord.PayrollYear < 2013)
                {
                    // For years before 2013, the type-of-death-benefit label and combo are shown
                    // and enabled only while the first death benefit item, "Yes", is selected.
                    lblTypeOfDeathBenefit.Visible = cmbTypeOfDeathBenefit.Visible = cmbTypeOfDeathBenefit.Enabled = rbgDeathBenefit.SelectedIndex == 0;
                    // With "Yes" selected and the model still holding DeathBenefitType.None, the
                    // combo's current selection is written to the model so the two agree.
                    if (rbgDeathBenefit.SelectedIndex == 0 && Controller.EtpInformation.DeathBenefit == DeathBenefitType.None)
                    {
                        cmbTypeOfDeathBenefit.WriteValueToDataSource();
                    }
                }
            }
        }

        /// <summary>
        /// The payment date is always enabled. Years before 2013 get their three question groups.
        /// Later years get the benefit type combo and code description, plus the one code radio
        /// group whose benefit type the current ETP code belongs to. With no ETP code it returns
        /// early and leaves the code groups as they were.
        /// </summary>
        private void EnableControlsBasedOnPayrollYear()
        {
            calPaymentDate.Enabled = true;

            if (Controller.DataRecord.PayrollYear < 2013)
            {
                rbgTransitional.Enabled = true;
                rbgPaymentEarlierYear.Enabled = true;
                rbgDeathBenefit.Enabled = true;
            }
            else
            {
                cmbBenefitType.Enabled = true;
                lblCodeDesc.Enabled = true;

                if (!Controller.EtpInformation.EtpCode.HasValue)
                    return;

                // only enable the appropriate control based on the benfit type of the etp code
                rbgLifeEtpCode.Enabled = Controller.IsEtpCodeACodeOfBenefitType(Controller.EtpInformation.EtpCode, EtpBenefitType.LifeBenefit);
                rbgDeathBenefitCodes.Enabled = Controller.IsEtpCodeACodeOfBenefitType(Controller.EtpInformation.EtpCode, EtpBenefitType.DeathBenefit);
                rbgMultipleEtpCode.Enabled = Controller.IsEtpCodeACodeOfBenefitType(Controller.EtpInformation.EtpCode, EtpBenefitType.MultipleBenefit);
            }
        }

        private bool ValidateLines()
        {
            // The controller returns null when the payment summary passes validation.
            var error = Controller.Validate(Controller.EmployeePaymentSummary);
            if (error == null)
            {
                return true;
            }

            string message;
            // Four codes use dedicated resource messages; any other code uses the result's own
            // localised text.
            switch (error.PrimaryCode)
            {
                case UIValidationCode.PaymentSummary_InvalidTerminationAndRedundancyAmountsForLumpSumA:
                    message = Languages.Enum_ValidationCodes_PaymentSummary_InvalidTerminationAndRedundancyAmountsForLumpSumA;
                    break;
                case UIValidationCode.PaymentSummary_TaxGreaterThanTaxableAmounts:
                    message = Languages.Enum_ValidationCodes_PaymentSummary_TaxGreaterThanTaxableAmounts;
                    break;
                case UIValidationCode.PaymentSummary_ETPTaxGreaterThanETPTaxableAmounts:
                    message = Languages.Enum_ValidationCodes_PaymentSummary_ETPTaxGreaterThanETPTaxableAmounts;
                    break;
                case UIValidationCode.PaymentSummary_ETPTaxFreeAmountWithoutETPTaxableAmount:
                    message = Languages.Enum_ValidationCodes_PaymentSummary_ETPTaxFreeAmountWithoutETPTaxableAmount;
                    break;
                default:
                    message = error.GetLocalisedText(Controller.ProductProfile);
                    break;
            }
            // An empty message is treated as passing, so the save goes ahead.
            if (!string.IsNullOrEmpty(message))
            {
                MessageBoxAlert.Show(MessageBoxAlertType.Error, message, MessageBoxAlertButtons.OK);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Updates the code description when a life benefit code is picked. It ignores changes
        /// while the group is hidden or cleared to -1. Life codes map to EtpCodeType with no
        /// offset, so index 1 becomes (EtpCodeType)1.
        /// </summary>
        private void rbgLifeEtpCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!rbgLifeEtpCode.Visible) return;

            var radioGroup = (ExtRadioGroup) sender;
            if(radioGroup.SelectedIndex == -1) return;

            // update the description if "Unknown" is selected from the Benefit Type
            if(cmbBenefitType.SelectedIndex == 0 || cmbBenefitType.SelectedIndex == -1)
            {
                // fetch the Etp Code currently attached to the model and show its description;
                var etpCode = Controller.EtpInformation.EtpCode.HasValue ? Controller.EtpInformation.EtpCode.Value : Controller.GetDefaultEtpCodeTypeForEtpBenefitType(EtpBenefitType.LifeBenefit);
                lblCodeDesc.Text = Controller.GetTextForEtpCode(etpCode);
                return;
            }
            
            lblCodeDesc.Text = Controller.GetTextForEtpCode((EtpCodeType)radioGroup.SelectedIndex);   
        }

        /// <summary>
        /// Updates the code description for a multiple benefit code. It ignores changes while the
        /// group is hidden or cleared, and falls back to the model's code or the multiple benefit
        /// default when the benefit type combo is at index 0 or -1.
        /// </summary>
        private void rbgMultipleEtpCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!rbgMultipleEtpCode.Visible) return;

            var radioGroup = (ExtRadioGroup)sender;
            if (radioGroup.SelectedIndex == -1) return;

            // update the description if "Unknown" is selected from the Benefit Type
            if (cmbBenefitType.SelectedIndex == 0 || cmbBenefitType.SelectedIndex == -1)
            {
                // fetch the Etp Code currently attached to the model and show its description;
                var etpCode = Controller.EtpInformation.EtpCode.HasValue ? Controller.EtpInformation.EtpCode.Value : Controller.GetDefaultEtpCodeTypeForEtpBenefitType(EtpBenefitType.MultipleBenefit);
                lblCodeDesc.Text = Controller.GetTextForEtpCode(etpCode);
                return;
            }

            // This nasty little sum is here because the enum set in the BO does not match the radio buttons.
            lblCodeDesc.Text = Controller.GetTextForEtpCode((EtpCodeType)(radioGroup.SelectedIndex + UIEtpDetails.EtpCodeTypeMultipleBenefitEnumOffset));
        }

        /// <summary>
        /// Updates the code description for a death benefit code, using the same rules as the other
        /// two groups with the death benefit default and offset.
        /// </summary>
        private void rbgDeathBenefitCodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!rbgDeathBenefitCodes.Visible) return;

            var radioGroup = (ExtRadioGroup)sender;
            if (radioGroup.SelectedIndex == -1) return;

            // update the description if "Unknown" is selected from the Benefit Type
            if (cmbBenefitType.SelectedIndex == 0 || cmbBenefitType.SelectedIndex == -1)
            {
                // fetch the Etp Code currently attached to the model and show its description;
                var etpCode = Controller.EtpInformation.EtpCode.HasValue ? Controller.EtpInformation.EtpCode.Value : Controller.GetDefaultEtpCodeTypeForEtpBenefitType(EtpBenefitType.DeathBenefit);
                lblCodeDesc.Text = Controller.GetTextForEtpCode(etpCode);
                return;
            }

            // This nasty little sum is here because the enum set in the BO does not match the radio buttons.
            lblCodeDesc.Text = Controller.GetTextForEtpCode((EtpCodeType)(radioGroup.SelectedIndex + UIEtpDetails.EtpCodeTypeDeathBenefitEnumOffset));
           
        }

        /// <summary>
        /// The combo's index is cast straight to EtpBenefitType, so the benefit type list must be
        /// in the same order as the enum. Only the code group for the chosen type is shown and
        /// enabled; Unknown hides them all, along with the code label and description, and leaves
        /// the model alone.
        /// </summary>
        private void cmbBenefitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = (ExtComboBox) sender;
            if(comboBox.SelectedIndex == -1) return;

            var etpBenefitType = (EtpBenefitType) comboBox.SelectedIndex;
            rbgDeathBenefitCodes.Visible = rbgDeathBenefitCodes.Enabled = etpBenefitType == EtpBenefitType.DeathBenefit;
            rbgLifeEtpCode.Visible = rbgLifeEtpCode.Enabled = etpBenefitType == EtpBenefitType.LifeBenefit;
            rbgMultipleEtpCode.Visible = rbgMultipleEtpCode.Enabled = etpBenefitType == EtpBenefitType.MultipleBenefit;

            lblBenefitCode.Visible = etpBenefitType != EtpBenefitType.Unknown;

            lblCodeDesc.Visible = etpBenefitType != EtpBenefitType.Unknown;

            if (etpBenefitType == EtpBenefitType.MultipleBenefit)
            {
                // Multiple benefit shows an information message beside the combo; any other type
                // clears it.
                SetBlinkyMessage(cmbBenefitType, Languages.EmployeePaymentSummaryInformation_BenefitTypeMultiple_Information, Severity.Information);
            }
            else
            {
                ClearBlinky(cmbBenefitType);
            }

            if(etpBenefitType == EtpBenefitType.Unknown)
            {
                return;
            }

            // A code from another benefit type is replaced by the new type's default code before
            // its description is shown.
            if (!Controller.IsEtpCodeACodeOfBenefitType(Controller.EtpInformation.EtpCode, etpBenefitType))
            {
                // set the default option
                Controller.EtpInformation.EtpCode = Controller.GetDefaultEtpCodeTypeForEtpBenefitType(etpBenefitType);
            }

            // The description always comes from the model's code after any default has been
            // applied.
            lblCodeDesc.Text = Controller.GetTextForEtpCode(Controller.EtpInformation.EtpCode);
        }
    }
}
