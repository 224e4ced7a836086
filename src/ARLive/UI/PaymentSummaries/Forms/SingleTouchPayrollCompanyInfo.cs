#region "Using"

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Controllers;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using VALNEVIK.Huxley.UI.Resources;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.Huxley.UI.Model;
using VALNEVIK.Huxley.UI.Model.Facades.Base;

#endregion

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
	/// <summary>
	/// Defines the <see cref="SingleTouchPayrollCompanyInfo" />.
	/// </summary>
	public partial class SingleTouchPayrollCompanyInfo : BaseViewBusinessObject
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SingleTouchPayrollCompanyInfo"/> class.
		/// </summary>
		public SingleTouchPayrollCompanyInfo()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Gets the Controller.
		/// </summary>
		public new SingleTouchPayrollCompanyInfoController Controller
		{
			get { return (SingleTouchPayrollCompanyInfoController) base.Controller; }
		}

		/// <summary>
		/// Defines the BindContainerCompany.
		/// </summary>
		protected void BindContainerCompany()
		{
			// The defaults are set before binding, so the controls show them when they are first
			// bound.
			this.Controller.SetDefaultCompanyInformation();
			this.BindControls(
				this.Controller.DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.CompanyDetails);
			this.BindControls(
				this.Controller.DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.CompanyContactDetails);
			this.BindControls(this.Controller);
		}

		/// <summary>
		/// Defines the RefreshContainerCompany.
		/// </summary>
		public void RefreshContainerCompany()
		{
			// A state of "OTH" is matched without regard to case. It turns on the country box and
			// fixes the postcode at "9999".
			if (this.txtState.Text.ToUpper() == "OTH")
			{
				if (!this.txtCountry.Enabled) this.txtCountry.Enabled = true;
				if (this.txtPostcode.Text != "9999") this.txtPostcode.Text = "9999";
				if (this.txtPostcode.Enabled) this.txtPostcode.Enabled = false;
			}
			else
			{
				if (!String.IsNullOrEmpty(this.txtCountry.Text))
				{
					// The country is cleared on the bound record, not in the text box, so a
					// non-"OTH" state never saves a country.
					this.Controller.DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.CompanyDetails.Country = String.Empty;
				}
				this.ClearBlinky(this.txtCountry);
				if (this.txtCountry.Enabled) this.txtCountry.Enabled = false;
				// The postcode is cleared only if it still holds the overseas "9999", so a
				// postcode the user typed is kept.
				if (this.txtPostcode.Text == "9999") this.txtPostcode.Text = String.Empty;
				if (!this.txtPostcode.Enabled) this.txtPostcode.Enabled = true;
			}
		}

		/// <summary>
		/// Defines the <see cref="txtState_Validated" />.
		/// </summary>
		/// <param name="sender">The sender<see cref="object" />.</param>
		/// <param name="e">The e<see cref="EventArgs" />.</param>
		private void txtState_Validated(object sender, EventArgs e)
		{
			this.RefreshContainerCompany();
		}

		/// <summary>
		/// Defines the OnRefreshError.
		/// </summary>
		/// <param name="result">The result<see cref="IUIValidationResult" />.</param>
		protected override void OnRefreshError(IUIValidationResult result)
		{
			if (result.PropertyName == "Postcode")
			{
				// Both the length and the integer codes show one shared message on the postcode
				// box. Other postcode errors go to the base handling.
				var infoCode = (InformationalMessages) result.SecondaryCode;
				if (infoCode == InformationalMessages.Mustbe4Digits || infoCode == InformationalMessages.PostcodeMustBeInteger)
				{
					this.SetBlinkyMessage(this.txtPostcode, "The Postcode must contain four digits.",
									   Severity.Information);
					return;
				}
			}

			base.OnRefreshError(result);
		}

		/// <summary>
		/// Defines the SetupContainer.
		/// </summary>
		protected override void SetupContainer()
		{
			this.BindContainerCompany();
			// This runs after binding because it reads the bound state and postcode text.
			this.RefreshContainerCompany();
		}

		/// <summary>
		/// Defines the <see cref="SavePaymentSummaryData" />.
		/// </summary>
		/// <param name="temp">The temp<see cref="IEnumerable{IUIObject}" />.</param>
		/// <returns>The <see cref="bool" />.</returns>
		public bool SavePaymentSummaryData(IEnumerable<IUIObject> temp)
		{
			this.Controller.SavePaymentSummaryCompanyDetailsData();
			// This always reports success, so any failure has to surface from the controller call.
			return true;
		}

		/// <summary>
		/// Defines the <see cref="OnOkClicked" />.
		/// </summary>
		/// <param name="args">The args<see cref="ButtonClickedArgs" />.</param>
		public override void OnOkClicked(ButtonClickedArgs args)
		{
			// The form closes only when PerformAction reports success.
			args.CloseForm = this.PerformAction(SavePaymentSummaryData, null);
		}

		/// <summary>
		/// Defines the <see cref="txtABNorWPN_Leave" />.
		/// </summary>
		/// <param name="sender">The sender<see cref="object" />.</param>
		/// <param name="e">The e<see cref="EventArgs" />.</param>
		private void txtABNorWPN_Leave(object sender, EventArgs e)
		{
			var txtBox = sender as ExtTextEdit;
			if (txtBox == null) return;
			// Spaces the user typed are dropped first, so "12 345 678 901" and "12345678901" give
			// the same result. The mask allows only digits and spaces, up to 14 characters.
			var abn = txtBox.Text.Replace(" ", "");
			switch (abn.Length)
			{
				// An 8-digit number is grouped 2-3-3, e.g. "12345678" becomes "12 345 678", and 9
				// digits are grouped 3-3-3. Any other length is left as typed.
				case 8:
					txtBox.Text = string.Format("{0} {1} {2}", abn.Substring(0, 2), abn.Substring(2, 3),
						   abn.Substring(5, 3));
					break;
				case 9:
					txtBox.Text = string.Format("{0} {1} {2}", abn.Substring(0, 3), abn.Substring(3, 3),
						   abn.Substring(6, 3));
					break;
				// An 11-digit number is grouped 2-3-3-3, e.g. "12345678901" becomes "12 345 678
				// 901".
				case 11:
					txtBox.Text = string.Format("{0} {1} {2} {3}", abn.Substring(0, 2), abn.Substring(2, 3),
						   abn.Substring(5, 3), abn.Substring(8, 3));
					break;
			}
		}

		/// <summary>
		/// Defines the <see cref="OnAfterContainerInitialized" />.
		/// </summary>
		protected override void OnAfterContainerInitialized()
		{
			this.PostInitialize();
		}

		/// <summary>
		/// Defines the <see cref="PostInitialize" />.
		/// </summary>
		private void PostInitialize()
		{
			lblPageMessage.Text = Languages.SingleTouchPayroll_CompanyInfoPageMessage;
			// This leaves a 40-pixel margin that matches the label's 20-pixel left offset on both
			// sides.
			lblPageMessage.Width = this.Width - 40;
		}
	}
}
