/*
 * Stand-in for Microsoft.Office.Interop.Excel (the COM interop of Microsoft Excel): only the
 * members that SSizing calls. The workbook is held by ClosedXML, and Workbook.SaveAs writes a
 * real .xlsx file. These are plain classes, not COM objects: Marshal.ReleaseComObject throws an
 * ArgumentException on them. Its calls sit in clsExcelBase.InsertData, which nothing calls, and in
 * clsExcelBase.DisposeObjects, which aerodynamicNoise_IEC60534_8_3_Excel reaches only when its
 * export fails, after closing the workbook and inside a catch that drops that exception; its other
 * caller, AerodynamicNoise_MultiStage_IEC60534_8_3_Excel, nothing calls.
 */
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode
    {
        xlExclusive = 3,
        xlNoChange = 1,
        xlShared = 2
    }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        /// <summary>
        /// A new workbook with one worksheet.
        /// </summary>
        public Workbook Add(object Template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        internal readonly XLWorkbook xlWorkbook = new XLWorkbook();

        public Workbook()
        {
            Sheets = new Sheets(this);
            Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }

        public Sheets Sheets { get; }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            xlWorkbook.SaveAs(Filename.ToString());
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            xlWorkbook.Dispose();
        }
    }

    public class Sheets
    {
        private readonly Workbook workbook;

        internal Sheets(Workbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count
        {
            get { return workbook.xlWorkbook.Worksheets.Count; }
        }

        /// <summary>
        /// The worksheet at a 1-based position.
        /// </summary>
        public object this[object Index]
        {
            get { return new Worksheet(workbook.xlWorkbook.Worksheet(Convert.ToInt32(Index))); }
        }

        /// <summary>
        /// Adds a worksheet after the sheet given as After, or else at the end.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            int position = After is Worksheet ? ((Worksheet)After).xlSheet.Position + 1 : workbook.xlWorkbook.Worksheets.Count + 1;
            return new Worksheet(workbook.xlWorkbook.Worksheets.Add("Sheet" + (workbook.xlWorkbook.Worksheets.Count + 1), position));
        }
    }

    public class Worksheet
    {
        internal readonly IXLWorksheet xlSheet;

        internal Worksheet(IXLWorksheet xlSheet)
        {
            this.xlSheet = xlSheet;
            Range = new WorksheetRange(this);
        }

        public string Name
        {
            get { return xlSheet.Name; }
            set { xlSheet.Name = value; }
        }

        /// <summary>
        /// All cells of the sheet; Cells[row, column] reads a cell as a Range and writes its value.
        /// </summary>
        public Range Cells
        {
            get { return new Range(xlSheet.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber)); }
        }

        /// <summary>
        /// Range[cell1, cell2]: the block between two cells, each given as an address or a Range.
        /// </summary>
        public WorksheetRange Range { get; }

        public Range get_Range(object Cell1, object Cell2)
        {
            return Range[Cell1, Cell2];
        }
    }

    public class WorksheetRange
    {
        private readonly Worksheet sheet;

        internal WorksheetRange(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public Range this[object Cell1, object Cell2]
        {
            get { return new Range(sheet.xlSheet.Range(Address(Cell1), Address(Cell2))); }
        }

        private static string Address(object cell)
        {
            return cell is Range ? ((Range)cell).xlRange.FirstCell().Address.ToString() : cell.ToString();
        }
    }

    public class Range
    {
        internal readonly IXLRange xlRange;

        internal Range(IXLRange xlRange)
        {
            this.xlRange = xlRange;
            Borders = new Borders(xlRange);
            Interior = new Interior(xlRange);
        }

        /// <summary>
        /// The cell at a 1-based row and column of this range; setting it writes the cell value.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(Cell(RowIndex, ColumnIndex).AsRange()); }
            set { Cell(RowIndex, ColumnIndex).Value = XLCellValue.FromObject(value); }
        }

        private IXLCell Cell(object row, object column)
        {
            return xlRange.Cell(Convert.ToInt32(row), Convert.ToInt32(column));
        }

        public Borders Borders { get; }

        public Interior Interior { get; }

        public object MergeCells
        {
            get { return xlRange.IsMerged(); }
            set
            {
                if (Convert.ToBoolean(value)) xlRange.Merge(); else xlRange.Unmerge();
            }
        }

        public object ColumnWidth
        {
            get { return xlRange.FirstColumn().WorksheetColumn().Width; }
            set
            {
                foreach (IXLRangeColumn column in xlRange.Columns())
                    column.WorksheetColumn().Width = Convert.ToDouble(value);
            }
        }

        public object NumberFormat
        {
            get { return xlRange.Style.NumberFormat.Format; }
            set { xlRange.Style.NumberFormat.Format = Convert.ToString(value); }
        }

        /// <summary>
        /// Writes a two-dimensional array into the range, row by row from its first cell.
        /// </summary>
        public void set_Value(object RangeValueDataType, object value)
        {
            Array values = (Array)value;
            for (int r = 0; r < values.GetLength(0); r++)
                for (int c = 0; c < values.GetLength(1); c++)
                    xlRange.Cell(r + 1, c + 1).Value = XLCellValue.FromObject(values.GetValue(r, c));
        }
    }

    /// <summary>
    /// Excel colours are BGR values (red in the low byte).
    /// </summary>
    internal static class ExcelColor
    {
        internal static XLColor ToXLColor(object value)
        {
            int bgr = Convert.ToInt32(value);
            return XLColor.FromArgb(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF);
        }
    }

    public class Borders
    {
        private readonly IXLRange xlRange;

        internal Borders(IXLRange xlRange)
        {
            this.xlRange = xlRange;
        }

        /// <summary>
        /// Draws every border of the range as a thin line in this colour.
        /// </summary>
        public object Color
        {
            set
            {
                IXLBorder border = xlRange.Style.Border;
                border.OutsideBorder = XLBorderStyleValues.Thin;
                border.InsideBorder = XLBorderStyleValues.Thin;
                border.OutsideBorderColor = ExcelColor.ToXLColor(value);
                border.InsideBorderColor = ExcelColor.ToXLColor(value);
            }
        }
    }

    public class Interior
    {
        private readonly IXLRange xlRange;

        internal Interior(IXLRange xlRange)
        {
            this.xlRange = xlRange;
        }

        public object Color
        {
            set { xlRange.Style.Fill.BackgroundColor = ExcelColor.ToXLColor(value); }
        }
    }
}
