/*
 * Drives the main window from program start through its own handlers. Results are checked on the
 * screens and, after Run returns, in the project file or in the user's Default.mdb under
 * Documents. Query reads one value from a file through clsCommon, using the Jet string that
 * ConnString builds. Dialog actions, message box actions and answers are queued before the call
 * that shows them, and Start reopens a project to check what a save kept. Tests that write to the
 * shared user database use unique names or restore the value they changed.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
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
                // The MRU key is removed, with no error if it is absent, so the project added next
                // is the only recent one and becomes link 1.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\CALRIVAN\MRU", false);
                new frmMain().BuildMruRegistry(sPath);
                string sLinkText = null;
                DialogActions.Enqueue(frm =>
                {
                    LinkLabel lnk = Get<LinkLabel>(frm, "lnkRecentProject1");
                    sLinkText = lnk.Text;
                    Call(frm, "lnkRecentProject1_LinkClicked_1", lnk, null);
                });
                // Start with no path shows the start dialog, where the queued action records the
                // first recent link's text and clicks it.
                MDIMain objMain = Start(null);
                Assert.EndsWith("Plant.ssp", sLinkText);
                Assert.Contains(sPath, objMain.Text);
                Stop();
            });
        }

        [Fact]
        public void ExitOnTheStartDialogEndsTheProgram()
        {
            Exception error = null;
            Run(NewProcess);
            // Exit is queued before Main starts, so it is clicked on the start dialog as soon as
            // that dialog opens.
            DialogActions.Enqueue(frm => Get<Button>(frm, "btnExit").PerformClick());
            // The entry point runs on its own STA thread, as Windows Forms needs. The thread is a
            // background thread so a hang cannot keep the test process alive, and Join waits up to
            // two minutes.
            System.Threading.Thread main = new System.Threading.Thread(() =>
            {
                // Invoke wraps an exception from Main in a TargetInvocationException, so its
                // InnerException is the one kept.
                try { typeof(MDIMain).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }); }
                catch (Exception ex) { error = ex.InnerException; }
            });
            main.SetApartmentState(System.Threading.ApartmentState.STA);
            main.IsBackground = true;
            main.Start();
            Assert.True(main.Join(TimeSpan.FromMinutes(2)));
            Assert.Null(error);
        }

        [Fact]
        public void NewProjectIsMadeFromTheTemplateWithItsProjectInfo()
        {
            string sPath = Path.Combine(Path.GetDirectoryName(NewProjectFile()), "Refinery.ssp");
            Run(() =>
            {
                // The two dialog actions run in order: first the start dialog's New Project link,
                // then the file chooser given sPath.
                DialogActions.Enqueue(frm => Call(frm, "lnkNewProject_LinkClicked_2", null, null));
                DialogActions.Enqueue(frm => ChooseFile(frm, sPath));
                Start(null);
                Stop();
            });
            Assert.True(File.Exists(sPath));
            // The project name saved in Project_Info is the file name without its extension.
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
            // The missing-file message is the only message shown.
            Assert.Single(Messages);
        }

        [Fact]
        public void ProjectInformationIsSavedAndReadBack()
        {
            string sPath = NewProjectFile();
            string sName = "Delta " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string[] sCombos = { "cboCustomerName", "cboMarketSegment", "cboCuntry", "cboIndustry", "cboProcess" };
            string[] sPicks = { sName, "Chemical", "Canada", "Petrochemical", "Ethylene Cracking" };
            Run(() =>
            {
                Start(sPath);
                // A customer with a unique name is added through the customer dialog first, so
                // that it can be picked in cboCustomerName.
                DialogActions.Enqueue(frm => { Call(frm, "btnAdd_Click_1", null, EventArgs.Empty); Get<TextBox>(frm, "txtCustomerName").Text = sName; Call(frm, "btnSave_Click", null, EventArgs.Empty); Call(frm, "btnClose_Click_1", null, EventArgs.Empty); });
                Call(clsObjectClass.objMDIMain, "customerManagementToolStripMenuItem_Click", null, EventArgs.Empty);
                Get<TextBox>(clsObjectClass.objfrmProjectInfo, "txtPlantName").Text = "North Plant";
                Get<TextBox>(clsObjectClass.objfrmProjectInfo, "txtReqDelivery").Text = "";
                for (int i = 0; i < sCombos.Length; i++)
                {
                    ComboBox cbo = Get<ComboBox>(clsObjectClass.objfrmProjectInfo, sCombos[i]);
                    // Each combo is set to the index of its exact text; an absent entry would give
                    // -1 and fail the read-back.
                    cbo.SelectedIndex = cbo.FindStringExact(sPicks[i]);
                }
                Call(clsObjectClass.objMDIMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                Start(sPath);
                Assert.Equal("North Plant", Get<TextBox>(clsObjectClass.objfrmProjectInfo, "txtPlantName").Text);
                Assert.Equal(sPicks, sCombos.Select(s => Text(clsObjectClass.objfrmProjectInfo, s)));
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
                // SelectedValue matches only an item whose value is equal, type included, so 100
                // is converted to the type of the current value first.
                cboCustomerType.SelectedValue = Convert.ChangeType(100, cboCustomerType.SelectedValue.GetType());
                Get<TextBox>(clsObjectClass.objfrmProjectInfo, "txtcustommarketsegment").Text = "";
                // With the custom type text blank, validation must fail and show its message.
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
                Type(clsObjectClass.objfrmSizingSelection, "txtTag", "FV-101");
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.DoesNotContain("Blank Custom Fields On Selection Tab", Messages);
                // An item of an older project file, whose MCUID column the upgrade added empty.
                Query("UPDATE Selection SET MCUID = NULL WHERE LineItemID = 2", sPath);
                objMain = Start(sPath);
                Assert.Equal(2, objMain.tvw_ProjInfo.Nodes[0].Nodes.Count);
                // On reopening, the first item is current with brand 102; selecting item 2
                // switches the store's brand to 101.
                Assert.Equal(102, ValveConfigStore.Instance().BrandID);
                objMain.tvw_ProjInfo.SelectedNode = objMain.tvw_ProjInfo.Nodes[0].Nodes[1];
                Assert.Equal(101, ValveConfigStore.Instance().BrandID);
                Assert.Empty(Messages);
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
                MessageActions.Enqueue(box => { Find<CheckBox>(box, "Save as Revision").Checked = true; Find<Button>(box, "Yes").PerformClick(); });
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                // Node text reads #item-[revision], and revision 1 follows revision 0.
                Assert.Equal("#1-[1]", objMain.tvw_ProjInfo.Nodes[0].Nodes[0].Text);
                Stop();
            });
            Assert.Equal(1L, Convert.ToInt64(Query("SELECT MAX(Revision) FROM LineIndex WHERE LineItemID = 1", sPath)));
        }

        [Fact]
        public void RevisionKeepsTheDatePickedInTheSaveBox()
        {
            string sPath = NewProjectFile();
            DateTime dtPicked = DateTime.Today.AddDays(-1);
            Run(() =>
            {
                MDIMain objMain = Start(sPath);
                Call(objMain, "butterflyValveToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                // The stored revision date is moved ten days back. It is written as a Jet
                // #MM/dd/yyyy# literal with the invariant culture so month and day cannot be
                // swapped by the test's culture.
                new clsCommon().ExecuteQuery("UPDATE ItemInfo SET RevisionDate = #" + DateTime.Today.AddDays(-10).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#", ConnString(sPath));
                ValveConfigStore.Instance().IsItemInfoValueChanged = true;
                MessageActions.Enqueue(box =>
                {
                    Find<CheckBox>(box, "Save as Revision").Checked = true;
                    ((DateTimePicker)typeof(frmMsgBox).GetField("dateTimePickerRevisionDate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Value = dtPicked;
                    Find<Button>(box, "Yes").PerformClick();
                });
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                Stop();
            });
            // Revision 1 stores the date picked in the box, not the earlier stored one.
            Assert.Equal(dtPicked, Convert.ToDateTime(Query("SELECT RevisionDate FROM ItemInfo WHERE LineItemID = 1 AND Revision = 1", sPath)).Date);
        }
        [Fact]
        public void UserPreferencesApplyToUserAndProject()
        {
            string sPath = NewProjectFile();
            string sUserDb = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CalrivanDefault", "Default.mdb");
            Run(() =>
            {
                MDIMain objMain = Start(sPath);
                Call(objMain, "userPreferencesToolStripMenuItem_Click", null, EventArgs.Empty);
                ComboBox cboTemperature = Get<ComboBox>(clsObjectClass.objfrmUserPreferences, "cboTemperature");
                // The original unit is kept and restored at the end because the user database is
                // shared with later tests and runs.
                object oBefore = cboTemperature.SelectedValue;
                cboTemperature.SelectedValue = "deg C";
                Call(clsObjectClass.objfrmUserPreferences, "btnUserPrefChange_Click", null, EventArgs.Empty);
                Assert.Equal("deg C", Query("SELECT UP_TemperatureUOM FROM ProjectPreferences", sPath));
                Assert.Equal("deg C", Query("SELECT UP_TemperatureUOM FROM UserPreferences", sUserDb));
                cboTemperature.SelectedValue = oBefore;
                Call(clsObjectClass.objfrmUserPreferences, "btnUserPrefChange_Click", null, EventArgs.Empty);
                Stop();
            });
        }

        [Fact]
        public void ProjectPreferencesApplyToTheProject()
        {
            string sPath = NewProjectFile();
            Run(() =>
            {
                MDIMain objMain = Start(sPath);
                Call(objMain, "ProjectPreferences_Click", null, EventArgs.Empty);
                Get<ComboBox>(clsObjectClass.objfrmUserPreferences, "cboTemperature").SelectedValue = "deg C";
                Call(clsObjectClass.objfrmUserPreferences, "btnUserPrefChange_Click", null, EventArgs.Empty);
                Stop();
            });
            Assert.Equal("deg C", Query("SELECT UP_TemperatureUOM FROM ProjectPreferences", sPath));
        }

        [Fact]
        public void CustomerIsAddedEditedAndDeleted()
        {
            // A unique name keeps this customer apart from rows that earlier runs left in the
            // shared user database.
            string sName = "Acme " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string sUserDb = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CalrivanDefault", "Default.mdb");
            Run(() =>
            {
                MDIMain objMain = Start(NewProjectFile());
                DialogActions.Enqueue(frm =>
                {
                    Call(frm, "btnAdd_Click_1", null, EventArgs.Empty);
                    Get<TextBox>(frm, "txtCustomerName").Text = sName;
                    Get<TextBox>(frm, "txtEmail").Text = "buyer@acme.example";
                    Call(frm, "btnSave_Click", null, EventArgs.Empty);
                    Call(frm, "btnClose_Click_1", null, EventArgs.Empty);
                });
                Call(objMain, "customerManagementToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("buyer@acme.example", Query("SELECT Email FROM Customer_Info WHERE CustomerName = '" + sName + "'", sUserDb));
                ComboBox cboCustomer = Get<ComboBox>(clsObjectClass.objfrmProjectInfo, "cboCustomerName");
                // The project screen's customer combo is bound to a DataView whose first column
                // holds the names, and the new name appears there.
                Assert.Contains(sName, ((DataView)cboCustomer.DataSource).Cast<DataRowView>().Select(r => r[0].ToString()));

                DialogActions.Enqueue(frm =>
                {
                    C1.Win.C1TrueDBGrid.C1TrueDBGrid grdCustomer = Get<C1.Win.C1TrueDBGrid.C1TrueDBGrid>(frm, "grdCustomer");
                    for (int i = 0; i < grdCustomer.RowCount; i++)
                        if (grdCustomer[i, 1].ToString() == sName) grdCustomer.Row = i;
                    Call(frm, "grdCustomer_Click", null, EventArgs.Empty);
                    Get<TextBox>(frm, "txtEmail").Text = "orders@acme.example";
                    Call(frm, "btnSave_Click", null, EventArgs.Empty);
                    Call(frm, "grdCustomer_Click", null, EventArgs.Empty);
                    Answers.Enqueue(DialogResult.Yes);
                    Call(frm, "btnDelete_Click_1", null, EventArgs.Empty);
                    Call(frm, "btnClose_Click_1", null, EventArgs.Empty);
                });
                Call(objMain, "customerManagementToolStripMenuItem_Click", null, EventArgs.Empty);
                Stop();
            });
            Assert.Contains("Saved successfully.", Messages);
            // Saved successfully. was shown, and no row with the name is left after the delete.
            Assert.Equal(0L, Convert.ToInt64(Query("SELECT COUNT(*) FROM Customer_Info WHERE CustomerName = '" + sName + "'", sUserDb)));
        }

        [Fact]
        public void FactoryNoteAttachedToAnItemIsSavedWithIt()
        {
            string sPath = NewProjectFile();
            Run(() =>
            {
                MDIMain objMain = Start(sPath);
                Call(objMain, "butterflyValveToolStripMenuItem_Click", null, EventArgs.Empty);
                // Links[4] of page 1 opens the item's factory notes.
                C1.Win.C1Command.C1TopicLink lnkFactoryNotes = Get<C1.Win.C1Command.C1TopicBar>(objMain, "TopicBar").Pages[1].Links[4];
                Call(objMain, "TopicBar_LinkClick_1", null, new C1.Win.C1Command.C1TopicBarClickEventArgs(lnkFactoryNotes));
                C1.Win.C1TrueDBGrid.C1TrueDBGrid grdNotes = Get<C1.Win.C1TrueDBGrid.C1TrueDBGrid>(clsObjectClass.objfrmItemFactoryNotes, "grdItemFactoryNotes");
                grdNotes.Row = 0;
                grdNotes[0, 2] = true;
                // Column 2 is set true and AfterColEdit is called after each change so that the
                // screen records the attached note.
                Call(clsObjectClass.objfrmItemFactoryNotes, "grdItemFactoryNotes_AfterColEdit", grdNotes, null);
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                grdNotes.Row = 1;
                grdNotes[1, 2] = true;
                Call(clsObjectClass.objfrmItemFactoryNotes, "grdItemFactoryNotes_AfterColEdit", grdNotes, null);
                Answers.Enqueue(DialogResult.Yes);
                DialogActions.Enqueue(frm => Call(frm, "btnClose_Click_2", null, EventArgs.Empty));
                Call(clsObjectClass.objfrmItemFactoryNotes, "btnManageFactoryNotes_Click", null, EventArgs.Empty);
                // The project is reopened with the changed flag set, and the item is saved again
                // with Yes and no revision. Both notes must still be attached, in the grid and in
                // the file.
                objMain = Start(sPath);
                ValveConfigStore.Instance().IsItemInfoValueChanged = true;
                MessageActions.Enqueue(box => Find<Button>(box, "Yes").PerformClick());
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(objMain, "TopicBar_LinkClick_1", null, new C1.Win.C1Command.C1TopicBarClickEventArgs(Get<C1.Win.C1Command.C1TopicBar>(objMain, "TopicBar").Pages[1].Links[4]));
                grdNotes = Get<C1.Win.C1TrueDBGrid.C1TrueDBGrid>(clsObjectClass.objfrmItemFactoryNotes, "grdItemFactoryNotes");
                Assert.True(Convert.ToBoolean(grdNotes[0, 2]) && Convert.ToBoolean(grdNotes[1, 2]));
                Stop();
            });
            Assert.Equal(2L, Convert.ToInt64(Query("SELECT COUNT(*) FROM ItemFactoryNotes WHERE LineItemID = 1", sPath)));
        }
        [Fact]
        public void ItemWithoutNotes_ShownAfterOneWithNotes_IsSavedWithoutThem()
        {
            string sPath = NewProjectFile();
            Run(() =>
            {
                MDIMain objMain = Start(sPath);
                Call(objMain, "butterflyValveToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(objMain, "TopicBar_LinkClick_1", null, new C1.Win.C1Command.C1TopicBarClickEventArgs(Get<C1.Win.C1Command.C1TopicBar>(objMain, "TopicBar").Pages[1].Links[4]));
                C1.Win.C1TrueDBGrid.C1TrueDBGrid grdNotes = Get<C1.Win.C1TrueDBGrid.C1TrueDBGrid>(clsObjectClass.objfrmItemFactoryNotes, "grdItemFactoryNotes");
                grdNotes.Row = 0;
                grdNotes[0, 2] = true;
                Call(clsObjectClass.objfrmItemFactoryNotes, "grdItemFactoryNotes_AfterColEdit", grdNotes, null);
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(objMain, "ballValveToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                // Reopened on #1 with its note, then #2 saved as a revision.
                objMain = Start(sPath);
                // Item 2 is selected after the reopen has shown item 1 with its note, then saved
                // as revision 1; it must carry no note rows.
                objMain.tvw_ProjInfo.SelectedNode = objMain.tvw_ProjInfo.Nodes[0].Nodes[1];
                ValveConfigStore.Instance().IsItemInfoValueChanged = true;
                MessageActions.Enqueue(box => { Find<CheckBox>(box, "Save as Revision").Checked = true; Find<Button>(box, "Yes").PerformClick(); });
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                Stop();
            });
            Assert.Equal(1L, Convert.ToInt64(Query("SELECT MAX(Revision) FROM LineIndex WHERE LineItemID = 2", sPath)));
            Assert.Equal(0L, Convert.ToInt64(Query("SELECT COUNT(*) FROM ItemFactoryNotes WHERE LineItemID = 2", sPath)));
        }

        [Fact]
        public void FactoryNoteMasterListAddsANote()
        {
            string sTitle = "Cleaning " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string sUserDb = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CalrivanDefault", "Default.mdb");
            Run(() =>
            {
                MDIMain objMain = Start(NewProjectFile());
                DialogActions.Enqueue(frm =>
                {
                    Call(frm, "btnAdd_Click", null, EventArgs.Empty);
                    // The first category is chosen and a title and description are filled before
                    // saving. The grid lists titles in column 3.
                    Get<ComboBox>(frm, "cboAssignedCategory").SelectedIndex = 0;
                    Get<TextBox>(frm, "txtTitle").Text = sTitle;
                    Get<TextBox>(frm, "txtNoteDescription").Text = "Oxygen cleaning of wetted parts.";
                    Call(frm, "btnSave_Click", null, EventArgs.Empty);
                    C1.Win.C1TrueDBGrid.C1TrueDBGrid grdNotes = Get<C1.Win.C1TrueDBGrid.C1TrueDBGrid>(frm, "grdFactoryNotes");
                    Assert.Contains(sTitle, Enumerable.Range(0, grdNotes.RowCount).Select(i => grdNotes[i, 3].ToString()));
                    Call(frm, "btnClose_Click_2", null, EventArgs.Empty);
                });
                Call(clsObjectClass.objfrmItemFactoryNotes, "btnManageFactoryNotes_Click", null, EventArgs.Empty);
                Stop();
            });
            // The description is stored in the user database under the unique title.
            Assert.Equal("Oxygen cleaning of wetted parts.", Query("SELECT Description FROM FactoryNotes WHERE Title = '" + sTitle + "'", sUserDb));
        }

        [Fact]
        public void BrandChangeOnTheMainWindowChangesTheItemsProduct()
        {
            string sPath = NewProjectFile();
            Run(() =>
            {
                MDIMain objMain = Start(sPath);
                Call(objMain, "butterflyValveToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                // A Yes is queued for the question raised when the brand changes on the main
                // window.
                Answers.Enqueue(DialogResult.Yes);
                ComboBox cboBrand = Get<ComboBox>(objMain, "cboBrand");
                cboBrand.SelectedIndex = cboBrand.FindStringExact("Riverline");
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                Stop();
            });
            // After the save, the item's row under brand 101 holds product 101.
            Assert.Equal(101L, Convert.ToInt64(Query("SELECT ProductID FROM LineIndex WHERE BrandID = 101", sPath)));
        }
    }
}
