// Stand-in for OVT.CustomControls.CollapsiblePanel (a control library not available here): a panel
// with a painted header strip (gradient, text, image) that can collapse to that strip. It derives
// from the C1DockablePanel stand-in because the program casts one to the other.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OVT.CustomControls
{
    /// <summary>
    /// Draws a 20-pixel gradient header with optional image, text and separator line, and moves the
    /// display rectangle down by the same 20 pixels. Every header setter repaints. Collapsing saves
    /// the current height in expandedHeight, then shrinks the panel to the header. Expanding gives
    /// that height back only if the saved value is above zero.
    /// </summary>
    public class CollapsiblePanel : C1.Win.C1Command.C1DockablePanel
    {
        private const int HeaderHeight = 20;
        private string headerText;
        private Font headerFont;
        private Image headerImage;
        private Color headerTextColor = Color.White, headerLeftColor = Color.SteelBlue, headerRightColor = Color.SteelBlue;
        private bool showHeaderSeparator = true, collapse;
        private int expandedHeight;

        public CollapsiblePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string HeaderText { get { return headerText; } set { headerText = value; Invalidate(); } }
        public Font HeaderFont { get { return headerFont; } set { headerFont = value; Invalidate(); } }
        public Image HeaderImage { get { return headerImage; } set { headerImage = value; Invalidate(); } }
        public Color HeaderTextColor { get { return headerTextColor; } set { headerTextColor = value; Invalidate(); } }
        public Color HeaderLeftColor { get { return headerLeftColor; } set { headerLeftColor = value; Invalidate(); } }
        public Color HeaderRightColor { get { return headerRightColor; } set { headerRightColor = value; Invalidate(); } }
        public bool ShowHeaderSeparator { get { return showHeaderSeparator; } set { showHeaderSeparator = value; Invalidate(); } }
        /// <summary>When true a click on the header collapses or expands the panel.</summary>
        public bool IsCollapsible { get; set; }
        public bool UseAnimation { get; set; }
        public int AnimationInterval { get; set; }

        /// <summary>True shrinks the panel to its header; false gives back its height.</summary>
        public bool Collapse
        {
            get { return collapse; }
            set
            {
                if (collapse == value) return;
                collapse = value;
                if (value)
                {
                    expandedHeight = Height;
                    Height = HeaderHeight;
                }
                else if (expandedHeight > 0)
                {
                    Height = expandedHeight;
                }
            }
        }

        /// <summary>Docked children sit below the header.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + HeaderHeight, r.Width, System.Math.Max(0, r.Height - HeaderHeight));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle header = new Rectangle(0, 0, ClientSize.Width, HeaderHeight);
            if (header.Width <= 0) return;
            using (LinearGradientBrush brush = new LinearGradientBrush(header, headerLeftColor, headerRightColor, LinearGradientMode.Horizontal))
                e.Graphics.FillRectangle(brush, header);
            int x = 4;
            if (headerImage != null)
            {
                e.Graphics.DrawImage(headerImage, x, 2, HeaderHeight - 4, HeaderHeight - 4);
                x += HeaderHeight;
            }
            TextRenderer.DrawText(e.Graphics, headerText, headerFont ?? Font, new Rectangle(x, 0, header.Width - x, HeaderHeight), headerTextColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (showHeaderSeparator)
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, header.Width, HeaderHeight - 1);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (IsCollapsible && e.Y < HeaderHeight) Collapse = !Collapse;
        }
    }
}
