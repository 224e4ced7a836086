// Part of the company file server stand-in (stands in for the server that holds company files).
using System;
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    /// <summary>
    /// A specification is in force for the payroll year its effective date falls in.
    /// </summary>
    public class ElectronicReportingSpecification : Entity, IElectronicReportingSpecification
    {
        public string Version { get; set; }
        public DateTime EffectiveDate { get; set; }
        public int ElectronicReportingSpecificationDataTemplateId { get; set; }
    }
}
