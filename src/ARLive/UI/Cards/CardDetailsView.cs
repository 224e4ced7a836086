/*
 * Lays out a fixed employee form: a bold name label, then ten captioned editors that AddField
 * places in rows. Each editor names its data through BindingControlSource. BindContainer binds the
 * controls to the controller's payroll details and to the card record, and takes the name label's
 * text from the record. OK runs the controller's Save, which writes the payroll details and the
 * card, and closes the form only when that succeeds.
 */
using System.Drawing;
using System.Windows.Forms;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Resources;

namespace VALNEVIK.ARLive.UI.Cards
{
    /// <summary>
    /// Stands for the program's own employee card (CardDetails), with only what the payment
    /// summaries read: date of birth, tax file number, payslip email, employment basis,
    /// termination date and the first address; OK saves them to the company file.
    /// </summary>
    public class CardDetailsView : BaseViewBusinessObject
    {
        private readonly Label _lblName = new Label { Name = "lblName", AutoSize = true, Location = new Point(12, 12), Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };

        public CardDetailsView()
        {
            Size = new Size(376, 312);
            FormProperties.FormCaption = "Employee Card";
            FormProperties.FormButtonsState = FormButtonsStates.OkCancel;
            Controls.Add(_lblName);
            AddField("Date of birth:", new ExtDateEdit { Name = "dteDateOfBirth", BindingControlSource = "DateOfBirth" });
            AddField("Tax file number:", new ExtTextEdit { Name = "txtTaxFileNumber", BindingControlSource = "TaxFileNum" });
            AddField("Payslip email:", new ExtTextEdit { Name = "txtPaySlipEmail", BindingControlSource = "PaySlipEmail" });
            // The array of anonymous Value/Text pairs feeds the list: Text is what the user sees,
            // and the EmploymentType Value is what binds to EmploymentBasis.
            AddField("Employment basis:", new ExtComboBox
            {
                Name = "cboEmploymentBasis", BindingControlSource = "EmploymentBasis", DisplayMember = "Text", ValueMember = "Value",
                DataSource = new[]
                {
                    new { Value = EmploymentType.Individual, Text = Languages.Enum_EmploymentType_Individual },
                    new { Value = EmploymentType.LabourHire, Text = Languages.Enum_EmploymentType_LabourHire },
                    new { Value = EmploymentType.Other, Text = Languages.Enum_EmploymentType_Other }
                }
            });
            AddField("Termination date:", new ExtDateEdit { Name = "dteTerminationDate", BindingControlSource = "TerminationDate" });
            // Dotted sources bind to a property of the record's Address rather than to a property
            // of the record itself.
            AddField("Street:", new ExtTextEdit { Name = "txtStreet", BindingControlSource = "Address.StreetName" });
            AddField("Suburb:", new ExtTextEdit { Name = "txtSuburb", BindingControlSource = "Address.City" });
            AddField("Postcode:", new ExtTextEdit { Name = "txtPostcode", BindingControlSource = "Address.ZipCode" });
            AddField("State:", new ExtTextEdit { Name = "txtState", BindingControlSource = "Address.State" });
            AddField("Country:", new ExtTextEdit { Name = "txtCountry", BindingControlSource = "Address.Country" });
        }

        public new CardDetailsController Controller => (CardDetailsController)base.Controller;

        protected override void BindContainer()
        {
            _lblName.Text = Controller.DataRecord.PayeeCardName;
            // The first access to PayrollDetails loads and caches them through the payroll details
            // service, so this line does that read.
            BindControls(Controller.PayrollDetails);
            BindControls(Controller.DataRecord);
        }

        public override void OnOkClicked(ButtonClickedArgs args)
        {
            args.CloseForm = PerformAction(Controller.Save);
        }

        private void AddField(string caption, Control editor)
        {
            // Rows are 28 pixels apart because each AddField adds two controls. The name label
            // comes first, so the first field sees Count 1 and top 28, the second Count 3 and top
            // 56, and the tenth Count 19 and top 280, ending at 300 inside the 312-high form.
            var top = 14 + Controls.Count * 14;
            Controls.Add(new Label { Text = caption, AutoSize = true, Location = new Point(12, top + 3) });
            editor.SetBounds(140, top, 220, 20);
            // Set after the caption is added, so editors take tab indexes 2, 4, 6 and so on in
            // field order.
            editor.TabIndex = Controls.Count;
            Controls.Add(editor);
        }
    }
}
