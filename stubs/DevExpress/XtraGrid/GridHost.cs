// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// The DataGridView inside a GridControl. Tab is left to the view, which skips cells that take no
    /// tab stop; keys pressed in a cell editor are reported through EditorKeyDown.
    /// </summary>
    internal class GridHost : DataGridView
    {
        public GridHost()
        {
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowUserToOrderColumns = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            ShowCellToolTips = false;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.FixedSingle;
            Dock = DockStyle.Fill;
        }

        public Func<bool, bool> TabHandler { get; set; }

        public Action<KeyEventArgs> EditorKeyDown { get; set; }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (IsCurrentCellInEditMode)
                EditorKeyDown?.Invoke(new KeyEventArgs(keyData));
            return HandleKey(keyData) || base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab && !e.Control && !e.Alt && TabHandler != null)
                return TabHandler(!e.Shift);
            return base.ProcessDataGridViewKey(e);
        }

        /// <summary>Mono gives Tab, Enter and Escape to the editor itself, so they are caught there too.</summary>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyDown -= OnEditorKeyDown;
            e.Control.KeyDown += OnEditorKeyDown;
            base.OnEditingControlShowing(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (IsCurrentCellInEditMode)
                EndEdit();
            base.OnLeave(e);
        }

        /// <summary>Tab goes to the view; Enter posts the editor's value and closes it, Escape drops the value.</summary>
        private bool HandleKey(Keys keyData)
        {
            if ((keyData & ~Keys.Shift) == Keys.Tab && TabHandler != null)
                return TabHandler((keyData & Keys.Shift) == 0);
            // Mono's CancelEdit leaves edit mode unannounced (the key then reaches the form), so the editor gets the cell's value back and closes.
            if (keyData == Keys.Escape && IsCurrentCellInEditMode && EditingControl != null)
                EditingControl.Text = Convert.ToString(CurrentCell.Value);
            return (keyData == Keys.Enter || keyData == Keys.Escape) && IsCurrentCellInEditMode && EndEdit();
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            EditorKeyDown?.Invoke(e);
            var key = e.KeyData;
            if ((key & ~Keys.Shift) != Keys.Tab && key != Keys.Enter && key != Keys.Escape)
                return;
            e.Handled = e.SuppressKeyPress = true;
            BeginInvoke((Action)(() => HandleKey(key)));
        }
    }
}
