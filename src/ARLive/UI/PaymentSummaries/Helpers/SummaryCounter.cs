/*
 * Tallies payment summaries by form group and by whether each was reported, then formats those
 * tallies into one resource message for the save, print or email step. Counts accumulate across
 * Increment calls until ResetCounter sets all six back to 0.
 */
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using VALNEVIK.Huxley.UI.Resources;
using System.Globalization;
using VALNEVIK.ARLive.UI.PaymentSummaries.Context;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Helpers
{
	public class SummaryCounter
	{
		public int InbReported { get; set; }

		public int InbNotReported { get; set; }

		public int EtpReported { get; set; }

		public int EtpNotReported { get; set; }

		public int LhReported { get; set; }

		public int LhNotReported { get; set; }

		/// <summary>
		/// FBT forms are counted under InbReported and only when reported; an unreported FBT
		/// summary, or any form type not listed here, changes nothing.
		/// </summary>
		public void Increment(FormTemplateType formType, bool isReported)
		{
			if (formType == FormTemplateType.Inb || formType == FormTemplateType.InbAsp)
			{
				if (isReported)
				{
					InbReported++;
				}
				else
				{
					InbNotReported++;
				}
			}
			else if ((formType == FormTemplateType.FbtTypeA || formType == FormTemplateType.FbtTypeAsp) && isReported)
			{
				InbReported++;
			}
			else if (formType == FormTemplateType.Ps1998 || formType == FormTemplateType.Ps1998Asp)
			{
				if (isReported)
				{
					EtpReported++;
				}
				else
				{
					EtpNotReported++;
				}
			}
			else if (formType == FormTemplateType.Ps2278 || formType == FormTemplateType.Ps2278Asp)
			{
				if (isReported)
				{
					LhReported++;
				}
				else
				{
					LhNotReported++;
				}
			}
		}

		public string GetSavePaymentSummaryMessage()
		{			
			return GetPaymentSummaryMessage("saved");
		}

		public string GetPrintPaymentSummaryMessage()
		{
			return GetPaymentSummaryMessage("printed");
		}

		public string GetEmailPaymentSummaryMessage()
		{
			return GetPaymentSummaryMessage("emailed");
		}
        
        /// <summary>
        /// Fills the resource message with the action word, then InbReported, EtpReported and
        /// LhReported, then the three not-reported counts in the same order; a count of 0 is shown
        /// as "No", others as invariant-culture digits.
        /// </summary>
        private string GetPaymentSummaryMessage(string output)
        {
	        return string.Format(Languages.SaveAndPrint_PaymentSummaries_Message,
		        output,
		        string.Format("{0}", InbReported == 0 ? "No" : InbReported.ToString(CultureInfo.InvariantCulture)),
		        string.Format("{0}", EtpReported == 0 ? "No" : EtpReported.ToString(CultureInfo.InvariantCulture)),
		        string.Format("{0}", LhReported == 0 ? "No" : LhReported.ToString(CultureInfo.InvariantCulture)),
		        string.Format("{0}", InbNotReported == 0 ? "No" : InbNotReported.ToString(CultureInfo.InvariantCulture)),
		        string.Format("{0}", EtpNotReported == 0 ? "No" : EtpNotReported.ToString(CultureInfo.InvariantCulture)),
		        string.Format("{0}", LhNotReported == 0 ? "No" : LhNotReported.ToString(CultureInfo.InvariantCulture)));
        }

		/// <summary>
		/// Call between batches so counts from one run do not carry into the next message.
		/// </summary>
		public void ResetCounter()
		{
			InbReported = 0;
			InbNotReported = 0;
			EtpReported = 0;
			EtpNotReported = 0;
			LhReported = 0;
			LhNotReported = 0;
		}
	}
}
