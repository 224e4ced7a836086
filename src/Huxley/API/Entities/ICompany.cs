namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The company record. Address is a free-text block: street lines, "Suburb STATE postcode", country.
    /// </summary>
    public interface ICompany
    {
        string CompanyName { get; }
        string Address { get; }
        string PhoneNumber { get; }
        string FaxNumber { get; }
        string Email { get; }
        string ABN { get; }
        string ABNBranch { get; }
    }
}
