using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.API.Core.Validation
{
    /// <summary>
    /// A service that supplies the business rules of the entity types it handles.
    /// </summary>
    public interface IValidationService
    {
        IEnumerable<IBusinessRuleDescriptor> GetValidationRules(Type entityType);
    }
}
