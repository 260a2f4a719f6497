// Stand-in for DevExpress: the data grid (DevExpress.XtraGrid) that GeoUtil2.0 uses. GridControl is a
// DataGridView bound to the DataTable given as DataSource; its GridView names the columns by FieldName and
// reaches the rows by row handle, which is the row's place in the grid. The new row that AddNewRow starts is
// filled through the new-item row handle and joins the table when the code that started it has run.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }

    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
    }

    public class GridControl : DataGridView, ISupportInitialize
    {
        BaseView mainView;

        public GridControl()
        {
            AllowUserToAddRows = false; AllowUserToDeleteRows = false; AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidth = 24;
            RepositoryItem.AttachEditors(this);
        }

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null && value.GridControl != this) value.GridControl = this; }
        }

        internal GridView View => mainView as GridView;
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ViewCollection ViewCollection { get; } = new ViewCollection();

        protected override void OnDataSourceChanged(EventArgs e)
        {
            View?.DataSourceChanging();
            base.OnDataSourceChanged(e);
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.RowIndex >= 0) View?.OnRowClick(new RowClickEventArgs(e));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) View?.OnPopupMenuShowing(new PopupMenuShowingEventArgs());
            base.OnMouseDown(e);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            View?.OnSelectionChanged();
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            View?.OnFocusedRowChanged();
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); View?.Sync(); }

        public void BeginInit() { }
        public void EndInit() { View?.Sync(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : EditorColumn
    {
        internal GridView View;
        protected override void Changed() => View?.ColumnsChanged();
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView owner;
        internal GridColumnCollection(GridView owner) { this.owner = owner; }

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        /// <summary>A column that is already in the collection stays where it is.</summary>
        protected override void InsertItem(int index, GridColumn c)
        {
            if (Contains(c)) return;
            base.InsertItem(index, c); c.View = owner; owner.ColumnsChanged();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public string Name { get; set; }

        public GridControl GridControl
        {
            get => grid;
            set { grid = value; if (value != null && value.MainView != this) value.MainView = this; Attached(); }
        }

        internal virtual void Attached() { }
        public void BeginInit() { }
        public void EndInit() => Attached();
    }

    /// <summary>
    /// These arguments carry nothing in this stub; DevExpress's FocusedRowChangedEventArgs gives
    /// the previous and the new focused row handle.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs { }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }

    /// <summary>
    /// Only the mouse data is passed here; DevExpress's RowClickEventArgs also gives the clicked
    /// row handle and hit information.
    /// </summary>
    public class RowClickEventArgs : MouseEventArgs
    {
        internal RowClickEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    /// <summary>
    /// Empty in this stub; in DevExpress these arguments carry the menu about to be shown and where
    /// the grid was hit.
    /// </summary>
    public class PopupMenuShowingEventArgs : EventArgs { }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class GridOptionsBehavior
    {
        /// <summary>
        /// These options are only stored in this stub; in DevExpress they decide whether a cell
        /// editor selects all its text when it opens and whether Tab moves focus out of the grid.
        /// </summary>
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool FocusLeaveOnTab { get; set; }
    }

    public class GridOptionsCustomization
    {
        internal Action Changed;
        bool moving = true, resizing = true;
        public bool AllowColumnMoving { get => moving; set { moving = value; Changed?.Invoke(); } }
        public bool AllowColumnResizing { get => resizing; set { resizing = value; Changed?.Invoke(); } }
    }

    public class GridOptionsSelection
    {
        internal Action Changed;
        bool multiSelect;
        public bool MultiSelect { get => multiSelect; set { multiSelect = value; Changed?.Invoke(); } }
        /// <summary>
        /// The appearance and indicator options are only stored here; in DevExpress they change how
        /// focused and selected rows and cells are painted.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class GridOptionsView
    {
        /// <summary>
        /// ShowGroupPanel is stored but never read here, so no group panel ever appears; in
        /// DevExpress true shows the group panel above the column headers.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridView : BaseView
    {
        /// <summary>The row handle of the row that AddNewRow started and that is not in the table yet.</summary>
        const int NewItemRowHandle = int.MinValue + 1;
        bool columnsDirty = true, posted;
        int focusedRow = -1;
        DataRow newRow;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsCustomization.Changed = Apply;
            OptionsSelection.Changed = Apply;
        }

        public GridColumnCollection Columns { get; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event RowClickEventHandler RowClick;
        public event SelectionChangedEventHandler SelectionChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        DataView Data => GridControl?.DataSource is DataTable t ? t.DefaultView : GridControl?.DataSource as DataView;

        internal override void Attached() { Apply(); ColumnsChanged(); }

        void Apply()
        {
            var g = GridControl;
            if (g == null) return;
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            g.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
        }

        internal void ColumnsChanged()
        {
            columnsDirty = true;
            if (posted || GridControl == null || !GridControl.IsHandleCreated) return;
            posted = true;
            GridControl.BeginInvoke((Action)Sync);
        }

        /// <summary>Makes the grid's columns from Columns; a view without columns shows every field.</summary>
        internal void Sync()
        {
            posted = false;
            var g = GridControl;
            if (!columnsDirty || g == null) return;
            columnsDirty = false;
            var source = g.DataSource;
            if (source != null) g.DataSource = null;
            g.Columns.Clear();
            g.AutoGenerateColumns = Columns.Count == 0;
            // Made in the order of VisibleIndex (hidden ones last): Mono's DataGridView does not move the other
            // columns when one column's DisplayIndex is set, so the columns could not be put in order afterwards.
            foreach (var c in Columns.OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex))
            {
                var col = c.MakeColumn();
                col.DataPropertyName = c.FieldName;
                col.Name = c.Name ?? c.FieldName;
                col.SortMode = c.OptionsColumn.AllowSort == DefaultBoolean.False || !(col is DataGridViewTextBoxColumn)
                    ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
                if (c.OptionsColumn.FixedWidth) col.Resizable = DataGridViewTriState.False;
                col.DefaultCellStyle.Alignment = Align(c.AppearanceCell);
                col.HeaderCell.Style.Alignment = Align(c.AppearanceHeader);
                g.Columns.Add(col);
            }
            if (source != null) g.DataSource = source;
        }

        static DataGridViewContentAlignment Align(AppearanceObject a)
        {
            if (!a.Options.UseTextOptions) return DataGridViewContentAlignment.NotSet;
            switch (a.TextOptions.HAlignment)
            {
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                default: return DataGridViewContentAlignment.NotSet;
            }
        }

        internal void DataSourceChanging()
        {
            newRow = null;
            Sync();
        }

        // ---- rows by handle ----

        /// <summary>Number of rows in the grid, the new row that AddNewRow started included.</summary>
        public int RowCount => DataRowCount + (newRow != null ? 1 : 0);
        /// <summary>Number of rows of the data source shown in the grid.</summary>
        public int DataRowCount => GridControl?.DataSource == null ? 0 : GridControl.Rows.Count;

        public DataRow GetDataRow(int rowHandle)
        {
            if (rowHandle == NewItemRowHandle) return newRow;
            var v = Data;
            return v != null && rowHandle >= 0 && rowHandle < v.Count && rowHandle < GridControl.Rows.Count
                ? ((DataRowView)GridControl.Rows[rowHandle].DataBoundItem).Row : null;
        }

        object GetRowCellValue(int rowHandle, string fieldName)
        {
            var r = GetDataRow(rowHandle);
            if (r == null || !r.Table.Columns.Contains(fieldName)) return null;
            var v = r[fieldName];
            return v == DBNull.Value ? null : v;
        }

        /// <summary>
        /// The raw value is turned into a string, with an empty string for null or DBNull;
        /// DevExpress gives the text the cell shows, with the column's display format applied.
        /// </summary>
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => Convert.ToString(GetRowCellValue(rowHandle, fieldName));

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var r = GetDataRow(rowHandle);
            if (r != null && r.Table.Columns.Contains(fieldName)) r[fieldName] = value ?? DBNull.Value;
        }

        public int FocusedRowHandle
        {
            get => newRow != null ? NewItemRowHandle : GridControl?.CurrentCell?.RowIndex ?? -1;
            set
            {
                var g = GridControl;
                if (g == null || value < 0 || value >= g.Rows.Count) return;
                var cell = g.Rows[value].Cells.Cast<DataGridViewCell>().Where(c => c.Visible).OrderBy(c => c.OwningColumn.DisplayIndex).FirstOrDefault();
                if (cell != null) g.CurrentCell = cell;
            }
        }

        /// <summary>The index of the focused row in the data source, as the rows stand there.</summary>
        public int GetFocusedDataSourceRowIndex()
        {
            var r = GetDataRow(FocusedRowHandle);
            return r == null || r == newRow ? -1 : SourceRows().IndexOf(r);
        }

        List<DataRow> SourceRows()
            => Data?.Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList() ?? new List<DataRow>();

        /// <summary>The row handle of the row at dataSourceIndex; one past the last row is the new row.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            var rows = SourceRows();
            if (dataSourceIndex == rows.Count && newRow != null) return NewItemRowHandle;
            if (dataSourceIndex < 0 || dataSourceIndex >= rows.Count) return -1;
            foreach (DataGridViewRow g in GridControl.Rows)
                if (((DataRowView)g.DataBoundItem).Row == rows[dataSourceIndex]) return g.Index;
            return -1;
        }

        public bool IsNewItemRow(int rowHandle) => rowHandle == NewItemRowHandle && newRow != null;

        /// <summary>Starts a new row of the table; its cells are set through the new-item row handle.</summary>
        public void AddNewRow()
        {
            CommitNewRow();
            var v = Data;
            if (v == null) return;
            newRow = v.Table.NewRow();
            if (GridControl.IsHandleCreated) GridControl.BeginInvoke((Action)CommitNewRow);
        }

        void CommitNewRow()
        {
            if (newRow == null) return;
            var r = newRow;
            newRow = null;
            r.Table.Rows.Add(r);
            var g = GridControl;
            foreach (DataGridViewRow gr in g.Rows)
                if (((DataRowView)gr.DataBoundItem).Row == r) { FocusedRowHandle = gr.Index; break; }
        }

        public int SelectedRowsCount => GridControl?.SelectedRows.Count ?? 0;

        public int[] GetSelectedRows()
            => GridControl == null ? new int[0] : GridControl.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();

        /// <summary>The programs delete rows between BeginSort and EndSort; the grid follows its table by itself.</summary>
        public void BeginSort() { }
        /// <summary>
        /// Both are empty in this stub; in DevExpress they hold off re-sorting and refreshing the
        /// view until EndSort.
        /// </summary>
        public void EndSort() { }

        // ---- events from the grid ----

        internal void OnRowClick(RowClickEventArgs e) => RowClick?.Invoke(this, e);
        internal void OnPopupMenuShowing(PopupMenuShowingEventArgs e) => PopupMenuShowing?.Invoke(this, e);
        internal void OnSelectionChanged() => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());

        internal void OnFocusedRowChanged()
        {
            int now = GridControl?.CurrentCell?.RowIndex ?? -1;
            if (now == focusedRow) return;
            focusedRow = now;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    class NamespaceMarker { }
}
