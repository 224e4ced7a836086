/*
 * The four regions passed, together with a product code, into a company file's product profile.
 */
namespace VALNEVIK.Huxley.API.Configuration
{
    public enum ComplianceRegion
    {
        Australia,
        NewZealand,
        SouthAfrica,
        UnitedStates
    }
}
