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
        public void ExploreForms()
        {
            StringBuilder sb = new StringBuilder();
            Run(() =>
            {
                foreach (Func<Form> f in new Func<Form>[] { () => new frmActuator(), () => new frmAccessories(), () => new frmMaterial(), () => new frmExceedingMOP(), () => new Accessories() })
                {
                    try { Form frm = f(); sb.AppendLine(frm.Name + " ok " + frm.Controls.Count); frm.Dispose(); }
                    catch (Exception ex) { sb.AppendLine("FAIL " + ex); }
                }
            });
            File.WriteAllText("/tmp/actuator/forms.txt", sb.ToString());
        }

        static void Pick(object frm, string sCombo, object value)
        {
            ComboBox cbo = Get<ComboBox>(frm, sCombo);
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(cbo, new object[] { EventArgs.Empty });
            cbo.SelectedValue = value;
        }

        static void Leave(object frm, string sBox, string sText)
        {
            Get<TextBox>(frm, sBox).Text = sText;
            var m = frm.GetType().GetMethod(sBox + "_Leave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            if (m != null) m.Invoke(frm, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void Explore()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
            Run(() =>
            {
                string sPath = NewProjectFile();
                MDIMain objMain = Start(sPath);
                Call(objMain, "butterflyValveToolStripMenuItem_Click", null, EventArgs.Empty);
                frmSizingSelection fs = clsObjectClass.objfrmSizingSelection;
                fs.cboCalrivanValveSeries.SelectedValue = 230;
                fs.cboCalrivanValveSize.SelectedValue = 105;
                Leave(fs, "txtShutOffPress", "150");
                Call(objMain, "Act_llbl_LinkClicked_1", null, null);
                frmActuator fa = clsObjectClass.objfrmActuator;
                Pick(fa, "cboActuatorType", 106);
                Pick(fa, "cboFailPosition", 102);
                Leave(fa, "txtSafetyFactor", "1.5");
                Dump(sb, fa, "S0 ");
                Messages.Clear();
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                sb.AppendLine("MSG1: " + string.Join(" | ", Messages));
                objMain = Start(sPath);
                sb.AppendLine("MSG2: " + string.Join(" | ", Messages) + " nodes=" + objMain.tvw_ProjInfo.Nodes[0].Nodes.Count);
                ComboBox cf = Get<ComboBox>(clsObjectClass.objfrmActuator, "cboFailPosition");
                cf.SelectedIndexChanged += (o, e) => sb.AppendLine("FPIDX " + cf.SelectedIndex + " " + string.Join(" < ", new System.Diagnostics.StackTrace().GetFrames().Skip(1).Take(12).Select(f => f.GetMethod().Name)));
                objMain.tvw_ProjInfo.SelectedNode = objMain.tvw_ProjInfo.Nodes[0].Nodes[0];
                sb.AppendLine("MSG3: " + string.Join(" | ", Messages) + " acttype=" + ValveConfigStore.Instance().ActTypeID + " rows=" + ValveConfigStore.Instance().GlobalDataSet.Tables["Actuator"].Rows.Count);
                var drA = ValveConfigStore.Instance().GlobalDataSet.Tables["Actuator"].Rows[0];
                foreach (System.Data.DataColumn dc in drA.Table.Columns) sb.Append(dc.ColumnName + "=" + drA[dc] + "; ");
                sb.AppendLine();
                Dump(sb, clsObjectClass.objfrmActuator, "Q0 ");
                foreach (string sc in new[] { "cboFailPosition", "cboActuatorType", "cboApplicationFactor", "cboActTorqueUnit", "cboActuatorSize" }) { var cbx = Get<ComboBox>(clsObjectClass.objfrmActuator, sc); var dv = cbx.DataSource as System.Data.DataView; sb.AppendLine("TYPE " + sc + " " + (dv == null ? "null" : dv.Table.Columns[1].DataType.Name)); }
                sb.AppendLine("TYPE row " + drA["ActFailPositionID"].GetType().Name);
                sb.AppendLine("PREV " + ValveConfigStore.Instance().PrevValveSeriesID + " " + ValveConfigStore.Instance().ValveSeriesID + " form=" + ValveConfigStore.Instance().CurrentFormName);
                foreach (string st in new[] { "txtTorque", "txtShutOfPressure" }) { TextBox tb = Get<TextBox>(clsObjectClass.objfrmActuator, st); tb.TextChanged += (o, e) => sb.AppendLine("TCH " + tb.Name + "='" + tb.Text + "' " + string.Join(" < ", new System.Diagnostics.StackTrace().GetFrames().Skip(1).Take(8).Select(f => f.GetMethod().Name))); }
                Call(objMain, "Act_llbl_LinkClicked_1", null, null);
                sb.AppendLine("MSG4: " + string.Join(" | ", Messages));
                Dump(sb, clsObjectClass.objfrmActuator, "R0 ");
                Stop();
            });
            }
            catch (Exception ex) { sb.AppendLine("EX " + ex); }
            sb.AppendLine("END");
            File.WriteAllText("/tmp/actuator/explore.txt", sb.ToString());
        }
    }
}
