/*
 * Editions passed with the region into a company file's product profile when Program opens the
 * file.
 */
namespace VALNEVIK.Huxley.API.Configuration
{
    /// <summary>
    /// The product edition a company file runs under.
    /// </summary>
    public enum ProductCode
    {
        /// <summary>
        /// Only the four payroll editions carry Description display text; the last four members
        /// have none.
        /// </summary>
        [System.ComponentModel.Description("Payroll")]
        ValnevikPayroll,
        [System.ComponentModel.Description("Payroll (customised, Australia)")]
        CustomiseAuValnevikPayroll,
        [System.ComponentModel.Description("Payroll (customised)")]
        CustomiseValnevikPayroll,
        [System.ComponentModel.Description("Payroll (customised, South Africa)")]
        CustomiseSaValnevikPayroll,
        Premier,
        PartTime,
        Office,
        Simple
    }
}
