// STAND-IN: a small replacement for the commercial ComponentOne C1FlexGrid, which no package registry
// serves. It holds only the members that JalveNo's designers and code use, over a DataGridView.
// Row 0 is the header row and column 0 the fixed row-header column, so data rows start at 1.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace C1.Util.Localization
{
    public enum Language { Default, English, Chinese }
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum { None, Light3D, Fixed3D, FixedSingle }
}

namespace C1.Win.C1FlexGrid
{
    public enum ClipboardCopyModeEnum { None, DataOnly }
    public enum DrawModeEnum { Normal, OwnerDraw }
    public enum KeyActionEnum { None, MoveDown, MoveAcross }
    public enum SelectionModeEnum { Default, Cell, Row }
    public enum AllowSortingEnum { None, SingleColumn }

    public class C1FlexGrid : Control, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersWidth = 40, MultiSelect = false, BackgroundColor = System.Drawing.Color.White
        };
        private object _dataSource;
        private IList _list;
        private int _dataRows;
        private bool _syncing;

        public C1FlexGrid()
        {
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
            Controls.Add(Grid);
            Grid.CurrentCellChanged += (s, e) => SyncPosition();
            Grid.MouseClick += (s, e) => OnMouseClick(e);
        }

        public event ListChangedEventHandler AfterDataRefresh;
        public RowCollection Rows { get; }
        public ColumnCollection Cols { get; }
        /// <summary>
        /// Only stored in this stub. The real C1FlexGrid uses AutoClipboard to handle the clipboard
        /// keys itself.
        /// </summary>
        public bool AutoClipboard { get; set; }
        public Util.BaseControls.BorderStyleEnum BorderStyle { get; set; }
        public ClipboardCopyModeEnum ClipboardCopyMode { get; set; }
        /// <summary>
        /// ColumnInfo and StyleInfo are only stored here. The real grid applies the column and
        /// style settings these strings describe.
        /// </summary>
        public string ColumnInfo { get; set; }
        /// <summary>
        /// Only stored in this stub. In the real grid, OwnerDraw raises OwnerDrawCell for each cell
        /// painted.
        /// </summary>
        public DrawModeEnum DrawMode { get; set; }
        /// <summary>
        /// KeyActionEnter and KeyActionTab are only stored here. The real grid uses them to choose
        /// where the cursor moves on Enter and Tab.
        /// </summary>
        public KeyActionEnum KeyActionEnter { get; set; }
        public KeyActionEnum KeyActionTab { get; set; }
        public C1.Util.Localization.Language Language { get; set; }
        public string StyleInfo { get; set; }

        /// <summary>
        /// Default becomes single-cell selection here and reads back as Cell. In the real grid,
        /// Default allows free selection of cell ranges.
        /// </summary>
        public SelectionModeEnum SelectionMode
        {
            get { return Grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect ? SelectionModeEnum.Row : SelectionModeEnum.Cell; }
            set { Grid.SelectionMode = value == SelectionModeEnum.Row ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect; }
        }

        private AllowSortingEnum _allowSorting = AllowSortingEnum.SingleColumn;
        public AllowSortingEnum AllowSorting
        {
            get { return _allowSorting; }
            set { _allowSorting = value; ApplyColumnModes(); }
        }

        private bool _extendLastCol;
        public bool ExtendLastCol
        {
            get { return _extendLastCol; }
            set { _extendLastCol = value; ApplyColumnModes(); }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_list is IBindingList old) old.ListChanged -= List_ListChanged;
                _dataSource = value;
                _list = value == null ? null : ListBindingHelper.GetList(value) as IList;
                if (_list is IBindingList bl) bl.ListChanged += List_ListChanged;
                RefreshData(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        /// <summary>The current row: 1 is the first data row, -1 none. Setting it moves the bound list's position.</summary>
        public int Row
        {
            get { return Grid.CurrentCell == null ? -1 : Grid.CurrentCell.RowIndex + 1; }
            set
            {
                var col = Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                if (value < 1 || value > Grid.Rows.Count || col == null) return;
                Grid.CurrentCell = Grid.Rows[value - 1].Cells[col.Index];
                SyncPosition();
            }
        }

        /// <summary>A cell: row 0 is the caption, column 0 the row header.</summary>
        public object this[int row, int col]
        {
            get
            {
                if (row == 0) return col == 0 ? null : Cols[col].Caption;
                var r = Grid.Rows[row - 1];
                return col == 0 ? r.HeaderCell.Value : r.Cells[Cols[col].GridColumn.Index].Value;
            }
            set
            {
                var r = Grid.Rows[row - 1];
                if (col == 0) r.HeaderCell.Value = value;
                else r.Cells[Cols[col].GridColumn.Index].Value = value;
            }
        }

        public object this[int row, string col]
        {
            get { return this[row, Cols[col].Index]; }
            set { this[row, Cols[col].Index] = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshData(e);
        }

        private PropertyDescriptorCollection Fields()
        {
            return _dataSource == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(_dataSource);
        }

        /// <summary>Rebuilds the shown rows from the bound list; rows added with Rows.Add go with them.</summary>
        private void RefreshData(ListChangedEventArgs e)
        {
            var fields = Fields();
            if (!Grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).SequenceEqual(fields.Cast<PropertyDescriptor>().Select(p => p.Name)))
            {
                Grid.Columns.Clear();
                foreach (PropertyDescriptor p in fields)
                    Grid.Columns.Add(new DataGridViewTextBoxColumn { Name = p.Name, HeaderText = p.Name, ValueType = p.PropertyType });
                ApplyColumnModes();
            }
            _syncing = true;
            Grid.Rows.Clear();
            _dataRows = _list == null ? 0 : _list.Count;
            for (int i = 0; i < _dataRows; i++)
                Grid.Rows.Add(fields.Cast<PropertyDescriptor>().Select(p => p.GetValue(_list[i])).ToArray());
            _syncing = false;
            var cm = Manager();
            if (cm != null && cm.Position >= 0 && cm.Position < _dataRows) Row = cm.Position + 1;
            AfterDataRefresh?.Invoke(this, e);
        }

        private CurrencyManager Manager()
        {
            return (_dataSource as ICurrencyManagerProvider)?.CurrencyManager;
        }

        private void SyncPosition()
        {
            var cm = Manager();
            if (_syncing || cm == null || Grid.CurrentCell == null || Grid.CurrentCell.RowIndex >= _dataRows) return;
            cm.Position = Grid.CurrentCell.RowIndex;
        }

        internal void ApplyColumnModes()
        {
            var shown = Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            foreach (DataGridViewColumn c in Grid.Columns)
            {
                c.SortMode = _allowSorting == AllowSortingEnum.None ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
                c.AutoSizeMode = _extendLastCol && shown.Count > 0 && c == shown[shown.Count - 1] ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.None;
            }
        }
    }

    public class Row
    {
        internal Row(int index) { Index = index; }
        public int Index { get; }
    }

    public class RowCollection
    {
        private readonly C1FlexGrid _owner;
        internal RowCollection(C1FlexGrid owner) { _owner = owner; }

        /// <summary>The header row and every shown row.</summary>
        public int Count
        {
            get { return _owner.Grid.Rows.Count + 1; }
            set { if (_owner.DataSource == null && _owner.Grid.ColumnCount > 0) _owner.Grid.RowCount = Math.Max(0, value - 1); }
        }

        public int DefaultSize
        {
            get { return _owner.Grid.RowTemplate.Height; }
            set { _owner.Grid.RowTemplate.Height = value; }
        }

        /// <summary>Adds a row that is shown only: it never enters the bound list.</summary>
        public Row Add()
        {
            return new Row(_owner.Grid.Rows.Add() + 1);
        }
    }

    public class Column
    {
        private readonly C1FlexGrid _owner;
        internal Column(C1FlexGrid owner, DataGridViewColumn column, int index) { _owner = owner; GridColumn = column; Index = index; }
        internal DataGridViewColumn GridColumn { get; }
        public int Index { get; }
        public string Name { get { return GridColumn.Name; } }
        public string Caption { get { return GridColumn.HeaderText; } set { GridColumn.HeaderText = value; } }
        public int Width { get { return GridColumn.Width; } set { GridColumn.Width = value; } }
        public bool Visible { get { return GridColumn.Visible; } set { GridColumn.Visible = value; _owner.ApplyColumnModes(); } }

        /// <summary>Moves the column to another position (1 is the first column after the row header).</summary>
        public void Move(int index)
        {
            GridColumn.DisplayIndex = Math.Max(0, Math.Min(index - 1, GridColumn.DataGridView.ColumnCount - 1));
            _owner.ApplyColumnModes();
        }
    }

    public class ColumnCollection
    {
        private readonly C1FlexGrid _owner;
        internal ColumnCollection(C1FlexGrid owner) { _owner = owner; }

        /// <summary>The row-header column and every field column.</summary>
        public int Count { get { return _owner.Grid.ColumnCount + 1; } }

        /// <summary>Columns in their shown order; 0 is the row-header column, which has no field.</summary>
        public Column this[int index]
        {
            get
            {
                var c = _owner.Grid.Columns.Cast<DataGridViewColumn>().OrderBy(x => x.DisplayIndex).ElementAt(index - 1);
                return new Column(_owner, c, index);
            }
        }

        public Column this[string name]
        {
            get
            {
                var c = _owner.Grid.Columns[name];
                return c == null ? null : new Column(_owner, c, c.DisplayIndex + 1);
            }
        }

        public bool Contains(string name)
        {
            return _owner.Grid.Columns.Contains(name);
        }
    }
}
