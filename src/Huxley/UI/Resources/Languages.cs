/*
 * Holds the English UI text as compile-time constant strings, grouped by a name prefix.
 * LanguageLookup.GetString finds a string by its exact field name through reflection, so renaming
 * a constant makes that lookup return null without any compile error. Strings with {n}
 * placeholders are composite format strings. The caller must pass at least as many arguments as
 * the highest index plus one, and a literal brace would have to be doubled.
 */
namespace VALNEVIK.Huxley.UI.Resources
{
    /// <summary>
    /// The program's user-facing strings (English).
    /// </summary>
    public static class Languages
    {
        public const string Application_Provider = "Valnevik";
        public const string BaseUIViewForm_ButtonTextFinish = "Finish";
        /// <summary>
        /// There is one placeholder, {0}. Formatting this string with no argument throws a
        /// FormatException.
        /// </summary>
        public const string ClosingFormWarningForChanges = "You have made changes in {0}. Do you want to close it without saving them?";
        public const string ClosingFormWarningMessageTitle = "Unsaved changes";
        public const string EmailPaySlips_SaveToCardWarning = "The email address has changed. Do you want to save the new address to the employee's card?";
        public const string EmailPaymentSummaries_WaitEmailFinishSendingWarning = "The payment summaries are still being emailed. Wait until sending has finished.";
        public const string Still_Working = "Still working";
        public const string PrintAdvicesEmail_EmailInvalid = "The email address is not valid.";
        public const string PrintPaymentSummaries_PrintWindowOpenWarning = "The print window is still open. Close it before you continue.";
        public const string PrintWindowStillOpen = "Print window still open";
        public const string Print = "Print";
        public const string SendEmail = "Send Email";
        /// <summary>
        /// Needs seven arguments, {0} to {6}. {0} appears in both headings. {1} to {3} are the
        /// counts reported for each kind, and {4} to {6} are the counts not reported, in the same
        /// kind order. Lines are separated by carriage return and line feed, and an empty line
        /// separates the two blocks.
        /// </summary>
        public const string SaveAndPrint_PaymentSummaries_Message =
            "Payment summaries {0}:\r\n" +
            "{1} individual non-business payment summaries reported.\r\n" +
            "{2} employment termination payment summaries reported.\r\n" +
            "{3} labour hire payment summaries reported.\r\n\r\n" +
            "Not {0}:\r\n" +
            "{4} individual non-business payment summaries.\r\n" +
            "{5} employment termination payment summaries.\r\n" +
            "{6} labour hire payment summaries.";

        /// <summary>
        /// Each ETP code text begins with a single letter and a dash, and that letter matches the
        /// one in the constant's name. Keep the two in step if the text is edited.
        /// </summary>
        public const string EmployeePaymentSummaryInfo_R_Text = "R - Life benefit ETP paid because of early retirement, invalidity, redundancy or compensation for loss of a job.";
        public const string EmployeePaymentSummaryInfo_O_Text = "O - Life benefit ETP paid for any other reason.";
        public const string EmployeePaymentSummaryInfo_S_Text = "S - Multiple benefit ETP of type R, where another payment was made in an earlier year for the same termination.";
        public const string EmployeePaymentSummaryInfo_P_Text = "P - Multiple benefit ETP of type O, where another payment was made in an earlier year for the same termination.";
        public const string EmployeePaymentSummaryInfo_D_Text = "D - Death benefit ETP paid to a dependant of the deceased.";
        public const string EmployeePaymentSummaryInfo_B_Text = "B - Death benefit ETP paid to a non-dependant, where another payment was made in an earlier year.";
        public const string EmployeePaymentSummaryInfo_N_Text = "N - Death benefit ETP paid to a non-dependant of the deceased.";
        public const string EmployeePaymentSummaryInfo_T_Text = "T - Death benefit ETP paid to a trustee of the deceased's estate.";
        public const string EmployeePaymentSummaryInfo_ValidEtpCodeMsg = "Select the ETP benefit type and code for the employment termination payment.";
        public const string EmployeePaymentSummaryInfo_EtpCodeMissingDtls = "An employee with employment termination payments has no ETP code. Enter the ETP details for the employee.";
        public const string EmployeePaymentSummaryInfo_EtpCodeMissingTitle = "ETP code missing";
        public const string EmployeePaymentSummaryInformation_BenefitTypeMultiple_Information = "A multiple benefit applies when another ETP was paid in an earlier year for the same termination.";

        /// <summary>
        /// These names follow Enum_&lt;type&gt;_&lt;member&gt;. Because LanguageLookup matches the
        /// whole field name, a text is found only for the exact spelling used here.
        /// </summary>
        public const string Enum_ComplianceRegion_AU_FullName = "Australia";
        public const string Enum_EmploymentType_Individual = "Individual non-business";
        public const string Enum_EmploymentType_LabourHire = "Labour hire";
        public const string Enum_EmploymentType_Other = "Other";
        public const string Enum_SuperannuationContributionBasis_SuperannuationGuarantee = "Superannuation guarantee";
        public const string Enum_SuperannuationContributionBasis_EmployerAdditional = "Employer additional";
        public const string Enum_SuperannuationContributionBasis_Productivity = "Productivity";
        public const string Enum_SuperannuationContributionBasis_Redundancy = "Redundancy";
        public const string Enum_SuperannuationContributionBasis_EmployeeAdditional = "Employee additional";
        public const string Enum_SuperannuationContributionBasis_Spouse = "Spouse";
        public const string Enum_SuperannuationContributionBasis_SalarySacrifice = "Salary sacrifice";

