// Part of the company file server stand-in (stands in for the server that holds company files).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.StandIns.CompanyFileServer.Entities;

namespace VALNEVIK.StandIns.CompanyFileServer.Services
{
    /// <summary>
    /// Writes the EMPDUPE content (payment summary annual report): fixed-width records of 628
    /// characters, one per line: supplier (3; the service provider's details when one is used), payer,
    /// one per payee payment summary (individual, ETP, labour hire), software and the file total.
    /// Amounts are whole dollars.
    /// </summary>
    public class ErsFileService : IElectronicReportingSpecificationFileService
    {
        private const int RecordLength = 628;
        private readonly CompanyFileServer _server;

        public ErsFileService(CompanyFileServer server)
        {
            _server = server;
        }

        public string AddErsFileContent(IPaymentSummarySession paymentSummarySession, string productName, List<int> employeePaymentSummaryIds)
        {
            var session = _server.Session(paymentSummarySession.Id);
            var template = _server.SessionTemplate(session);
            var company = template.CompanyDetails ?? new CompanyDetails();
            var contact = template.ContactDetails ?? new CompanyContactDetails();
            var provider = template.ProviderDetails;
            var providerContact = template.ProviderContactDetails;
            var useProvider = provider != null && providerContact != null;
            var yearEnd = CompanyFileServer.PayrollYearEnd(session.PayrollYear);
            var records = new List<string>
            {
                Record("IDENTREGISTER1", N(useProvider ? providerContact.AbnOrWpn : contact.AbnOrWpn, 11), "P", D(yearEnd), "E", "A", "M", A("FPAIVV12.0", 10)),
                useProvider
                    ? Record("IDENTREGISTER2", A(provider.CompanyName, 200), A(providerContact.Name, 38), A(providerContact.Phone, 15), A(providerContact.Fax, 15),
                        A(providerContact.FileReference, 16))
                    : Record("IDENTREGISTER2", A(company.CompanyName, 200), A(contact.Name, 38), A(contact.Phone, 15), A(contact.Fax, 15)),
                useProvider
                    ? Record("IDENTREGISTER3", A(provider.StreetAddress1, 38), A(provider.StreetAddress2, 38), A(provider.City, 27), A(provider.State, 3),
                        N(provider.Postcode, 4), A(provider.Country, 20), A(providerContact.Address1, 38), A(providerContact.Address2, 38),
                        A(providerContact.City, 27), A(providerContact.State, 3), N(providerContact.PostCode, 4), A(providerContact.Country, 20),
                        A(providerContact.Email, 76))
                    : Record("IDENTREGISTER3", A(company.StreetAddress1, 38), A(company.StreetAddress2, 38), A(company.City, 27), A(company.State, 3),
                        N(company.Postcode, 4), A(company.Country, 20), A(null, 130), A(contact.Email, 76)),
                Record("IDENTITY", N(contact.AbnOrWpn, 11), N(contact.AbnBranch, 3), N(session.PayrollYear, 4), A(company.CompanyName, 200),
                    A(company.TradingName, 200), A(company.StreetAddress1, 38), A(company.StreetAddress2, 38), A(company.City, 27), A(company.State, 3),
                    N(company.Postcode, 4), A(company.Country, 20), A(contact.Name, 38), A(contact.Phone, 15), A(contact.Fax, 15))
            };
            foreach (var summary in _server.SessionSummaries(session.Id).Where(s => employeePaymentSummaryIds.Contains(s.Id)))
            {
                records.AddRange(PayeeRecords(summary, template, session.PayrollYear));
            }
            records.Add(Record("SOFTWARE", A("COMMERCIAL " + productName, 80)));
            records.Add(Record("FILE-TOTAL", N(records.Count + 1, 10)));
            return string.Join("\r\n", records) + "\r\n";
        }

