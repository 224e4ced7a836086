/*
 * Holds one selectable superannuation row for a payment summary assistant, keyed by a contribution
 * basis, and implements IUICheckable. The constructor sets ContributionBasisCode. Its private
 * setter stores the basis and derives Type from _superannuationContributionBasisMap in the same
 * step. ContributionBasisDescription turns that basis into localized text from the Languages
 * resources. Checked starts true and ReadOnly starts false.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.UI.API;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Services;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using VALNEVIK.Huxley.UI.Resources;
using VALNEVIK.Huxley.UtilityFramework.DependencyInjection;

using SuperannuationPayrollCategoryType = VALNEVIK.Huxley.API.Enums.SuperannuationPaymentSummaryFieldPayrollCategoryType;
using IUISuperannuationFund = VALNEVIK.Huxley.UI.Model.Facades.PaysProcessing.IUISuperannuationFund;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIPaymentSummaryAssistantSuperannuationPayrollCategorySummary : IUICheckable
    {
        private bool _checked = true;
        private SuperannuationPayrollCategoryType _type;
        private SuperannuationContributionBasis _contributionBasisCode;

        /// <summary>
        /// Folds seven contribution bases into three types. The four employer bases become
        /// EmployerCompulsory, EmployeeAdditional and SpouseEmployerOnly become
        /// EmployeeNonCompulsory, and SubAmountEmployee becomes SalarySacrifice. A basis outside
        /// these keys makes the indexer throw KeyNotFoundException.
        /// </summary>
        private readonly IDictionary<SuperannuationContributionBasis, SuperannuationPayrollCategoryType>
          _superannuationContributionBasisMap
            = new Dictionary<SuperannuationContributionBasis, SuperannuationPayrollCategoryType>
                {
                    {SuperannuationContributionBasis.EmployerStatutory, SuperannuationPayrollCategoryType.EmployerCompulsory},
                    {SuperannuationContributionBasis.EmployerAdditional, SuperannuationPayrollCategoryType.EmployerCompulsory},
                    {SuperannuationContributionBasis.EmployerProductivity, SuperannuationPayrollCategoryType.EmployerCompulsory},
                    {SuperannuationContributionBasis.EmployerRedundancy, SuperannuationPayrollCategoryType.EmployerCompulsory},
                    {SuperannuationContributionBasis.EmployeeAdditional, SuperannuationPayrollCategoryType.EmployeeNonCompulsory},
                    {SuperannuationContributionBasis.SpouseEmployerOnly, SuperannuationPayrollCategoryType.EmployeeNonCompulsory},
                    {SuperannuationContributionBasis.SubAmountEmployee, SuperannuationPayrollCategoryType.SalarySacrifice}
                };

        public string Description { get; set; }
        public int Id { get; set; }

        /// <summary>
        /// Setting this directly replaces the type derived from the basis without touching
        /// ContributionBasisCode, so the two can then disagree.
        /// </summary>
        public SuperannuationPayrollCategoryType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Switches on ContributionBasisCode and returns an empty string for a basis that no case
        /// matches. EmployerStatutory shows the SuperannuationGuarantee text and SubAmountEmployee
        /// shows the SalarySacrifice text.
        /// </summary>
        public string ContributionBasisDescription
        {
            get
            {
                var contributionBasisDescription = "";
                switch (ContributionBasisCode)
                {
                    case SuperannuationContributionBasis.EmployerStatutory:
                        contributionBasisDescription = Languages.Enum_SuperannuationContributionBasis_SuperannuationGuarantee;
                        break;
                    case SuperannuationContributionBasis.EmployerAdditional:
                        contributionBasisDescription = Languages.Enum_SuperannuationContributionBasis_EmployerAdditional;
                        break;
                    case SuperannuationContributionBasis.EmployerProductivity:
                        contributionBasisDescription = Languages.Enum_SuperannuationContributionBasis_Productivity;
                        break;
                    case SuperannuationContributionBasis.EmployerRedundancy:
                        contributionBasisDescription = Languages.Enum_SuperannuationContributionBasis_Redundancy;
                        break;
                    case SuperannuationContributionBasis.EmployeeAdditional:
                        contributionBasisDescription = Languages.Enum_SuperannuationContributionBasis_EmployeeAdditional;
                        break;
                    case SuperannuationContributionBasis.SpouseEmployerOnly:
                        contributionBasisDescription = Languages.Enum_SuperannuationContributionBasis_Spouse;
                        break;
                    case SuperannuationContributionBasis.SubAmountEmployee:
                        contributionBasisDescription = Languages.Enum_SuperannuationContributionBasis_SalarySacrifice;
                        break;
                }
                return contributionBasisDescription;
            }
        }

        public SuperannuationContributionBasis ContributionBasisCode
        {
            get { return _contributionBasisCode; }
            // Private, so only the constructor sets the basis. Keeping both assignments here means
            // each basis assignment recomputes _type.
            private set
            {
                _contributionBasisCode = value;
                _type = _superannuationContributionBasisMap[value];
            }
        }

        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }

        /// <summary>
        /// An auto-property, so it starts false while Checked starts true.
        /// </summary>
        public bool ReadOnly { get; set; }

        public UIPaymentSummaryAssistantSuperannuationPayrollCategorySummary(int id, string description, SuperannuationContributionBasis contributionBasisCode)
        {

            Id = id;
            Description = description;
            // Assigned through the property rather than the field, so Type is derived here, and an
            // unmapped basis throws from this constructor. Example: EmployerProductivity gives
            // Type EmployerCompulsory and the Productivity description.
            ContributionBasisCode = contributionBasisCode;

        }
    }
}
