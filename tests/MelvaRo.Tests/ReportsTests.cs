/*
 * Runs the program's report and output jobs end to end and checks what they leave behind: PDF
 * text, a CSV, compare grids, the project tree and rows in the Jet databases. Each test copies a
 * fresh project, does its window work inside one Run call on the fixture's UI thread and ends that
 * work with Stop. Handlers are called by name, as the menus and buttons would call them. Any
 * DialogActions, MessageActions or Answers are queued before the call that opens the window,
 * because that call only returns once the window has closed. Files and databases are read after
 * Run returns.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using melvoLin;
using MelvaRo.Classes;
using MelvaRo.Forms;
using Xunit;
using static MelvaRo.Tests.ProgramFixture;

namespace MelvaRo.Tests
{
    /// <summary>
    /// The report and output jobs on a project of two sized butterfly valves (series 230, 3", water
    /// at 300 and 450 gpm, 120 to 80 psig, 70 deg F): spec-sheet PDF, compare with its CSV, XML
    /// export and import, the library, flow curves and fluid data.
    /// </summary>
    public class ReportsTests
    {
        /// <summary>
        /// Reads one value through the program's own clsCommon. The fluid test expects null here
        /// when no row matches.
        /// </summary>
        static object Query(string sSql, string sConnString)
        {
            return new clsCommon().GetQueryValue(sSql, sConnString);
        }

        /// <summary>Adds, sizes and saves one butterfly valve with a rack and pinion actuator.</summary>
        static void AddSizedItem(MDIMain objMain, string sFlow)
        {
            // The menu handler leaves the sizing window in clsObjectClass.objfrmSizingSelection,
            // which the following steps fill in.
            Call(objMain, "butterflyValveToolStripMenuItem_Click", null, EventArgs.Empty);
            frmSizingSelection fs = clsObjectClass.objfrmSizingSelection;
            // Type also calls each box's _Leave handler, so the program takes each value up as it
            // would when a user tabs out.
            Type(fs, "txtFlowrate1", sFlow);
            Type(fs, "txtInletPressure1", "120");
            Type(fs, "txtOutletPressure1", "80");
            Type(fs, "txtTemperature1", "70");
            Get<ComboBox>(fs, "cboPipeInSize").SelectedValue = 104;
            Get<ComboBox>(fs, "cboPipeOutSize").SelectedValue = 104;
            // The series and both pipe ids are set before calculating, so the sizing uses them.
            fs.cboCalrivanValveSeries.SelectedValue = 230;
            Call(fs, "btnCalculate_Click", null, EventArgs.Empty);
            // The link opens the actuator window as clsObjectClass.objfrmActuator. This comes
            // after the calculation, so the actuator belongs to the sized item.
            Call(objMain, "Act_llbl_LinkClicked_1", null, null);
            Get<ComboBox>(clsObjectClass.objfrmActuator, "cboActuatorType").SelectedValue = 106;
            // Saving last writes the item, its sizing and its actuator to the project database.
            Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// The 300 gpm item is added first and the 450 gpm item second. Tests that read LineItemID
        /// 2 expect the 450 values.
        /// </summary>
        static MDIMain StartWithTwoSizedItems(string sPath)
        {
            MDIMain objMain = Start(sPath);
            AddSizedItem(objMain, "300");
            AddSizedItem(objMain, "450");
            return objMain;
        }

        /// <summary>File > Import... of an XML file.</summary>
        static void Import(MDIMain objMain, string sXml)
        {
            // The file action is queued before btnImportFile_Click because that click blocks in
            // the modal file dialog until ChooseFile has pressed Open. btnImport_Click then reads
            // the chosen file.
            Call(objMain, "importToolStripMenuItem_Click", null, EventArgs.Empty);
            DialogActions.Enqueue(f => ChooseFile(f, sXml));
            Call(clsObjectClass.objfrmImport, "btnImportFile_Click", null, EventArgs.Empty);
            Call(clsObjectClass.objfrmImport, "btnImport_Click", null, EventArgs.Empty);
        }

        static DataTable CompareGrid(frmCompare frm)
        {
            // The grid's table has an Attribute column followed by two value columns; the CSV
            // header checked below names them.
            return (DataTable)Get<C1.Win.C1FlexGrid.C1FlexGrid>(frm, "c1FlexGrid1").DataSource;
        }

        [Fact]
        public void SpecSheetPdf_HoldsTheThreeSheetsOfEachItem()
        {
            // pdftotext ends each page with a form feed, so more than six pieces after the split
            // means at least six pages. The concatenated sheet numbers must read 123456: each of
            // the six sheets appears once, in order.
            string sPath = NewProjectFile();
            string sPdf = Path.Combine(Path.GetDirectoryName(sPath), "Plant.pdf");
            Run(() =>
            {
                StartWithTwoSizedItems(sPath);
                frmSpecSheet frm = new frmSpecSheet();
                frm.Show();
                DialogActions.Enqueue(f => ChooseFile(f, sPdf));
                Call(frm, "btnGeneratePDF_Click_1", null, EventArgs.Empty);
                frm.Close();
                Stop();
            });
            string sText = PdfText(sPdf);
            Assert.True(sText.Split('\f').Length > 6);
            Assert.Equal("123456", string.Concat(Regex.Matches(sText, @"Sheet (\d) of 6").Cast<Match>().Select(m => m.Groups[1].Value)));
            Assert.Contains("450", sText);
            // The actuator sizing sheet holds the saved actuator.
            foreach (string sField in new[] { "ValveModel\n\nSeries 230", "ActuatorType\n\nRack & Pinion - Spring Return", "ActModelSize\n\nRP-100", "BTO\n\n438" })
                Assert.Contains(sField, sText);
        }

        /// <summary>
        /// With the spec sheet unchecked, exactly "Sheet 1 of 2" and "Sheet 2 of 2" must appear, so
        /// the 14 notes add no third sheet to the count.
        /// </summary>
        [Fact]
        public void SizingSheetPdf_OfAnItemWithManyFactoryNotes_CountsNoNotesSheet()
        {
            string sPath = NewProjectFile();
            string sPdf = Path.Combine(Path.GetDirectoryName(sPath), "Plant.pdf");
            Run(() =>
            {
                // LineItemID 1 in the inserts is the single item added here.
                AddSizedItem(Start(sPath), "300");
                // More than 13 notes take a notes sheet of their own, which comes with the spec sheet only.
                for (int i = 1; i <= 14; i++)
                    new clsCommon().ExecuteQuery("INSERT INTO ItemFactoryNotes (LineItemID, FactNotesID, Revision, GroupID, Title) VALUES (1, " + i + ", 0, 100, 'Note " + i + "')", clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                frmSpecSheet frm = new frmSpecSheet();
                frm.Show();
                Get<CheckBox>(frm, "chkSpecSheet").Checked = false;
                DialogActions.Enqueue(f => ChooseFile(f, sPdf));
                Call(frm, "btnGeneratePDF_Click_1", null, EventArgs.Empty);
                frm.Close();
                Stop();
            });
            Assert.Equal("12", string.Concat(Regex.Matches(PdfText(sPdf), @"Sheet (\d) of 2").Cast<Match>().Select(m => m.Groups[1].Value)));
        }

        /// <summary>
        /// The "-" output argument sends the text to standard output. All of it is read before
        /// WaitForExit, so a full pipe cannot stall the child process. pdftotext must be found on
        /// the PATH.
        /// </summary>
        static string PdfText(string sPdf)
        {
            Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "\"" + sPdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string sText = pdftotext.StandardOutput.ReadToEnd();
            pdftotext.WaitForExit();
            return sText;
        }

        /// <summary>
        /// No calculation is done: the ball item is saved with only its series and actuator
        /// settings, and the PDF must still show the chosen fail position.
        /// </summary>
        [Fact]
        public void SpecSheet_OfASpringReturnBallItem_NamesItsFailPosition()
        {
            string sPath = NewProjectFile();
            string sPdf = Path.Combine(Path.GetDirectoryName(sPath), "Plant.pdf");
            Run(() =>
            {
                MDIMain objMain = Start(sPath);
                Call(objMain, "ballValveToolStripMenuItem_Click", null, EventArgs.Empty);
                clsObjectClass.objfrmSizingSelection.cboValveSeries.SelectedValue = 105;
                Call(objMain, "Act_llbl_LinkClicked_1", null, null);
                Get<ComboBox>(clsObjectClass.objfrmActuator, "cboActuatorType").SelectedValue = 106;
                Get<ComboBox>(clsObjectClass.objfrmActuator, "cboFailPosition").SelectedValue = 102;
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                frmSpecSheet frm = new frmSpecSheet();
                frm.Show();
                DialogActions.Enqueue(f => ChooseFile(f, sPdf));
                Call(frm, "btnGeneratePDF_Click_1", null, EventArgs.Empty);
                frm.Close();
                Stop();
            });
            Assert.Contains("Operation\n\nSpring Return (Fail Close)", PdfText(sPdf));
        }

        /// <summary>
        /// The first compare sets items side by side, the second sets revisions side by side.
        /// IsRevisionCompare is static and must be set before each frmCompare is created.
        /// </summary>
        [Fact]
        public void Compare_ShowsTheDifferencesOfItemsAndRevisions_AndWritesTheCsv()
        {
            string sPath = NewProjectFile();
            string sCsv = Path.Combine(Path.GetDirectoryName(sPath), "Compare.csv");
            Run(() =>
            {
                MDIMain objMain = StartWithTwoSizedItems(sPath);
                MDIMain.IsRevisionCompare = false;
                frmCompare frm = new frmCompare();
                frm.Show();
                DataRow drFlow = CompareGrid(frm).Select("Attribute = 'Flow Rate'")[0];
                // Column 1 is expected to hold the later item (450) and column 2 the earlier one
                // (300). The two spaces before gpm are part of the stored text.
                Assert.Equal(new object[] { "450  gpm", "300  gpm" }, new[] { drFlow[1], drFlow[2] });
                // The grid draws the names: the Flow Rate cell holds dark text.
                DataGridView grd = Get<C1.Win.C1FlexGrid.C1FlexGrid>(frm, "c1FlexGrid1").Controls.OfType<DataGridView>().Single();
                // This assumes the grid's rows follow the table's row order. Shrinking the
                // rectangle by 2 px on each side keeps the cell borders out of the pixel scan.
                Rectangle rcCell = grd.GetCellDisplayRectangle(0, CompareGrid(frm).Rows.IndexOf(drFlow), true);
                rcCell.Inflate(-2, -2);
                using (Bitmap bmp = new Bitmap(grd.Width, grd.Height))
                {
                    grd.DrawToBitmap(bmp, new Rectangle(Point.Empty, grd.Size));
                    // Each index i walks the cell row by row. For a 40 px wide cell, i = 85 is x +
                    // 5, y + 2. One pixel darker than 0.3 brightness is enough to pass.
                    Assert.Contains(Enumerable.Range(0, rcCell.Width * rcCell.Height), i => bmp.GetPixel(rcCell.X + i % rcCell.Width, rcCell.Y + i / rcCell.Width).GetBrightness() < 0.3);
                }
                // Both items use series 230, so rows whose values agree are expected to be left
                // out of the grid.
                Assert.Empty(CompareGrid(frm).Select("Attribute = 'Valve Series'"));
                // The export writes to the path in the text box, so no file dialog is queued.
                Get<Control>(frm, "txtFileName").Text = sCsv;
                Call(frm, "btnExport_Click_1", null, EventArgs.Empty);
                frm.Close();

                // The sizing window still holds the 450 gpm item, so that item gets a new revision
                // at 520.
                Type(clsObjectClass.objfrmSizingSelection, "txtFlowrate1", "520");
                Call(clsObjectClass.objfrmSizingSelection, "btnCalculate_Click", null, EventArgs.Empty);
                // The save asks through the program's message box. The queued action ticks its
                // checkbox and presses Yes instead of answering from Answers.
                MessageActions.Enqueue(box => { Find<CheckBox>(box, "Save as Revision").Checked = true; Find<Button>(box, "Yes").PerformClick(); });
                Call(objMain, "save_Project_Info_ToolStripMenuItem_Click", null, EventArgs.Empty);
                MDIMain.IsRevisionCompare = true;
                frm = new frmCompare();
                frm.Show();
                drFlow = CompareGrid(frm).Select("Attribute = 'Flow Rate'")[0];
                Assert.Equal(new object[] { "520  gpm", "450  gpm" }, new[] { drFlow[1], drFlow[2] });
                frm.Close();
                Stop();
            });
            // The CSV holds the first (item) comparison, because the later revision compare
            // exports nothing.
            string[] arrLines = File.ReadAllLines(sCsv);
            Assert.Equal("Attribute,FirstAllData,SecondAllData", arrLines[0]);
            Assert.Contains("Flow Rate,450  gpm,300  gpm", arrLines);
        }

        [Fact]
        public void ExportedXml_ImportsTheItemsWithTheirValuesIntoAnotherProject()
        {
            string sPath = NewProjectFile();
            string sXml = Path.Combine(Path.GetDirectoryName(sPath), "Plant.xml");
            // NewProjectFile makes its own folder holding Plant.ssp, so this is the second
            // project's file.
            string sOther = Path.Combine(Path.GetDirectoryName(NewProjectFile()), "Plant.ssp");
            Run(() =>
            {
                MDIMain objMain = StartWithTwoSizedItems(sPath);
                // The export window is modal, so all of its steps run inside this action. The
                // first export, made with no location chosen, must show a message and write
                // nothing. btnBwose_Click opens a nested file dialog, so its ChooseFile is queued
                // just before that click.
                DialogActions.Enqueue(frm =>
                {
                    Call(frm, "btnExport_Click", null, EventArgs.Empty);
                    Assert.False(File.Exists(sXml));
                    DialogActions.Enqueue(f => ChooseFile(f, sXml));
                    Call(frm, "btnBwose_Click", null, EventArgs.Empty);
                    Call(frm, "btnExport_Click", null, EventArgs.Empty);
                    frm.Close();
                });
                Call(objMain, "exportToolStripMenuItem_Click", null, EventArgs.Empty);
                // This is checked before the next Start, because NewProcess clears Messages.
                Assert.Contains("Please select location..!", Messages);
                // Start first stops and disposes the first project's windows, then opens the
                // second project.
                objMain = Start(sOther);
                Import(objMain, sXml);
                // Both exported items appear under the tree's root node.
                Assert.Equal(2, objMain.tvw_ProjInfo.Nodes[0].Nodes.Count);
                Stop();
            });
            string sConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sOther + ";";
            // LineItemID 2 is the second imported item, the 450 gpm one.
            Assert.Equal(450.0, Convert.ToDouble(Query("SELECT FlowRateSC1 FROM SERVICECONDITION WHERE LineItemID = 2", sConn)));
            Assert.Equal(230L, Convert.ToInt64(Query("SELECT ValveModelID FROM Selection WHERE LineItemID = 2", sConn)));
            // The actuator's service and valve size are written as ids and kept.
            Assert.Equal(101L, Convert.ToInt64(Query("SELECT ActService FROM Actuator WHERE LineItemID = 2", sConn)));
            Assert.Equal(104L, Convert.ToInt64(Query("SELECT ActValveSize FROM Actuator WHERE LineItemID = 2", sConn)));
        }

        [Fact]
        public void Import_OfAFileThatIsNotProjectXml_GetsTheMessage_AndAddsNothing()
        {
            string sPath = NewProjectFile();
            string sXml = Path.Combine(Path.GetDirectoryName(sPath), "Notes.xml");
            // This is well-formed XML with none of the project's tables.
            File.WriteAllText(sXml, "<notes><note>pump seal</note></notes>");
            Run(() =>
            {
                MDIMain objMain = Start(sPath);
                Import(objMain, sXml);
                Assert.Empty(objMain.tvw_ProjInfo.Nodes[0].Nodes);
                Stop();
            });
            // Both messages are expected in this order, the second presumably from the import
            // click once no valid file is held. Start cleared any earlier messages.
            Assert.Equal(new[] { "Please Select Valid Xml File..! ", "Please select file to Import... " }, Messages.ToArray());
        }

        [Fact]
        public void LineItemCopiedToTheLibrary_IsImportedIntoAnotherProject_AlsoAfterAnXmlImportWasClosed()
        {
            string sPath = NewProjectFile();
            string sXml = Path.Combine(Path.GetDirectoryName(sPath), "Plant.xml");
            string sOther = Path.Combine(Path.GetDirectoryName(NewProjectFile()), "Plant.ssp");
            Run(() =>
            {
                MDIMain objMain = Start(sPath);
                AddSizedItem(objMain, "375");
                // The library store is emptied first, so row 0 of the library grid is expected to
                // be the item copied next.
                new clsCommon().ExecuteQuery("DELETE FROM LineIndex", clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                Call(objMain, "copyToLibraryToolStripMenuItem_Click", null, EventArgs.Empty);
                // There is no empty-location export this time: the location is chosen first and
                // the export runs once.
                DialogActions.Enqueue(frm =>
                {
                    DialogActions.Enqueue(f => ChooseFile(f, sXml));
                    Call(frm, "btnBwose_Click", null, EventArgs.Empty);
                    Call(frm, "btnExport_Click", null, EventArgs.Empty);
                    frm.Close();
                });
                Call(objMain, "exportToolStripMenuItem_Click", null, EventArgs.Empty);
                objMain = Start(sOther);
                Import(objMain, sXml);
                // The import window is closed before the library import, the situation the test
                // name describes.
                Call(clsObjectClass.objfrmImport, "btnClose_Click", null, EventArgs.Empty);
                DialogActions.Enqueue(frm =>
                {
                    // Column 0 is the selection tick of the library grid's first row.
                    C1.Win.C1TrueDBGrid.C1TrueDBGrid grd = Get<C1.Win.C1TrueDBGrid.C1TrueDBGrid>(frm, "grdItems");
                    grd.Row = 0;
                    grd.Columns[0].Value = true;
                    Call(frm, "cmdImport_Click", null, EventArgs.Empty);
                });
                Call(objMain, "importLibraryToolStripMenuItem_Click", null, EventArgs.Empty);
                // Start cleared Messages, so only the XML import's and the library import's
                // messages are expected.
                Assert.Equal(new[] { "Configuration Import Successfully... ", "Copied successfully from library." }, Messages.ToArray());
                // One node comes from the XML file and one from the library.
                Assert.Equal(2, objMain.tvw_ProjInfo.Nodes[0].Nodes.Count);
                Stop();
            });
            string sConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sOther + ";";
            // LineItemID 2 is the library copy, added after the imported item.
            Assert.Equal(375.0, Convert.ToDouble(Query("SELECT FlowRateSC1 FROM SERVICECONDITION WHERE LineItemID = 2", sConn)));
            Assert.Equal(230L, Convert.ToInt64(Query("SELECT ValveModelID FROM Selection WHERE LineItemID = 2", sConn)));
        }

        [Fact]
        public void CustomFlowCurve_IsSavedToGraphL_UsedBySizing_AndDrawnWithTheServicePoint()
        {
            string sPath = NewProjectFile();
            // Cv values for 10 % to 100 % travel, one per grid column 2 to 11.
            double[] arrCv = { 6, 14, 28, 48, 75, 110, 150, 195, 240, 280 };
            Run(() =>
            {
                MDIMain objMain = StartWithTwoSizedItems(sPath);
                frmSizingSelection fs = clsObjectClass.objfrmSizingSelection;
                // The flow-curve window is modal. It must show two series and the service point
                // label, with 71.1 as its Cv.
                DialogActions.Enqueue(frm =>
                {
                    C1.Win.C1Chart.C1Chart chart = Get<C1.Win.C1Chart.C1Chart>(frm, "c1Chart1");
                    Assert.Equal(2, chart.ChartGroups[0].ChartData.SeriesList.Count);
                    Assert.Contains("(53.1, 71.1)", chart.ChartLabels.LabelsCollection[0].Text);
                    frm.Close();
                });
                Call(objMain, "flowCurveToolStripMenuItem_Click", null, EventArgs.Empty);

                // button1_Click opens the curve editor without blocking, so the editor is found
                // among the open forms instead of through DialogActions.
                fs.cboCalrivanFlowCharacteristics.SelectedValue = 100;
                Call(fs, "button1_Click", null, EventArgs.Empty);
                lblFlowChar frmCurve = Application.OpenForms.OfType<lblFlowChar>().Single();
                DataTable dtCv = (DataTable)Get<C1.Win.C1TrueDBGrid.C1TrueDBGrid>(frmCurve, "c1TrueDBGrid1").DataSource;
                DataTable dtFl = (DataTable)Get<C1.Win.C1TrueDBGrid.C1TrueDBGrid>(frmCurve, "c1TrueDBGrid2").DataSource;
                for (int i = 0; i < 10; i++)
                {
                    dtCv.Rows[0][i + 2] = arrCv[i];
                    // The Fl/Xt values fall by 0.02 per step. Column 6 (50 %, i = 4) gets 0.9 −
                    // 0.08 = 0.82, the value checked in Graph_L below.
                    dtFl.Rows[0][i + 2] = 0.9 - i * 0.02;
                }
                // The tables are changed directly, so the grid events that would follow typing are
                // raised by hand.
                Call(frmCurve, "c1TrueDBGrid1_AfterColUpdate", null, null);
                Call(frmCurve, "c1TrueDBGrid2_AfterColUpdate", null, null);
                Get<Control>(frmCurve, "txtCalrivanFlowChar").Text = "Stepped";
                Call(frmCurve, "cmdClose_Click", null, EventArgs.Empty);
                Call(fs, "btnCalculate_Click", null, EventArgs.Empty);
                // 71.1 Cv lies between the 40 % (48) and 50 % (75) points of the entered curve.
                Assert.Equal("48.6", Convert.ToString(fs.grdSizing[2, 0]));
                Stop();
            });
            string sConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sPath + ";";
            // LineItemID 2 is the second item, the one open in the sizing window when the curve
            // was entered.
            Assert.Equal(75.0, Convert.ToDouble(Query("SELECT G_50PERC FROM Graph_L WHERE LineItemID = 2", sConn)));
            Assert.Equal(0.82, Convert.ToDouble(Query("SELECT Fl_Xt_50 FROM Graph_L WHERE LineItemID = 2", sConn)), 6);
        }

        [Fact]
        public void UserFluid_IsAddedEditedAndDeletedInBothDatabases_AndListedForSizing()
        {
            // The connection strings are taken inside Run, after Start has set them, and are used
            // again after Run.
            string[] arrConn = null;
            Run(() =>
            {
                MDIMain objMain = Start(NewProjectFile());
                arrConn = new[] { clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString };
                Call(objMain, "butterflyValveToolStripMenuItem_Click", null, EventArgs.Empty);
                // The fluid data window is modal. Adding, filling the eleven boxes, saving and
                // closing all happen in this action.
                DialogActions.Enqueue(frm =>
                {
                    Call(frm, "btnAdd_Click", null, EventArgs.Empty);
                    string[][] arrValues = { new[] { "txtFluidName", "Glycol Mix" }, new[] { "txtMolecularWeight", "62.1" }, new[] { "txtSpecificHeatRatio", "1.12" },
                        new[] { "txtSpecificHeatRatioFactor", "1.08" }, new[] { "txtCriticalPress", "1120" }, new[] { "txtCriticalTemp", "720" }, new[] { "txtAcentricFactor", "0.21" },
                        new[] { "txtSoundSpeed", "1500" }, new[] { "txtZra", "0.26" }, new[] { "txtMinTempViscosity", "20" }, new[] { "txtMaxTempViscosity", "200" } };
                    foreach (string[] arrValue in arrValues)
                        Get<Control>(frm, arrValue[0]).Text = arrValue[1];
                    Call(frm, "btnSave_Click", null, EventArgs.Empty);
                    Call(frm, "btnClose_Click", null, EventArgs.Empty);
                });
                Call(objMain, "fluidDataToolStripMenuItem_Click", null, EventArgs.Empty);
                // Fluid type 2 must list the new fluid among the names offered for sizing.
                clsObjectClass.objfrmSizingSelection.cboFluidType.SelectedValue = 2;
                Assert.Contains("Glycol Mix", clsObjectClass.objfrmSizingSelection.cboFluidName.Items.Cast<object>().Select(o => clsObjectClass.objfrmSizingSelection.cboFluidName.GetItemText(o)));
                foreach (string sConn in arrConn)
                    Assert.Equal(62.1, Convert.ToDouble(Query("SELECT Mw FROM FluidListName_L WHERE FluidID = (SELECT FluidID FROM FluidName_Ref WHERE FluidName = 'Glycol Mix')", sConn)));

                DialogActions.Enqueue(frm =>
                {
                    // The grid click loads the current row into the boxes. This row is expected to
                    // be the new fluid.
                    Call(frm, "grdFluidData_Click", null, EventArgs.Empty);
                    Get<Control>(frm, "txtMolecularWeight").Text = "64.5";
                    Call(frm, "btnSave_Click", null, EventArgs.Empty);
                    foreach (string sConn in arrConn)
                        Assert.Equal(64.5, Convert.ToDouble(Query("SELECT Mw FROM FluidName_Ref WHERE FluidName = 'Glycol Mix'", sConn)));
                    // A blank name is refused on update too.
                    Get<Control>(frm, "txtFluidName").Text = "";
                    // Answers is empty here, so the message box that refuses the blank name gets
                    // OK. Yes is queued only afterwards, so it answers the delete confirmation.
                    Call(frm, "btnSave_Click", null, EventArgs.Empty);
                    Assert.Equal(64.5, Convert.ToDouble(Query("SELECT Mw FROM FluidName_Ref WHERE FluidName = 'Glycol Mix'", arrConn[1])));
                    Answers.Enqueue(DialogResult.Yes);
                    Call(frm, "btnDelete_Click", null, EventArgs.Empty);
                    C1.Win.C1TrueDBGrid.C1TrueDBGrid grdFluids = Get<C1.Win.C1TrueDBGrid.C1TrueDBGrid>(frm, "grdFluidData");
                    // The fluid must be gone from the grid as soon as the delete ends.
                    Assert.DoesNotContain("Glycol Mix", Enumerable.Range(0, grdFluids.RowCount).Select(i => grdFluids[i, 1].ToString()));
                    Call(frm, "btnClose_Click", null, EventArgs.Empty);
                });
                Call(objMain, "fluidDataToolStripMenuItem_Click", null, EventArgs.Empty);
                Stop();
            });
            // These run after Run; no row means the query value is null.
            foreach (string sConn in arrConn)
                Assert.Null(Query("SELECT FluidID FROM FluidName_Ref WHERE FluidName = 'Glycol Mix'", sConn));
        }

        [Fact]
        public void CustomFlowCurve_TypedIntoTheGrids_IsDrawnByGenerateGraph()
        {
            double dMax = 0;
            Run(() =>
            {
                // The 450 gpm item is the one the curve editor opens on.
                MDIMain objMain = Start(NewProjectFile());
                AddSizedItem(objMain, "450");
                Call(objMain, "CustomFlowCurveTSMI_Click", null, EventArgs.Empty);
                Form frm = Application.OpenForms.OfType<lblFlowChar>().Single();
                foreach (string sGrid in new[] { "c1TrueDBGrid1", "c1TrueDBGrid2" })
                {
                    // Each C1 grid holds a DataGridView, and the values go through its edit
                    // control as typed text, so the grid's own edit events run.
                    DataGridView grd = Get<C1.Win.C1TrueDBGrid.C1TrueDBGrid>(frm, sGrid).Controls.OfType<DataGridView>().Single();
                    for (int i = 1; i <= 10; i++)
                    {
                        grd.CurrentCell = grd[i + 1, 0];
                        grd.BeginEdit(false);
                        // The Cv grid gets 28, 56, … 280 across columns 2 to 11; every Fl cell
                        // gets 0.9.
                        grd.EditingControl.Text = sGrid.EndsWith("1") ? (i * 28).ToString() : "0.9";
                        grd.EndEdit();
                    }
                }
                // c1Button2_Click draws the graph, and its Y axis maximum is kept for the check
                // after Run.
                Call(frm, "c1Button2_Click", null, EventArgs.Empty);
                dMax = Get<C1.Win.C1Chart.C1Chart>(frm, "c1Chart1").ChartArea.AxisY.Max;
                Call(frm, "cmdClose_Click", null, EventArgs.Empty);
                // The item keeps its valve when the editor closes.
                Assert.Equal(230, ValveConfigStore.Instance().ValveSeriesID);
                // 104 is the pipe id set in AddSizedItem.
                Assert.Equal(104, ValveConfigStore.Instance().ValveSize);
                Stop();
            });
            // 280 at 100 % travel is the curve's 100 %.
            Assert.Equal(100, dMax);
        }
    }
}
