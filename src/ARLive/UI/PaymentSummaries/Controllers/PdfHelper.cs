/*
 * Produces the payment summary PDFs for one employee across four form types and returns the file
 * names it started generating. The isOriginal flag picks between each form's original template and
 * its alternative template. Each form runs only for a matching employment basis, and it must pass
 * printable validation. Every attempted form is tallied in the shared SummaryCounter. Only valid
 * forms get a file name from the name generator and are handed to the forms factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.ARLive.UI.PaymentSummaries.Context;
using VALNEVIK.ARLive.UI.PaymentSummaries.Helpers;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Controllers
{
    internal class PdfHelper
    {
        /// <summary>
        /// Saves the payment summary forms PDF.
        /// </summary>
        /// <param name="summaryCounter">The summary counter.</param>
        /// <param name="context">The context.</param>
        /// <param name="dataRecord">The data record.</param>
        /// <param name="paymentSummaryNameGenerator">The payment summary name generator.</param>
        /// <param name="formsFactory">The forms factory.</param>
        /// <param name="employeePaymentEvt">The employee payment evt.</param>
        /// <param name="path">The path.</param>
        /// <param name="year">The year.</param>
        /// <param name="isOriginal">if set to <c>true</c> [is original].</param>
        /// <param name="overwriteFile">Whether to overwrite existing file or create new file with "_X" suffix added</param>
        /// <returns></returns>
        public static List<string> SavesPaymentSummaryFormsPdf(SummaryCounter summaryCounter,
                                                 IPaymentSummaryAssistantContext context,
                                                 UIPaymentSummarySession dataRecord,
                                                 PaymentSummaryNameGenerator paymentSummaryNameGenerator,
                                                 IFormsFactory formsFactory,
                                                 UIEmployeePaymentSummary employeePaymentEvt,
                                                 string path, int year, bool isOriginal, bool overwriteFile = false)
        {
            // Forms are processed in this order: Inb, Ps2278, FbtTypeA, Ps1998. An Individual
            // employee yields up to three files (Inb, FbtTypeA, Ps1998), LabourHire only Ps2278,
            // and any other basis none. Skipped or invalid forms return empty strings, which the
            // Where clause removes, so the list can be empty.
            return new List<string>()
                       {
                           GeneratePdfAtProvidedPath(formsFactory, isOriginal ? FormTemplateType.Inb : FormTemplateType.InbAsp,
                           employeePaymentEvt, (e) => e.EmploymentBasis == Huxley.API.Entities.EmploymentType.Individual,
                           (f) => paymentSummaryNameGenerator.GeneratePaymentSummaryName(f, employeePaymentEvt.EmployeeFullName, year, path, overwriteFile),
                           summaryCounter, context, dataRecord),

                           GeneratePdfAtProvidedPath(formsFactory, isOriginal ? FormTemplateType.Ps2278 : FormTemplateType.Ps2278Asp,
                           employeePaymentEvt, (e) => e.EmploymentBasis == Huxley.API.Entities.EmploymentType.LabourHire,
                           (f) => paymentSummaryNameGenerator.GeneratePaymentSummaryName(f, employeePaymentEvt.EmployeeFullName, year, path, overwriteFile),
                           summaryCounter, context, dataRecord),

                           GeneratePdfAtProvidedPath(formsFactory, isOriginal ? FormTemplateType.FbtTypeA : FormTemplateType.FbtTypeAsp,
                           employeePaymentEvt, (e) => e.EmploymentBasis == Huxley.API.Entities.EmploymentType.Individual,
                           (f) => paymentSummaryNameGenerator.GeneratePaymentSummaryName(f, employeePaymentEvt.EmployeeFullName, year, path, overwriteFile),
                           summaryCounter, context, dataRecord),

                           GeneratePdfAtProvidedPath(formsFactory, isOriginal ? FormTemplateType.Ps1998 : FormTemplateType.Ps1998Asp,
                           employeePaymentEvt, (e) => e.EmploymentBasis == Huxley.API.Entities.EmploymentType.Individual,
                           (f) => paymentSummaryNameGenerator.GeneratePaymentSummaryName(f, employeePaymentEvt.EmployeeFullName, year, path, overwriteFile),
                           summaryCounter, context, dataRecord)
                       }.Where(s => !string.IsNullOrEmpty(s)).ToList();
        }

        /// <summary>
        /// Handles one form: it returns an empty string when the basis predicate fails, without
        /// touching the counter. Otherwise it validates and counts the form as valid or invalid. It
        /// names the file and starts generation only when the form is valid.
        /// </summary>
        private static string GeneratePdfAtProvidedPath(IFormsFactory formsFactory, FormTemplateType formType, 
            UIEmployeePaymentSummary employeePaymentEvt, Func<UIEmployeePaymentSummary, bool> isFormType, Func<
                FormTemplateType, string> generateFileName, SummaryCounter counter, IPaymentSummaryAssistantContext context, 
            UIPaymentSummarySession dataRecord)
        {
            var list = new List<FormPrintingParams>();

            // This check comes before validation and counting, so forms that do not apply to this
            // employee never appear in the counter totals.
            if (!isFormType(employeePaymentEvt))
            {
                return string.Empty;
            }

            var isValid = PaymentSummaryValidationHelper.ValidatePrintable(employeePaymentEvt, formType, context, dataRecord);
            if (isValid)
            {
                var param = new FormPrintingParams(employeePaymentEvt.Id);
                list.Add(param);
            }

            // The counter is incremented before the empty-list return, so failed validations are
            // still tallied.
            counter.Increment(formType, isValid);

            if (list.Count == 0)
            {
                return string.Empty;
            }

            // The name generator runs only for forms that will actually be generated, so skipped
            // forms consume no name.
            var fileName = generateFileName(formType);

            var template = new FormTemplateDefinition(formType);
            formsFactory.StartGeneratePdfForm(template
                , list, fileName);

            // The returned name is the one passed to StartGeneratePdfForm, which lets the caller
            // find the file it requested.
            return fileName;
        }
    }
}
