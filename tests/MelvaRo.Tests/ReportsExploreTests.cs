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
    public class ReportsExploreTests
    {
        [Fact]
        public void ExploreExport()
        {
            StringBuilder sb = new StringBuilder();
            string sPath = NewProjectFile();
            string sXml = Path.Combine(Path.GetDirectoryName(sPath), "Plant.xml");
            try {
            Run(() =>
            {
                MDIMain objMain = Start(sPath);
                Call(objMain, "butterflyValveToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(objMain, "ballValveToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                sb.AppendLine("MSG1: " + string.Join(" | ", Messages));
                DataTable dtq = clsObjectClass.objclsCommon.FillDataTable("SELECT '',ConfigStatus,LineItemID,ProductID,'' as ProductType,LineItemDescription,LineItemGUID,Revision,BrandID, BrandID ,StatusChars,Rank  FROM LineIndex maxrevision WHERE maxrevision.Revision=(SELECT MAX(rt.Revision) FROM LineIndex rt WHERE rt.LineItemID = maxrevision.LineItemID ORDER BY  maxrevision.LineItemID) ORDER BY  maxrevision.LineItemID ", clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                foreach (DataColumn c in dtq.Columns) sb.Append("[" + c.ColumnName + ":" + c.DataType.Name + "]");
                sb.AppendLine(" rows=" + dtq.Rows.Count);
                if (clsObjectClass.objfrmExport == null) clsObjectClass.frmExport_Instance();
                frmExportNew frm = clsObjectClass.objfrmExport;
                frm.fillDataGrid();
                DialogActions.Enqueue(f => ChooseFile(f, sXml));
                Call(frm, "btnBwose_Click", null, EventArgs.Empty);
                sb.AppendLine("txt=" + Get<Control>(frm, "txtFileName").Text);
                Call(frm, "btnExport_Click", null, EventArgs.Empty);
                sb.AppendLine("MSG2: " + string.Join(" | ", Messages));
                string sPath2 = NewProjectFile();
                objMain = Start(sPath2);
                Call(objMain, "importToolStripMenuItem_Click", null, EventArgs.Empty);
                sb.AppendLine("MSG3: " + string.Join(" | ", Messages));
                frmImportNew frmI = clsObjectClass.objfrmImport;
                sb.AppendLine("import visible=" + frmI.Visible + " parent=" + frmI.Parent + " mdi=" + frmI.MdiParent);
                DialogActions.Enqueue(f => ChooseFile(f, sXml));
                Call(frmI, "btnImportFile_Click", null, EventArgs.Empty);
                sb.AppendLine("MSG4: " + string.Join(" | ", Messages));
                Call(frmI, "btnImport_Click", null, EventArgs.Empty);
                sb.AppendLine("MSG5: " + string.Join(" | ", Messages));
                sb.AppendLine("nodes=" + objMain.tvw_ProjInfo.Nodes[0].Nodes.Count);
                foreach (TreeNode n in objMain.tvw_ProjInfo.Nodes[0].Nodes) sb.AppendLine(" node " + n.Text);
                DataTable dtl = clsObjectClass.objclsCommon.FillDataTable("SELECT LineItemID,LineItemDescription,BrandID,Revision FROM LineIndex", clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                foreach (DataRow r in dtl.Rows) sb.AppendLine(" row " + string.Join(",", r.ItemArray));
                Stop();
            });
            } catch (Exception ex) { sb.AppendLine("EX " + ex); }
            sb.AppendLine(File.Exists(sXml) ? File.ReadAllText(sXml) : "no xml");
            File.WriteAllText("/tmp/reports-out/export.txt", sb.ToString());
        }
    }
}
