using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using melvoLin;
using MelvaRo.Classes;
using MelvaRo.Forms;
using Xunit;
using static MelvaRo.Tests.ProgramFixture;

namespace MelvaRo.Tests
{
    public class SizingTests
    {
        static void Dump(StringBuilder sb, Control c, string indent)
        {
            foreach (Control ch in c.Controls)
            {
                if (!ch.Visible && !(ch is TextBox)) continue;
                string s = ch.Name + " [" + ch.GetType().Name + "] text='" + ch.Text + "'" + (ch.Visible ? "" : " HIDDEN");
                ComboBox cb = ch as ComboBox;
                if (cb != null) s += " items=" + cb.Items.Count + " sel=" + cb.SelectedIndex + " val=" + cb.SelectedValue;
                sb.AppendLine(indent + s);
                Dump(sb, ch, indent + "  ");
            }
        }

        static void Type(frmSizingSelection frm, string sBox, string sText)
        {
            TextBox txt = Get<TextBox>(frm, sBox);
            txt.Text = sText;
            MethodInfoCall(frm, sBox + "_Leave");
        }

        static void MethodInfoCall(object target, string sMethod)
        {
            var m = target.GetType().GetMethod(sMethod, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            if (m != null) m.Invoke(target, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void Explore()
        {
            StringBuilder sb = new StringBuilder();
            Run(() =>
            {
                MDIMain objMain = Start(NewProjectFile());
                Call(objMain, "butterflyValveToolStripMenuItem_Click", null, EventArgs.Empty);
                sb.AppendLine("MSG1: " + string.Join(" | ", Messages));
                frmSizingSelection frm = clsObjectClass.objfrmSizingSelection;
                File.WriteAllText("/tmp/sizing/explore.txt", sb.ToString() + " frm=" + (frm == null ? "null" : "ok"));
                Type(frm, "txtFlowrate1", "100");
                Type(frm, "txtInletPressure1", "100");
                Type(frm, "txtOutletPressure1", "75");
                Type(frm, "txtTemperature1", "60");
                sb.AppendLine("MSG2: " + string.Join(" | ", Messages));
                Call(frm, "btnCalculate_Click", null, EventArgs.Empty);
                sb.AppendLine("MSG3: " + string.Join(" | ", Messages));
                for (int r = 0; r < 8; r++) { for (int c = 0; c < 4; c++) sb.Append(frm.grdSizing[r, c] + " | "); sb.AppendLine(); }
                for (int r = 0; r < 5; r++) { for (int c = 0; c < 15; c++) sb.Append(frm.strarrGridvalues[r, c] + " | "); sb.AppendLine(); }
                Dump(sb, frm, "");
                Stop();
            });
            File.WriteAllText("/tmp/sizing/explore.txt", sb.ToString());
        }
    }
}
