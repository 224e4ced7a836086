namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
	partial class SingleTouchPayrollCompanyInfo
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblPageMessage = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.lblPageTitle = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.lblCompanyDetails = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.lblCompanyName = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.txtCompanyName = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
			this.txtStreetAddress1 = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
			this.lblStreetAddress = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.txtStreetAddress2 = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
			this.txtSuburb = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
			this.lblSuburb = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.txtState = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
			this.lblState = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.txtCountry = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
			this.lblCountry = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.lblPostcode = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.txtABNorWPN = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
			this.txtContactPhone = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
			this.lblContactPhone = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.txtContactName = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
			this.lblName = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.lblContactDetails = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.lblABNorWPN = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.txtPostcode = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
			this.lblABNBranch = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.txtABNBranch = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
			((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreetAddress1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreetAddress2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSuburb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtABNorWPN.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContactPhone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContactName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPostcode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtABNBranch.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblPageMessage
			// 
			this.lblPageMessage.AutoSize = false;
			this.lblPageMessage.Location = new System.Drawing.Point(20, 55);
			this.lblPageMessage.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.lblPageMessage.Name = "lblPageMessage";
			this.lblPageMessage.Size = new System.Drawing.Size(400, 39);
			this.lblPageMessage.TabIndex = 1;
			this.lblPageMessage.Text = "This information is sent to the ATO when you report payroll and super information through Single Touch Reporting. You can update this information at any time during the year.";
			// 
			// lblPageTitle
			// 
			this.lblPageTitle.AutoSize = true;
			this.lblPageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPageTitle.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.lblPageTitle.Location = new System.Drawing.Point(20, 20);
			this.lblPageTitle.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.lblPageTitle.Name = "lblPageTitle";
			this.lblPageTitle.Size = new System.Drawing.Size(180, 20);
			this.lblPageTitle.TabIndex = 0;
			this.lblPageTitle.Text = "Company Information";
			// 
			// lblCompanyDetails
			// 
			this.lblCompanyDetails.AutoSize = true;
			this.lblCompanyDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCompanyDetails.Location = new System.Drawing.Point(20, 106);
			this.lblCompanyDetails.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.lblCompanyDetails.Name = "lblCompanyDetails";
			this.lblCompanyDetails.Size = new System.Drawing.Size(101, 13);
			this.lblCompanyDetails.TabIndex = 2;
			this.lblCompanyDetails.Text = "Company Details";
			// 
			// lblCompanyName
			// 
			this.lblCompanyName.Location = new System.Drawing.Point(42, 128);
			this.lblCompanyName.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.lblCompanyName.Name = "lblCompanyName";
			this.lblCompanyName.Size = new System.Drawing.Size(101, 13);
			this.lblCompanyName.TabIndex = 3;
			this.lblCompanyName.Text = "Company Name:";
			this.lblCompanyName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtCompanyName
			// 
			this.txtCompanyName.BindingControlSource = "CompanyName";
			this.txtCompanyName.IsPreFilled = false;
			this.txtCompanyName.Location = new System.Drawing.Point(145, 125);
			this.txtCompanyName.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.txtCompanyName.Name = "txtCompanyName";
			this.txtCompanyName.NonPreFillForeColor = System.Drawing.Color.Empty;
			this.txtCompanyName.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.txtCompanyName.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.txtCompanyName.Properties.Appearance.Options.UseTextOptions = true;
			this.txtCompanyName.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.txtCompanyName.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtCompanyName.Size = new System.Drawing.Size(270, 20);
			this.txtCompanyName.TabIndex = 4;
			// 
			// txtStreetAddress1
			// 
			this.txtStreetAddress1.BindingControlSource = "StreetAddress1";
			this.txtStreetAddress1.IsPreFilled = false;
			this.txtStreetAddress1.Location = new System.Drawing.Point(145, 191);
			this.txtStreetAddress1.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.txtStreetAddress1.Name = "txtStreetAddress1";
			this.txtStreetAddress1.NonPreFillForeColor = System.Drawing.Color.Empty;
			this.txtStreetAddress1.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.txtStreetAddress1.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.txtStreetAddress1.Properties.Appearance.Options.UseTextOptions = true;
			this.txtStreetAddress1.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.txtStreetAddress1.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtStreetAddress1.Size = new System.Drawing.Size(270, 20);
			this.txtStreetAddress1.TabIndex = 8;
			// 
			// lblStreetAddress
			// 
			this.lblStreetAddress.Location = new System.Drawing.Point(42, 194);
			this.lblStreetAddress.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.lblStreetAddress.Name = "lblStreetAddress";
			this.lblStreetAddress.Size = new System.Drawing.Size(101, 13);
			this.lblStreetAddress.TabIndex = 7;
			this.lblStreetAddress.Text = "Street Address:";
			this.lblStreetAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtStreetAddress2
			// 
			this.txtStreetAddress2.BindingControlSource = "StreetAddress2";
			this.txtStreetAddress2.IsPreFilled = false;
			this.txtStreetAddress2.Location = new System.Drawing.Point(145, 216);
			this.txtStreetAddress2.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.txtStreetAddress2.Name = "txtStreetAddress2";
			this.txtStreetAddress2.NonPreFillForeColor = System.Drawing.Color.Empty;
			this.txtStreetAddress2.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.txtStreetAddress2.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.txtStreetAddress2.Properties.Appearance.Options.UseTextOptions = true;
			this.txtStreetAddress2.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.txtStreetAddress2.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtStreetAddress2.Size = new System.Drawing.Size(270, 20);
			this.txtStreetAddress2.TabIndex = 9;
			// 
			// txtSuburb
			// 
			this.txtSuburb.BindingControlSource = "City";
			this.txtSuburb.IsPreFilled = false;
			this.txtSuburb.Location = new System.Drawing.Point(145, 241);
			this.txtSuburb.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.txtSuburb.Name = "txtSuburb";
			this.txtSuburb.NonPreFillForeColor = System.Drawing.Color.Empty;
			this.txtSuburb.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.txtSuburb.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.txtSuburb.Properties.Appearance.Options.UseTextOptions = true;
			this.txtSuburb.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.txtSuburb.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtSuburb.Size = new System.Drawing.Size(270, 20);
			this.txtSuburb.TabIndex = 11;
			// 
			// lblSuburb
			// 
			this.lblSuburb.Location = new System.Drawing.Point(42, 244);
			this.lblSuburb.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.lblSuburb.Name = "lblSuburb";
			this.lblSuburb.Size = new System.Drawing.Size(101, 13);
			this.lblSuburb.TabIndex = 10;
			this.lblSuburb.Text = "Suburb/Town/City:";
			this.lblSuburb.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtState
			// 
			this.txtState.BindingControlSource = "State";
			this.txtState.IsPreFilled = false;
			this.txtState.Location = new System.Drawing.Point(145, 266);
			this.txtState.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.txtState.Name = "txtState";
			this.txtState.NonPreFillForeColor = System.Drawing.Color.Empty;
			this.txtState.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.txtState.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.txtState.Properties.Appearance.Options.UseTextOptions = true;
			this.txtState.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.txtState.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtState.Size = new System.Drawing.Size(65, 20);
			this.txtState.TabIndex = 13;
			this.txtState.Validated += new System.EventHandler(this.txtState_Validated);
			// 
			// lblState
			// 
			this.lblState.Location = new System.Drawing.Point(42, 269);
			this.lblState.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(101, 13);
			this.lblState.TabIndex = 12;
			this.lblState.Text = "State:";
			this.lblState.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtCountry
			// 
			this.txtCountry.BindingControlSource = "Country";
			this.txtCountry.IsPreFilled = false;
			this.txtCountry.Location = new System.Drawing.Point(145, 291);
			this.txtCountry.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.txtCountry.Name = "txtCountry";
			this.txtCountry.NonPreFillForeColor = System.Drawing.Color.Empty;
			this.txtCountry.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.txtCountry.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.txtCountry.Properties.Appearance.Options.UseTextOptions = true;
			this.txtCountry.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.txtCountry.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtCountry.Size = new System.Drawing.Size(270, 20);
			this.txtCountry.TabIndex = 17;
			// 
			// lblCountry
			// 
			this.lblCountry.Location = new System.Drawing.Point(42, 294);
			this.lblCountry.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new System.Drawing.Size(101, 13);
			this.lblCountry.TabIndex = 16;
			this.lblCountry.Text = "Country:";
			this.lblCountry.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblPostcode
			// 
			this.lblPostcode.Location = new System.Drawing.Point(281, 269);
			this.lblPostcode.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.lblPostcode.Name = "lblPostcode";
			this.lblPostcode.Size = new System.Drawing.Size(83, 13);
			this.lblPostcode.TabIndex = 14;
			this.lblPostcode.Text = "Postcode:";
			this.lblPostcode.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtABNorWPN
			// 
			this.txtABNorWPN.BindingControlSource = "AbnOrWpn";
			this.txtABNorWPN.IsPreFilled = false;
			this.txtABNorWPN.Location = new System.Drawing.Point(145, 149);
			this.txtABNorWPN.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.txtABNorWPN.Name = "txtABNorWPN";
			this.txtABNorWPN.NonPreFillForeColor = System.Drawing.Color.Empty;
			this.txtABNorWPN.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.txtABNorWPN.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.txtABNorWPN.Properties.Appearance.Options.UseTextOptions = true;
			this.txtABNorWPN.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.txtABNorWPN.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
			this.txtABNorWPN.Properties.Mask.EditMask = "[0-9 ]{0,14}";
			this.txtABNorWPN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtABNorWPN.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtABNorWPN.Size = new System.Drawing.Size(138, 20);
			this.txtABNorWPN.SuppressAutoFormatting = true;
			this.txtABNorWPN.TabIndex = 28;
			this.txtABNorWPN.Leave += new System.EventHandler(this.txtABNorWPN_Leave);
			// 
			// txtContactPhone
			// 
			this.txtContactPhone.BindingControlSource = "Phone";
			this.txtContactPhone.IsPreFilled = false;
			this.txtContactPhone.Location = new System.Drawing.Point(145, 362);
			this.txtContactPhone.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.txtContactPhone.Name = "txtContactPhone";
			this.txtContactPhone.NonPreFillForeColor = System.Drawing.Color.Empty;
			this.txtContactPhone.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.txtContactPhone.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.txtContactPhone.Properties.Appearance.Options.UseTextOptions = true;
			this.txtContactPhone.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.txtContactPhone.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtContactPhone.Size = new System.Drawing.Size(110, 20);
			this.txtContactPhone.TabIndex = 22;
			// 
			// lblContactPhone
			// 
			this.lblContactPhone.BindingControlSource = "ContactPhone";
			this.lblContactPhone.Location = new System.Drawing.Point(42, 365);
			this.lblContactPhone.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.lblContactPhone.Name = "lblContactPhone";
			this.lblContactPhone.Size = new System.Drawing.Size(101, 13);
			this.lblContactPhone.TabIndex = 21;
			this.lblContactPhone.Text = "Phone:";
			this.lblContactPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtContactName
			// 
			this.txtContactName.BindingControlSource = "Name";
			this.txtContactName.IsPreFilled = false;
			this.txtContactName.Location = new System.Drawing.Point(145, 337);
			this.txtContactName.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.txtContactName.Name = "txtContactName";
			this.txtContactName.NonPreFillForeColor = System.Drawing.Color.Empty;
			this.txtContactName.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.txtContactName.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.txtContactName.Properties.Appearance.Options.UseTextOptions = true;
			this.txtContactName.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.txtContactName.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtContactName.Size = new System.Drawing.Size(270, 20);
			this.txtContactName.TabIndex = 20;
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(42, 340);
			this.lblName.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(101, 13);
			this.lblName.TabIndex = 19;
			this.lblName.Text = "Name:";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblContactDetails
			// 
			this.lblContactDetails.AutoSize = true;
			this.lblContactDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblContactDetails.Location = new System.Drawing.Point(20, 318);
			this.lblContactDetails.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.lblContactDetails.Name = "lblContactDetails";
			this.lblContactDetails.Size = new System.Drawing.Size(94, 13);
			this.lblContactDetails.TabIndex = 18;
			this.lblContactDetails.Text = "Contact Details";
			// 
			// lblABNorWPN
			// 
			this.lblABNorWPN.Location = new System.Drawing.Point(42, 152);
			this.lblABNorWPN.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.lblABNorWPN.Name = "lblABNorWPN";
			this.lblABNorWPN.Size = new System.Drawing.Size(101, 13);
			this.lblABNorWPN.TabIndex = 27;
			this.lblABNorWPN.Text = "ABN:";
			this.lblABNorWPN.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtPostcode
			// 
			this.txtPostcode.BindingControlSource = "Postcode";
			this.txtPostcode.IsPreFilled = false;
			this.txtPostcode.Location = new System.Drawing.Point(366, 266);
			this.txtPostcode.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.txtPostcode.Name = "txtPostcode";
			this.txtPostcode.NonPreFillForeColor = System.Drawing.Color.Empty;
			this.txtPostcode.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.txtPostcode.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.txtPostcode.Properties.Appearance.Options.UseTextOptions = true;
			this.txtPostcode.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.txtPostcode.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtPostcode.Size = new System.Drawing.Size(49, 20);
			this.txtPostcode.TabIndex = 15;
			this.txtPostcode.Validated += new System.EventHandler(this.txtState_Validated);
			// 
			// lblABNBranch
			// 
			this.lblABNBranch.Location = new System.Drawing.Point(304, 152);
			this.lblABNBranch.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.lblABNBranch.Name = "lblABNBranch";
			this.lblABNBranch.Size = new System.Drawing.Size(69, 13);
			this.lblABNBranch.TabIndex = 29;
			this.lblABNBranch.Text = "ABN Branch:";
			this.lblABNBranch.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtABNBranch
			// 
			this.txtABNBranch.BindingControlSource = "AbnBranch";
			this.txtABNBranch.IsPreFilled = false;
			this.txtABNBranch.Location = new System.Drawing.Point(375, 149);
			this.txtABNBranch.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.txtABNBranch.Name = "txtABNBranch";
			this.txtABNBranch.NonPreFillForeColor = System.Drawing.Color.Empty;
			this.txtABNBranch.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.txtABNBranch.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.txtABNBranch.Properties.Appearance.Options.UseTextOptions = true;
			this.txtABNBranch.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.txtABNBranch.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtABNBranch.Size = new System.Drawing.Size(40, 20);
			this.txtABNBranch.TabIndex = 30;
			// 
			// SingleTouchPayrollCompanyInfo
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.lblABNBranch);
			this.Controls.Add(this.txtABNBranch);
			this.Controls.Add(this.txtPostcode);
			this.Controls.Add(this.lblABNorWPN);
			this.Controls.Add(this.txtABNorWPN);
			this.Controls.Add(this.txtContactPhone);
			this.Controls.Add(this.lblContactPhone);
			this.Controls.Add(this.txtContactName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblContactDetails);
			this.Controls.Add(this.lblPostcode);
			this.Controls.Add(this.txtCountry);
			this.Controls.Add(this.lblCountry);
			this.Controls.Add(this.txtState);
			this.Controls.Add(this.lblState);
			this.Controls.Add(this.txtSuburb);
			this.Controls.Add(this.lblSuburb);
			this.Controls.Add(this.txtStreetAddress2);
			this.Controls.Add(this.txtStreetAddress1);
			this.Controls.Add(this.lblStreetAddress);
			this.Controls.Add(this.txtCompanyName);
			this.Controls.Add(this.lblCompanyName);
			this.Controls.Add(this.lblCompanyDetails);
			this.Controls.Add(this.lblPageMessage);
			this.Controls.Add(this.lblPageTitle);
			this.FormProperties.FormButtonsState = VALNEVIK.Huxley.UI.API.Base.FormButtonsStates.OkCancel;
			this.FormProperties.FormCaption = "Company Information";
			this.FormProperties.ShowToolStrip = true;
			this.LookAndFeel.SkinName = "Controls";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "SingleTouchPayrollCompanyInfo";
			this.Size = new System.Drawing.Size(452, 413);
			this.WindowHelpID = VALNEVIK.Huxley.UI.API.Base.WindowID.SingleTouchPayrollCompanyInfo;
			((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreetAddress1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreetAddress2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSuburb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtABNorWPN.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContactPhone.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContactName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPostcode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtABNBranch.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblPageMessage;
		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblPageTitle;
		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblCompanyDetails;
		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblCompanyName;
		private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtCompanyName;
		private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtStreetAddress1;
		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblStreetAddress;
		private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtStreetAddress2;
		private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtSuburb;
		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblSuburb;
		private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtState;
		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblState;
		private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtCountry;
		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblCountry;
		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblPostcode;
		private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtABNorWPN;
		private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtContactPhone;
		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblContactPhone;
		private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtContactName;
		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblName;
		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblContactDetails;
		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblABNorWPN;
		private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtPostcode;
		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblABNBranch;
		private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtABNBranch;
	}
}
