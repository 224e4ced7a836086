/*
 * Tells whether the forms were printed; IFormsFactory raises PrintingCompleted with it before
 * PrintForms returns.
 */
using System;

namespace VALNEVIK.Huxley.RF.API.FormTemplates
{
    public class PrintingStatusChangedEventArgs : EventArgs
    {
        public PrintingStatusChangedEventArgs(bool hasPrinted)
        {
            HasPrinted = hasPrinted;
        }

        public bool HasPrinted { get; private set; }
    }
}
