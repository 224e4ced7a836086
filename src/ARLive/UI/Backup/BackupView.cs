/*
 * Shows a one-label screen naming the company file. On OK it asks for a destination with a save
 * dialog and has the controller copy the company file there. The label text is filled in
 * SetupContainer from the controller, and the form closes only after the copy succeeds.
 */
using System.IO;
using System.Windows.Forms;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Utilities;

namespace VALNEVIK.ARLive.UI.Backup
{
    /// <summary>
    /// Stands for the program's own backup screen: OK asks for a file and copies the company file to it.
    /// </summary>
    public class BackupView : BaseViewContainer
    {
        private readonly Label _lblMessage = new Label { Name = "lblMessage", Dock = DockStyle.Fill, Padding = new Padding(12) };

        public BackupView()
        {
            Size = new System.Drawing.Size(420, 90);
            Controls.Add(_lblMessage);
            FormProperties.FormCaption = "Backup";
            FormProperties.FormButtonsState = FormButtonsStates.OkCancel;
            FormProperties.ButtonTextOk = "&Backup";
        }

        /// <summary>
        /// Typed view of the base controller; the cast throws InvalidCastException if a different
        /// controller type is attached.
        /// </summary>
        public new BackupController Controller => (BackupController)base.Controller;

        protected override void SetupContainer()
        {
            _lblMessage.Text = "Click Backup to copy the company file " + Controller.CompanyFilePath + " to a file you choose.";
        }

        public override void OnOkClicked(ButtonClickedArgs args)
        {
            var path = Controller.CompanyFilePath;
            using (var dialog = new SaveFileDialog
            {
                InitialDirectory = Path.GetDirectoryName(path),
                FileName = Path.GetFileNameWithoutExtension(path) + " Backup" + Path.GetExtension(path),
                Filter = "Company files (*" + Path.GetExtension(path) + ")|*" + Path.GetExtension(path)
            })
            {
                // Cancel short-circuits the copy and keeps the form open; PerformAction returning
                // false also keeps it open.
                args.CloseForm = dialog.ShowDialog() == DialogResult.OK && PerformAction(() =>
                {
                    Controller.Backup(dialog.FileName);
                    MessageBoxAlert.Show(MessageBoxAlertType.Information, "The company file has been backed up to " + dialog.FileName);
                });
            }
        }
    }
}
