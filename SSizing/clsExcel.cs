using System;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;
 
namespace SSizing
{
    /// <summary>
    /// Outer container only; the work is in the nested classes.
    /// </summary>
    public class clsExcel
    {
        /// <summary>
        /// Wraps one Excel application, one workbook and its first sheet; call DisposeObjects when
        /// done so the COM references are dropped.
        /// </summary>
        public class clsExcelBase
        {
            #region Base Class Definitions
            public Excel.Application app = null;
            public Excel.Workbook workbook = null;
            public Excel.Worksheet worksheet = null;
            public Excel.Range workSheet_range = null;
            #endregion Base Class Definitions

            #region Base Class Funcitons

            #region Base Constructors
            /// <summary>
            /// Cunstructor is used to call create doc.
            /// </summary>
            public clsExcelBase()
            {
                CreateDoc();
            }

            /// <summary>
            /// Cunstructor that does not create a document.
            /// </summary>
            /// <param name="isCreateDoc"></param>
            public clsExcelBase(bool isCreateDoc)
            { }
            #endregion Base Constructors

            /// <summary>
            /// Open Excel Instance
            /// </summary>
            public void CreateDoc()
            {
                // On failure the fields keep whatever was assigned before the exception, so app
                // may be set while workbook or worksheet stay null.
                try
                {
                    app = new Excel.Application();
                    // Passing 1 asks for a workbook with a single worksheet, which is why
                    // Sheets[1] is the sheet used.
                    workbook = app.Workbooks.Add(1);
                    worksheet = (Excel.Worksheet)workbook.Sheets[1];
                }
                catch (Exception ex)
                {
                    Console.Write(ex.StackTrace);
                    return;
                }
                finally
                {

                }
            }

            /// <summary>
            /// Write the data in Excel Sheet
            /// </summary>
            /// <param name="be"></param>
            public void InsertData(clsExcelBE be)
            {
                // Any failure in this block is passed on to the caller; a bad address, color or
                // format may leave the sheet partly written.
                try
                {   //Insert the text value
                    // The text goes to the single cell at Row, Col; the range below gets only the
                    // formatting, so text and range need not coincide.
                    worksheet.Cells[be.Row, be.Col] = be.Text;
                    // A null StartCell or EndCell throws here and is passed on by the catch, so
                    // nothing past the text write is applied. The address pair wins whenever both
                    // are non-empty; otherwise the object pair is used.
                    if (workSheet_range != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(workSheet_range);
                        workSheet_range = null;
                    }
                    if (!be.StartCell.Equals(string.Empty) && !be.EndCell.Equals(string.Empty))
                        workSheet_range = worksheet.Range[be.StartCell, be.EndCell];
                    else
                        workSheet_range = worksheet.Range[be.StartCellIndex, be.EndCellIndex];

                    //Merge the cells
                    workSheet_range.MergeCells = be.IsMerge;
                    //Interior color
                    workSheet_range.Interior.Color = GetColorValue(be.InteriorColor);
                    //Border color
                    workSheet_range.Borders.Color = 0;
                    //Column Size
                    workSheet_range.ColumnWidth = be.Size;
                    //Number format
                    workSheet_range.NumberFormat = be.Format;
                }
                catch (Exception ex) { ex.ToString(); throw; }
            }

            /// <summary>
            /// Release The Objects
            /// </summary>
            public void DisposeObjects()
            {
                if (workSheet_range != null)
                {
                    // Releases the last range built by InsertData; earlier ranges were
                    // released when replaced.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(workSheet_range);
                    workSheet_range = null;
                }
                if (worksheet != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(worksheet);
                    worksheet = null;
                }
                if (workbook != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(workbook);
                    workbook = null;
                }
                // The application is released last, after the objects obtained from it; the Excel
                // process itself is not quit here.
                if (app != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
                    app = null;
                }
            }

            /// <summary>
            /// Get Color Value
            /// </summary>
            private int GetColorValue(string interiorColor)
            {
                // Matching is case-sensitive and the keys mix upper case and mixed case; any other
                // value, including empty or null, gives white.
                switch (interiorColor)
                {
                    // "YELLOW" maps to DarkKhaki, not to Color.Yellow.
                    case "YELLOW": return ColorTranslator.ToOle(Color.DarkKhaki);
                    case "GAINSBORO": return ColorTranslator.ToOle(Color.Gainsboro);
                    case "Turquoise": return ColorTranslator.ToOle(Color.Turquoise);
                    case "PeachPuff": return ColorTranslator.ToOle(Color.PeachPuff);
                    default: return ColorTranslator.ToOle(Color.White);
                }
            }
            #endregion Base Class Funcitons
        }

