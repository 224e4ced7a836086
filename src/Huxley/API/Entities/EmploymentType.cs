/*
 * Employment bases that the employee card offers in its employment basis list.
 */
namespace VALNEVIK.Huxley.API.Entities
{
    public enum EmploymentType
    {
        Individual,
        LabourHire,
        Other
    }
}
