// Stand-in for Microsoft.Reporting.WinForms (the report viewer, not available here). It does not
// read report layouts (.rdlc): LocalReport.Render("PDF", ...) writes a real PDF through PDFsharp
// that lays out each bound data source as a table (a field/value table when the data has many
// columns), under the report's name. Text is set in the DejaVu fonts of the system.
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode { Local, Remote }

    public class Warning { }

    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource> { }

    public class SubreportProcessingEventArgs : EventArgs
    {
        public SubreportProcessingEventArgs(string reportPath) { ReportPath = reportPath; }

        public string ReportPath { get; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
    }

    public class LocalReport
    {
        public string ReportPath { get; set; }
        /// <summary>
        /// EnableExternalImages is stored but never read, and no image is drawn at all (a byte
        /// array prints as its size), unlike the real LocalReport, which shows external images when
        /// this is true.
        /// </summary>
        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        /// <summary>Renders the bound data as a PDF; deviceInfo may give PageWidth, PageHeight and the margins.</summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension,
            out string[] streams, out Warning[] warnings)
        {
            // Only PDF renders here, whereas the real LocalReport also renders formats such as
            // Excel, Word and Image.
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Only PDF rendering is available: " + format);
            mimeType = "application/pdf";
            encoding = null;
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];
            string title = Path.GetFileNameWithoutExtension((ReportPath ?? "Report").Replace('\\', '/'));
            // Of deviceInfo only PageWidth, PageHeight and the four margins are read, and only
            // when given in inches; a value in cm or mm falls back to 8.5 by 11 inches with
            // half-inch margins, whereas the real renderer accepts those units.
            return new PdfTableWriter(deviceInfo).Write(title, DataSources);
        }
    }

    public class ReportViewer : UserControl
    {
        public ReportViewer() { LocalReport = new LocalReport(); }

        public LocalReport LocalReport { get; private set; }
        public ProcessingMode ProcessingMode { get; set; }

        /// <summary>Drops the report definition and its data sources.</summary>
        public void Reset() { LocalReport = new LocalReport(); Invalidate(); }

        /// <summary>
        /// RefreshReport only repaints, and OnPaint draws the report path and a row count per data
        /// source, whereas the real viewer processes the report and shows its rendered pages.
        /// </summary>
        public void RefreshReport() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = LocalReport.ReportPath ?? "";
            foreach (ReportDataSource source in LocalReport.DataSources)
                text += Environment.NewLine + source.Name + ": " + ((source.Value as DataTable)?.Rows.Count ?? 0) + " row(s)";
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }

    /// <summary>Finds the DejaVu faces PDFsharp embeds for the report text.</summary>
    internal class DejaVuFontResolver : IFontResolver
    {
        private const string Folder = "/usr/share/fonts/truetype/dejavu/";

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            return new FontResolverInfo(bold ? "DejaVuSans-Bold" : "DejaVuSans");
        }

        public byte[] GetFont(string faceName) { return File.ReadAllBytes(Folder + faceName + ".ttf"); }
    }

    /// <summary>Lays out data tables on pages: a title, then per table its name and its rows.</summary>
    internal class PdfTableWriter
    {
        private const int WideTable = 6;
        private const double Gap = 3;
        private readonly double pageWidth, pageHeight, left, right, top, bottom;
        private readonly XFont font, bold, heading;
        private PdfDocument document;
        private XGraphics graphics;
        private double y;

        static PdfTableWriter()
        {
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new DejaVuFontResolver();
        }

        public PdfTableWriter(string deviceInfo)
        {
            pageWidth = Inches(deviceInfo, "PageWidth", 8.5);
            pageHeight = Inches(deviceInfo, "PageHeight", 11);
            left = Inches(deviceInfo, "MarginLeft", 0.5);
            right = Inches(deviceInfo, "MarginRight", 0.5);
            top = Inches(deviceInfo, "MarginTop", 0.5);
            bottom = Inches(deviceInfo, "MarginBottom", 0.5);
            font = new XFont("DejaVu Sans", 7);
            bold = new XFont("DejaVu Sans", 7, XFontStyleEx.Bold);
            heading = new XFont("DejaVu Sans", 12, XFontStyleEx.Bold);
        }

        /// <summary>A length in points from a device-info element such as &lt;PageWidth&gt;8.5in&lt;/PageWidth&gt;.</summary>
        private static double Inches(string deviceInfo, string element, double fallback)
        {
            Match m = Regex.Match(deviceInfo ?? "", "<" + element + @">\s*([0-9.]+)\s*in\s*</");
            return 72 * (m.Success ? double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : fallback);
        }

        public byte[] Write(string title, ReportDataSourceCollection sources)
        {
            using (document = new PdfDocument())
            {
                document.Info.Title = title;
                NewPage();
                Line(title, heading, left, pageWidth - left - right);
                foreach (ReportDataSource source in sources)
                {
                    y += Gap * 3;
                    Line(source.Name, bold, left, pageWidth - left - right);
                    if (source.Value is DataTable table)
                    {
                        if (table.Columns.Count > WideTable) WriteFields(table);
                        else WriteGrid(table);
                    }
                }
                graphics.Dispose();
                using (MemoryStream stream = new MemoryStream())
                {
                    document.Save(stream, false);
                    return stream.ToArray();
                }
            }
        }

        /// <summary>Few columns: one header row, then one row per data row.</summary>
        private void WriteGrid(DataTable table)
        {
            int n = Math.Max(table.Columns.Count, 1);
            double[] widths = new double[n];
            for (int i = 0; i < n; i++) widths[i] = (pageWidth - left - right) / n;
            string[] header = new string[table.Columns.Count];
            for (int i = 0; i < header.Length; i++) header[i] = table.Columns[i].ColumnName;
            Row(header, widths, bold);
            foreach (DataRow row in table.Rows)
            {
                string[] cells = new string[table.Columns.Count];
                for (int i = 0; i < cells.Length; i++) cells[i] = Text(row[i]);
                Row(cells, widths, font);
            }
        }

        /// <summary>Many columns: per data row a two-column table of field name and value.</summary>
        private void WriteFields(DataTable table)
        {
            double width = pageWidth - left - right;
            double[] widths = { width * 0.35, width * 0.65 };
            for (int r = 0; r < table.Rows.Count; r++)
            {
                if (table.Rows.Count > 1) Line("Row " + (r + 1), bold, left, width);
                foreach (DataColumn column in table.Columns)
                    Row(new[] { column.ColumnName, Text(table.Rows[r][column]) }, widths, font);
            }
        }

        private static string Text(object value)
        {
            if (value is byte[] bytes) return "[image, " + bytes.Length + " bytes]";
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>One table row with ruled cells; each cell wraps its text to its width.</summary>
        private void Row(string[] cells, double[] widths, XFont cellFont)
        {
            string[][] lines = new string[cells.Length][];
            int height = 1;
            for (int i = 0; i < cells.Length; i++)
            {
                lines[i] = Wrap(cells[i], cellFont, widths[i] - 2 * Gap);
                height = Math.Max(height, lines[i].Length);
            }
            double lineHeight = cellFont.GetHeight();
            double rowHeight = height * lineHeight + 2 * Gap;
            if (y + rowHeight > pageHeight - bottom) NewPage();
            double x = left;
            for (int i = 0; i < cells.Length; i++)
            {
                graphics.DrawRectangle(XPens.Gray, x, y, widths[i], rowHeight);
                for (int l = 0; l < lines[i].Length; l++)
                    graphics.DrawString(lines[i][l], cellFont, XBrushes.Black, new XRect(x + Gap, y + Gap + l * lineHeight, widths[i] - 2 * Gap, lineHeight), XStringFormats.TopLeft);
                x += widths[i];
            }
            y += rowHeight;
        }

        private void Line(string text, XFont lineFont, double x, double width)
        {
            double lineHeight = lineFont.GetHeight();
            foreach (string line in Wrap(text, lineFont, width))
            {
                if (y + lineHeight > pageHeight - bottom) NewPage();
                graphics.DrawString(line, lineFont, XBrushes.Black, new XRect(x, y, width, lineHeight), XStringFormats.TopLeft);
                y += lineHeight;
            }
            y += Gap;
        }

        /// <summary>Splits text into lines no wider than width, at spaces where it can.</summary>
        private string[] Wrap(string text, XFont wrapFont, double width)
        {
            var lines = new System.Collections.Generic.List<string>();
            foreach (string paragraph in (text ?? "").Replace("\r", "").Split('\n'))
            {
                string line = "";
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (graphics.MeasureString(candidate, wrapFont).Width <= width)
                    {
                        line = candidate;
                        continue;
                    }
                    if (line.Length > 0) lines.Add(line);
                    line = word;
                    while (line.Length > 1 && graphics.MeasureString(line, wrapFont).Width > width)
                    {
                        int fit = line.Length - 1;
                        while (fit > 1 && graphics.MeasureString(line.Substring(0, fit), wrapFont).Width > width) fit--;
                        lines.Add(line.Substring(0, fit));
                        line = line.Substring(fit);
                    }
                }
                lines.Add(line);
            }
            return lines.ToArray();
        }

        private void NewPage()
        {
            graphics?.Dispose();
            PdfPage page = document.AddPage();
            page.Width = XUnit.FromPoint(pageWidth);
            page.Height = XUnit.FromPoint(pageHeight);
            graphics = XGraphics.FromPdfPage(page);
            y = top;
        }
    }
}
