using System.Drawing;
using System.Windows.Forms;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Forms.BaseForms;

namespace VALNEVIK.ARLive.UI.Setup
{
    /// <summary>
    /// Stands for the program's own email defaults screen (PaySlipEmailDefaults), with only the
    /// payment summary subjects and messages; OK saves them and hands them back.
    /// </summary>
    public class EmailDefaultsView : BaseViewContainer
    {
        public EmailDefaultsView()
        {
            Size = new Size(470, 250);
            FormProperties.FormCaption = "Email Defaults";
            FormProperties.FormButtonsState = FormButtonsStates.OkCancel;
            AddField("Payment summary subject:", new ExtTextEdit { Name = "txtOriginalSubject", BindingControlSource = "DefaultNewPaySummaryEmailSubject" }, 20);
            AddField("Payment summary message:", new ExtMemoEdit { Name = "txtOriginalBody", BindingControlSource = "DefaultNewPaySummaryEmailBody" }, 80);
            AddField("Amended subject:", new ExtTextEdit { Name = "txtAmendedSubject", BindingControlSource = "DefaultAmendmentPaySummaryEmailSubject" }, 20);
            AddField("Amended message:", new ExtMemoEdit { Name = "txtAmendedBody", BindingControlSource = "DefaultAmendmentPaySummaryEmailBody" }, 80);
        }

        public new EmailDefaultsController Controller => (EmailDefaultsController)base.Controller;

        protected override void BindContainer()
        {
            BindControls(Controller.Preferences);
        }

        public override void OnOkClicked(ButtonClickedArgs args)
        {
            args.CloseForm = PerformAction(() => FormProperties.ReturnValue = Controller.Save());
        }

        /// <summary>
        /// The editors write to the preferences that every view shares; dropping them from the cache on
        /// close leaves them, after Cancel, as the company file holds them.
        /// </summary>
        public override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            Controller.Context.ResetCachedObjects(SetType.Company);
        }

        private void AddField(string caption, Control editor, int height)
        {
            var top = Controls.Count == 0 ? 14 : Controls[Controls.Count - 1].Bottom + 8;
            Controls.Add(new Label { Text = caption, AutoSize = true, Location = new Point(12, top + 3) });
            editor.SetBounds(180, top, 270, height);
            editor.TabIndex = Controls.Count;
            Controls.Add(editor);
        }
    }
}
