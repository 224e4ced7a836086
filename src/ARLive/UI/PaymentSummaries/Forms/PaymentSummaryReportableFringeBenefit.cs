/*
 * Shows each employee's payment summary in a grid with reportable fringe benefit amounts, and lets
 * the user claim the Section 57A exemption, which adds an exempt-amount column. The page gets its
 * data and state from the Controller. OnPageActivated sets the checkbox, binds the grid and lays
 * out the columns. OnPageLeaving validates every line; when heading to the review page it also
 * stores the current values and checks employee addresses and ETP information, restoring the
 * values if a check fails or saving if all pass.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Controls.Standard;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Model.Facades.Cards;
using VALNEVIK.Huxley.UI.Utilities;
using UIEmployeePaymentSummary = VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries.UIEmployeePaymentSummary;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
	public partial class PaymentSummaryReportableFringeBenefit : BaseViewWizardPage, IAllowReinjectOfData
	{
		/// <summary>
		/// Set in OnFormClosing after the base call; OnPageLeaving reads it to skip the address
		/// checks and the save while the form is closing.
		/// </summary>
		public bool FormClosing;

		public PaymentSummaryReportableFringeBenefit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Hides the base property with a cast, so any base controller that is not a
		/// PaymentSummaryController throws InvalidCastException on first use.
		/// </summary>
		public new PaymentSummaryController Controller => (PaymentSummaryController) base.Controller;

		protected override void SetupContainer()
		{
			grdvReportableFringeBenefit.SuppressValidationRules = false;
		}

		public override void OnPageActivated(Huxley.UI.API.Base.PageActivatedEventArgs args = null)
		{
			// If this changes the checkbox value, chkFbtExempt_CheckedChanged writes
			// Controller.IsFbtExempt and lays out the columns; SetGridView is still called below
			// so the columns are laid out when the value did not change.
			chkFbtExempt.Checked = Controller.IsAnyExemptFringeBenefits();
			BindContainerFringeBenefit();
			SetGridView();
		}

		public void BindContainerFringeBenefit()
		{
			// The grid binds EmployeePaymentSummaryFringeBenefit, while validation and the address
			// checks read EmployeePaymentSummaries.
			grdReportableFringeBenefit.DataSource = Controller.EmployeePaymentSummaryFringeBenefit;
			BindControls(Controller);
		}

		private void grdvReportableFringeBenefit_DrillDownClicked(object sender, DrilldownClickedArgs e)
		{
			var selectedEmployeeSummary = e.ClickedRow as UIEmployeePaymentSummary;

			if (selectedEmployeeSummary == null)
			{
				return;
			}

			// Opens the card non-modally, so the data is not refreshed or rebound afterwards.
			LaunchEmployeeDetail(selectedEmployeeSummary, false);
		}

		/// <summary>
		/// As a dialog the call blocks until the card closes, then reloads the summaries under a
		/// spinner and rebinds so card edits show in the grid; the non-modal path returns at once
		/// with no refresh.
		/// </summary>
		private void LaunchEmployeeDetail(UIEmployeePaymentSummary employeeSummary, bool showAsDialog = true)
		{
			if (employeeSummary != null)
			{
				var employeeInfo = new Huxley.UI.API.Base.EntityInfo(
					typeof(UICard), employeeSummary.EmployeeId, Huxley.UI.API.Base.EditMode.View, Huxley.API.Entities.CardType.Employee);

				if (showAsDialog)
				{
					UIViewPresenter.ShowUIViewDialog(Huxley.UI.API.Base.UIViewType.CardDetails, employeeInfo);

					Controller.PerformActionWithWaitAnimationSpinner(() =>
					{
						Controller.ResetData();
						Controller.RefreshEmployeePaymentSummaries();
					});

					BindContainerFringeBenefit();
				}
				else
				{
					UIViewPresenter.ShowUIView(Huxley.UI.API.Base.UIViewType.CardDetails, employeeInfo);
				}
			}
		}

		public override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			FormClosing = true;
		}

		public override void OnPageLeaving(Huxley.UI.API.Base.PageLeavingEventArgs args)
		{
			if (!chkFbtExempt.Checked)
			{
				// Unchecked means no exemption, so exempt amounts are cleared before validation
				// rather than left in the hidden column.
				Controller.ClearExemptFringeBenefits();
			}

			// A non-null list means errors: leaving is cancelled and the grid is refreshed to show
			// them.
			var errorList = Controller.ValidateFringeBenefitLines(Controller.EmployeePaymentSummaries.ToList());

			if (errorList != null)
			{
				args.Cancel = true;

				grdvReportableFringeBenefit.RefreshData();
			}
			else if (!FormClosing && args.ActivatingPage is PaymentSummaryReview)
			{
				Controller.StoreFringeBenefitValues();

				// The || short-circuits, so the ETP check runs only after every address check
				// passes.
				args.Cancel = CancelProgressToNextStepForInvalidAddress() ||
				              CancelProgressToNextStepForMissingEtpCode();

				if (args.Cancel)
				{
					// Undoes anything changed since StoreFringeBenefitValues, because the page
					// stays open.
					Controller.RestoreFringeBenefitValues();

					grdvReportableFringeBenefit.RefreshData();
				}
				else
				{
					// Child warnings are turned off only for the save; the finally turns them back
					// on even if the save throws.
					base.SetWarningInChildren(false);

					try
					{
						// SavePaymentSummaryEmployeeData always returns true, so cancelling
						// depends on PerformAction's own result.
						args.Cancel = !PerformAction(SavePaymentSummaryEmployeeData);
					}
					finally
					{
						base.SetWarningInChildren(true);
					}
				}
			}
		}

		/// <summary>
		/// Runs the checks in order (street, suburb, postcode, state, then country for state OTH).
		/// The first check that finds any employee shows its message, opens that employee's card as
		/// a dialog, and returns true. For example, an employee with a street but no suburb gets
		/// the NoCity message.
		/// </summary>
		private bool CancelProgressToNextStepForInvalidAddress()
		{
			var missingInfoEmployees = Controller.EmployeePaymentSummaries.Where(a =>
				string.IsNullOrEmpty(a.EmployeeStreet));

			if (missingInfoEmployees.Any())
			{
				MessageBoxAlert.Show(Huxley.UI.Utilities.MessageBoxAlertType.Information,
					Huxley.UI.Resources.Languages.PaymentSummary_NoStreet);

				LaunchEmployeeDetail(missingInfoEmployees.First());

				return true;
			}

			missingInfoEmployees = Controller.EmployeePaymentSummaries.Where(a =>
				string.IsNullOrEmpty(a.EmployeeSuburb));

			if (missingInfoEmployees.Any())
			{
				MessageBoxAlert.Show(Huxley.UI.Utilities.MessageBoxAlertType.Information,
					Huxley.UI.Resources.Languages.PaymentSummary_NoCity);

				LaunchEmployeeDetail(missingInfoEmployees.First());

				return true;
			}

			missingInfoEmployees = Controller.EmployeePaymentSummaries.Where(a =>
				string.IsNullOrEmpty(a.EmployeePostCode));

			if (missingInfoEmployees.Any())
			{
				MessageBoxAlert.Show(Huxley.UI.Utilities.MessageBoxAlertType.Information,
					Huxley.UI.Resources.Languages.PaymentSummary_NoPostcode);

				LaunchEmployeeDetail(missingInfoEmployees.First());

				return true;
			}

			missingInfoEmployees = Controller.EmployeePaymentSummaries.Where(a =>
				string.IsNullOrEmpty(a.EmployeeState));

			if (missingInfoEmployees.Any())
			{
				MessageBoxAlert.Show(Huxley.UI.Utilities.MessageBoxAlertType.Information,
					Huxley.UI.Resources.Languages.PaymentSummary_NoState);

				LaunchEmployeeDetail(missingInfoEmployees.First());

				return true;
			}

			// The state check above has already returned for any empty state, so every
			// EmployeeState reached here is non-empty.
			missingInfoEmployees = Controller.EmployeePaymentSummaries.Where(a =>
				a.EmployeeState.ToUpper() == "OTH" && string.IsNullOrEmpty(a.EmployeeCountry));

			if (missingInfoEmployees.Any())
			{
				MessageBoxAlert.Show(Huxley.UI.Utilities.MessageBoxAlertType.Information,
					Huxley.UI.Resources.Languages.PaymentSummary_NoCountry);

				LaunchEmployeeDetail(missingInfoEmployees.First());

				return true;
			}

			// Only OTH entries reach the country comparison, and the check above has already
			// returned for an empty country, so a non-empty country equal to the Australia name
			// (case-insensitive) is rejected.
			missingInfoEmployees = Controller.EmployeePaymentSummaries.Where(a =>
				a.EmployeeState.ToUpper() == "OTH" &&
				a.EmployeeCountry.ToUpper() == Huxley.UI.Resources.Languages.Enum_ComplianceRegion_AU_FullName.ToUpper());

			if (missingInfoEmployees.Any())
			{
				MessageBoxAlert.Show(Huxley.UI.Utilities.MessageBoxAlertType.Information,
					Huxley.UI.Resources.Languages.PaymentSummary_CountryAustralia);

				LaunchEmployeeDetail(missingInfoEmployees.First());

				return true;
			}

			return false;
		}

		private bool CancelProgressToNextStepForMissingEtpCode()
		{
			return Controller.IsEtpInformationMissing(UIViewPresenter);
		}

		/// <summary>
		/// The argument is not read; the save goes through the Controller.
		/// </summary>
		public bool SavePaymentSummaryEmployeeData(System.Collections.Generic.IEnumerable<Huxley.UI.API.Base.IUIObject> temp)
		{
			Controller.SavePaymentSummaryEmployeeData();
			return true;
		}

		private void grdvReportableFringeBenefit_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			var focusedEmployeeSummary = grdvReportableFringeBenefit.GetFocusedRow() as UIEmployeePaymentSummary;

			if (focusedEmployeeSummary == null)
			{
				return;
			}

			// Checks only the focused row. The returned list is not used and e.Valid is left
			// unchanged.
			Controller.ValidateFringeBenefitLines(new System.Collections.Generic.List<UIEmployeePaymentSummary>
			{
				focusedEmployeeSummary
			});
		}

		/// <summary>
		/// Both money columns share PosOnlyMoneyCalcEdit, so setting Precision here changes the one
		/// shared editor for whichever money column has focus.
		/// </summary>
		private void grdvReportableFringeBenefit_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
		{
			if (e.FocusedColumn != grdColReportableFringeBenefit && e.FocusedColumn != grdColExemptFringeBenefit)
			{
				return;
			}

			var calcEdit = e.FocusedColumn.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit;

			if (calcEdit == null)
			{
				return;
			}

			// With the "c0" format set in the designer, this becomes "C0" before the precision
			// lookup.
			var formatString = e.FocusedColumn.DisplayFormat.FormatString.ToUpper();
			var maskString = calcEdit.Mask.EditMask;

			var moneyPrecisionToUse = Huxley.UI.Controls.ControlUtilities.GetDecimalPrecisionForDisplay(formatString, maskString);

			calcEdit.Precision = moneyPrecisionToUse;
		}

		/// <summary>
		///     Change default Visibility or setting based on certain criteria
		/// </summary>
		private void SetGridView()
		{
			// With the exemption, the columns are employee, exempt, then reportable, with each
			// money column 100 wide. Without it, the exempt column is hidden and the reportable
			// column is 200 wide, so the money area is 200 wide either way.
			grdColEmployee.VisibleIndex = 1;

			if (Controller.IsFbtExempt)
			{
				grdColExemptFringeBenefit.Visible = true;
				grdColExemptFringeBenefit.VisibleIndex = 2;
				grdColExemptFringeBenefit.Width = 100;

				grdColReportableFringeBenefit.Caption = Huxley.UI.Resources.Languages.PaymentSummary_FbtOtherCaption;
				grdColReportableFringeBenefit.VisibleIndex = 3;
				grdColReportableFringeBenefit.Width = 100;
			}
			else
			{
				grdColExemptFringeBenefit.Visible = false;

				grdColReportableFringeBenefit.Caption = Huxley.UI.Resources.Languages.PaymentSummary_FbtStandardCaption;
				grdColReportableFringeBenefit.VisibleIndex = 2;
				grdColReportableFringeBenefit.Width = 200;
			}
		}

		private void chkFbtExempt_CheckedChanged(object sender, EventArgs e)
		{
			// Stores the flag before the layout, because SetGridView reads Controller.IsFbtExempt.
			Controller.IsFbtExempt = ((ExtCheckEdit) sender).Checked;
			SetGridView();
		}

		void IAllowReinjectOfData.ReinjectParentData(Huxley.UI.API.Base.IController controller)
		{
			// Implements the interface explicitly by passing the controller to the base page.
			base.ReinjectParentData(controller);
		}
	}
}
