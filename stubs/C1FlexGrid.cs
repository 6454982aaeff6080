// Stand-in for ComponentOne's C1.Win.C1FlexGrid (not available here): a read-only C1FlexGrid made
// of a DataGridView bound to the caller's DataTable, numbered as a flex grid is: row 0 is the fixed
// header row (column captions) and column 0 the fixed row-header column, so data cell (r, c) of
// the table is Rows[r + 1][c + 1]. Only the members the program calls; designer-only settings do
// nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum AllowResizingEnum { None, Rows, Both }
    public enum AllowSortingEnum { None }
    public enum EditFlags { None }
    public enum VisualStyle { Office2007Blue }

    public class CellStyle
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public bool WordWrap { get; set; }
    }

    /// <summary>Named styles; Add replaces a style of the same name.</summary>
    public class CellStyleCollection
    {
        private readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>();

        public CellStyle Add(string name) { return styles[name] = new CellStyle(); }
        public CellStyle this[string name] => styles[name];
    }

    public class Row
    {
        private readonly C1FlexGrid grid;
        private readonly int index;
        internal Row(C1FlexGrid grid, int index) { this.grid = grid; this.index = index; }

        /// <summary>Row 0 gives the column captions; column 0 is the empty row header.</summary>
        public object this[int col]
        {
            get
            {
                if (col == 0) return null;
                DataTable table = grid.Table;
                return index == 0 ? table.Columns[col - 1].ColumnName : table.DefaultView[index - 1][col - 1];
            }
        }

        public CellStyle Style
        {
            get { return grid.RowStyles.TryGetValue(index, out CellStyle style) ? style : null; }
            set { grid.RowStyles[index] = value; grid.View.Invalidate(); }
        }
    }

    public class RowCollection
    {
        private readonly C1FlexGrid grid;
        private int count = 1;
        internal RowCollection(C1FlexGrid grid) { this.grid = grid; }

        /// <summary>The header row plus one row per data row.</summary>
        public int Count
        {
            get { return grid.Table == null ? count : grid.Table.DefaultView.Count + 1; }
            set { count = value; }
        }

        public int DefaultSize
        {
            get { return grid.View.RowTemplate.Height; }
            set { grid.View.RowTemplate.Height = value; }
        }

        public Row this[int index] => index >= 0 && index < Count ? new Row(grid, index) : throw new ArgumentOutOfRangeException(nameof(index));
    }

    public class Column
    {
        private readonly C1FlexGrid grid;
        private readonly int index;

        internal Column(C1FlexGrid grid, int index)
        {
            this.grid = grid;
            this.index = index;
            Style = new CellStyle();
            StyleFixedDisplay = new CellStyle();
        }

        /// <summary>Style of the column's data cells (WordWrap wraps them).</summary>
        public CellStyle Style { get; }
        /// <summary>Style of the column's header cell (WordWrap wraps it).</summary>
        public CellStyle StyleFixedDisplay { get; }

        public int Width
        {
            get { return index == 0 ? grid.View.RowHeadersWidth : grid.View.Columns[index - 1].Width; }
            set
            {
                if (index == 0) grid.View.RowHeadersWidth = value;
                else grid.View.Columns[index - 1].Width = value;
            }
        }
    }

    /// <summary>Column objects keep their styles for as long as the grid keeps its columns.</summary>
    public class ColumnCollection
    {
        private readonly C1FlexGrid grid;
        internal readonly Dictionary<int, Column> Items = new Dictionary<int, Column>();
        internal ColumnCollection(C1FlexGrid grid) { this.grid = grid; }

        public Column this[int index]
        {
            get
            {
                if (!Items.TryGetValue(index, out Column column)) Items[index] = column = new Column(grid, index);
                return column;
            }
        }
    }

    public class C1FlexGrid : UserControl, ISupportInitialize
    {
        internal readonly DataGridView View = new DataGridView();
        internal readonly Dictionary<int, CellStyle> RowStyles = new Dictionary<int, CellStyle>();
        private object dataSource;
        private AllowResizingEnum allowResizing;

        public C1FlexGrid()
        {
            BindingContext = new BindingContext();
            View.Dock = DockStyle.Fill;
            View.ReadOnly = true;
            View.AllowUserToAddRows = false;
            View.AllowUserToDeleteRows = false;
            View.BackgroundColor = SystemColors.Window;
            View.CellFormatting += FormatCell;
            // Mono's DataGridView keeps the cell font it was made with; its cells take the grid's.
            View.FontChanged += (s, e) => View.DefaultCellStyle.Font = View.Font;
            Controls.Add(View);
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
            Styles = new CellStyleCollection();
        }

        public RowCollection Rows { get; }
        public ColumnCollection Cols { get; }
        public CellStyleCollection Styles { get; }

        /// <summary>The bound DataTable (or null, which empties the grid).</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RowStyles.Clear();
                Cols.Items.Clear();
                View.DataSource = null;
                View.Columns.Clear();
                View.DataSource = Table;
                foreach (DataGridViewColumn column in View.Columns) column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        public AllowResizingEnum AllowResizing
        {
            get { return allowResizing; }
            set
            {
                allowResizing = value;
                View.AllowUserToResizeRows = value != AllowResizingEnum.None;
                View.AllowUserToResizeColumns = value == AllowResizingEnum.Both;
            }
        }

        // Designer-only settings: kept, no effect.
        public bool AllowEditing { get; set; }
        public AllowSortingEnum AllowSorting { get; set; }
        public bool AutoResize { get; set; }
        public string ColumnInfo { get; set; }
        public EditFlags EditOptions { get; set; }
        public bool ShowCellLabels { get; set; }
        public string StyleInfo { get; set; }
        public VisualStyle VisualStyle { get; set; }

        internal DataTable Table => dataSource as DataTable;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Sizes each row's height to its contents (wrapped text included).</summary>
        public void AutoSizeRows()
        {
            foreach (KeyValuePair<int, Column> column in Cols.Items)
            {
                if (column.Key == 0) continue;
                DataGridViewColumn viewColumn = View.Columns[column.Key - 1];
                viewColumn.DefaultCellStyle.WrapMode = column.Value.Style.WordWrap ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
                viewColumn.HeaderCell.Style.WrapMode = column.Value.StyleFixedDisplay.WordWrap ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
            }
            View.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
        }

        private void FormatCell(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (Cols.Items.TryGetValue(e.ColumnIndex + 1, out Column column) && column.Style.WordWrap) e.CellStyle.WrapMode = DataGridViewTriState.True;
            if (!RowStyles.TryGetValue(e.RowIndex + 1, out CellStyle style) || style == null) return;
            if (style.Font != null) e.CellStyle.Font = style.Font;
            if (!style.ForeColor.IsEmpty) e.CellStyle.ForeColor = style.ForeColor;
            if (style.WordWrap) e.CellStyle.WrapMode = DataGridViewTriState.True;
        }
    }
}