        private IEnumerable<string> PayeeRecords(EmployeePaymentSummary summary, DataTemplate template, int payrollYear)
        {
            var employee = _server.PayrollDetails(summary.EmployeePayrollDetailsId);
            var card = _server.Card(employee.EmployeeId);
            var address = card.Addresses.OrderBy(a => a.AddressIndex).FirstOrDefault() ?? new CardAddress();
            Func<string, string, decimal> amount = (name, description) => CompanyFileServer.Dollars(summary.Lines
                .Where(l => template.Field(l.ReportablePaymentSummaryFieldId) is IReportablePaymentSummaryField f && f.Name == name
                    && (description == null || f.GeneratedDescription == description))
                .Sum(l => l.Amount));
            var payee = string.Concat(N(employee.TaxFileNumber, 9), D(employee.DateOfBirth), A(card.Name, 30), A(card.Name2, 15), A(null, 15),
                A(address.Street, 38), A(null, 38), A(address.City, 27), A(address.State, 3), N(address.PostalCode, 4), A(address.Country, 20));
            var start = CompanyFileServer.PayrollYearStart(payrollYear);
            var end = CompanyFileServer.PayrollYearEnd(payrollYear);
            var period = D(employee.StartDate > start ? employee.StartDate : start) + D(employee.TerminationDate < end ? employee.TerminationDate : end);
            var amendment = summary.IsOriginalSubmission ? "O" : "A";
            var tax = amount("Total Tax Withheld", null);
            var gross = amount("Gross Payments", null);
            var super = amount("Reportable Superannuation", null);
            if (employee.EmploymentBasis == EmploymentType.LabourHire)
            {
                yield return Record("DBUS", payee, period, "L", N(tax, 8), N(gross, 8), N(super, 8), amendment);
                yield break;
            }
            if (employee.EmploymentBasis != EmploymentType.Individual)
            {
                yield break;
            }
            var allowances = Enumerable.Range(1, 9).Sum(i => amount("Allowance " + i, null));
            var termination = amount("Lump Sum Payments A", "Termination");
            var redundancy = amount("Lump Sum Payments A", "Redundancy");
            var fringeBenefits = summary.Lines.OfType<FringeBenefitEmployeePaymentSummaryLine>().Sum(l => CompanyFileServer.Dollars(l.Amount));
            var exemptFringeBenefits = summary.Lines.OfType<ExemptFringeBenefitEmployeePaymentSummaryLine>().Sum(l => CompanyFileServer.Dollars(l.Amount));
            yield return Record("DINB", payee, period, N(tax, 8), N(gross, 8), N(allowances, 8), N(termination + redundancy, 8),
                N(amount("Lump Sum Payments B", null), 8), N(amount("Lump Sum Payments E", null), 8), N(amount("CDEP Salary or Wages", null), 8),
                N(amount("Exempt Foreign Income", null), 8), amendment, N(fringeBenefits + exemptFringeBenefits, 8), exemptFringeBenefits > 0 ? "Y" : "N",
                N(super, 8), redundancy > 0 ? "R" : termination > 0 ? "T" : " ");
            var taxable = amount("ETP - Taxable component", null);
            var taxFree = amount("ETP - Tax free component", null);
            if (taxable + taxFree > 0)
            {
                var etp = summary.EtpInformation;
                var paymentDate = etp != null && etp.PaymentDate > EtpDetails.NoDate ? etp.PaymentDate : (DateTime?)null;
                yield return Record("DETP", payee, D(paymentDate), A(etp?.EtpCode?.ToString(), 1), N(amount("ETP - Tax Withheld", null), 8),
                    N(taxable, 8), N(taxFree, 8), amendment);
            }
        }

        private static string Record(string identifier, params string[] fields)
        {
            var record = RecordLength.ToString(CultureInfo.InvariantCulture) + identifier + string.Concat(fields);
            return record.PadRight(RecordLength).Substring(0, RecordLength);
        }

        private static string A(string text, int width)
        {
            return (text ?? string.Empty).Trim().ToUpperInvariant().PadRight(width).Substring(0, width);
        }

        private static string N(object number, int width)
        {
            var text = number is decimal ? ((long)(decimal)number).ToString(CultureInfo.InvariantCulture) : Convert.ToString(number, CultureInfo.InvariantCulture);
            var digits = new string((text ?? string.Empty).Where(char.IsDigit).ToArray());
            return digits.PadLeft(width, '0').Substring(Math.Max(digits.Length - width, 0), width);
        }

        private static string D(DateTime? date)
        {
            return date == null ? "00000000" : date.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture);
        }
    }
}
