using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using melvoLin;
using MelvaRo.Classes;
using MelvaRo.Forms;
using Xunit;
using static MelvaRo.Tests.ProgramFixture;

namespace MelvaRo.Tests
{
    public class ActuatorTests
    {
        static void Dump(StringBuilder sb, Control c, string indent)
        {
            foreach (Control ch in c.Controls)
            {
                string s = ch.Name + " [" + ch.GetType().Name + "] text='" + ch.Text + "'";
                ComboBox cb = ch as ComboBox;
                if (cb != null) s += " items=" + cb.Items.Count + " sel=" + cb.SelectedIndex + " val=" + cb.SelectedValue;
                sb.AppendLine(indent + s);
                Dump(sb, ch, indent + "  ");
            }
        }

        [Fact]
        public void Explore()
        {
            StringBuilder sb = new StringBuilder();
            AppDomain.CurrentDomain.FirstChanceException += (o, a) => { lock (sb) sb.AppendLine("FCE: " + a.Exception.GetType().Name + ": " + a.Exception.Message + "\n" + new System.Diagnostics.StackTrace(1, true).ToString().Split('\n').Take(12).Aggregate((x, y) => x + "\n" + y)); };
            Run(() =>
            {
                string sPath = NewProjectFile();
                MDIMain objMain = Start(sPath);
                if (string.IsNullOrEmpty(clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString))
                    clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sPath + ";";
                Call(objMain, "butterflyValveToolStripMenuItem_Click", null, EventArgs.Empty);
                sb.AppendLine("MSG: " + string.Join(" | ", Messages));
                File.WriteAllText("/tmp/actuator/explore.txt", sb.ToString());
                Dump(sb, clsObjectClass.objfrmSizingSelection ?? (Control)objMain, "");
                Stop();
            });
            sb.AppendLine("END");
            File.WriteAllText("/tmp/actuator/explore.txt", sb.ToString());
        }
    }
}
