// Stand-in for ComponentOne's C1.Win.C1Input (not available here): C1Button, C1TextBox and C1Label
// are the WinForms Button, TextBox and Label; the visual-style settings are kept and do nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public enum VisualStyle { Custom, System, Office2007Blue, Office2007Black, Office2007Silver, Office2010Blue }

    public class C1Button : Button
    {
        public VisualStyle VisualStyle { get; set; }
        public VisualStyle VisualStyleBaseStyle { get; set; }
    }

    public class C1TextBox : TextBox, ISupportInitialize
    {
        public VisualStyle VisualStyleBaseStyle { get; set; }
        public bool ShowContextMenu { get; set; }
        public bool TextDetached { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class C1Label : Label, ISupportInitialize
    {
        public VisualStyle VisualStyleBaseStyle { get; set; }
        public bool TextDetached { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