        /// <summary>
        /// Describes one write to the sheet: text for a single cell plus formatting for a range
        /// given either as two address strings or as two range objects.
        /// </summary>
        public class clsExcelBE
        {
            private int _row = 0;    //Start Row
            private int _col = 0;    //Start Column      
            private string _text = string.Empty; //Text to be writted in Excel Sheet.
            private string _startCell = string.Empty;    //Start Cell
            private string _endCell = string.Empty;    //End Cell
            private string _interiorColor = string.Empty; //Background color of the cell
            private bool _isMerge = false;  //Flag to determine do merge or not
            private int _size = 0; //Column width
            /// <summary>
            /// Stored but never read by InsertData.
            /// </summary>
            private string _fontColor = string.Empty; //Font color
            private string _format = string.Empty; //Format

            #region New 10/19/17
            /// <summary>
            /// Used only when StartCell or EndCell is empty.
            /// </summary>
            private object _startCellIndex = null; //Start Cell
            private object _endCellIndex = null;    //End Cell
            #endregion New 10/19/17
            /// <summary>
            /// Cunstructor taking the cell range as addresses.
            /// </summary>
            public clsExcelBE(int row, int col, string text, string startCell,
                string endCell, string interiorColor, bool isMerge, int size, string fontColor, string format)
            {
                this._row = row;
                this._col = col;
                this._text = text;
                this._startCell = startCell;
                this._endCell = endCell;
                this._interiorColor = interiorColor;
                this._isMerge = isMerge;
                this._size = size;
                this._fontColor = fontColor;
                this._format = format;
            }
            #region New 10/19/17
            /// <summary>
            ///  Cunstructor taking the cell range as cell objects.
            /// </summary>
            /// <param name="row"></param>
            /// <param name="col"></param>
            /// <param name="text"></param>
            /// <param name="startCellIndex"></param>
            /// <param name="endCellIndex"></param>
            /// <param name="interiorColor"></param>
            /// <param name="isMerge"></param>
            /// <param name="size"></param>
            /// <param name="fontColor"></param>
            /// <param name="format"></param>
            public clsExcelBE(int row, int col, string text, Object startCellIndex,
                Object endCellIndex, string interiorColor, bool isMerge, int size, string fontColor, string format)
            {
                this._row = row;
                this._col = col;
                this._text = text;
                this._startCellIndex = startCellIndex;
                this._endCellIndex = endCellIndex;
                this._interiorColor = interiorColor;
                this._isMerge = isMerge;
                this._size = size;
                this._fontColor = fontColor;
                this._format = format;
            }
            #endregion New 10/19/17
            /// <summary>
            /// Default cunstructor.
            /// </summary>
            public clsExcelBE()
            { }

            #region Properites
            public int Row
            {
                get { return _row; }
                set { _row = value; }
            }

            public int Col
            {
                get { return _col; }
                set { _col = value; }
            }

            public string Text
            {
                get { return _text; }
                set { _text = value; }
            }
            public string StartCell
            {
                get { return _startCell; }
                set { _startCell = value; }
            }
            #region New 10/19/17
            public Object StartCellIndex
            {
                get { return _startCellIndex; }
                set { _startCellIndex = value; }
            }
            #endregion New 10/19/17
            public string EndCell
            {
                get { return _endCell; }
                set { _endCell = value; }
            }
            #region New 10/19/17
            public Object EndCellIndex
            {
                get { return _endCellIndex; }
                set { _endCellIndex = value; }
            }
            #endregion New 10/19/17
            public string InteriorColor
            {
                get { return _interiorColor; }
                set { _interiorColor = value; }
            }
            public bool IsMerge
            {
                get { return _isMerge; }
                set { _isMerge = value; }
            }
            public int Size
            {
                get { return _size; }
                set { _size = value; }
            }
            public string FontColor
            {
                get { return _fontColor; }
                set { _fontColor = value; }
            }
            public string Format
            {
                get { return _format; }
                set { _format = value; }
            }
            #endregion Properites
        }
    }
}
