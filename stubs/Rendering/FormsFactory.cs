// Stand-in for the form renderer and the printer behind RFFactory.GetFormsFactory(): forms become PDF files, printing writes them into a printer folder.
namespace Rendering
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using VALNEVIK.Huxley.API.Entities.PayrollAU;
    using VALNEVIK.Huxley.RF.API.Core.ViewModels;
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.Utilities;
    using VALNEVIK.StandIns.CompanyFileServer.Entities;

    public class FormsFactory : IFormsFactory
    {
        private static readonly Dictionary<FormTemplateType, string> Titles = new Dictionary<FormTemplateType, string>
        {
            { FormTemplateType.Inb, "PAYMENT SUMMARY - INDIVIDUAL NON-BUSINESS" },
            { FormTemplateType.Ps1998, "PAYMENT SUMMARY - EMPLOYMENT TERMINATION PAYMENT (ETP)" },
            { FormTemplateType.Ps2278, "PAYMENT SUMMARY - LABOUR HIRE AND OTHER SPECIFIED PAYMENTS" },
            { FormTemplateType.FbtTypeA, "PAYMENT SUMMARY - REPORTABLE FRINGE BENEFITS" }
        };

        public FormsFactory(string printerFolder)
        {
            PrinterFolder = printerFolder;
        }

        public event EventHandler PrintingCompleted;

        /// <summary>
        /// The folder the printer writes each print job into, as a PDF.
        /// </summary>
        public string PrinterFolder { get; set; }

        public void PrintForms(Dictionary<FormTemplateDefinition, IEnumerable<FormPrintingParams>> formsBatch)
        {
            var pages = formsBatch.SelectMany(batch => batch.Value.SelectMany(form =>
                Enumerable.Repeat(FormLines(batch.Key.FormTemplateType, form.Id), form.NoOfCopies))).ToList();
            if (pages.Count > 0)
            {
                Directory.CreateDirectory(PrinterFolder);
                PdfWriter.Write(Path.Combine(PrinterFolder, "PrintJob-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".pdf"),
                    pages.SelectMany(page => page.Concat(new[] { PdfWriter.PageBreak })));
            }

            if (PrintingCompleted != null)
            {
                PrintingCompleted(this, new PrintingStatusChangedEventArgs(pages.Count > 0));
            }
        }

        public void StartGeneratePdfForm(FormTemplateDefinition template, IEnumerable<FormPrintingParams> forms, string fileName)
        {
            PdfWriter.Write(fileName, forms.SelectMany(form => FormLines(template.FormTemplateType, form.Id).Concat(new[] { PdfWriter.PageBreak })));
        }

        /// <summary>
        /// One form: the title (original or amended), the period, the payee, the payer and the lines
        /// of the form: ETP lines on the ETP form; gross, tax and super on the labour hire form;
        /// fringe benefit lines on the fringe benefit form; the other lines on the individual form.
        /// </summary>
        private static List<string> FormLines(FormTemplateType type, int employeePaymentSummaryId)
        {
            var data = CompanyFileData.ForSummary(employeePaymentSummaryId);
            var amended = type.ToString().EndsWith("Asp");
            var original = amended ? (FormTemplateType)((int)type - 1) : type;
            var year = data.Session.PayrollYear;
            var company = data.Template.CompanyDetails;
            var contact = data.Template.ContactDetails;
            var address = data.Employee.Addresses.OrderBy(a => a.AddressIndex).FirstOrDefault();
            var details = (EmployeePayrollDetails)data.PayrollDetails;
            var start = DateUtility.PayrollYearStartDate(year);
            var end = DateUtility.PayrollYearEndDate(year);
            var lines = new List<string>
            {
                (amended ? "AMENDED " : string.Empty) + Titles[original],
                string.Format("Payment summary for the year ended {0:d MMMM yyyy}", DateUtility.PayrollYearEndDate(year)),
                string.Format("Period of payment\t{0:dd/MM/yyyy} to {1:dd/MM/yyyy}", details.StartDate > start ? details.StartDate : start, details.TerminationDate < end ? details.TerminationDate : end),
                string.Empty,
                "Payee\t" + data.EmployeeName,
                "Tax file number\t" + data.PayrollDetails.TaxFileNumber
            };
            if (address != null)
            {
                lines.Add("Address\t" + address.Street);
                lines.Add("\t" + string.Join(" ", address.City, address.State, address.PostalCode));
            }
            if (data.PayrollDetails.DateOfBirth.HasValue)
            {
                lines.Add(string.Format("Date of birth\t{0:dd/MM/yyyy}", data.PayrollDetails.DateOfBirth.Value));
            }
            lines.Add(string.Empty);
            lines.Add("Payer\t" + (company != null ? company.CompanyName : string.Empty));
            if (company != null)
            {
                lines.Add("Address\t" + string.Join(" ", company.StreetAddress1, company.StreetAddress2).Trim());
                lines.Add("\t" + string.Join(" ", company.City, company.State, company.Postcode));
            }
            if (contact != null)
            {
                lines.Add("ABN or WPN\t" + contact.AbnOrWpn + "  Branch " + contact.AbnBranch.ToString("000"));
                lines.Add("Signatory\t" + contact.AuthorizedSignatory);
            }
            lines.Add(string.Empty);
            if (original == FormTemplateType.Ps1998 && data.Summary.EtpInformation != null)
            {
                lines.Add(string.Format("Date of payment\t{0:dd/MM/yyyy}", data.Summary.EtpInformation.PaymentDate));
                lines.Add("ETP code\t" + data.Summary.EtpInformation.EtpCode);
            }
            Func<string, IReportableEmployeePaymentSummaryField, bool> include = (name, line) => !name.Contains("ETP");
            if (original == FormTemplateType.Ps1998)
            {
                include = (name, line) => name.Contains("ETP");
            }
            else if (original == FormTemplateType.Ps2278)
            {
                include = (name, line) => name == "Gross Payments" || name == "Total Tax Withheld" || name == "Reportable Superannuation";
            }
            else if (original == FormTemplateType.FbtTypeA)
            {
                include = (name, line) => line is IFringeBenefitEmployeePaymentSummaryField || line is IExemptFringeBenefitEmployeePaymentSummaryField;
            }
            lines.AddRange(data.Lines(include).Select(line => line.Key + "\t\t" + CompanyFileData.Money(line.Value)));
            return lines;
        }
    }
}
