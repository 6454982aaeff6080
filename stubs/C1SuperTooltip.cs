// Stand-in for ComponentOne's C1.Win.C1SuperTooltip (not available here): C1SuperTooltip shows its
// hints through a WinForms ToolTip and C1SuperLabel is a Label. The look settings are kept and do
// nothing.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1SuperTooltip
{
    public class C1SuperLabel : Label { }

    public class C1SuperTooltip : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private Control shownAt;

        public C1SuperTooltip() { }

        public C1SuperTooltip(IContainer container) { container.Add(this); }

        public Color BackColor { get; set; }
        public Image BackgroundImage { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public double Opacity { get; set; }

        public bool IsBalloon
        {
            get { return toolTip.IsBalloon; }
            set { toolTip.IsBalloon = value; }
        }

        /// <summary>Text shown while the pointer rests on the control.</summary>
        public void SetToolTip(Control control, string text) { toolTip.SetToolTip(control, text); }

        /// <summary>Shows the text below the control until Hide is called.</summary>
        public void Show(string text, Control control)
        {
            shownAt = control;
            toolTip.Show(text, control, 0, control.Height);
        }

        public void Hide()
        {
            if (shownAt != null) toolTip.Hide(shownAt);
            shownAt = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
