namespace VALNEVIK.Huxley.API.Configuration
{
    /// <summary>
    /// The product edition a company file runs under.
    /// </summary>
    public enum ProductCode
    {
        [System.ComponentModel.Description("Valnevik Payroll")]
        ValnevikPayroll,
        [System.ComponentModel.Description("Valnevik Payroll (customised, Australia)")]
        CustomiseAuValnevikPayroll,
        [System.ComponentModel.Description("Valnevik Payroll (customised)")]
        CustomiseValnevikPayroll,
        [System.ComponentModel.Description("Valnevik Payroll (customised, South Africa)")]
        CustomiseSaValnevikPayroll,
        Premier,
        PartTime,
        Office,
        Simple
    }
}
