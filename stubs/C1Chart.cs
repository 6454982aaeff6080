// Stand-in for ComponentOne's C1.Win.C1Chart (not available here): C1Chart keeps the chart's object
// model (groups of X/Y series, axes, grid lines, labels attached to data points) and draws it as an
// XY plot with System.Drawing each time it paints. Only the members the program calls; PropBag
// (designer layout) is kept and does nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    public enum Chart2DTypeEnum { XYPlot }
    public enum LinePatternEnum { Solid, None }
    public enum SymbolShapeEnum { None, Box, NoSymbol }
    public enum LabelCompassEnum { Auto, North, NorthEast, East, SouthEast, South, SouthWest, West, NorthWest, Orthogonal }
    public enum AttachMethodEnum { DataCoordinate }
    public enum BorderStyleEnum { None, Solid, Dash }

    public class ChartDataArray
    {
        internal double[] Values = new double[0];
        /// <summary>New data redraws the charts, as the control does.</summary>
        internal static event Action DataChanged;

        /// <summary>
        /// CopyDataIn raises a static event, so new data in any series repaints every C1Chart that
        /// is alive, not only the chart that owns the series as in C1Chart.
        /// </summary>
        public void CopyDataIn(double[] values) { Values = (double[])values.Clone(); DataChanged?.Invoke(); }
    }

    public class ChartLineStyle
    {
        public Color Color { get; set; } = Color.Black;
        public LinePatternEnum Pattern { get; set; }
        public int Thickness { get; set; } = 1;
    }

    public class ChartSymbolStyle
    {
        public SymbolShapeEnum Shape { get; set; }
        public Color Color { get; set; } = Color.Black;
        public int Size { get; set; } = 5;
    }

    public class ChartDataSeries
    {
        public ChartDataArray X { get; } = new ChartDataArray();
        public ChartDataArray Y { get; } = new ChartDataArray();
        public ChartLineStyle LineStyle { get; } = new ChartLineStyle();
        public ChartSymbolStyle SymbolStyle { get; } = new ChartSymbolStyle();
    }

    public class ChartDataSeriesCollection : List<ChartDataSeries>
    {
        public ChartDataSeries AddNewSeries()
        {
            ChartDataSeries series = new ChartDataSeries();
            Add(series);
            return series;
        }
    }

    public class ChartData
    {
        public ChartDataSeriesCollection SeriesList { get; } = new ChartDataSeriesCollection();
    }

    public class ChartGroup
    {
        public ChartData ChartData { get; } = new ChartData();
        /// <summary>
        /// Kept and never read: every group draws as an XY plot here, whereas C1Chart draws bars,
        /// pies, areas and its other types by this value.
        /// </summary>
        public Chart2DTypeEnum ChartType { get; set; }
    }

    /// <summary>A chart has two groups, ChartGroups[0] and ChartGroups[1].</summary>
    public class ChartGroupsCollection
    {
        internal readonly ChartGroup[] Groups = { new ChartGroup(), new ChartGroup() };
        public ChartGroup this[int index] => Groups[index];
    }

    public class ChartGridStyle
    {
        public bool Visible { get; set; }
        public Color Color { get; set; } = Color.LightGray;
        public double Spacing { get; set; }
    }

    /// <summary>An axis; when Max is not above Min the data give the range.</summary>
    public class Axis
    {
        public double Min { get; set; }
        public double Max { get; set; }
        public double UnitMajor { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public ChartGridStyle GridMajor { get; } = new ChartGridStyle();
    }

    public class Border
    {
        public BorderStyleEnum BorderStyle { get; set; }
    }

    public class Style
    {
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Border Border { get; } = new Border();
    }

    public class PlotArea
    {
        public Color BackColor { get; set; }
    }

    public class Area
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Style Style { get; } = new Style();
        public PlotArea PlotArea { get; } = new PlotArea();
    }

    public class AttachMethodData
    {
        public int GroupIndex { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    /// <summary>A text box placed Offset pixels from its data point in the Compass direction.</summary>
    public class Label
    {
        public string Text { get; set; }
        public bool Visible { get; set; }
        public int Offset { get; set; }
        public LabelCompassEnum Compass { get; set; }
        public bool Connected { get; set; }
        public AttachMethodEnum AttachMethod { get; set; }
        public AttachMethodData AttachMethodData { get; } = new AttachMethodData();
    }

    public class ChartLabelsCollection : List<Label>
    {
        public Label AddNewLabel()
        {
            Label label = new Label();
            Add(label);
            return label;
        }
    }

    public class ChartLabels
    {
        public ChartLabelsCollection LabelsCollection { get; } = new ChartLabelsCollection();
        public Style DefaultLabelStyle { get; } = new Style();
    }

    public class C1Chart : Control, ISupportInitialize
    {
        private const int MarginLeft = 60, MarginRight = 20, MarginTop = 20, MarginBottom = 50;

        public C1Chart()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            ChartDataArray.DataChanged += Invalidate;
        }

        protected override void Dispose(bool disposing)
        {
            ChartDataArray.DataChanged -= Invalidate;
            base.Dispose(disposing);
        }

        public Area ChartArea { get; } = new Area();
        public ChartGroupsCollection ChartGroups { get; } = new ChartGroupsCollection();
        public ChartLabels ChartLabels { get; } = new ChartLabels();
        public string PropBag { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Rectangle plot = new Rectangle(MarginLeft, MarginTop, Width - MarginLeft - MarginRight, Height - MarginTop - MarginBottom);
            if (plot.Width <= 0 || plot.Height <= 0) return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Color fore = ChartArea.Style.ForeColor.IsEmpty ? Color.Black : ChartArea.Style.ForeColor;
            double[] x = Range(ChartArea.AxisX, s => s.X.Values), y = Range(ChartArea.AxisY, s => s.Y.Values);
            PointF Map(double px, double py) => new PointF(
                (float)(plot.Left + (px - x[0]) / (x[1] - x[0]) * plot.Width),
                (float)(plot.Bottom - (py - y[0]) / (y[1] - y[0]) * plot.Height));

            using (Brush back = new SolidBrush(ChartArea.PlotArea.BackColor.IsEmpty ? Color.White : ChartArea.PlotArea.BackColor))
                g.FillRectangle(back, plot);
            using (Pen axisPen = new Pen(fore))
            using (Brush text = new SolidBrush(fore))
            {
                DrawAxis(g, ChartArea.AxisX, x, true, plot, axisPen, text, v => Map(v, y[0]));
                DrawAxis(g, ChartArea.AxisY, y, false, plot, axisPen, text, v => Map(x[0], v));
                g.DrawRectangle(axisPen, plot);
            }

            g.SetClip(plot);
            // Both groups are mapped onto the same X and Y axes here, whereas in C1Chart the
            // second chart group plots against the Y2 axis.
            foreach (ChartGroup group in ChartGroups.Groups)
                foreach (ChartDataSeries series in group.ChartData.SeriesList)
                {
                    int n = Math.Min(series.X.Values.Length, series.Y.Values.Length);
                    PointF[] points = new PointF[n];
                    for (int i = 0; i < n; i++) points[i] = Map(series.X.Values[i], series.Y.Values[i]);
                    // Only the Solid pattern draws a line here, while C1Chart also draws dashed
                    // and dotted line patterns.
                    if (series.LineStyle.Pattern == LinePatternEnum.Solid && n > 1)
                        using (Pen pen = new Pen(series.LineStyle.Color, series.LineStyle.Thickness))
                            g.DrawLines(pen, points);
                    // Only Box symbols are drawn here, and any other shape leaves the points
                    // unmarked, while C1Chart draws its full set of symbol shapes.
                    if (series.SymbolStyle.Shape == SymbolShapeEnum.Box)
                        using (Brush brush = new SolidBrush(series.SymbolStyle.Color))
                            foreach (PointF p in points)
                                g.FillRectangle(brush, p.X - series.SymbolStyle.Size / 2f, p.Y - series.SymbolStyle.Size / 2f, series.SymbolStyle.Size, series.SymbolStyle.Size);
                }
            g.ResetClip();

            foreach (Label label in ChartLabels.LabelsCollection)
                if (label.Visible && !string.IsNullOrEmpty(label.Text))
                    DrawLabel(g, label, Map(label.AttachMethodData.X, label.AttachMethodData.Y));
        }

        /// <summary>The axis's Min and Max, or 0 to the largest data value when they don't form a range.</summary>
        private double[] Range(Axis axis, Func<ChartDataSeries, double[]> values)
        {
            if (axis.Max > axis.Min) return new[] { axis.Min, axis.Max };
            double max = 0;
            foreach (ChartGroup group in ChartGroups.Groups)
                foreach (ChartDataSeries series in group.ChartData.SeriesList)
                    foreach (double v in values(series))
                        max = Math.Max(max, v);
            return new[] { 0, max > 0 ? max : 1 };
        }

        private void DrawAxis(Graphics g, Axis axis, double[] range, bool horizontal, Rectangle plot, Pen pen, Brush text, Func<double, PointF> at)
        {
            Font font = axis.Font ?? Font;
            if (axis.GridMajor.Visible && axis.GridMajor.Spacing * 100 > range[1] - range[0])
                using (Pen grid = new Pen(axis.GridMajor.Color))
                    for (double v = range[0] + axis.GridMajor.Spacing; v < range[1] - 1e-9; v += axis.GridMajor.Spacing)
                    {
                        PointF p = at(v);
                        if (horizontal) g.DrawLine(grid, p.X, plot.Top, p.X, plot.Bottom);
                        else g.DrawLine(grid, plot.Left, p.Y, plot.Right, p.Y);
                    }
            double step = axis.UnitMajor > 0 && axis.UnitMajor * 100 > range[1] - range[0] ? axis.UnitMajor : (range[1] - range[0]) / 10;
            for (double v = range[0]; v <= range[1] + step / 1000; v += step)
            {
                PointF p = at(v);
                string value = Math.Round(v, 2).ToString();
                SizeF size = g.MeasureString(value, font);
                if (horizontal)
                {
                    g.DrawLine(pen, p.X, plot.Bottom, p.X, plot.Bottom + 4);
                    g.DrawString(value, font, text, p.X - size.Width / 2, plot.Bottom + 5);
                }
                else
                {
                    g.DrawLine(pen, plot.Left - 4, p.Y, plot.Left, p.Y);
                    g.DrawString(value, font, text, plot.Left - 6 - size.Width, p.Y - size.Height / 2);
                }
            }
            if (string.IsNullOrEmpty(axis.Text)) return;
            SizeF title = g.MeasureString(axis.Text, font);
            if (horizontal)
            {
                g.DrawString(axis.Text, font, text, plot.Left + (plot.Width - title.Width) / 2, Height - title.Height - 4);
                return;
            }
            GraphicsState state = g.Save();
            g.TranslateTransform(4, plot.Top + (plot.Height + title.Width) / 2);
            g.RotateTransform(-90);
            g.DrawString(axis.Text, font, text, 0, 0);
            g.Restore(state);
        }

        private void DrawLabel(Graphics g, Label label, PointF point)
        {
            Style style = ChartLabels.DefaultLabelStyle;
            SizeF size = g.MeasureString(label.Text, Font);
            float dx = 0, dy = 0;
            switch (label.Compass)
            {
                case LabelCompassEnum.North: dy = -1; break;
                case LabelCompassEnum.South: dy = 1; break;
                case LabelCompassEnum.East: dx = 1; break;
                case LabelCompassEnum.West: dx = -1; break;
                case LabelCompassEnum.SouthEast: dx = 1; dy = 1; break;
                case LabelCompassEnum.SouthWest: dx = -1; dy = 1; break;
                case LabelCompassEnum.NorthWest: dx = -1; dy = -1; break;
                // Auto, NorthEast and Orthogonal all land here and put the box up and to the
                // right, whereas C1Chart picks an Auto label's side by where it fits.
                default: dx = 1; dy = -1; break;
            }
            PointF anchor = new PointF(point.X + dx * label.Offset, point.Y + dy * label.Offset);
            RectangleF box = new RectangleF(anchor.X - (dx < 0 ? size.Width : dx > 0 ? 0 : size.Width / 2),
                anchor.Y - (dy < 0 ? size.Height : dy > 0 ? 0 : size.Height / 2), size.Width, size.Height);
            Color fore = style.ForeColor.IsEmpty ? Color.Black : style.ForeColor;
            using (Pen pen = new Pen(fore))
            {
                if (label.Connected) g.DrawLine(pen, point, anchor);
                if (!style.BackColor.IsEmpty)
                    using (Brush back = new SolidBrush(style.BackColor))
                        g.FillRectangle(back, box);
                if (style.Border.BorderStyle != BorderStyleEnum.None)
                {
                    pen.DashStyle = style.Border.BorderStyle == BorderStyleEnum.Dash ? DashStyle.Dash : DashStyle.Solid;
                    g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
                }
            }
            using (Brush text = new SolidBrush(fore))
                g.DrawString(label.Text, Font, text, box.Location);
        }
    }
}
