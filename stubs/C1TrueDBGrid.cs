// Stand-in for ComponentOne's C1.Win.C1TrueDBGrid (not available here): a C1TrueDBGrid made of a
// DataGridView bound to the caller's DataTable, with only the members the program calls. Cells are
// addressed [row, col] in view order; FetchRowStyle/FetchCellStyle are raised while a cell paints.
// Properties that only the designer sets are kept and do nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace C1.Win.C1TrueDBGrid
{
    /// <summary>
    /// Shows a DataTable through a WinForms DataGridView behind grid, column and style members,
    /// with one split whose display columns and data columns share the view's column indexes.
    /// Binding builds one column per table column, check boxes for bool columns and text for the
    /// rest. Setting Row or Col moves the view's current cell, and a user move copies the cell back
    /// into them before RowColChange fires. While a cell paints, the column style, the current-row
    /// style and the FetchRowStyle and FetchCellStyle handlers fill one Style that is then applied
    /// to the cell, and check boxes and foreground images are drawn by hand.
    /// </summary>
    public enum AlignHorzEnum { General, Center, Justify }
    public enum AlignVertEnum { Center }
    public enum PresentationEnum { Normal, CheckBox }
    public enum CellStyleFlag { MarqueeRow }
    public enum ColumnMergeEnum { None, Restricted }
    public enum MarqueeEnum { DottedCellBorder, HighlightCell, HighlightRow }
    public enum RowSizingEnum { None }
    public enum CellTipEnum { Floating }
    public enum FlatModeEnum { Flat }
    public enum VisualStyle { Office2007Blue, Office2007Black, Office2007Silver }

    public delegate void FetchCellStyleEventHandler(object sender, FetchCellStyleEventArgs e);
    public delegate void FetchRowStyleEventHandler(object sender, FetchRowStyleEventArgs e);
    public delegate void RowColChangeEventHandler(object sender, RowColChangeEventArgs e);
    public delegate void ColEventHandler(object sender, ColEventArgs e);

    public class FetchCellStyleEventArgs : EventArgs
    {
        public FetchCellStyleEventArgs(int row, int col, Style cellStyle) { Row = row; Col = col; CellStyle = cellStyle; }
        public int Row { get; }
        public int Col { get; }
        public Style CellStyle { get; }
    }

    public class FetchRowStyleEventArgs : EventArgs
    {
        public FetchRowStyleEventArgs(int row, Style cellStyle) { Row = row; CellStyle = cellStyle; }
        public int Row { get; }
        public Style CellStyle { get; }
    }

    public class RowColChangeEventArgs : EventArgs { }

    public class ColEventArgs : EventArgs
    {
        public ColEventArgs(int colIndex) { ColIndex = colIndex; }
        public int ColIndex { get; }
    }

    /// <summary>Colours, alignment and image of a cell; empty colours leave the grid's own.</summary>
    public class Style
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Image ForegroundImage { get; set; }
        public AlignHorzEnum HorizontalAlignment { get; set; }
        public AlignVertEnum VerticalAlignment { get; set; }
        public bool WrapText { get; set; }

        internal void MergeInto(Style target)
        {
            if (!BackColor.IsEmpty) target.BackColor = BackColor;
            if (!ForeColor.IsEmpty) target.ForeColor = ForeColor;
            if (ForegroundImage != null) target.ForegroundImage = ForegroundImage;
            if (HorizontalAlignment != AlignHorzEnum.General) target.HorizontalAlignment = HorizontalAlignment;
            target.WrapText |= WrapText;
        }

        internal void ApplyTo(DataGridViewCellStyle cs)
        {
            if (!BackColor.IsEmpty) cs.BackColor = BackColor;
            if (!ForeColor.IsEmpty) cs.ForeColor = ForeColor;
            cs.Alignment = HorizontalAlignment == AlignHorzEnum.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
            if (WrapText) cs.WrapMode = DataGridViewTriState.True;
        }
    }

    public class ValueItems
    {
        private readonly C1DataColumn column;
        private PresentationEnum presentation;
        internal ValueItems(C1DataColumn column) { this.column = column; }

        /// <summary>CheckBox shows the column's values as check boxes.</summary>
        public PresentationEnum Presentation
        {
            get { return presentation; }
            set { presentation = value; column.Grid.SetCheckBox(column.Index, value == PresentationEnum.CheckBox); }
        }
    }

    /// <summary>A bound column: caption, input width and the value in the grid's current row.</summary>
    public class C1DataColumn
    {
        internal readonly C1TrueDBGrid Grid;
        internal readonly int Index;
        internal bool CheckBox;
        private int dataWidth;

        internal C1DataColumn(C1TrueDBGrid grid, int index)
        {
            Grid = grid;
            Index = index;
            ValueItems = new ValueItems(this);
        }

        public ValueItems ValueItems { get; }

        public string Caption
        {
            get { return Grid.View.Columns[Index].HeaderText; }
            set { Grid.View.Columns[Index].HeaderText = value; }
        }

        /// <summary>Longest text a cell of this column accepts; 0 means no limit.</summary>
        public int DataWidth
        {
            get { return dataWidth; }
            set
            {
                dataWidth = value;
                if (Grid.View.Columns[Index] is DataGridViewTextBoxColumn text)
                    text.MaxInputLength = value > 0 ? value : 32767;
            }
        }

        public object Value
        {
            get { return Grid.RowAt(Grid.Row)[Index]; }
            set { Grid.RowAt(Grid.Row)[Index] = value; Grid.View.Invalidate(); }
        }
    }

    public class C1DataColumnCollection
    {
        private readonly C1TrueDBGrid grid;
        internal readonly List<C1DataColumn> Items = new List<C1DataColumn>();
        internal C1DataColumnCollection(C1TrueDBGrid grid) { this.grid = grid; }

        public C1DataColumn this[int index] => Items[index];
        public C1DataColumn this[string name] => Items[grid.View.Columns[name].Index];
        public int Count => Items.Count;

        /// <summary>Drops every column; binding a data source again makes them anew.</summary>
        public void Clear() { grid.Unbind(); }
    }

    /// <summary>How a column shows in the grid: visibility, width, locking and styles.</summary>
    public class C1DisplayColumn
    {
        private readonly C1TrueDBGrid grid;
        private readonly int index;
        internal Style MarqueeStyle;

        internal C1DisplayColumn(C1TrueDBGrid grid, int index)
        {
            this.grid = grid;
            this.index = index;
        }

        private DataGridViewColumn Column => grid.View.Columns[index];

        public C1DataColumn DataColumn => grid.Columns[index];
        public Style Style { get; } = new Style();
        public Style HeadingStyle { get; } = new Style();
        /// <summary>A locked column's cells can't be edited.</summary>
        public bool Locked { get; set; }
        /// <summary>When true the grid raises FetchCellStyle for each cell of this column.</summary>
        public bool FetchStyle { get; set; }
        /// <summary>
        /// Merge and Height are only stored: cells with equal values are never joined here, unlike
        /// the ComponentOne grid, where a Merge other than None merges adjacent equal cells in the
        /// column.
        /// </summary>
        public ColumnMergeEnum Merge { get; set; }
        public int Height { get; set; }

        public bool Visible
        {
            get { return Column.Visible; }
            set { Column.Visible = value; }
        }

        public int Width
        {
            get { return Column.Width; }
            set { Column.Width = Math.Max(value, Column.MinimumWidth); }
        }

        public bool AllowSizing
        {
            get { return Column.Resizable != DataGridViewTriState.False; }
            set { Column.Resizable = value ? DataGridViewTriState.True : DataGridViewTriState.False; }
        }

        /// <summary>Adds a style for the cells in the given state (the current row).</summary>
        public void AddCellStyle(CellStyleFlag condition, Style style) { MarqueeStyle = style; }
    }

    public class C1DisplayColumnCollection
    {
        private readonly C1TrueDBGrid grid;
        internal readonly List<C1DisplayColumn> Items = new List<C1DisplayColumn>();
        internal C1DisplayColumnCollection(C1TrueDBGrid grid) { this.grid = grid; }

        public C1DisplayColumn this[int index] => Items[index];
        public C1DisplayColumn this[string name] => Items[grid.View.Columns[name].Index];
    }

    public class ViewRowCollection
    {
        private readonly C1TrueDBGrid grid;
        internal ViewRowCollection(C1TrueDBGrid grid) { this.grid = grid; }
        public int Count => grid.RowCount;
    }

    public class Split
    {
        internal Split(C1TrueDBGrid grid)
        {
            DisplayColumns = new C1DisplayColumnCollection(grid);
            Rows = new ViewRowCollection(grid);
        }

        public C1DisplayColumnCollection DisplayColumns { get; }
        public ViewRowCollection Rows { get; }
    }

    /// <summary>The grid has one split, Splits[0].</summary>
    public class SplitCollection
    {
        private readonly Split split;
        internal SplitCollection(Split split) { this.split = split; }
        /// <summary>
        /// Only index 0 exists and any other index throws ArgumentOutOfRangeException, whereas the
        /// ComponentOne grid can hold several splits.
        /// </summary>
        public Split this[int index] => index == 0 ? split : throw new ArgumentOutOfRangeException(nameof(index));
    }

    public class GridImageCollection : List<Image> { }

    public class PrintInfo
    {
        public PageSettings PageSettings { get; set; }
    }

    public class PrintPreviewWinSettings
    {
        public Point Location { get; set; }
        public Size Size { get; set; }
        public double ZoomFactor { get; set; }
    }

    public class C1TrueDBGrid : UserControl, ISupportInitialize
    {
        internal readonly DataGridView View = new DataGridView();
        private readonly Split split;
        private object dataSource;
        private int row, col;
        private bool painting, moving, binding, editing;
        private MarqueeEnum marqueeStyle;

        public C1TrueDBGrid()
        {
            BindingContext = new BindingContext();
            View.Dock = DockStyle.Fill;
            View.AutoGenerateColumns = false;
            View.AllowUserToDeleteRows = false;
            View.AllowUserToAddRows = false;
            View.MultiSelect = false;
            View.BackgroundColor = SystemColors.Window;
            View.CellPainting += PaintCell;
            View.CellBeginEdit += (s, e) => { e.Cancel = !CanEdit(e.ColumnIndex) || Columns[e.ColumnIndex].CheckBox; editing = !e.Cancel; };
            View.CellMouseDown += (s, e) => { if (e.Button == MouseButtons.Left) ToggleCheckBox(e.RowIndex, e.ColumnIndex); };
            View.KeyDown += (s, e) => { if (e.KeyCode == Keys.Space && View.CurrentCell != null) ToggleCheckBox(View.CurrentCell.RowIndex, View.CurrentCell.ColumnIndex); };
            View.CellValueChanged += (s, e) => { if (editing) AfterColUpdate?.Invoke(this, new ColEventArgs(e.ColumnIndex)); };
            View.CellEndEdit += (s, e) => { editing = false; (View.Rows[e.RowIndex].DataBoundItem as DataRowView)?.EndEdit(); AfterColEdit?.Invoke(this, new ColEventArgs(e.ColumnIndex)); };
            View.CurrentCellChanged += CurrentCellChanged;
            View.DataError += (s, e) => e.ThrowException = false;
            View.Click += (s, e) => OnClick(e);
            View.MouseClick += (s, e) => OnMouseClick(e);
            View.KeyPress += (s, e) => OnKeyPress(e);
            Controls.Add(View);
            split = new Split(this);
            Splits = new SplitCollection(split);
            Columns = new C1DataColumnCollection(this);
        }

        public event FetchCellStyleEventHandler FetchCellStyle;
        public event FetchRowStyleEventHandler FetchRowStyle;
        public event RowColChangeEventHandler RowColChange;
        public event ColEventHandler AfterColEdit;
        public event ColEventHandler AfterColUpdate;

        public SplitCollection Splits { get; }
        public C1DataColumnCollection Columns { get; }
        public Style HeadingStyle { get; } = new Style();
        /// <summary>When true the grid raises FetchRowStyle for each cell it paints.</summary>
        public bool FetchRowStyles { get; set; }
        public bool AllowUpdate { get; set; } = true;

        /// <summary>The bound DataTable; setting it (again) rebuilds the columns.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        public int RowCount => Table == null ? 0 : Table.DefaultView.Count;

        /// <summary>Current row; handlers that set it while a cell paints leave the current cell.</summary>
        public int Row
        {
            get { return row; }
            set { row = value; MoveCurrent(); }
        }

        public int Col
        {
            get { return col; }
            set { col = value; MoveCurrent(); }
        }

        /// <summary>-1 while the grid has no current cell.</summary>
        public int SplitIndex => View.CurrentCell == null ? -1 : 0;

        public object this[int rowIndex, int colIndex]
        {
            get { return RowAt(rowIndex)[colIndex]; }
            set { RowAt(rowIndex)[colIndex] = value; View.Invalidate(); }
        }

        public object this[int rowIndex, string colName]
        {
            get { return RowAt(rowIndex)[colName]; }
            set { RowAt(rowIndex)[colName] = value; View.Invalidate(); }
        }

        public bool EditActive
        {
            get { return View.IsCurrentCellInEditMode; }
            set { if (value) View.BeginEdit(true); else View.EndEdit(); }
        }

        public int RowHeight
        {
            get { return View.RowTemplate.Height - 2; }
            set
            {
                // A row is the height plus its divider lines (two pixels). Mono's text cell draws
                // no text in a row lower than the line plus 4 pixels.
                value = Math.Max(value + 2, TextRenderer.MeasureText("0", View.Font).Height + 4);
                View.RowTemplate.Height = value;
                foreach (DataGridViewRow r in View.Rows) r.Height = value;
            }
        }

        public bool AllowAddNew
        {
            get { return View.AllowUserToAddRows; }
            set { View.AllowUserToAddRows = value; }
        }

        public bool RecordSelectors
        {
            get { return View.RowHeadersVisible; }
            set { View.RowHeadersVisible = value; }
        }

        public bool ColumnHeaders
        {
            get { return View.ColumnHeadersVisible; }
            set { View.ColumnHeadersVisible = value; }
        }

        public MarqueeEnum MarqueeStyle
        {
            get { return marqueeStyle; }
            set
            {
                marqueeStyle = value;
                View.SelectionMode = value == MarqueeEnum.HighlightRow ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            }
        }

        // Designer-only settings: kept, no effect.
        public GridImageCollection Images { get; } = new GridImageCollection();
        public PrintInfo PrintInfo { get; } = new PrintInfo();
        public PrintPreviewWinSettings PreviewInfo { get; } = new PrintPreviewWinSettings();
        public string PropBag { get; set; }
        public int CaptionHeight { get; set; }
        public bool ExtendRightColumn { get; set; }
        public string GroupByCaption { get; set; }
        public bool AllowColMove { get; set; }
        public Color RowSubDividerColor { get; set; }
        public int CellTipsWidth { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowUpdateOnBlur { get; set; }
        /// <summary>
        /// Columns stay unsortable whatever this is set to, because NewColumn gives every column
        /// NotSortable; the ComponentOne grid sorts on a header click when AllowSort is true.
        /// </summary>
        public bool AllowSort { get; set; }
        public RowSizingEnum AllowRowSizing { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public bool ScrollTrack { get; set; }
        public bool EmptyRows { get; set; }
        public bool AllowArrows { get; set; }
        public bool AllowColSelect { get; set; }
        public bool AllowRowSelect { get; set; }
        public CellTipEnum CellTips { get; set; }
        public int CellTipsDelay { get; set; }
        public FlatModeEnum FlatStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Focuses the grid, except from a style event while a cell paints.</summary>
        public new bool Focus() { return !painting && View.Focus(); }

        /// <summary>Shows the data source again; holdFields keeps the columns and their settings,
        /// else binding makes them anew.</summary>
        public void Rebind(bool holdFields) { if (holdFields) View.Invalidate(); else Bind(); }

        private DataTable Table => dataSource as DataTable;

        internal DataRow RowAt(int index) { return Table.DefaultView[index].Row; }

        internal void Unbind()
        {
            binding = true;
            try
            {
                View.DataSource = null;
                View.Columns.Clear();
                Columns.Items.Clear();
                split.DisplayColumns.Items.Clear();
            }
            finally { binding = false; }
        }

        private void Bind()
        {
            Unbind();
            binding = true;
            try
            {
                // The grid makes its own columns: Mono makes generated columns anew when the
                // grid's handle is created, which drops what was set on them before it shows.
                if (Table != null)
                    foreach (DataColumn data in Table.Columns) View.Columns.Add(NewColumn(data.ColumnName, data.DataType == typeof(bool)));
                View.DataSource = Table;
                for (int i = 0; i < View.Columns.Count; i++)
                {
                    Columns.Items.Add(new C1DataColumn(this, i));
                    split.DisplayColumns.Items.Add(new C1DisplayColumn(this, i));
                }
                foreach (DataGridViewRow r in View.Rows) r.Height = View.RowTemplate.Height;
            }
            finally { binding = false; }
            row = 0;
            col = 0;
        }

        /// <summary>Shows column index as check boxes ("True"/"False" text or bool values) or as text.</summary>
        internal void SetCheckBox(int index, bool checkBox)
        {
            Columns[index].CheckBox = checkBox;
            DataGridViewColumn old = View.Columns[index];
            if (checkBox && old is DataGridViewCheckBoxColumn)
            {
                DataGridViewColumn replacement = NewColumn(old.DataPropertyName, false);
                replacement.HeaderText = old.HeaderText;
                replacement.Width = old.Width;
                replacement.Visible = old.Visible;
                replacement.Resizable = old.Resizable;
                binding = true;
                try
                {
                    View.Columns.RemoveAt(index);
                    View.Columns.Insert(index, replacement);
                }
                finally { binding = false; }
            }
            View.Invalidate();
        }

        private static DataGridViewColumn NewColumn(string name, bool checkBox)
        {
            DataGridViewColumn column = checkBox ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
            column.Name = column.DataPropertyName = column.HeaderText = name;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            return column;
        }

        private bool CanEdit(int colIndex) { return AllowUpdate && !Splits[0].DisplayColumns[colIndex].Locked; }

        private static bool IsChecked(object value)
        {
            return value is bool b ? b : string.Equals(Convert.ToString(value), "True", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>A click (or Space) on an editable check-box cell flips its value in the bound row.</summary>
        private void ToggleCheckBox(int rowIndex, int colIndex)
        {
            if (rowIndex < 0 || rowIndex >= RowCount || colIndex < 0 || !Columns[colIndex].CheckBox || !CanEdit(colIndex)) return;
            DataRow data = RowAt(rowIndex);
            bool value = !IsChecked(data[colIndex]);
            data[colIndex] = data.Table.Columns[colIndex].DataType == typeof(string) ? value.ToString() : (object)value;
            AfterColUpdate?.Invoke(this, new ColEventArgs(colIndex));
            AfterColEdit?.Invoke(this, new ColEventArgs(colIndex));
        }

        private void MoveCurrent()
        {
            if (painting || Table == null || row < 0 || row >= RowCount || row >= View.Rows.Count || View.Columns.Count == 0) return;
            DataGridViewColumn target = col >= 0 && col < View.Columns.Count && View.Columns[col].Visible
                ? View.Columns[col] : View.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (target == null) return;
            moving = true;
            try { View.CurrentCell = View.Rows[row].Cells[target.Index]; }
            catch (InvalidOperationException) { }
            finally { moving = false; }
        }

        private void CurrentCellChanged(object sender, EventArgs e)
        {
            if (binding) return;
            if (!moving && View.CurrentCell != null)
            {
                row = View.CurrentCell.RowIndex;
                col = View.CurrentCell.ColumnIndex;
            }
            RowColChange?.Invoke(this, new RowColChangeEventArgs());
        }

        private void PaintCell(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.ColumnIndex >= split.DisplayColumns.Items.Count) return;
            C1DisplayColumn column = split.DisplayColumns.Items[e.ColumnIndex];
            Style style = new Style();
            if (e.RowIndex < 0)
            {
                HeadingStyle.MergeInto(style);
                column.HeadingStyle.MergeInto(style);
                style.ApplyTo(e.CellStyle);
                return;
            }
            if (e.RowIndex >= RowCount) return;
            column.Style.MergeInto(style);
            if (column.MarqueeStyle != null && View.CurrentCell != null && View.CurrentCell.RowIndex == e.RowIndex)
                column.MarqueeStyle.MergeInto(style);
            int currentRow = row;
            painting = true;
            try
            {
                if (FetchRowStyles) FetchRowStyle?.Invoke(this, new FetchRowStyleEventArgs(e.RowIndex, style));
                if (column.FetchStyle) FetchCellStyle?.Invoke(this, new FetchCellStyleEventArgs(e.RowIndex, e.ColumnIndex, style));
            }
            finally
            {
                painting = false;
                row = currentRow;
            }
            style.ApplyTo(e.CellStyle);
            if (marqueeStyle == MarqueeEnum.DottedCellBorder)
            {
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
            bool checkBox = Columns[e.ColumnIndex].CheckBox;
            if (style.ForegroundImage == null && !checkBox) return;
            e.Paint(e.CellBounds, checkBox ? e.PaintParts & ~DataGridViewPaintParts.ContentForeground : e.PaintParts);
            Rectangle cell = e.CellBounds;
            if (checkBox)
            {
                Rectangle box = new Rectangle(cell.X + (cell.Width - 13) / 2, cell.Y + (cell.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(e.Graphics, box, IsChecked(RowAt(e.RowIndex)[e.ColumnIndex]) ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
            }
            Image image = style.ForegroundImage;
            if (image != null)
            {
                int size = Math.Min(image.Height, cell.Height - 2);
                e.Graphics.DrawImage(image, cell.X + 2, cell.Y + (cell.Height - size) / 2, size * image.Width / Math.Max(image.Height, 1), size);
            }
            e.Handled = true;
        }
    }
}
