/*
 * Pairs a product code with a compliance region as a value that never changes after construction.
 * It has no behaviour of its own.
 */
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Model.Context
{
    public class UIProductProfile : IUIProductProfile
    {
        public UIProductProfile(ProductCode productCode, ComplianceRegion complianceRegion)
        {
            ProductCode = productCode;
            ComplianceRegion = complianceRegion;
        }

        public ProductCode ProductCode { get; }

        public ComplianceRegion ComplianceRegion { get; }
    }
}
