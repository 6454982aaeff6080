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
                // frmGraph through the menu
                DialogActions.Enqueue(f =>
                {
                    sb.AppendLine("graph form " + f.GetType().Name + " MSG: " + string.Join(" | ", Messages));
                    var ch = Get<C1.Win.C1Chart.C1Chart>(f, "c1Chart1");
                    var sl = ch.ChartGroups[0].ChartData.SeriesList;
                    sb.AppendLine("series " + sl.Count);
                    for (int k = 0; k < sl.Count; k++) sb.AppendLine("  s" + k + " x=" + string.Join(",", (double[])sl[k].X.GetType().GetField("Values", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(sl[k].X)) + " y=" + string.Join(",", (double[])sl[k].Y.GetType().GetField("Values", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(sl[k].Y)));
                    f.Close();
                });
                Call(objMain, "flowCurveToolStripMenuItem_Click", null, EventArgs.Empty);
                sb.AppendLine("MSGG: " + string.Join(" | ", Messages));
                // lblFlowChar through the menu
                DialogActions.Enqueue(f =>
                {
                    sb.AppendLine("flow form " + f.GetType().Name + " MSG: " + string.Join(" | ", Messages));
                    var g1 = Get<C1.Win.C1TrueDBGrid.C1TrueDBGrid>(f, "c1TrueDBGrid1");
                    var g2 = Get<C1.Win.C1TrueDBGrid.C1TrueDBGrid>(f, "c1TrueDBGrid2");
                    DataTable d1 = (DataTable)g1.DataSource, d2 = (DataTable)g2.DataSource;
                    sb.AppendLine("g1 " + string.Join(",", d1.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) + " rows " + d1.Rows.Count + " :: " + (d1.Rows.Count > 0 ? string.Join(",", d1.Rows[0].ItemArray) : ""));
                    sb.AppendLine("g2 " + string.Join(",", d2.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) + " rows " + d2.Rows.Count + " :: " + (d2.Rows.Count > 0 ? string.Join(",", d2.Rows[0].ItemArray) : ""));
                    double[] cv = { 6, 14, 28, 48, 75, 110, 150, 195, 240, 280 };
                    for (int k = 0; k < 10; k++) { d1.Rows[0][k + 2] = cv[k]; d2.Rows[0][k + 2] = 0.9 - k * 0.02; }
                    sb.AppendLine("flow txt " + Get<Control>(f, "txtCalrivanFlowChar").Text + " size " + Get<Control>(f, "txtCalrivanValveSize").Text);
                    Get<Control>(f, "txtCalrivanFlowChar").Text = "Custom percentage";
                    Call(f, "c1TrueDBGrid1_AfterColUpdate", g1, null);
                    Call(f, "c1TrueDBGrid1_AfterColEdit", g1, null);
                    Call(f, "c1TrueDBGrid2_AfterColUpdate", g2, null);
                    Call(f, "c1Button2_Click", null, EventArgs.Empty);
                    sb.AppendLine("after gen MSG: " + string.Join(" | ", Messages));
                    Call(f, "cmdClose_Click", null, EventArgs.Empty);
                    sb.AppendLine("after close MSG: " + string.Join(" | ", Messages) + " visible=" + f.Visible);
                    if (f.Visible) f.Dispose();
                });
                {
                    frmSizingSelection frm = clsObjectClass.objfrmSizingSelection;
                    Get<ComboBox>(frm, "cboCalrivanValveSize").SelectedValue = 137;
                    ComboBox cvs = Get<ComboBox>(frm, "cboCalrivanValveSize");
                    sb.AppendLine("size sel MSG: " + string.Join(" | ", Messages) + " customTSMI=" + objMain.CustomFlowCurveTSMI.Visible + " sel=" + cvs.SelectedValue + " n=" + cvs.Items.Count + " store=" + ValveConfigStore.Instance().ValveSize + " cvsz=" + ValveConfigStore.Instance().CustomValveSize + " load=" + clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading);
                    Type(frm, "txtCalrivanValveSize", "3");
                    ComboBox cfc = Get<ComboBox>(frm, "cboCalrivanFlowCharacteristics");
                    cfc.SelectedValue = 100;
                    sb.AppendLine("fc0 sel " + cfc.SelectedValue + " text=" + cfc.Text + " MSG: " + string.Join(" | ", Messages));
                }
                DataTable dg = clsObjectClass.objclsCommon.FillDataTable("SELECT * FROM Graph_L", clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                foreach (DataRow r in dg.Rows) sb.AppendLine(" graph_l " + string.Join(",", r.ItemArray));
                {
                    frmSizingSelection frm = clsObjectClass.objfrmSizingSelection;
                    ComboBox cfc = Get<ComboBox>(frm, "cboCalrivanFlowCharacteristics");
                    DataTable dfc = cfc.DataSource as DataTable;
                    if (dfc != null) foreach (DataRow r in dfc.Rows) sb.AppendLine(" fc " + string.Join(",", r.ItemArray));
                    sb.AppendLine("dtCustomGraph rows=" + ValveConfigStore.Instance().dtCustomGraph.Rows.Count + " :: " + (ValveConfigStore.Instance().dtCustomGraph.Rows.Count > 0 ? string.Join(",", ValveConfigStore.Instance().dtCustomGraph.Rows[0].ItemArray) : ""));
                    sb.AppendLine("fc sel " + cfc.SelectedValue + " MSG: " + string.Join(" | ", Messages));
                    Call(frm, "btnCalculate_Click", null, EventArgs.Empty);
                    sb.AppendLine("custom calc MSG: " + string.Join(" | ", Messages));
                    for (int r = 0; r < 8; r++) { for (int c = 0; c < 2; c++) sb.Append(frm.grdSizing[r, c] + " | "); sb.AppendLine(); }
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
                foreach (string cn in new[] { "cmbFirstLineItem", "cmbSecondLineItem", "cmbFirstLineItemRevision", "cmbSecondLineItemRevision" }) { ComboBox cb = Get<ComboBox>(frmC, cn); sb.AppendLine(cn + " n=" + cb.Items.Count + " idx=" + cb.SelectedIndex + " val=" + cb.SelectedValue + " vis=" + cb.Visible); }
                sb.AppendLine("ids " + Get<int>(frmC, "FirstLineItemID") + "/" + Get<int>(frmC, "SecondLineItemID") + " rev " + Get<int>(frmC, "FirstLineItemRevisionID") + "/" + Get<int>(frmC, "SecondLineItemRevisionID"));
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
