// Stand-in for the DevExpress WinForms grid controls (commercial, not served here): the members
// the Factory Order forms use, written on plain Windows Forms (a DataGridView inside a Control).
namespace DevExpress.XtraGrid
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    public class GridControl : Control, ISupportInitialize
    {
        object oDataSource;
        BaseView oMainView;

        public GridControl()
        {
            Grid = new SelectGrid();
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Grid.BackgroundColor = System.Drawing.SystemColors.Window;
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.EditingControlShowing += (s, e) => { e.Control.KeyPress -= Editor_KeyPress; e.Control.KeyPress += Editor_KeyPress; };
            // A value that does not parse (or, in a text column, is no number for a spin column) puts the old value back.
            Grid.DataError += (s, e) => Revert();
            // For an invalid value DevExpress by default shows an error and keeps the editor open;
            // here the old value comes back with no message.
            Grid.CellValidating += (s, e) =>
            {
                double dVal;
                if (IsSpinColumn(e.ColumnIndex) && !double.TryParse(Convert.ToString(e.FormattedValue), out dVal)) { Revert(); e.Cancel = true; }
            };
            Controls.Add(Grid);
        }

        /// <summary>The grid that shows the rows (for tests: select rows and edit cells as a user would).</summary>
        public DataGridView Grid { get; private set; }

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public BaseView MainView
        {
            get { return oMainView; }
            set { oMainView = value; if (value != null) value.GridControl = this; }
        }
        /// <summary>
        /// Both return MainView here; in DevExpress FocusedView can be another view, such as a
        /// detail view that has focus.
        /// </summary>
        public BaseView FocusedView { get { return oMainView; } }
        public BaseView DefaultView { get { return oMainView; } }

        /// <summary>Reading it first commits a cell still being edited.</summary>
        public object DataSource
        {
            // This getter first commits a pending cell edit, while the DevExpress getter only
            // returns the object.
            get { CommitEdit(); return oDataSource; }
            set { oDataSource = value; Bind(); }
        }

        public void RefreshDataSource() { Bind(); }

        public void BeginInit() { }
        public void EndInit() { Bind(); }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            Grid.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }

        /// <summary>
        /// Only a DataView source is read by RowCount, GetDataRow and GetRowCellValue; a DataTable
        /// or any other list gives 0 rows and null here, while DevExpress reads any bound list.
        /// </summary>
        internal DataView View { get { return oDataSource as DataView; } }

        internal void CommitEdit()
        {
            if (!Grid.EndEdit()) Grid.EndEdit();
            if (Grid.BindingContext != null && oDataSource != null) Grid.BindingContext[oDataSource].EndCurrentEdit();
        }

        internal void ApplyReadOnly()
        {
            foreach (DataGridViewColumn oCol in Grid.Columns)
                oCol.ReadOnly = !((GridColumn)oCol.Tag).OptionsColumn.AllowEdit;
        }

        void Bind()
        {
            ColumnView oView = oMainView as ColumnView;
            Grid.DataSource = null;
            Grid.Columns.Clear();
            if (oView == null) return;
            GridView oGridView = oView as GridView;
            Grid.MultiSelect = oGridView != null && oGridView.OptionsSelection.MultiSelect;
            List<GridColumn> lstCols = new List<GridColumn>();
            foreach (GridColumn oCol in oView.Columns)
                if (oCol.Visible && oCol.VisibleIndex >= 0) lstCols.Add(oCol);
            lstCols.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            foreach (GridColumn oCol in lstCols)
            {
                // Every column is a plain text column, whatever its ColumnEdit; a
                // RepositoryItemSpinEdit only limits the keys that can be typed and rejects text
                // that is not a double, where DevExpress shows a spin editor.
                DataGridViewTextBoxColumn oDgvCol = new DataGridViewTextBoxColumn();
                oDgvCol.Name = oCol.Name;
                oDgvCol.HeaderText = oCol.Caption;
                oDgvCol.DataPropertyName = oCol.FieldName;
                oDgvCol.FillWeight = Math.Max(1, oCol.Width);
                oDgvCol.Tag = oCol;
                Grid.Columns.Add(oDgvCol);
            }
            Grid.DataSource = oDataSource;
            ApplyReadOnly();
        }

        /// <summary>Ends the edit with the old value; the grid gets the keyboard back from the closed editor.</summary>
        void Revert()
        {
            Grid.CancelEdit();
            if (Grid.IsHandleCreated) Grid.BeginInvoke(new MethodInvoker(() => Grid.Focus()));
        }

        bool IsSpinColumn(int iCol)
        {
            return iCol >= 0 && ((GridColumn)Grid.Columns[iCol].Tag).ColumnEdit is RepositoryItemSpinEdit;
        }

        void Editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Grid.CurrentCell != null && IsSpinColumn(Grid.CurrentCell.ColumnIndex)
                && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && ".-".IndexOf(e.KeyChar) < 0)
                e.Handled = true;
        }

        /// <summary>Ctrl+click toggles a row, Shift+click selects a range (Mono's grid gets both wrong).</summary>
        class SelectGrid : DataGridView
        {
            int iAnchor = -1;

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (!EndEdit()) EndEdit(); // a reverted bad value must not keep the click from moving
                HitTestInfo oHit = HitTest(e.X, e.Y);
                if (e.Button == MouseButtons.Left && oHit.RowIndex >= 0 && (ModifierKeys & (Keys.Control | Keys.Shift)) != 0)
                {
                    Focus();
                    if (!MultiSelect) CurrentCell = this[Math.Max(0, oHit.ColumnIndex), oHit.RowIndex];
                    else if ((ModifierKeys & Keys.Shift) != 0 && iAnchor >= 0 && iAnchor < RowCount)
                    {
                        ClearSelection();
                        for (int i = Math.Min(iAnchor, oHit.RowIndex); i <= Math.Max(iAnchor, oHit.RowIndex); i++) Rows[i].Selected = true;
                        return;
                    }
                    else Rows[oHit.RowIndex].Selected = !Rows[oHit.RowIndex].Selected;
                }
                else base.OnMouseDown(e);
                if (oHit.RowIndex >= 0) iAnchor = oHit.RowIndex;
            }

            // After the DataView resets (e.g. a new Sort), Mono leaves the current cell at column -1.
            protected override void OnCellLeave(DataGridViewCellEventArgs e)
            {
                if (e.ColumnIndex >= 0 && e.RowIndex < RowCount) base.OnCellLeave(e);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Columns;

    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }

        /// <summary>The grid's data source; reading it first commits a cell still being edited.</summary>
        public object DataSource { get { return GridControl == null ? null : GridControl.DataSource; } }

        /// <summary>Number of rows as shown.</summary>
        public int RowCount { get { return ShownRows == null ? 0 : ShownRows.Count; } }

        internal DataView ShownRows { get { return GridControl == null ? null : GridControl.View; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ColumnView : BaseView
    {
        public ColumnView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; private set; }

        /// <summary>Handles (row positions as shown) of the selected rows, ascending.</summary>
        public int[] GetSelectedRows()
        {
            List<int> lstRows = new List<int>();
            if (GridControl != null)
                foreach (DataGridViewRow oRow in GridControl.Grid.SelectedRows) lstRows.Add(oRow.Index);
            lstRows.Sort();
            return lstRows.ToArray();
        }

        public DataRow GetDataRow(int iRowHandle)
        {
            DataView oView = ShownRows;
            return oView == null || iRowHandle < 0 || iRowHandle >= oView.Count ? null : oView[iRowHandle].Row;
        }

        public object GetRowCellValue(int iRowHandle, string sFieldName)
        {
            DataRow oRow = GetDataRow(iRowHandle);
            return oRow == null ? null : oRow[sFieldName];
        }

        /// <summary>The shown rows are the DataView's rows in its order, so a handle is its index there.</summary>
        public int GetDataSourceRowIndex(int iRowHandle) { return iRowHandle; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        ColumnView oView;
        internal GridColumnCollection(ColumnView oOwner) { oView = oOwner; }

        public void AddRange(GridColumn[] oColumns) { foreach (GridColumn oCol in oColumns) Add(oCol); }

        protected override void InsertItem(int iIndex, GridColumn oCol)
        {
            oCol.View = oView;
            base.InsertItem(iIndex, oCol);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class GridView : ColumnView
    {
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
    }

    public class GridOptionsSelection { public bool MultiSelect { get; set; } }
    /// <summary>
    /// ShowGroupPanel, like FocusRectStyle, is only stored, and no group panel is drawn.
    /// </summary>
    public class GridOptionsView { public bool ShowGroupPanel { get; set; } = true; }
}

namespace DevExpress.XtraGrid.Columns
{
    using System.ComponentModel;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Views.Base;

    /// <summary>A grid column; Caption, Visible, VisibleIndex and Width come from the form's resources.</summary>
    public class GridColumn : Component
    {
        public GridColumn() { OptionsColumn = new OptionsColumn(this); }

        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        /// <summary>
        /// Here Visible and VisibleIndex are separate, and a column shows only when both are set;
        /// in DevExpress setting either one updates the other.
        /// </summary>
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; private set; }
        internal ColumnView View { get; set; }
    }

    public class OptionsColumn
    {
        GridColumn oColumn;
        bool bAllowEdit = true;
        internal OptionsColumn(GridColumn oOwner) { oColumn = oOwner; }

        /// <summary>Takes effect at once, also on a grid already bound.</summary>
        public bool AllowEdit
        {
            get { return bAllowEdit; }
            set
            {
                bAllowEdit = value;
                if (oColumn.View != null && oColumn.View.GridControl != null) oColumn.View.GridControl.ApplyReadOnly();
            }
        }
        public bool AllowMove { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }
}
