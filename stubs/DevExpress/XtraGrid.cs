// Stand-in for DevExpress WinForms (DevExpress.XtraGrid): written from how ValteVio uses it.
// A GridControl shows its DataSource in a DataGridView; the GridView on top of it gives row and
// cell access by row handle (the displayed row index) and field name. Rows are copied from the
// source and kept in step with it through IBindingList change notifications, so the grid can sort
// with CustomColumnSort and write edits back to the source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView v in views)
            {
                Add(v);
            }
        }
    }

    public class GridControl : Panel, ISupportInitialize
    {
        private readonly ViewRepositoryCollection viewCollection = new ViewRepositoryCollection();
        private readonly DataGridView grid = new DataGridView();
        private readonly Label groupPanel = new Label();
        private BaseView mainView;
        private object dataSource;

        public GridControl()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = true;
            grid.BackgroundColor = SystemColors.Window;
            groupPanel.Dock = DockStyle.Top;
            groupPanel.Height = 22;
            groupPanel.TextAlign = ContentAlignment.MiddleLeft;
            groupPanel.Visible = false;
            Controls.Add(grid);
            Controls.Add(groupPanel);
        }

        internal DataGridView Grid { get { return grid; } }
        internal Label GroupPanel { get { return groupPanel; } }
        public ViewRepositoryCollection ViewCollection { get { return viewCollection; } }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this)
                {
                    value.GridControl = this;
                }
                mainView?.DataSourceChanged();
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (mainView == null)
                {
                    MainView = new GridView();
                }
                mainView.DataSourceChanged();
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            mainView?.DataSourceChanged();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
    }

    public class GridColumn
    {
        private readonly AppearanceObject appearanceHeader = new AppearanceObject();
        private readonly OptionsColumn optionsColumn = new OptionsColumn();
        private string fieldName = string.Empty;
        private string caption;
        private int width = 75;
        private bool visible = true;
        private ColumnSortOrder sortOrder;

        internal ColumnView View { get; set; }
        internal DataGridViewColumn GridViewColumn { get; set; }

        public string Name { get; set; }
        public AppearanceObject AppearanceHeader { get { return appearanceHeader; } }
        public OptionsColumn OptionsColumn { get { return optionsColumn; } }
        public ColumnSortMode SortMode { get; set; }

        /// <summary>Editor used in the cells of this column (a combo box list, for example).</summary>
        public RepositoryItem ColumnEdit { get; set; }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? string.Empty; View?.ColumnsChanged(); }
        }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                if (GridViewColumn != null)
                {
                    GridViewColumn.HeaderText = GetCaption();
                }
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (GridViewColumn != null)
                {
                    GridViewColumn.Visible = value;
                }
            }
        }

        public int VisibleIndex
        {
            get { return visible ? (GridViewColumn != null ? GridViewColumn.DisplayIndex : 0) : -1; }
            // In this stub any value of 0 or more only shows the column and leaves its position
            // unchanged. In DevExpress, VisibleIndex also moves the column to that place among the
            // visible columns. In both, -1 hides the column.
            set { Visible = value >= 0; }
        }

        public int Width
        {
            get { return GridViewColumn != null ? GridViewColumn.Width : width; }
            set
            {
                width = value;
                if (GridViewColumn != null)
                {
                    GridViewColumn.Width = value;
                }
            }
        }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            // Setting None here leaves the rows in their last sorted order. The header glyph also
            // stays, because SortChanged returns early for None. DevExpress instead puts the rows
            // back in data source order when the sort is cleared.
            set { sortOrder = value; View?.SortChanged(this); }
        }

        internal int InitialWidth { get { return width; } }

        internal string GetCaption()
        {
            return string.IsNullOrEmpty(caption) ? fieldName : caption;
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName); }
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns)
            {
                base.InsertItem(Count, c);
                c.View = view;
            }
            view.ColumnsChanged();
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view.ColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.ColumnsChanged();
        }

        internal void AddGenerated(GridColumn column)
        {
            base.InsertItem(Count, column);
            column.View = view;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value)
                {
                    return;
                }
                gridControl = value;
                Attach(value);
                if (value != null && value.MainView == null)
                {
                    value.MainView = this;
                }
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        internal virtual void Attach(GridControl control)
        {
        }

        internal virtual void DataSourceChanged()
        {
        }
    }

    public class GridCell
    {
        /// <summary>
        /// This stub drops the column argument and has no Column property. DevExpress's GridCell
        /// keeps both the row handle and the column.
        /// </summary>
        public GridCell(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        internal CustomColumnSortEventArgs(GridColumn column, object value1, object value2)
        {
            Column = column;
            Value1 = value1;
            Value2 = value2;
        }

        public GridColumn Column { get; private set; }
        public object Value1 { get; private set; }
        public object Value2 { get; private set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>View with columns over the grid's DataGridView; row handles are displayed row indexes.</summary>
    public class ColumnView : BaseView
    {
        private readonly GridColumnCollection columns;
        private IList list;
        private IBindingList bindingList;
        private bool generatedColumns;
        private Control activeEditor;
        private GridColumn editColumn;
        private int editRow = -1;
        private bool resortPending;

        public ColumnView()
        {
            columns = new GridColumnCollection(this);
        }

        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CancelEventHandler ShowingEditor;

        public GridColumnCollection Columns { get { return columns; } }

        /// <summary>The in-place text editor while a cell is being edited, else null.</summary>
        public TextEdit ActiveEditor { get { return activeEditor as TextEdit; } }

        public GridColumn FocusedColumn
        {
            get
            {
                DataGridViewCell cell = Grid?.CurrentCell;
                return cell == null ? null : columns.FirstOrDefault(c => c.GridViewColumn == cell.OwningColumn);
            }
            set
            {
                if (Grid != null && value?.GridViewColumn != null && Grid.CurrentCell != null)
                {
                    Grid.CurrentCell = Grid.Rows[Grid.CurrentCell.RowIndex].Cells[value.GridViewColumn.Index];
                }
            }
        }

        public int FocusedRowHandle
        {
            get { return Grid?.CurrentCell != null ? Grid.CurrentCell.RowIndex : -1; }
            set
            {
                if (Grid != null && value >= 0 && value < Grid.Rows.Count)
                {
                    int column = Grid.CurrentCell != null ? Grid.CurrentCell.ColumnIndex : FirstVisibleColumn();
                    if (column >= 0)
                    {
                        Grid.CurrentCell = Grid.Rows[value].Cells[column];
                    }
                }
            }
        }

        internal DataGridView Grid { get { return GridControl?.Grid; } }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object item = GetRowItem(rowHandle);
            return item == null ? null : ReadField(item, fieldName);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return GetRowCellValue(rowHandle, column.FieldName);
        }

        /// <summary>The handle of the row that shows the data source's row at that index, or -1.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            DataGridViewRow row = Grid != null && list != null && dataSourceIndex >= 0 && dataSourceIndex < list.Count
                ? RowOf(RowKey(list[dataSourceIndex])) : null;
            return row != null ? row.Index : -1;
        }

        /// <summary>The grid row that shows the item with this key, or null.</summary>
        private DataGridViewRow RowOf(object key)
        {
            return Grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(row => Equals(row.Tag, key));
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object item = GetRowItem(rowHandle);
            if (item == null)
            {
                return;
            }
            WriteField(item, fieldName, value);
            RefreshRow(rowHandle);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            SetRowCellValue(rowHandle, column.FieldName, value);
        }

        internal override void Attach(GridControl control)
        {
            if (control == null)
            {
                return;
            }
            DataGridView grid = control.Grid;
            grid.CellBeginEdit += Grid_CellBeginEdit;
            grid.CellClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && activeEditor == null)
                {
                    grid.BeginEdit(true);
                }
            };
            grid.CellFormatting += (s, e) => OnCellFormatting(e);
            grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            AttachEvents(grid);
            DataSourceChanged();
        }

        internal virtual void AttachEvents(DataGridView grid)
        {
        }

        internal virtual void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
        }

        internal override void DataSourceChanged()
        {
            if (bindingList != null)
            {
                bindingList.ListChanged -= Source_ListChanged;
            }
            object source = GridControl?.DataSource;
            IListSource listSource = source as IListSource;
            list = listSource != null ? listSource.GetList() : source as IList;
            bindingList = list as IBindingList;
            if (bindingList != null)
            {
                bindingList.ListChanged += Source_ListChanged;
            }
            if (generatedColumns)
            {
                foreach (GridColumn c in columns.ToList())
                {
                    columns.Remove(c);
                }
                generatedColumns = false;
            }
            if (columns.Count == 0 && list != null)
            {
                foreach (PropertyDescriptor p in GetProperties())
                {
                    GridColumn c = new GridColumn();
                    c.FieldName = p.Name;
                    c.Name = "col" + p.Name;
                    columns.AddGenerated(c);
                }
                generatedColumns = columns.Count > 0;
            }
            ColumnsChanged();
        }

        private PropertyDescriptorCollection GetProperties()
        {
            ITypedList typed = list as ITypedList;
            if (typed != null)
            {
                return typed.GetItemProperties(null);
            }
            if (list != null && list.Count > 0 && list[0] != null)
            {
                return TypeDescriptor.GetProperties(list[0]);
            }
            return PropertyDescriptorCollection.Empty;
        }

        /// <summary>Rebuilds the grid's columns and rows.</summary>
        internal void ColumnsChanged()
        {
            DataGridView grid = Grid;
            if (grid == null)
            {
                return;
            }
            grid.Rows.Clear();
            grid.Columns.Clear();
            foreach (GridColumn c in columns)
            {
                DataGridViewTextBoxColumn gc = new DataGridViewTextBoxColumn();
                gc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                gc.HeaderText = c.GetCaption();
                gc.Width = c.InitialWidth;
                gc.Visible = c.Visible;
                gc.SortMode = DataGridViewColumnSortMode.Programmatic;
                gc.Tag = c;
                c.GridViewColumn = gc;
                grid.Columns.Add(gc);
            }
            ReloadRows();
        }

        private void ReloadRows()
        {
            DataGridView grid = Grid;
            if (grid == null || grid.Columns.Count == 0)
            {
                return;
            }
            grid.Rows.Clear();
            if (list == null)
            {
                return;
            }
            foreach (object item in list)
            {
                int index = grid.Rows.Add();
                grid.Rows[index].Tag = RowKey(item);
                FillRow(grid.Rows[index], item);
            }
            // This stub applies only the first column that has a sort order. DevExpress sorts by
            // all sorted columns, in the order of their sort indexes.
            GridColumn sorted = columns.FirstOrDefault(c => c.SortOrder != ColumnSortOrder.None);
            if (sorted != null)
            {
                SortChanged(sorted);
            }
        }

        private static object RowKey(object item)
        {
            DataRowView view = item as DataRowView;
            return view != null ? view.Row : item;
        }

        private void FillRow(DataGridViewRow row, object item)
        {
            foreach (GridColumn c in columns)
            {
                if (c.GridViewColumn != null)
                {
                    row.Cells[c.GridViewColumn.Index].Value = ReadField(item, c.FieldName);
                }
            }
        }

        private object GetRowItem(int rowHandle)
        {
            DataGridView grid = Grid;
            if (grid == null || rowHandle < 0 || rowHandle >= grid.Rows.Count)
            {
                return null;
            }
            return grid.Rows[rowHandle].Tag;
        }

        private void RefreshRow(int rowHandle)
        {
            object item = GetRowItem(rowHandle);
            if (item != null)
            {
                FillRow(Grid.Rows[rowHandle], item);
            }
        }

        private static object ReadField(object item, string fieldName)
        {
            DataRow row = item as DataRow;
            if (row != null)
            {
                return row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached
                    || !row.Table.Columns.Contains(fieldName) ? null : row[fieldName];
            }
            PropertyDescriptor p = TypeDescriptor.GetProperties(item).Find(fieldName, false);
            return p != null ? p.GetValue(item) : null;
        }

        private static void WriteField(object item, string fieldName, object value)
        {
            DataRow row = item as DataRow;
            if (row != null)
            {
                row[fieldName] = value ?? DBNull.Value;
                return;
            }
            PropertyDescriptor p = TypeDescriptor.GetProperties(item).Find(fieldName, false);
            if (p != null && !p.IsReadOnly)
            {
                p.SetValue(item, value);
            }
        }

        private void Source_ListChanged(object sender, ListChangedEventArgs e)
        {
            DataGridView grid = Grid;
            if (grid == null)
            {
                return;
            }
            if (grid.InvokeRequired)
            {
                grid.BeginInvoke(new MethodInvoker(() => Source_ListChanged(sender, e)));
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < list.Count)
            {
                object key = RowKey(list[e.NewIndex]);
                DataGridViewRow row = RowOf(key);
                if (row != null)
                {
                    FillRow(row, key);
                    ResortLater();
                    return;
                }
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                DataSourceChanged();
                return;
            }
            ReloadRows();
        }

        private void ResortLater()
        {
            GridColumn sorted = columns.FirstOrDefault(c => c.SortOrder != ColumnSortOrder.None);
            if (sorted == null || resortPending)
            {
                return;
            }
            if (!Grid.IsHandleCreated)
            {
                SortChanged(sorted);
                return;
            }
            resortPending = true;
            Grid.BeginInvoke(new MethodInvoker(() =>
            {
                resortPending = false;
                SortChanged(sorted);
            }));
        }

        /// <summary>Reorders the rows by the column, asking CustomColumnSort first when its SortMode is Custom.</summary>
        internal void SortChanged(GridColumn column)
        {
            DataGridView grid = Grid;
            if (grid == null || column.GridViewColumn == null || column.SortOrder == ColumnSortOrder.None)
            {
                return;
            }
            int index = column.GridViewColumn.Index;
            int sign = column.SortOrder == ColumnSortOrder.Descending ? -1 : 1;
            List<DataGridViewRow> rows = grid.Rows.Cast<DataGridViewRow>().ToList();
            List<DataGridViewRow> sorted = rows.OrderBy(r => r, Comparer<DataGridViewRow>.Create(
                (a, b) => sign * Compare(column, a.Cells[index].Value, b.Cells[index].Value))).ToList();
            if (!sorted.SequenceEqual(rows))
            {
                grid.Rows.Clear();
                grid.Rows.AddRange(sorted.ToArray());
            }
            column.GridViewColumn.HeaderCell.SortGlyphDirection = sign < 0 ? SortOrder.Descending : SortOrder.Ascending;
        }

        private int Compare(GridColumn column, object value1, object value2)
        {
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                CustomColumnSortEventArgs args = new CustomColumnSortEventArgs(column, value1, value2);
                CustomColumnSort(this, args);
                if (args.Handled)
                {
                    return args.Result;
                }
            }
            return Comparer.Default.Compare(value1 is DBNull ? null : value1, value2 is DBNull ? null : value2);
        }

        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridColumn column = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null || column.OptionsColumn.AllowSort == DefaultBoolean.False)
            {
                return;
            }
            foreach (GridColumn c in columns.Where(c => c != column))
            {
                c.SortOrder = ColumnSortOrder.None;
                if (c.GridViewColumn != null)
                {
                    c.GridViewColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            column.SortOrder = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
        }

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Cells are edited with this library's editors laid over the cell.
            e.Cancel = true;
            GridColumn column = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null)
            {
                return;
            }
            CancelEventArgs args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            if (args.Cancel)
            {
                return;
            }
            ShowEditor(column, e.RowIndex);
        }

        private void ShowEditor(GridColumn column, int rowIndex)
        {
            CloseEditor(true);
            Control editor = column.ColumnEdit != null ? column.ColumnEdit.CreateEditor() : new TextEdit();
            EditorValue holder = new EditorValue(editor);
            holder.Value = GetRowCellValue(rowIndex, column.FieldName);
            editColumn = column;
            editRow = rowIndex;
            activeEditor = editor;
            Rectangle bounds = Grid.GetCellDisplayRectangle(column.GridViewColumn.Index, rowIndex, false);
            editor.Bounds = bounds;
            Grid.Controls.Add(editor);
            ComboBox combo = editor as ComboBox;
            if (combo != null)
            {
                combo.SelectedIndexChanged += (s, e) =>
                {
                    if (activeEditor == editor)
                    {
                        SetRowCellValue(rowIndex, column.FieldName, combo.SelectedItem);
                    }
                };
            }
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    CloseEditor(e.KeyCode == Keys.Enter);
                    e.Handled = true;
                }
            };
            editor.Leave += (s, e) => Grid.BeginInvoke(new MethodInvoker(() =>
            {
                if (activeEditor == editor)
                {
                    CloseEditor(true);
                }
            }));
            editor.Focus();
            if (combo != null)
            {
                combo.DroppedDown = true;
            }
        }

        private void CloseEditor(bool commit)
        {
            Control editor = activeEditor;
            if (editor == null)
            {
                return;
            }
            activeEditor = null;
            if (commit && !(editor is ComboBox))
            {
                SetRowCellValue(editRow, editColumn.FieldName, new EditorValue(editor).Value);
            }
            editor.Parent?.Controls.Remove(editor);
            editor.Dispose();
        }

        /// <summary>Ends editing and writes the edited value to the source.</summary>
        public void EndSelection()
        {
            // In DevExpress, EndSelection ends a batch of selection changes started with
            // BeginSelection and does not post editor values. In this stub it commits and closes
            // the in-place editor instead.
            CloseEditor(true);
            Grid?.EndEdit();
        }

        private int FirstVisibleColumn()
        {
            DataGridViewColumn c = Grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return c != null ? c.Index : -1;
        }

        /// <summary>Reads and writes the value of an in-place editor.</summary>
        private struct EditorValue
        {
            private readonly Control editor;

            public EditorValue(Control editor)
            {
                this.editor = editor;
            }

            public object Value
            {
                get
                {
                    ComboBox combo = editor as ComboBox;
                    if (combo != null)
                    {
                        return combo.SelectedItem ?? combo.Text;
                    }
                    return editor.Text;
                }
                set
                {
                    ComboBoxEdit comboEdit = editor as ComboBoxEdit;
                    if (comboEdit != null)
                    {
                        comboEdit.SetValueQuietly(value);
                        return;
                    }
                    editor.Text = value is DBNull ? string.Empty : Convert.ToString(value);
                }
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        private readonly GridView view;
        private bool showIndicator = true;

        internal GridOptionsView(GridView view)
        {
            this.view = view;
        }

        public bool ShowIndicator
        {
            get { return showIndicator; }
            set { showIndicator = value; view.ApplyOptions(); }
        }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        internal RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>Row/column view; its mouse events come from the grid with the grid's coordinates.</summary>
    public class GridView : ColumnView
    {
        private readonly GridOptionsView optionsView;
        private string groupPanelText = string.Empty;
        private int topRowIndex;

        public GridView()
        {
            optionsView = new GridOptionsView(this);
        }

        public event MouseEventHandler MouseDown;
        public event EventHandler DoubleClick;
        public event RowCellStyleEventHandler RowCellStyle;

        public GridOptionsView OptionsView { get { return optionsView; } }

        public string GroupPanelText
        {
            get { return groupPanelText; }
            set { groupPanelText = value ?? string.Empty; ApplyOptions(); }
        }

        public int TopRowIndex
        {
            get { return Grid != null && Grid.Rows.Count > 0 ? Grid.FirstDisplayedScrollingRowIndex : topRowIndex; }
            set
            {
                topRowIndex = value;
                if (Grid != null && value >= 0 && value < Grid.Rows.Count)
                {
                    Grid.FirstDisplayedScrollingRowIndex = value;
                }
            }
        }

        public ViewInfo.GridHitInfo CalcHitInfo(Point point)
        {
            if (Grid == null)
            {
                return new ViewInfo.GridHitInfo(ViewInfo.GridHitTest.None, -1, null);
            }
            DataGridView.HitTestInfo hit = Grid.HitTest(point.X, point.Y);
            GridColumn column = hit.ColumnIndex >= 0 ? Grid.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            ViewInfo.GridHitTest test = hit.Type == DataGridViewHitTestType.Cell ? ViewInfo.GridHitTest.RowCell
                : hit.Type == DataGridViewHitTestType.RowHeader ? ViewInfo.GridHitTest.RowIndicator
                : hit.Type == DataGridViewHitTestType.ColumnHeader ? ViewInfo.GridHitTest.Column
                : ViewInfo.GridHitTest.None;
            return new ViewInfo.GridHitInfo(test, hit.RowIndex, column);
        }

        internal void ApplyOptions()
        {
            if (GridControl == null)
            {
                return;
            }
            Grid.RowHeadersVisible = optionsView.ShowIndicator;
            GridControl.GroupPanel.Text = groupPanelText;
            // In this stub the panel shows only when the text is non-empty. In DevExpress,
            // visibility follows OptionsView.ShowGroupPanel, and empty text shows a default
            // prompt.
            GridControl.GroupPanel.Visible = groupPanelText.Length > 0;
        }

        internal override void AttachEvents(DataGridView grid)
        {
            grid.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
            grid.DoubleClick += (s, e) =>
            {
                Point p = grid.PointToClient(Control.MousePosition);
                DoubleClick?.Invoke(this, new DXMouseEventArgs(Control.MouseButtons == MouseButtons.None ? MouseButtons.Left : Control.MouseButtons, 2, p.X, p.Y, 0));
            };
            ApplyOptions();
        }

        internal override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (RowCellStyle == null || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            GridColumn column = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            // This stub gives the handler a fresh appearance, and only BackColor and ForeColor
            // reach the cell. DevExpress passes the cell's current appearance and also applies
            // other settings, such as the font.
            AppearanceObject appearance = new AppearanceObject();
            RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, column, appearance));
            if (!appearance.BackColor.IsEmpty)
            {
                e.CellStyle.BackColor = appearance.BackColor;
            }
            if (!appearance.ForeColor.IsEmpty)
            {
                e.CellStyle.ForeColor = appearance.ForeColor;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest
    {
        None,
        RowCell,
        RowIndicator,
        Column
    }

    public class GridHitInfo
    {
        internal GridHitInfo(GridHitTest hitTest, int rowHandle, GridColumn column)
        {
            HitTest = hitTest;
            RowHandle = rowHandle;
            Column = column;
        }

        public GridHitTest HitTest { get; private set; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }

        public bool InRow
        {
            get { return RowHandle >= 0 && (HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator); }
        }

        public bool InRowCell
        {
            get { return HitTest == GridHitTest.RowCell; }
        }
    }
}
