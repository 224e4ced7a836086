using VALNEVIK.Huxley.API.Configuration;

namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// The product edition the company file runs under and its compliance region.
    /// </summary>
    public interface IUIProductProfile
    {
        ProductCode ProductCode { get; }

        ComplianceRegion ComplianceRegion { get; }
    }
}
