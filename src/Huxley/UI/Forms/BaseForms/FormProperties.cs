using System;
using System.Windows.Forms;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Forms.BaseForms
{
    /// <summary>
    /// How the window hosting a view looks and what the view hands back; the window follows
    /// changes made while it is shown.
    /// </summary>
    public class FormProperties
    {
        private bool _buttonEnabledOk = true;
        private bool _buttonEnabledCancel = true;
        private string _buttonTextOk = "OK";

        public event EventHandler Changed;

        public string FormCaption { get; set; }

        public FormButtonsStates FormButtonsState { get; set; }

        /// <summary>
        /// The result of the window when OK closes it.
        /// </summary>
        public DialogResult DialogResult { get; set; } = DialogResult.OK;

        public bool ShowToolStrip { get; set; }

        /// <summary>
        /// A tool strip of the view whose items the window shows in its own tool strip.
        /// </summary>
        public ToolStrip MergeToolStrip { get; set; }

        public string ButtonTextLeftCustom { get; set; }

        /// <summary>
        /// What the view hands back to the one that opened it when OK closes it.
        /// </summary>
        public object ReturnValue { get; set; }

        public string ButtonTextOk
        {
            get { return _buttonTextOk; }
            set { _buttonTextOk = value; OnChanged(); }
        }

        public bool ButtonEnabledOk
        {
            get { return _buttonEnabledOk; }
            set { _buttonEnabledOk = value; OnChanged(); }
        }

        public bool ButtonEnabledCancel
        {
            get { return _buttonEnabledCancel; }
            set { _buttonEnabledCancel = value; OnChanged(); }
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
