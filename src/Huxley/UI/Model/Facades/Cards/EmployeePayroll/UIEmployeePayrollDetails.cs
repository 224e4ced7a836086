/*
 * Wraps an employee payroll details entity so its fields can be bound and validated. Each property
 * reads and writes straight through to the business object, so edits change the entity at once and
 * show up in the inherited value-based dirty check. Validation uses the rules the context holds
 * for this type, plus the payroll details service's rules converted into UI rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Framework.BusinessRules;
using VALNEVIK.Huxley.UI.Model.Facades.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Cards.EmployeePayroll
{
    /// <summary>
    /// The payroll details of an employee card; its rules come from the payroll details service.
    /// </summary>
    public class UIEmployeePayrollDetails : UIEntity<IEmployeePayrollDetails>
    {
        public UIEmployeePayrollDetails(IEmployeePayrollDetails employeePayrollDetails) : base(employeePayrollDetails)
        {
        }

        /// <summary>
        /// The facade property has a different name from the entity property, so this attribute
        /// ties it to TaxFileNumber, whose entity rules then apply.
        /// </summary>
        [BusinessEntityPropertyMapping("TaxFileNumber")]
        public string TaxFileNum
        {
            get { return BusinessObject.TaxFileNumber; }
            set { BusinessObject.TaxFileNumber = value; }
        }

        public EmploymentType EmploymentBasis
        {
            get { return BusinessObject.EmploymentBasis; }
            set { BusinessObject.EmploymentBasis = value; }
        }

        public DateTime? TerminationDate
        {
            get { return BusinessObject.TerminationDate; }
            set { BusinessObject.TerminationDate = value; }
        }

        public DateTime? DateOfBirth
        {
            get { return BusinessObject.DateOfBirth; }
            set { BusinessObject.DateOfBirth = value; }
        }

        public string PaySlipEmail
        {
            get { return BusinessObject.PaySlipEmail; }
            set { BusinessObject.PaySlipEmail = value; }
        }

        protected override object GetValidator()
        {
            // Reached only through ValidationService, when no validator has been set and a context
            // exists.
            return Context.CreateService<IEmployeePayrollDetailsService>(false);
        }

        protected override IEnumerable<IUIBusinessRuleDescriptor> ExtendUIRules(IEnumerable<IUIBusinessRuleDescriptor> uiRules)
        {
            var rules = base.ExtendUIRules(uiRules).ToList();
            // Reading ValidationService may call GetValidator. When no service results, only the
            // rules passed in are returned.
            if (ValidationService != null)
            {
                // The service's rules are stated for the entity interface, so they are converted
                // against this facade type before being added.
                rules.AddRange(UIRuleConversion.ConvertBusRulesToUIRules(GetType(),
                    ValidationService.GetValidationRules(typeof(IEmployeePayrollDetails))));
            }

            return rules;
        }
    }
}
