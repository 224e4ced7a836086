/*
 * Names the form that a batch renders. Because it does not override equality, two instances with
 * the same type are separate PrintForms dictionary keys.
 */
namespace VALNEVIK.Huxley.RF.API.FormTemplates
{
    public class FormTemplateDefinition
    {
        public FormTemplateDefinition(FormTemplateType formTemplateType)
        {
            FormTemplateType = formTemplateType;
        }

        public FormTemplateType FormTemplateType { get; private set; }
    }
}
