/*
 * A dated, versioned specification that points by id to its data template.
 */
using System;

namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface IElectronicReportingSpecification : IEntity
    {
        string Version { get; set; }
        DateTime EffectiveDate { get; set; }
        int ElectronicReportingSpecificationDataTemplateId { get; set; }
    }
}
