/*
 * Wraps employee payment summaries in checkable items and reports, through an observable, whether
 * any item is checked. SetOriginalSource has to run first, because the lookups and the OK-button
 * state all read the lists it sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Controllers.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Controllers
{
	/// <summary>
	/// Base controller for Print window and Email Pay Summaries
	/// </summary>
	public abstract class PrintEmailPaymentSummaryBaseController<T> : BaseController where T : IUICheckable
	{
		protected IList<UIEmployeePaymentSummary> OriginalList = new List<UIEmployeePaymentSummary>();
		protected IEnumerable<T> BindedEmployeeList = new List<T>();
		private readonly Subject<bool> _okButtonStateChanged = new Subject<bool>();

		protected abstract T CreateEmployee(UIEmployeePaymentSummary summary);

		public void SetOriginalSource(IList<UIEmployeePaymentSummary> uiEmployeePaymentSummaries)
		{
			OriginalList = uiEmployeePaymentSummaries;
			// ToList builds the wrapped items once, so Checked changes made on them persist; a
			// lazy query would rebuild them through CreateEmployee on every enumeration.
			BindedEmployeeList = OriginalList.Select(CreateEmployee).ToList();
		}

		public IEnumerable<T> GetEmployeeListToBind()
		{
			return BindedEmployeeList;
		}

		public bool AreThereCheckedEmployees()
		{
			return BindedEmployeeList.Any(employee => employee.Checked);
		}

		public IEnumerable<T> GetCheckedEmployees()
		{
			// Lazy: the checked state is read when the result is enumerated, not when this method
			// is called.
			return BindedEmployeeList.Where(employee => employee.Checked);
		}

		protected UIEmployeePaymentSummary GetUiEmployeePaymentSummaryWithId(int cardId)
		{
			// Returns the first summary with a matching EmployeeId and throws if none matches.
			var uiEmployeeWithId =
				OriginalList.FirstOrDefault(summary => summary.EmployeeId == cardId);
			if (uiEmployeeWithId == null)
			{
				throw new InvalidOperationException("Employee Payment Summary with this Id does not exist.");
			}
			return uiEmployeeWithId;
		}

		public void UpdateOkButtonState()
		{
			ChangeOkButtonState(AreThereCheckedEmployees());
		}

		public IObservable<bool> OkButtonStateChanged
		{
			get { return _okButtonStateChanged.AsObservable(); }
		}

		private void ChangeOkButtonState(bool enable)
		{
			_okButtonStateChanged.OnNext(enable);
		}
	}
}
