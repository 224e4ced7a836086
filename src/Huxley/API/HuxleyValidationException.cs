using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.Huxley.API
{
    /// <summary>
    /// Thrown by a service that refuses to save because the data breaks its rules.
    /// </summary>
    public class HuxleyValidationException : Exception
    {
        public HuxleyValidationException(IEnumerable<IValidationResult> validationResults)
            : base(string.Join(Environment.NewLine, validationResults.Select(r => r.Message)))
        {
            ValidationResults = validationResults.ToList();
        }

        public IList<IValidationResult> ValidationResults { get; private set; }
    }
}