        /// <summary>
        /// This text has no placeholder and states its amount literally, so changing the amount
        /// means editing the wording.
        /// </summary>
        public const string Enum_ValidationCodes_EmployeePaymentSummary_FringeBenefitAmountMinimum = "Reportable fringe benefit amounts of $2,000 or less are not reported. The amounts of the employees concerned have been set to zero.";
        /// <summary>
        /// Two placeholders: {0} is the start of the allowed range and {1} is its end. The caller
        /// formats both.
        /// </summary>
        public const string Enum_ValidationCodes_EtpDetails_PaymentDateOutsideCurrentPayrollYear = "The ETP payment date must be between {0} and {1}.";
        public const string Enum_ValidationCodes_PaymentSummary_ETPTaxFreeAmountWithoutETPTaxableAmount = "There is an ETP tax-free component but no ETP taxable component.";
        public const string Enum_ValidationCodes_PaymentSummary_ETPTaxGreaterThanETPTaxableAmounts = "The ETP tax withheld is greater than the ETP taxable component.";
        public const string Enum_ValidationCodes_PaymentSummary_InvalidTerminationAndRedundancyAmountsForLumpSumA = "Lump Sum A has both a termination and a redundancy amount. Only one of them can be reported.";
        /// <summary>
        /// {0} takes the name of the payment summary field that has no description.
        /// </summary>
        public const string Enum_ValidationCodes_PaymentSummary_NameablePaymentSummaryFieldRequiresDescription = "Enter a description for the {0} payment summary field.";
        public const string Enum_ValidationCodes_PaymentSummary_TaxGreaterThanTaxableAmounts = "The total tax withheld is greater than the taxable amounts.";

        /// <summary>
        /// {0} names what the payroll category is already linked to.
        /// </summary>
        public const string PaymentSummaryAssistant_Fields_InUseByTooltip = "This payroll category is already linked to {0}.";
        /// <summary>
        /// These PaymentSummary_ messages take no arguments. Each one tells the user where to
        /// correct the data.
        /// </summary>
        public const string PaymentSummary_CountryAustralia = "An employee with the state OTH has Australia as the country. Enter the employee's overseas country.";
        public const string PaymentSummary_DateOfBirthMissing = "An employee with employment termination payments has no date of birth. Enter the date of birth on the employee's card.";
        public const string PaymentSummary_FbtOtherCaption = "Other reportable fringe benefits";
        public const string PaymentSummary_FbtStandardCaption = "Reportable fringe benefits";
        public const string PaymentSummary_FolderPath_Warning = "Choose the folder to save the payment summaries in.";
        public const string PaymentSummary_NoCity = "An employee has no suburb or town. Enter it on the employee's card.";
        public const string PaymentSummary_NoCountry = "An employee with the state OTH has no country. Enter it on the employee's card.";
        public const string PaymentSummary_NoPostcode = "An employee has no postcode. Enter it on the employee's card.";
        public const string PaymentSummary_NoState = "An employee has no state. Enter it on the employee's card.";
        public const string PaymentSummary_NoStreet = "An employee has no street address. Enter it on the employee's card.";
        public const string PaymentSummary_NoTFN = "An employee has no tax file number. Enter it in the employee's payment summary information.";
        public const string PaymentSummary_NoneSelected = "No employees are selected. Select at least one employee.";
        public const string PaymentSummary_Empdupe_NameTooLong = "The file name or folder name is too long. Choose a shorter one.";
        /// <summary>
        /// A file dialog filter made of description|pattern pairs joined by pipes. The number of
        /// pipes must stay odd; there are three here for two pairs.
        /// </summary>
        public const string PayrollPaymentsSummary_SaveFileFilter = "EMPDUPE files (*.A01)|*.A01|All files (*.*)|*.*";
        public const string PayrollPaymentSummary_ReportableSuperAmountsWarning_Message = "Reportable employer superannuation amounts are saved as whole dollars. Check the amounts before you continue.";
        public const string PayrollPaymentSummary_ReportableSuperAmountsWarning_TitleCaption = "Reportable employer superannuation";
        public const string SingleTouchPayroll_CompanyInfoPageMessage = "Enter the details of the business that reports the payroll.";

        /// <summary>
        /// The CommonBusinessRules texts take the property's display name as {0}.
        /// </summary>
        public const string CommonBusinessRules_Required = "{0} is required.";
        /// <summary>
        /// The length, minimum and maximum texts also need the limit as {1}; with only one
        /// argument, formatting throws.
        /// </summary>
        public const string CommonBusinessRules_StringMaxLength = "{0} cannot be longer than {1} characters.";
        public const string CommonBusinessRules_MinimumValue = "{0} cannot be less than {1}.";
        public const string CommonBusinessRules_MaximumValue = "{0} cannot be more than {1}.";
        public const string CommonBusinessRules_RegularExpression = "{0} is not in the right format.";
        public const string CommonBusinessRules_Email = "{0} is not a valid email address.";
        /// <summary>
        /// Unlike the common rules above, this text has no placeholder, so it reads the same
        /// whichever property it is reported for.
        /// </summary>
        public const string PayrollBusinessRules_TaxFileNumber = "The tax file number is not valid.";
    }
}
