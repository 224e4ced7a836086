/*
 * Writes the ERS file for selected payment summaries. A service builds the file text from the
 * session, the product name and the selected summary ids, and FileOpsHelper writes it to the given
 * path. A null or empty filename makes Create do nothing.
 */
namespace VALNEVIK.ARLive.UI.PaymentSummaries.Controllers
{
    using System;
    using System.Collections.Generic;

    using VALNEVIK.ARLive.UI.PaymentSummaries.Helpers;
    using VALNEVIK.Huxley.API.Entities.PayrollAU;
    using VALNEVIK.Huxley.API.Services.PayrollAU;
    using VALNEVIK.Huxley.UI.Utilities;

    internal class EmpdupFile
    {
        private readonly IPaymentSummarySession _paymentSummarySession;

        private readonly IElectronicReportingSpecificationFileService _electronicReportingSpecificationFileService;

        private readonly FileOpsHelper _fileOpsHelper;

        private readonly ProductName _productName;

        public EmpdupFile(IPaymentSummarySession paymentSummarySession, IElectronicReportingSpecificationFileService electronicReportingSpecificationFileService, ProductName productName, FileOpsHelper fileOpsHelper)
        {
            _paymentSummarySession = paymentSummarySession;
            _electronicReportingSpecificationFileService = electronicReportingSpecificationFileService;
            _productName = productName;
            _fileOpsHelper = fileOpsHelper;
        }

        public void Create(List<int> selectedEmployeePaymentSummaries, string filename)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                var empDupeData = _electronicReportingSpecificationFileService.AddErsFileContent(_paymentSummarySession, _productName.Value(), selectedEmployeePaymentSummaries);
                WriteToEmpdupeFile(empDupeData, filename);
            }
        }

        /// <summary>
        /// When the write fails, the exception message is shown with Retry and Cancel. Retry calls
        /// this method again with the same data, so it repeats until a write succeeds or the user
        /// cancels. Cancel ends the method normally with no exception reaching Create's caller.
        /// </summary>
        private void WriteToEmpdupeFile(string empDupeData, string empdupeFileName)
        {
            try
            {
                _fileOpsHelper.Write(empdupeFileName, empDupeData);
            }
            catch (Exception ex)
            {
                var messageboxResult = MessageBoxAlert.Show(
                    MessageBoxAlertType.Error,
                    ex.Message,
                    MessageBoxAlertButtons.RetryCancel);

                if (messageboxResult == System.Windows.Forms.DialogResult.Retry)
                {
                    WriteToEmpdupeFile(empDupeData, empdupeFileName);
                }
            }
        }
    }
}
