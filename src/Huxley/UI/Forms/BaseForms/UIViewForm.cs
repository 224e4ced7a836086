/*
 * Hosts a BaseViewContainer in a window sized from the view. The view fills the client area, and a
 * bottom button panel and a top tool strip are added only when FormProperties asks for them, each
 * adding its height. The buttons, the tool strip's Help and F1 all lead back to the view, and
 * later changes to FormProperties update the OK text and the button states through its Changed
 * event. CloseView records whether OK caused the close, and the view can refuse in OnFormClosing.
 * Result gives ReturnValue only after an OK close that went through.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Forms.BaseForms
{
    /// <summary>
    /// The window that hosts a view: its caption, a tool strip (Help and the items of the view's
    /// MergeToolStrip) and the OK, Cancel and Help buttons its FormProperties ask for. OK asks the
    /// view (OnOkClicked); the window hands back the view's ReturnValue when OK closed it.
    /// </summary>
    public class UIViewForm : Form
    {
        private readonly BaseViewContainer _view;
        private readonly Button _okButton;
        private readonly Button _cancelButton;
        /// <summary>
        /// Set by CloseView and cleared when the view refuses the close, so Result gives null after
        /// a close that did not happen.
        /// </summary>
        private bool _closedByOk;

        public UIViewForm(BaseViewContainer view)
        {
            _view = view;
            var properties = view.FormProperties;
            Text = properties.FormCaption ?? string.Empty;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            KeyPreview = true;
            // Read before Dock = Fill, so the view's own size, not the form's, sets the client
            // size.
            var clientSize = view.Size;
            view.Dock = DockStyle.Fill;
            Controls.Add(view);

            var buttons = properties.FormButtonsState;
            if (buttons != FormButtonsStates.None)
            {
                // Right-to-left flow puts the first button added at the right edge: Cancel, then
                // OK to its left, then Help.
                var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(8, 6, 8, 6) };
                if ((buttons & FormButtonsStates.Cancel) != 0)
                {
                    _cancelButton = AddButton(panel, "btnCancel", "Cancel", () => CloseView(false));
                    // Makes Escape act like the Cancel button.
                    CancelButton = _cancelButton;
                    // Mono gives the cancel button DialogResult.Cancel, which would close the window a second time.
                    _cancelButton.DialogResult = DialogResult.None;
                }
                if ((buttons & FormButtonsStates.Ok) != 0)
                {
                    // Keeps the field so ApplyButtonState can update this button later.
                    _okButton = AddButton(panel, "btnOk", properties.ButtonTextOk, OnOkClicked);
                }
                if ((buttons & FormButtonsStates.Help) != 0)
                {
                    AddButton(panel, "btnHelp", "&Help", view.RequestHelp);
                }
                Controls.Add(panel);
                // For example, a 400×300 view with buttons gets a 400×340 client area.
                clientSize.Height += panel.Height;
            }

            if (properties.ShowToolStrip)
            {
                var strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
                // The items are moved rather than shared: each is removed from the view's strip
                // before it is added here. ToList takes a snapshot first, so removing items does
                // not change the collection being looped over. A null MergeToolStrip gives an
                // empty list.
                foreach (var item in properties.MergeToolStrip?.Items.Cast<ToolStripItem>().ToList() ?? new List<ToolStripItem>())
                {
                    properties.MergeToolStrip.Items.Remove(item);
                    strip.Items.Add(item);
                    // Lays the strip out again when a moved item is shown or hidden.
                    item.AvailableChanged += (s, e) => strip.PerformLayout();
                }
                strip.Items.Add(new ToolStripButton("Help", null, (s, e) => view.RequestHelp()) { Alignment = ToolStripItemAlignment.Right });
                Controls.Add(strip);
                clientSize.Height += strip.Height;
            }

            ClientSize = clientSize;
            // Applies the state once now, then again on every Changed event.
            ApplyButtonState();
            properties.Changed += (s, e) => ApplyButtonState();
            HelpRequested += (s, e) =>
            {
                view.RequestHelp();
                // Marks F1 as handled once the view has been asked for help.
                e.Handled = true;
            };
        }

        /// <summary>
        /// What the view handed back; null when the window was not closed by OK.
        /// </summary>
        public object Result
        {
            get { return _closedByOk ? _view.FormProperties.ReturnValue : null; }
        }

        /// <summary>
        /// Closes the window, as OK or as Cancel; the view may still refuse the close.
        /// </summary>
        public void CloseView(bool ok)
        {
            _closedByOk = ok;
            // A modal window closes when DialogResult is set, and a modeless one needs Close;
            // either way the close goes through OnFormClosing.
            if (Modal)
            {
                // OK uses the DialogResult the view chose, OK by default; any other close gives
                // Cancel.
                DialogResult = ok ? _view.FormProperties.DialogResult : DialogResult.Cancel;
            }
            else
            {
                Close();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The view sees the same args, so its Cancel decides whether the window closes.
            _view.OnFormClosing(e);
            if (e.Cancel)
            {
                _closedByOk = false;
                // Clears the result of the refused close, so it does not carry over to a later
                // close.
                DialogResult = DialogResult.None;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _view.OnFormClosed(e);
            base.OnFormClosed(e);
        }

        private void OnOkClicked()
        {
            var args = new ButtonClickedArgs();
            _view.OnOkClicked(args);
            // The view decides through CloseForm whether OK closes the window.
            if (args.CloseForm)
            {
                CloseView(true);
            }
        }

        private void ApplyButtonState()
        {
            if (_okButton != null)
            {
                _okButton.Text = _view.FormProperties.ButtonTextOk;
                _okButton.Enabled = _view.FormProperties.ButtonEnabledOk;
            }
            if (_cancelButton != null)
            {
                _cancelButton.Enabled = _view.FormProperties.ButtonEnabledCancel;
            }
        }

        private static Button AddButton(Control panel, string name, string text, System.Action click)
        {
            var button = new Button { Name = name, Text = text, Size = new Size(80, 25) };
            button.Click += (s, e) => click();
            panel.Controls.Add(button);
            return button;
        }
    }
}
