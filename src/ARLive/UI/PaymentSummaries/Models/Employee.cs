namespace VALNEVIK.ARLive.UI.PaymentSummaries.Models
{
    using VALNEVIK.Huxley.UI.API.Base;

    /// <summary>
    /// Represents a Employee object showcasing happy flow.
    /// </summary>
    public class Employee : IUICheckable
    {
        /// <summary>
        /// Identity and name are fixed at construction. Only the check and read-only state change
        /// afterwards.
        /// </summary>
        private readonly int _employeeId;
        private readonly string _employeeName;

        /// <summary>
        /// Initialize the Employee domain model with <paramref name="employeeName"/>, <paramref name="employeeId"/> and <paramref name="isChecked"/> value.
        /// </summary>
        /// <param name="employeeName">Name of the employee.</param>
        /// <param name="employeeId">The unique identifier of the employee.</param>
        /// <param name="isChecked">The flag to checked or unchecked the current employee Entity.</param>
        public Employee(string employeeName, int employeeId, bool isChecked)
        {
            _employeeName = employeeName;
            _employeeId = employeeId;
            // The initial selection state comes from the caller. The ReadOnly flag defaults to
            // false.
            Checked = isChecked;
        }

        /// <summary>
        /// Gets the name of the Employee Name.
        /// </summary>
        public string EmployeeName
        {
            get { return _employeeName; }
        }

        /// <summary>
        /// Gets the unique identifier of the Employee Object.
        /// </summary>
        public int EmployeeId
        {
            get { return _employeeId; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [checked].
        /// </summary>
        public bool Checked { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Employee" /> is readonly.
        /// </summary>
        public bool ReadOnly { get; set; }
    }
}
