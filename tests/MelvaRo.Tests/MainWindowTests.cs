using System;
using System.IO;
using System.Windows.Forms;
using melvoLin;
using MelvaRo.Classes;
using MelvaRo.Forms;
using Xunit;
using static MelvaRo.Tests.ProgramFixture;

namespace MelvaRo.Tests
{
    /// <summary>
    /// The main window's jobs, from the program's start: the start dialog, new and opened
    /// projects, project information, line items and their save, preferences, customers and
    /// factory notes.
    /// </summary>
    public class MainWindowTests
    {
        private static string ConnString(string sPath)
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sPath + ";";
        }

        private static object Query(string sSql, string sPath)
        {
            return new clsCommon().GetQueryValue(sSql, ConnString(sPath));
        }

        [Fact]
        public void StartDialogOpensARecentProject()
        {
            string sPath = NewProjectFile();
            Run(() =>
            {
                new frmMain().BuildMruRegistry(sPath);
                string sLinkText = null;
                DialogActions.Enqueue(frm =>
                {
                    LinkLabel lnk = Get<LinkLabel>(frm, "lnkRecentProject1");
                    sLinkText = lnk.Text;
                    Call(frm, "lnkRecentProject1_LinkClicked_1", lnk, null);
                });
                MDIMain objMain = Start(null);
                Assert.EndsWith("Plant.ssp", sLinkText);
                Assert.Contains(sPath, objMain.Text);
                Stop();
            });
        }

        [Fact]
        public void CancelledStartDialogClosesTheMainWindow()
        {
            Run(() =>
            {
                DialogActions.Enqueue(frm => frm.DialogResult = Get<Button>(frm, "btnExit").DialogResult);
                MDIMain objMain = Start(null);
                Assert.False(objMain.Visible);
                Stop();
            });
        }

        [Fact]
        public void NewProjectIsMadeFromTheTemplateWithItsProjectInfo()
        {
            string sPath = Path.Combine(Path.GetDirectoryName(NewProjectFile()), "Refinery.ssp");
            Run(() =>
            {
                DialogActions.Enqueue(frm => Call(frm, "lnkNewProject_LinkClicked_2", null, null));
                DialogActions.Enqueue(frm => ChooseFile(frm, sPath));
                Start(null);
                Stop();
            });
            Assert.True(File.Exists(sPath));
            Assert.Equal("Refinery", Query("SELECT ProjectName FROM Project_Info", sPath));
        }

        [Fact]
        public void MissingProjectFileGetsTheMessage()
        {
            Run(() =>
            {
                Start(Path.Combine(Path.GetTempPath(), "NoSuchProject.ssp"));
                Stop();
            });
            Assert.Contains("File does not Exist. ", Messages);
        }

        [Fact]
        public void ProjectInformationIsSavedAndReadBack()
        {
            string sPath = NewProjectFile();
            Run(() =>
            {
                Start(sPath);
                Get<TextBox>(clsObjectClass.objfrmProjectInfo, "txtPlantName").Text = "North Plant";
                Call(clsObjectClass.objMDIMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                Start(sPath);
                Assert.Equal("North Plant", Get<TextBox>(clsObjectClass.objfrmProjectInfo, "txtPlantName").Text);
                Stop();
            });
            Assert.Equal("North Plant", Query("SELECT PlantName FROM Project_Info", sPath));
        }

        [Fact]
        public void OtherCustomerTypeNeedsItsText()
        {
            Run(() =>
            {
                Start(NewProjectFile());
                ComboBox cboCustomerType = Get<ComboBox>(clsObjectClass.objfrmProjectInfo, "cboMarketSegment");
                cboCustomerType.SelectedValue = Convert.ChangeType(100, cboCustomerType.SelectedValue.GetType());
                Get<TextBox>(clsObjectClass.objfrmProjectInfo, "txtcustommarketsegment").Text = "";
                Assert.False(clsObjectClass.objfrmProjectInfo.ValidateProjectInfoData());
                Stop();
            });
            Assert.Contains("Enter Customer Type Value", Messages);
        }

        [Fact]
        public void LineItemsAreSavedAndReopened()
        {
            string sPath = NewProjectFile();
            Run(() =>
            {
                MDIMain objMain = Start(sPath);
                Call(objMain, "butterflyValveToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(objMain, "ballValveToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                objMain = Start(sPath);
                Assert.Equal(2, objMain.tvw_ProjInfo.Nodes[0].Nodes.Count);
                Assert.Equal(102, ValveConfigStore.Instance().BrandID);
                objMain.tvw_ProjInfo.SelectedNode = objMain.tvw_ProjInfo.Nodes[0].Nodes[1];
                Assert.Equal(101, ValveConfigStore.Instance().BrandID);
                Stop();
            });
            Assert.Equal(2L, Convert.ToInt64(Query("SELECT COUNT(*) FROM LineIndex", sPath)));
            Assert.Equal(101L, Convert.ToInt64(Query("SELECT BrandID FROM LineIndex WHERE LineItemID = 2", sPath)));
        }

        [Fact]
        public void SavingASavedItemAsRevisionAddsARevision()
        {
            string sPath = NewProjectFile();
            Run(() =>
            {
                MDIMain objMain = Start(sPath);
                Call(objMain, "butterflyValveToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                ValveConfigStore.Instance().IsItemInfoValueChanged = true;
                Answers.Enqueue(DialogResult.Yes);
                frmMsgBox.IsRevisionCheck = true;
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("#1-[1]", objMain.tvw_ProjInfo.Nodes[0].Nodes[0].Text);
                Stop();
            });
            Assert.Equal(1L, Convert.ToInt64(Query("SELECT MAX(Revision) FROM LineIndex WHERE LineItemID = 1", sPath)));
        }
    }
}
