/*
 * Holds one selectable payroll category row for a payment summary assistant, with its standard
 * payment summary type and the values used to group it. The constructor passes the entity-level
 * category type through PayrollCategoryTypeMap into _type. GroupLabel and GroupOrder both branch
 * on that stored type, so all three stay consistent. Checked, ReadOnly and InUseByName are plain
 * state for the caller to set.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.UI.API;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Services;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using VALNEVIK.Huxley.UI.Resources;
using VALNEVIK.Huxley.UtilityFramework.DependencyInjection;
using PayrollCategoryTypeEnum = VALNEVIK.Huxley.API.Entities.PayrollAU.PayrollCategoryType;
using StdPayrollCategoryTypeEnum = VALNEVIK.Huxley.API.Enums.StandardPaymentSummaryFieldPayrollCategoryType;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIPaymentSummaryAssistantStandardPayrollCategorySummary
    {
        /// <summary>
        /// Covers four entity category types: Wage, Deduction, Tax and Superannuation. It is the
        /// only route from PresentationLayerCategoryType into _type. An entity type outside these
        /// four keys makes the dictionary indexer throw KeyNotFoundException, including when it
        /// comes through the constructor.
        /// </summary>
        public static readonly IDictionary<PayrollCategoryTypeEnum, StdPayrollCategoryTypeEnum> PayrollCategoryTypeMap = new
            Dictionary<PayrollCategoryTypeEnum, StdPayrollCategoryTypeEnum>
            {
                {PayrollCategoryTypeEnum.Wage, StandardPaymentSummaryFieldPayrollCategoryType.WagesAndSalariesAndAllowances},
                {PayrollCategoryTypeEnum.Deduction, StandardPaymentSummaryFieldPayrollCategoryType.Deductions},
                {PayrollCategoryTypeEnum.Tax, StandardPaymentSummaryFieldPayrollCategoryType.Tax},
                {PayrollCategoryTypeEnum.Superannuation, StandardPaymentSummaryFieldPayrollCategoryType.SuperannuationContribution}
            };

        private StandardPaymentSummaryFieldPayrollCategoryType _type;
        private bool _readOnly;
        /// <summary>
        /// Rows start checked, ReadOnly starts false and InUseByName starts as an empty string.
        /// </summary>
        private bool _checked = true;
        private string _inUseByName = "";

        public UIPaymentSummaryAssistantStandardPayrollCategorySummary(
          int id, string description, PayrollCategoryTypeEnum type)
        {
            Id = id;
            Description = description;
            PresentationLayerCategoryType = type;
        }

        public int Id { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Unlike the constructor path, this setter accepts any standard type. That includes
        /// LumpSumPaymentA and EmploymentTerminationPayments, which the map never produces.
        /// </summary>
        public StandardPaymentSummaryFieldPayrollCategoryType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Write-only: it translates the value and stores the result, so the current value is read
        /// back through Type.
        /// </summary>
        public PayrollCategoryTypeEnum PresentationLayerCategoryType
        {
            set { _type = PayrollCategoryTypeMap[value]; }
        }

        /// <summary>
        /// LumpSumPaymentA and EmploymentTerminationPayments share the "Wages" label with
        /// WagesAndSalariesAndAllowances. A type that matches none of the four checks gives an
        /// empty string. Example: a Tax entity category maps to Tax and reads "Taxes".
        /// </summary>
        public virtual string GroupLabel
        {
            get
            {
                var groupLabel = "";
                if ((_type == StandardPaymentSummaryFieldPayrollCategoryType.WagesAndSalariesAndAllowances) ||
                  (_type == StandardPaymentSummaryFieldPayrollCategoryType.LumpSumPaymentA) ||
                  (_type == StandardPaymentSummaryFieldPayrollCategoryType.EmploymentTerminationPayments))
                {
                    groupLabel = "Wages";
                }
                if (_type == StandardPaymentSummaryFieldPayrollCategoryType.Deductions)
                {
                    groupLabel = "Deductions";
                }
                if (_type == StandardPaymentSummaryFieldPayrollCategoryType.SuperannuationContribution)
                {
                    groupLabel = "Superannuation";
                }
                if (_type == StandardPaymentSummaryFieldPayrollCategoryType.Tax)
                {
                    groupLabel = "Taxes";
                }
                return groupLabel;
            }
        }

        /// <summary>
        /// Uses the same type groups as GroupLabel and returns 1, 3, 4 or 5, with 0 for any other
        /// type. Example: a Superannuation entity category maps to SuperannuationContribution and
        /// gives 4.
        /// </summary>
        public virtual int GroupOrder
        {
            get
            {
                if ((_type == StandardPaymentSummaryFieldPayrollCategoryType.WagesAndSalariesAndAllowances) ||
                  (_type == StandardPaymentSummaryFieldPayrollCategoryType.LumpSumPaymentA) ||
                  (_type == StandardPaymentSummaryFieldPayrollCategoryType.EmploymentTerminationPayments))
                    return 1;
                if (_type == StandardPaymentSummaryFieldPayrollCategoryType.Deductions)
                    return 3;
                if (_type == StandardPaymentSummaryFieldPayrollCategoryType.SuperannuationContribution)
                    return 4;
                if (_type == StandardPaymentSummaryFieldPayrollCategoryType.Tax)
                    return 5;
                return 0;
            }
        }

        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }
        public string InUseByName
        {
            get { return _inUseByName; }
            set { _inUseByName = value; }
        }
    }
}
