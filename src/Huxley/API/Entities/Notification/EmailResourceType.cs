namespace VALNEVIK.Huxley.API.Entities.Notification
{
    /// <summary>
    /// What a message carries: Memory for a message built by the program with its attachments,
    /// PaymentSummary for the online service to attach the employee's payment summary itself.
    /// </summary>
    public enum EmailResourceType
    {
        Memory,
        PaymentSummary
    }
}
