// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    /// <summary>The DataGridView inside a GridControl; Tab is left to the view, which skips cells that take no tab stop.</summary>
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

        /// <summary>Tab goes to the view; Enter in an editor posts the value and closes the editor.</summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & ~Keys.Shift) == Keys.Tab && TabHandler != null)
                return TabHandler((keyData & Keys.Shift) == 0);
            if (keyData == Keys.Enter && IsCurrentCellInEditMode)
                return EndEdit();
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab && !e.Control && !e.Alt && TabHandler != null)
                return TabHandler(!e.Shift);
            return base.ProcessDataGridViewKey(e);
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.TextChanged -= OnEditingTextChanged;
            e.Control.TextChanged += OnEditingTextChanged;
            base.OnEditingControlShowing(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (IsCurrentCellInEditMode)
                EndEdit();
            base.OnLeave(e);
        }

        private void OnEditingTextChanged(object sender, EventArgs e)
        {
            if (IsCurrentCellInEditMode)
                NotifyCurrentCellDirty(true);
        }
    }
}
