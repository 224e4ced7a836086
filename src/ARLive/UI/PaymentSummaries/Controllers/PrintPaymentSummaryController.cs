using System.Collections.Generic;
using System.Linq;
using VALNEVIK.ARLive.UI.PaymentSummaries.Models;
using VALNEVIK.Huxley.UI.Model.Context.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using VALNEVIK.Huxley.UI.Resources;
using VALNEVIK.Huxley.UI.Utilities;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Controllers
{
	/// <summary>
	/// Print dialog controller; the message box dependency can be replaced through the second
	/// constructor.
	/// </summary>
	public class PrintPaymentSummaryController : PrintEmailPaymentSummaryBaseController<Employee>
	{
		private readonly IMessageBoxAlert _messageBoxAlert;

		public PrintPaymentSummaryController()
			: this(new MessageBoxAlert())
		{
		}

		public PrintPaymentSummaryController(IMessageBoxAlert messageBoxAlert)
		{
			_messageBoxAlert = messageBoxAlert;
		}

		protected override Employee CreateEmployee(UIEmployeePaymentSummary summary)
		{
			return new Employee(summary.EmployeeFullName, summary.EmployeeId, summary.Checked);
		}


		/// <summary>
		/// Returns the payment summaries requested to be printed, in the same order of the provided list
		/// </summary>
		/// <param name="orderedEmployees">The list in the requested order, and only containing the employees that should be printed</param>
		/// <returns>UIEmployeePaymentSummaries to print in the provided order</returns>
		public IEnumerable<UIEmployeePaymentSummary> GetCheckedOrderedPaymentSummaries(IEnumerable<Employee> orderedEmployees)
		{
			// Unchecked entries are dropped even if the caller passes them, and the caller's order
			// is kept.
			var employeeIds = orderedEmployees.Where(employee => employee.Checked).Select(employee => employee.EmployeeId);
			var result = new List<UIEmployeePaymentSummary>();
			foreach (int id in employeeIds)
			{
				// An id with no matching summary adds null to the result rather than throwing, and
				// a repeated id adds the same summary twice.
				result.Add(OriginalList.FirstOrDefault(summary => summary.EmployeeId == id));
			}
			return result;
		}

		/// <summary>
		/// Information box telling the user a print window is still open.
		/// </summary>
		public void ShowPrintingMessage()
		{
			_messageBoxAlert.Show(MessageBoxAlertType.Information,
			                      Languages.PrintPaymentSummaries_PrintWindowOpenWarning,
			                      Languages.PrintWindowStillOpen);
		}
	}
}
