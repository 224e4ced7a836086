using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;

namespace VALNEVIK.Huxley.RF.API.FormTemplates
{
    /// <summary>
    /// Renders forms. PrintForms sends them to the printer and raises PrintingCompleted with
    /// PrintingStatusChangedEventArgs before it returns; StartGeneratePdfForm writes the PDF file
    /// before it returns.
    /// </summary>
    public interface IFormsFactory
    {
        event EventHandler PrintingCompleted;

        void PrintForms(Dictionary<FormTemplateDefinition, IEnumerable<FormPrintingParams>> formsBatch);

        void StartGeneratePdfForm(FormTemplateDefinition template, IEnumerable<FormPrintingParams> forms, string fileName);
    }
}
