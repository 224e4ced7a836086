namespace VALNEVIK.Huxley.API.ValueObjects
{
    /// <summary>
    /// Link from a payment summary field to a payroll category.
    /// </summary>
    public interface IPayrollCategoryRef
    {
        int PayrollCategoryId { get; set; }
        int PayrollCategoryTypeEnumAsInt { get; }
    }
}
