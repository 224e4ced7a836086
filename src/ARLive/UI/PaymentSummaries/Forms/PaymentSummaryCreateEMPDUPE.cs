using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Utilities;
using static VALNEVIK.Huxley.UI.Resources.Languages;
using VALNEVIK.Huxley.UI.Controls.Standard;


namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    /// <summary>
    /// The 'PaymentSummaryCreateEMPDUPE' base view class.
    /// </summary>
    public partial class PaymentSummaryCreateEMPDUPE : BaseViewWizardPage, IAllowReinjectOfData
    {
        #region Constants

        /// <summary>
        ///     The help topic for the ATO's instructions on lodging your payment summaries.
        /// </summary>
        private const string AtoInstructionsLink = "empdupe.htm";

        /// <summary>
        ///     The help topic for the ATO's online business portal.
        /// </summary>
        private const string AtoBusinessPortalLink = "businessportal.htm";

        #endregion

        #region Member variables
        private string _saveAsFilePath = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentSummaryCreateEMPDUPE"/> class.
        /// The 'PaymentSummaryCreateEMPDUPE' base view class.
        /// </summary>
        public PaymentSummaryCreateEMPDUPE()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the <see cref="PaymentSummaryController"/> Controller.
        /// </summary>
        public PaymentSummaryController Controller => (PaymentSummaryController)base.Controller;

        #endregion

        #region Methods

        /// <summary>
        /// Initialises the ViewContainer after the controller was created and the data has been injected so that any ViewContainer initialisation with dependent data objects can be performed.
        /// </summary>
        protected override void SetupContainer()
        {
            // Restores the last folder used from the session store. The current value, which is
            // empty on first use, is passed as the fallback when nothing is stored.
            _saveAsFilePath = Controller.SessionStore.GetString(StoreKeys.PaymentSummaryEMPDUPEPath, _saveAsFilePath);
        }

        /// <summary>
        /// Draws a light grey rounded panel behind the info icon, help label and instructions link.
        /// The panel is sized from those controls' positions.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            var color = Color.FromArgb(255, 242, 242, 242);

            using (var pen = new Pen(color, 5))
            {
                // The panel starts 10 pixels left of the icon and 8 above it, and extends 30
                // pixels past the link. For example, with the icon at (22, 306) and height 24 and
                // the link ending at 451, the panel is 503 wide and 39 high at (12, 298).
                var left = pictInfo.Left - 10;
                var top = pictInfo.Top - (8);
                var width = linkAtoInstructions.Right + 30 - (pictInfo.Left - 10);
                var height = pictInfo.Height + 8 + 7;
                var windowBounds = new Rectangle(new Point(left, top), new Size(width, height));

                GraphicsUtility.DrawRoundedRectangle(e.Graphics, windowBounds, 10, pen, color);
            }
        }

        #endregion

        #region Event handlers
        /// <summary>
        /// Handles the Click event of the btnCreateEMPDUPEFile control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnCreateEMPDUPEFile_Click(object sender, EventArgs e)
        {
            PerformAction(CreateEMPDUPEFile);
        }

        /// <summary>
        /// Always returns true, including when the user cancels, so a cancelled save is not
        /// reported back as a failed action.
        /// </summary>
        private bool CreateEMPDUPEFile(IEnumerable<IUIObject> uiEntities)
        {
            var saveAsFileName = GetAndSetFileName();
            // The file is only written when a name was chosen. Cancel and error paths both return
            // an empty string.
            if (!string.IsNullOrEmpty(saveAsFileName))
            {
                Controller.PerformActionWithWaitAnimationSpinner(() =>
                   {
                       Controller.CreateEmpdupeFile(saveAsFileName);
                   }, true);
            }
            return true;
        }

        private string GetAndSetFileName()
        {
           
            var payrollYear = Controller.CurrentPayrollYear.ToString(CultureInfo.InvariantCulture);
            var defaultFolder = Controller.Context.GetCurrentUserDocumentsPath(true);
            // An empty remembered path means no folder has been chosen yet in this session, so the
            // documents folder is offered.
            var initialDirectory = string.IsNullOrEmpty(_saveAsFilePath) ? defaultFolder : _saveAsFilePath;
            var isDefaultDirectory = false;
            // The helper can report that the remembered folder should not be used. In that case
            // the dialog falls back to the user's documents folder instead of the last folder.
            var defaultFileName = Controller.GetPaymentSummaryCompanyNameFileName("EMPDUPE", payrollYear, initialDirectory, defaultFolder, ".A01", out isDefaultDirectory);
            if (isDefaultDirectory)
            {
                initialDirectory = defaultFolder;
            }

            // Open a File Save dialog box
            var sfd = new SaveFileDialog
            {
                DefaultExt = "A01",
                FileName = defaultFileName,
                Filter = PayrollPaymentsSummary_SaveFileFilter,
                InitialDirectory = initialDirectory,
                ValidateNames = true
            };

            string saveAsFileName;
            try
            {
                // A cancelled dialog yields null, which the caller treats the same as an empty
                // name.
                saveAsFileName = sfd.ShowDialog() == DialogResult.OK ? sfd.FileName : null;
            }
            catch (PathTooLongException)
            {
                MessageBoxAlert.ShowErrorMessage(PaymentSummary_Empdupe_NameTooLong);
                sfd.Dispose();
                return string.Empty;
            }

            if (string.IsNullOrEmpty(saveAsFileName))
            {
                sfd.Dispose();
                return string.Empty;
            }
            // The dialog may return a name without the ".A01" extension, so it is appended here.
            // The check upper-cases the name first, so "report.a01" is kept as is rather than
            // becoming "report.a01.A01".
            if (!saveAsFileName.ToUpper().EndsWith(".A01"))
            {
                saveAsFileName += ".A01";
            }
            // The remembered folder is taken from the name the dialog returned, not the extended
            // one. Both always share the same directory, so the result is the same.
            var file = new FileInfo(sfd.FileName);
            _saveAsFilePath = file.Directory.FullName;
            Controller.SessionStore.SetString(StoreKeys.PaymentSummaryEMPDUPEPath, _saveAsFilePath);
            sfd.Dispose();

            return saveAsFileName;
        }

        /// <summary>
        /// Handles the Click event of the btnBusinessPortal control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnBusinessPortal_Click(object sender, EventArgs e)
        {
            HelpUtility.ShowHelp(AtoBusinessPortalLink);
        }

        /// <summary>
        /// Handles the LinkClicked event of the linkAtoInstructions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void linkAtoInstructions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpUtility.ShowHelp(AtoInstructionsLink);
        }

        /// <inheritdoc />
        void IAllowReinjectOfData.ReinjectParentData(IController controller)
        {
            base.ReinjectParentData(controller);
        }

        #endregion


    }
}
