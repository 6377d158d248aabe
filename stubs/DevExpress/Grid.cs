// DevExpress.Stub: a small working replacement of the DevExpress WinForms controls, built over
// System.Windows.Forms from what the screens in src/win use. It is not DevExpress.
// GridControl is a DataGridView. Its GridView keeps the GridColumns and turns each visible one
// into a grid column bound to FieldName; a row handle is the index of a row as the grid shows it
// (sorted by a click on a column header), and there is no grouping.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Drawing;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        public const int InvalidRowHandle = int.MinValue;
        BaseView mainView;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            ReadOnly = true;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = SystemColors.Window;
            ViewCollection = new List<BaseView>();
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
            }
        }

        public List<BaseView> ViewCollection { get; private set; }
        public IDXMenuManager MenuManager { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        bool visible = true;
        internal GridView View;

        public GridColumn() { DisplayFormat = new FormatInfo(); }

        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int MinWidth { get; set; }
        /// <summary>
        /// In this stub, MaxWidth only caps BestFitColumns, and a column dragged wider is not held
        /// back. In DevExpress, MaxWidth bounds the column's width at all times.
        /// </summary>
        public int MaxWidth { get; set; }
        public FormatInfo DisplayFormat { get; private set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (View != null) View.SyncColumns();
            }
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;

        internal GridColumnCollection(GridView view) { this.view = view; }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view.SyncColumns();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            view.SyncColumns();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            view.SyncColumns();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl grid;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return grid; }
            set
            {
                if (grid == value || value == null) return;
                grid = value;
                if (grid.MainView != this) grid.MainView = this;
                Attach(grid);
            }
        }

        public event EventHandler DataSourceChanged;

        public bool Focus() { return grid != null && grid.Focus(); }

        protected abstract void Attach(GridControl grid);

        protected void RaiseDataSourceChanged()
        {
            if (DataSourceChanged != null) DataSourceChanged(this, EventArgs.Empty);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class FocusedRowObjectChangedEventArgs : EventArgs
    {
        public FocusedRowObjectChangedEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; private set; }
        public object Row { get; private set; }
    }

    public delegate void FocusedRowObjectChangedEventHandler(object sender, FocusedRowObjectChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
        }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.Drawing
{
    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; set; }
        public string DisplayText { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle, IndicatorObjectInfoArgs info) { RowHandle = rowHandle; Info = info; }
        public int RowHandle { get; private set; }
        public IndicatorObjectInfoArgs Info { get; private set; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    /// <summary>
    /// These arguments carry no Appearance, so a RowCellStyle handler can read the row and column
    /// but cannot change the cell's colours or font. DevExpress passes e.Appearance, and whatever
    /// the handler sets there is how the cell is painted.
    /// </summary>
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class GridOptionsBehavior
    {
        internal Action Changed;
        bool editable = true;

        public bool AutoPopulateColumns { get; set; }

        public bool Editable
        {
            get { return editable; }
            set { editable = value; Changed(); }
        }
    }

    public class GridOptionsSelection
    {
        internal Action Changed;
        bool multiSelect;

        /// <summary>
        /// This stub only stores EnableAppearanceFocusedCell and never reads it, so the focused
        /// cell looks the same either way. In DevExpress, false paints the focused cell like the
        /// rest of its row.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get; set; }

        public bool MultiSelect
        {
            get { return multiSelect; }
            set { multiSelect = value; Changed(); }
        }
    }

    public class GridOptionsView
    {
        internal Action Changed;
        bool columnAutoWidth = true;

        /// <summary>True: the columns share the grid's width; false: each keeps its own width.</summary>
        public bool ColumnAutoWidth
        {
            get { return columnAutoWidth; }
            set { columnAutoWidth = value; Changed(); }
        }
    }

    public class GridView : BaseView
    {
        GridControl grid;
        bool syncing;
        int indicatorWidth = -1;
        int lastHandle = GridControl.InvalidRowHandle;
        object lastRow;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior = new GridOptionsBehavior { AutoPopulateColumns = true, Changed = ApplyOptions };
            OptionsSelection = new GridOptionsSelection { EnableAppearanceFocusedCell = true, Changed = ApplyOptions };
            OptionsView = new GridOptionsView { Changed = ApplyOptions };
        }

        public GridColumnCollection Columns { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        /// <summary>
        /// This stub stores FocusRectStyle without reading it, so the focus rectangle is always the
        /// one DataGridView draws. DevExpress draws none, a cell rectangle or a row rectangle
        /// according to this value.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        /// <summary>Width of the row indicator (the row header); -1 keeps the grid's own width.</summary>
        public int IndicatorWidth
        {
            get { return indicatorWidth; }
            set { indicatorWidth = value; ApplyOptions(); }
        }

        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowCellStyleEventHandler RowCellStyle;

        protected override void Attach(GridControl grid)
        {
            this.grid = grid;
            grid.DataSourceChanged += delegate { OnDataSourceChanged(); };
            grid.CurrentCellChanged += delegate { CheckFocusedRow(); };
            grid.SelectionChanged += delegate
            {
                if (!syncing && SelectionChanged != null) SelectionChanged(this, new DevExpress.Data.SelectionChangedEventArgs());
            };
            grid.CellFormatting += OnCellFormatting;
            grid.RowPostPaint += OnRowPostPaint;
            ApplyOptions();
            SyncColumns();
        }

        /// <summary>The focused row; InvalidRowHandle when the grid has no rows.</summary>
        public int FocusedRowHandle
        {
            get { return grid != null && grid.CurrentCell != null ? grid.CurrentCell.RowIndex : GridControl.InvalidRowHandle; }
            set
            {
                // A negative handle is ignored here, and so is any handle while the grid has no
                // columns. DevExpress uses negative handles for group rows and other special rows
                // and can focus them.
                if (grid == null || value < 0 || value >= grid.Rows.Count || grid.ColumnCount == 0) return;
                int column = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : 0;
                grid.CurrentCell = grid.Rows[value].Cells[column];
            }
        }

        /// <summary>The handles of the selected rows, in the order the grid shows them.</summary>
        public int[] GetSelectedRows()
        {
            if (grid == null) return new int[0];
            return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }

        public DataRow GetDataRow(int rowHandle)
        {
            if (grid == null || rowHandle < 0 || rowHandle >= grid.Rows.Count) return null;
            DataRowView view = grid.Rows[rowHandle].DataBoundItem as DataRowView;
            return view == null ? null : view.Row;
        }

        public void MakeRowVisible(int rowHandle)
        {
            if (grid == null || rowHandle < 0 || rowHandle >= grid.Rows.Count || grid.ColumnCount == 0) return;
            if (!grid.Rows[rowHandle].Displayed) grid.FirstDisplayedScrollingRowIndex = rowHandle;
        }

        /// <summary>The stand-in does not group rows, so no handle is a group row.</summary>
        public bool IsGroupRow(int rowHandle) { return false; }

        /// <summary>There are no group rows, hence no child rows.</summary>
        public int GetChildRowHandle(int rowHandle, int childIndex) { return GridControl.InvalidRowHandle; }

        /// <summary>Sizes each column to its caption and the texts it shows, within its MinWidth and
        /// MaxWidth; with ColumnAutoWidth the columns are then stretched to fill the grid.</summary>
        public void BestFitColumns()
        {
            if (grid == null) return;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                GridColumn gridColumn = (GridColumn)column.Tag;
                int width = TextRenderer.MeasureText(column.HeaderText ?? "", grid.Font).Width + 24;
                foreach (DataGridViewRow row in grid.Rows)
                    width = Math.Max(width, TextRenderer.MeasureText(Convert.ToString(row.Cells[column.Index].FormattedValue), grid.Font).Width + 10);
                if (gridColumn.MaxWidth > 0) width = Math.Min(width, gridColumn.MaxWidth);
                column.Width = Math.Max(width, column.MinimumWidth);
            }
            FillWidth();
        }

        // Spreads the room left of the grid's width over the columns when ColumnAutoWidth is on.
        void FillWidth()
        {
            if (grid == null || !OptionsView.ColumnAutoWidth || grid.ColumnCount == 0) return;
            int used = grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width);
            int room = grid.ClientSize.Width - (grid.RowHeadersVisible ? grid.RowHeadersWidth : 0) - SystemInformation.VerticalScrollBarWidth - 2 - used;
            if (room <= 0) return;
            foreach (DataGridViewColumn column in grid.Columns)
                column.Width += room * column.Width / used;
        }

        void ApplyOptions()
        {
            if (grid == null) return;
            grid.ReadOnly = !OptionsBehavior.Editable;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            if (indicatorWidth > 0) grid.RowHeadersWidth = indicatorWidth;
        }

        /// <summary>Makes the grid's columns the visible GridColumns, keeping the focused row.</summary>
        internal void SyncColumns()
        {
            if (grid == null) return;
            // with no columns the grid has no current cell: the row focused before they went is kept
            int focused = grid.ColumnCount > 0 ? FocusedRowHandle : lastHandle;
            syncing = true;
            try
            {
                grid.Columns.Clear();
                foreach (GridColumn column in Columns)
                {
                    if (!column.Visible) continue;
                    DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn
                    {
                        DataPropertyName = column.FieldName,
                        HeaderText = column.Caption,
                        SortMode = DataGridViewColumnSortMode.Automatic,
                        Tag = column,
                    };
                    if (column.MinWidth > 2) gridColumn.MinimumWidth = column.MinWidth;
                    grid.Columns.Add(gridColumn);
                }
                FocusedRowHandle = focused;
            }
            finally
            {
                syncing = false;
            }
            CheckFocusedRow();
        }

        void OnDataSourceChanged()
        {
            DataView view = grid.DataSource as DataView;
            // Columns are generated only when the grid's DataSource is a DataView. A DataTable, a
            // BindingSource or a list leaves Columns empty, so the grid shows no columns.
            // DevExpress populates columns from any of these sources when AutoPopulateColumns is
            // on and Columns is empty.
            if (OptionsBehavior.AutoPopulateColumns && Columns.Count == 0 && view != null)
            {
                foreach (DataColumn column in view.Table.Columns)
                    Columns.Add(new GridColumn { Caption = column.ColumnName, FieldName = column.ColumnName });
            }
            else
            {
                SyncColumns();
            }
            RaiseDataSourceChanged();
        }

        void CheckFocusedRow()
        {
            if (syncing) return;
            int handle = FocusedRowHandle;
            // a grid with rows always has a focused row: no current cell while its window is made or it
            // is sorted, or while it has no columns (and so no rows) as they are rebuilt, is no change
            if (handle < 0 && (grid.Rows.Count > 0 || grid.ColumnCount == 0)) return;
            object row = handle >= 0 ? grid.Rows[handle].DataBoundItem : null;
            if (handle == lastHandle && row == lastRow) return;
            int previous = lastHandle;
            lastHandle = handle;
            lastRow = row;
            if (handle != previous && FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(previous, handle));
            if (FocusedRowObjectChanged != null) FocusedRowObjectChanged(this, new FocusedRowObjectChangedEventArgs(handle, row));
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            GridColumn column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null) return;
            if (RowCellStyle != null) RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, column));
            CustomColumnDisplayTextEventArgs args = new CustomColumnDisplayTextEventArgs(column, e.Value, column.DisplayFormat.Format(e.Value));
            if (CustomColumnDisplayText != null) CustomColumnDisplayText(this, args);
            e.Value = args.DisplayText;
            e.FormattingApplied = true;
        }

        /// <summary>
        /// Only Info.DisplayText set by a handler is used here: it is drawn right-aligned over the
        /// already painted row header. These arguments carry no Graphics, Appearance or Handled, so
        /// a handler cannot draw the indicator itself or stop the default drawing as it can in
        /// DevExpress.
        /// </summary>
        void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!grid.RowHeadersVisible || CustomDrawRowIndicator == null) return;
            IndicatorObjectInfoArgs info = new IndicatorObjectInfoArgs { IsRowIndicator = true, DisplayText = "" };
            CustomDrawRowIndicator(this, new RowIndicatorCustomDrawEventArgs(e.RowIndex, info));
            if (string.IsNullOrEmpty(info.DisplayText)) return;
            Rectangle header = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, info.DisplayText, grid.Font, header, SystemColors.ControlText,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
    }
}
