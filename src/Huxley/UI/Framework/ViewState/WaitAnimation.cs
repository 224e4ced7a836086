using System;
using System.Windows.Forms;

namespace VALNEVIK.Huxley.UI.Framework.ViewState
{
    /// <summary>
    /// The busy state of a window: a wait cursor and, when asked, the window disabled until
    /// disposed.
    /// </summary>
    public sealed class WaitAnimation : IDisposable
    {
        private readonly Cursor _cursor;
        private readonly Form _disabledForm;

        public WaitAnimation(Control owner, bool disableForm)
        {
            _cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            var form = owner?.FindForm() ?? Form.ActiveForm;
            if (disableForm && form != null && form.Enabled)
            {
                _disabledForm = form;
                form.Enabled = false;
            }
        }

        public void Dispose()
        {
            if (_disabledForm != null)
            {
                _disabledForm.Enabled = true;
            }
            Cursor.Current = _cursor;
        }
    }
}
