namespace VALNEVIK.Huxley.RF.API.FormTemplates
{
    /// <summary>
    /// Payment summary forms; each original form is followed by its amended (Asp) form.
    /// </summary>
    public enum FormTemplateType
    {
        Inb,
        InbAsp,
        Ps1998,
        Ps1998Asp,
        Ps2278,
        Ps2278Asp,
        FbtTypeA,
        FbtTypeAsp
    }
}
