using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using melvoLin;
using MelvaRo.Classes;
using MelvaRo.Forms;
using Xunit;
using static MelvaRo.Tests.ProgramFixture;

namespace MelvaRo.Tests
{
    public class ReportsExplore2Tests
    {
        static void Type(frmSizingSelection frm, string sBox, string sText)
        {
            TextBox txt = Get<TextBox>(frm, sBox);
            txt.Text = sText;
            var m = frm.GetType().GetMethod(sBox + "_Leave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            if (m != null) m.Invoke(frm, new object[] { txt, EventArgs.Empty });
        }
        static void Combos(StringBuilder sb, Control c)
        {
            foreach (Control ch in c.Controls)
            {
                ComboBox cb = ch as ComboBox;
                if (cb != null && cb.Visible) sb.AppendLine(cb.Name + " items=" + cb.Items.Count + " sel=" + cb.SelectedIndex + " val=" + cb.SelectedValue + " text=" + cb.Text);
                Combos(sb, ch);
            }
        }

        [Fact]
        public void ExploreSizing()
        {
            StringBuilder sb = new StringBuilder();
            string sPath = NewProjectFile();
            try {
            Run(() =>
            {
                MDIMain objMain = Start(sPath);
                for (int i = 0; i < 2; i++)
                {
                    Call(objMain, "butterflyValveToolStripMenuItem_Click", null, EventArgs.Empty);
                    frmSizingSelection frm = clsObjectClass.objfrmSizingSelection;
                    Type(frm, "txtFlowrate1", i == 0 ? "300" : "450");
                    Type(frm, "txtInletPressure1", "120");
                    Type(frm, "txtOutletPressure1", "80");
                    Type(frm, "txtTemperature1", "70");
                    Get<ComboBox>(frm, "cboPipeInSize").SelectedIndex = 4;
                    Get<ComboBox>(frm, "cboPipeOutSize").SelectedIndex = 4;
                    Call(frm, "btnCalculate_Click", null, EventArgs.Empty);
                    Get<ComboBox>(frm, "cboCalrivanValveSeries").SelectedIndex = 1;
                    Call(frm, "btnCalculate_Click", null, EventArgs.Empty);
                    for (int r = 0; r < 8; r++) { for (int c = 0; c < 4; c++) sb.Append(frm.grdSizing[r, c] + " | "); sb.AppendLine(); }
                    Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                    sb.AppendLine("MSG: " + string.Join(" | ", Messages));
                }
                string sPdf = Path.Combine(Path.GetDirectoryName(sPath), "Plant.pdf");
                frmSpecSheet frmS = new frmSpecSheet();
                frmS.Show();
                sb.AppendLine("MSGS0: " + string.Join(" | ", Messages));
                DialogActions.Enqueue(f => ChooseFile(f, sPdf));
                Call(frmS, "btnGeneratePDF_Click_1", null, EventArgs.Empty);
                sb.AppendLine("MSGS1: " + string.Join(" | ", Messages));
                sb.AppendLine("pdf exists " + File.Exists(sPdf));
                foreach (string f in Directory.GetFileSystemEntries(Path.GetDirectoryName(sPath), "*", SearchOption.AllDirectories)) sb.AppendLine(" " + f);
                frmS.Close();
                MDIMain.IsRevisionCompare = false;
                frmCompare frmC = new frmCompare();
                frmC.Show();
                sb.AppendLine("MSGC0: " + string.Join(" | ", Messages));
                DataTable dtc = (DataTable)Get<C1.Win.C1FlexGrid.C1FlexGrid>(frmC, "c1FlexGrid1").DataSource;
                sb.AppendLine("compare rows=" + (dtc == null ? -1 : dtc.Rows.Count));
                if (dtc != null) foreach (DataRow r in dtc.Rows) sb.AppendLine("  " + string.Join(" ; ", r.ItemArray));
                string sCsv = Path.Combine(Path.GetDirectoryName(sPath), "Compare.csv");
                Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("Excel.Application");
                Get<Control>(frmC, "txtFileName").Text = sCsv;
                Call(frmC, "btnExport_Click_1", null, EventArgs.Empty);
                sb.AppendLine("MSGC1: " + string.Join(" | ", Messages));
                sb.AppendLine(File.Exists(sCsv) ? File.ReadAllText(sCsv) : "no csv");
                Get<CheckBox>(frmC, "checkBox1").Checked = false;
                dtc = (DataTable)Get<C1.Win.C1FlexGrid.C1FlexGrid>(frmC, "c1FlexGrid1").DataSource;
                sb.AppendLine("MSGC2: " + string.Join(" | ", Messages));
                sb.AppendLine("all rows=" + dtc.Rows.Count);
                foreach (DataRow r in dtc.Rows) sb.AppendLine("  " + string.Join(" ; ", r.ItemArray));
                frmC.Close();
                // a revision of item 2 with another flow
                frmSizingSelection frm2 = clsObjectClass.objfrmSizingSelection;
                sb.AppendLine("current=" + ValveConfigStore.Instance().CurrentLineItem);
                Type(frm2, "txtFlowrate1", "520");
                Call(frm2, "btnCalculate_Click", null, EventArgs.Empty);
                Answers.Enqueue(DialogResult.Yes);
                frmMsgBox.IsRevisionCheck = true;
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                sb.AppendLine("MSGR: " + string.Join(" | ", Messages));
                foreach (TreeNode n in objMain.tvw_ProjInfo.Nodes[0].Nodes) sb.AppendLine(" node " + n.Text);
                MDIMain.IsRevisionCompare = true;
                frmC = new frmCompare();
                frmC.Show();
                sb.AppendLine("rev combos " + Get<ComboBox>(frmC, "cmbFirstLineItemRevision").Text + " / " + Get<ComboBox>(frmC, "cmbSecondLineItemRevision").Text);
                dtc = (DataTable)Get<C1.Win.C1FlexGrid.C1FlexGrid>(frmC, "c1FlexGrid1").DataSource;
                sb.AppendLine("MSGC3: " + string.Join(" | ", Messages));
                if (dtc != null) foreach (DataRow r in dtc.Rows) sb.AppendLine("  " + string.Join(" ; ", r.ItemArray));
                frmC.Close();
                Stop();
            });
            } catch (Exception ex) { sb.AppendLine("EX " + ex); }
            File.WriteAllText("/tmp/reports-out/sizing.txt", sb.ToString());
            File.Copy(sPath, "/tmp/reports-out/sized.ssp", true);
        }
    }
}
