// Stand-in for ComponentOne's C1.Win.C1Ribbon (not available here): C1RibbonForm is a plain Form.
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public class C1RibbonForm : Form { }
}
