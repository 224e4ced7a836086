// Part of the company file server stand-in (stands in for the server that holds company files).
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.StandIns.CompanyFileServer.Entities;

namespace VALNEVIK.StandIns.CompanyFileServer.Services
{
    public class EmployeePayrollDetailsService : IEmployeePayrollDetailsService
    {
        private readonly CompanyFileServer _server;

        public EmployeePayrollDetailsService(CompanyFileServer server)
        {
            _server = server;
        }

        public IEmployeePayrollDetails GetItemById(int id) => CompanyFileJson.Copy(_server.PayrollDetails(id));

        public IEmployeePayrollDetails GetEmployeePayrollDetailsByEmployee(int employeeId)
        {
            return CompanyFileJson.Copy(_server.File.PayrollDetails.FirstOrDefault(d => d.EmployeeId == employeeId));
        }

        /// <summary>
        /// Checks the tax file number and payslip email, then saves.
        /// </summary>
        public void UpdateItem(IEmployeePayrollDetails item)
        {
            RuleCheck.ThrowIfAny(RuleCheck.Check(item, _server.File.PayrollDetailsRules));
            var details = (EmployeePayrollDetails)CompanyFileJson.Copy(item);
            if (details.IsNew)
            {
                details.Id = CompanyFileServer.NextId(_server.File.PayrollDetails);
            }
            _server.File.PayrollDetails.RemoveAll(d => d.Id == details.Id);
            _server.File.PayrollDetails.Add(details);
            _server.Save();
            item.Id = details.Id;
        }

        public IEnumerable<IBusinessRuleDescriptor> GetValidationRules(Type entityType)
        {
            return typeof(IEmployeePayrollDetails).IsAssignableFrom(entityType)
                ? _server.File.PayrollDetailsRules
                : Enumerable.Empty<IBusinessRuleDescriptor>();
        }
    }
}
