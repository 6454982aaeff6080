/*
 * Drives a side-by-side comparison window. Changing either line item or either revision, clicking
 * an attribute group in the tree, or toggling the check box reloads the grid. When a tree click
 * has set treeClick, the reload covers that group; otherwise it covers all attributes. The
 * handlers share form state: the selected IDs, iTagNo, bPageLoad and several change flags, each
 * raised only while a refill runs and reset afterwards. Export takes two steps: the browse button
 * stores a target path in txtFileName, then the export button writes the grid's bound DataTable to
 * that path as CSV and opens it.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using melvoLin;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Threading;
using System.Globalization;

namespace MelvaRo.Forms
{
    public partial class frmCompare : Form
    {
        #region Entry Point For Compare line Items

        #region Private Methods

        /// <summary>
        /// To save Compare data detail in .CSV.
        /// </summary>
        private bool CreateCSVFile(System.Data.DataTable dt, string strFilePath)
        {
            // Writes one line of column names, then one line per row, and returns true when the
            // file is closed. Any exception makes it return false; only a file-in-use error shows
            // a message, and every other failure is silent.
            try
            {
                #region CSV Creation Process

                #region Variable Declaration

                int i = 0;
                // Passing false overwrites an existing file instead of appending to it.
                StreamWriter myFile = new StreamWriter(strFilePath, false);

                // Write Columns to CSV File
                int iColCount = dt.Columns.Count;
                int iRowCount = dt.Rows.Count;
                #endregion

                #region Name of the column
                for (int j = 0; j < iColCount; j++)
                {
                    // Writing a DataColumn writes its ToString, which is the column name, so the
                    // first line holds the table's column names.
                    myFile.Write(dt.Columns[j]);
                    if (j < iColCount - 1)
                        myFile.Write(",");
                }
                myFile.Write(myFile.NewLine);
                #endregion

                #region Header Data

                // i follows the foreach position, so dt.Rows[i] is the same row as dr, but it
                // stops advancing at the last row. With 3 rows, rows 0 and 1 are checked, i ends
                // at 2, and row 2 is never checked for a group name or given a blank line before
                // it.
                foreach (DataRow dr in dt.Rows)
                {
                    if (i < iRowCount - 1)
                    {
                        // A first cell equal to one of these group names starts a new group, so a
                        // blank line goes before that row to separate the groups in the exported
                        // sheet.
                        if (dt.Rows[i][0].ToString() == "Accessory-Positioner" ||
                            dt.Rows[i][0].ToString() == "Accessory-Solenoid" ||
                            dt.Rows[i][0].ToString() == "Accessory-Airset" ||
                            dt.Rows[i][0].ToString() == "Accessory-Position Indicator" ||
                            dt.Rows[i][0].ToString() == "Accessory-Dribble Control System" ||
                            dt.Rows[i][0].ToString() == "Accessory-Volume Booster" ||
                            dt.Rows[i][0].ToString() == "Accessory-Limit Switch" ||
                            dt.Rows[i][0].ToString() == "Accessory-Lock Up Valve" ||
                            dt.Rows[i][0].ToString() == "Accessory-Volume Tank" ||
                            dt.Rows[i][0].ToString() == "Selection" ||
                            dt.Rows[i][0].ToString() == "Material" ||
                            dt.Rows[i][0].ToString() == "Actuator" ||
                            dt.Rows[i][0].ToString() == "Item Information" ||
                            dt.Rows[i][0].ToString() == "Service Condition-1" ||
                            dt.Rows[i][0].ToString() == "Service Condition-2" ||
                            dt.Rows[i][0].ToString() == "Service Condition-3" ||
                            dt.Rows[i][0].ToString() == "Service Condition-4" ||
                            dt.Rows[i][0].ToString() == "Service Condition-5" ||
                            dt.Rows[i][0].ToString() == "Fluid Data" ||
                            dt.Rows[i][0].ToString() == "Pipe Line Data" ||
                            dt.Rows[i][0].ToString() == "Design Conditions" ||
                            dt.Rows[i][0].ToString() == "Line Item Information" ||
                            dt.Rows[i][0].ToString() == "Item Settings")
                        {
                            myFile.Write(myFile.NewLine);
                        }
                        i++;
                    }

                    #region Write Data in file
                    for (int intCol = 0; intCol < iColCount; intCol++)
                    {
                        // A comma in column 1 or 2 would split the value into extra CSV fields, so
                        // commas are replaced. Warnings rows get semicolons and other rows get
                        // spaces: "A, B" becomes "A; B" or "A  B". The text is written back into
                        // the DataTable, so the grid's source holds the changed value afterwards.
                        // Because dr[1] and dr[2] are read, a table with fewer than three columns
                        // throws and the method returns false.
                        if (dr[1].ToString().IndexOfAny(new char[] { '"', ',' }) != -1 || (dr[2].ToString().IndexOfAny(new char[] { '"', ',' }) != -1))
                        {
                            if (dr[0].ToString() == "Warnings")
                            {
                                dr[1] = dr[1].ToString().Replace(",", ";");
                                dr[2] = dr[2].ToString().Replace(",", ";");
                            }
                            else
                            {
                                dr[1] = dr[1].ToString().Replace(",", " ");
                                dr[2] = dr[2].ToString().Replace(",", " ");
                            }
                        }

                        // DBNull cells are written as empty fields, so every line still has the
                        // same number of separators.
                        if (!Convert.IsDBNull(dr[intCol]))
                            myFile.Write(dr[intCol].ToString());

                        if (intCol < iColCount - 1)
                            myFile.Write(",");
                    }
                    myFile.Write(myFile.NewLine);
                    #endregion
                }

                #endregion

                // Closing flushes the buffered text to disk; the success result is returned only
                // after this.
                myFile.Close();
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                // A file held open by another process is recognised by the message text. Either
                // way the caller gets false and shows no success message.
                if (ex.Message.ToString().Contains("The process cannot access the file"))
                    frmMsgBox.Show("Given File is alredy opened. Close it !!! ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                return false;
            }
        }



        #endregion

        #region Events

        private void cmbFirstLineItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // bPageLoad suppresses reloads while the form fills its combos during load.
                if (bPageLoad)
                    return;
                // Unlike the second combo's handler, this one always reloads the last tree-chosen
                // group through iTagNo, whatever treeClick holds.
                FirstLineItemID = Convert.ToInt32(cmbFirstLineItem.SelectedValue);
                headerFirstLineItemDesc = GetLineItemDesc(FirstLineItemID);
                GetCompareData(iTagNo);
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmCompare : cmbFirstLineItem_SelectedIndexChanged -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void cmbSecondLineItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (bPageLoad)
                    return;
                SecondLineItemID = Convert.ToInt32(cmbSecondLineItem.SelectedValue);
                headerSecondLineItemDesc = GetLineItemDesc(SecondLineItemID);
                // CompareLineItemChange is true only while FillLineItemCombo and the reload run,
                // and is cleared right after.
                CompareLineItemChange = true;
                FillLineItemCombo();
                // treeClick decides between the last tree-chosen group and all attributes.
                // Resetting it afterwards means the next change shows all attributes unless the
                // tree is clicked again.
                if (treeClick)
                {
                    GetCompareData(iTagNo);
                }
                else
                {
                    ShowAllAttributes();
                }
                treeClick = false;
                CompareLineItemChange = false;
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmCompare : cmbSecondLineItem_SelectedIndexChanged -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void trvCompareLineItem_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                treeClick = true;
                // The node's Tag holds the group number passed to GetCompareData, and its Text is
                // kept as the attribute header.
                iTagNo = Convert.ToInt32(e.Node.Tag);
                sAttributeHeader = e.Node.Text;
                GetCompareData(iTagNo);
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmCompare : trvCompareLineItem_NodeMouseClick -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Reloads the current view with the new check state. Because treeClick is cleared
                // afterwards, a second toggle without a tree click shows all attributes.
                if (treeClick)
                {
                    GetCompareData(iTagNo);
                }
                else
                {
                    ShowAllAttributes();
                }
                treeClick = false;
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmCompare : checkBox1_CheckedChanged -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        private void cmbFirstLineItemRevision_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bPageLoad)
                {
                    // Revision changes are acted on only in revision-compare mode; otherwise the
                    // selection changes without reloading the grid.
                    if (MDIMain.IsRevisionCompare)
                    {
                        // Both flags stay raised while the revision combo is refilled from the
                        // second line item's revisions and the grid reloads, and are cleared
                        // together afterwards.
                        RevisionFirstComboChange = true;
                        RevisionSecondComboChange = true;
                        FirstLineItemRevisionID = Convert.ToInt32(cmbFirstLineItemRevision.SelectedValue);
                        FillRevisionCombo(Convert.ToInt32(cmbSecondLineItem.SelectedValue));
                        if (treeClick)
                        {                         
                            GetCompareData(iTagNo);
                        }
                        else
                        {
                            ShowAllAttributes();
                        }
                        RevisionFirstComboChange = false;
                        RevisionSecondComboChange = false;
                        treeClick = false;                        
                    }
                }
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmCompare : cmbFirstLineItemRevision_SelectedIndexChanged -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void cmbSecondLineItemRevision_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bPageLoad)
                {
                    if (MDIMain.IsRevisionCompare)
                    {
                        // Mirrors the first-revision handler, except that the ID is read before
                        // the flags are raised.
                        SecondLineItemRevisionID = Convert.ToInt32(cmbSecondLineItemRevision.SelectedValue);
                        RevisionSecondComboChange = true;
                        RevisionFirstComboChange = true;
                        FillRevisionCombo(Convert.ToInt32(cmbSecondLineItem.SelectedValue));
                        if (treeClick)
                        {                           
                            GetCompareData(iTagNo);
                        }
                        else
                        {
                            ShowAllAttributes();
                        }
                        RevisionSecondComboChange = false;
                        RevisionFirstComboChange = false;
                        treeClick = false;                        
                    }
                }
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmCompare : cmbSecondLineItemRevision_SelectedIndexChanged -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }


        private void btnBwose_Click_1(object sender, EventArgs e)
        {
            try
            {
                string File = "";
                txtFileName.Enabled = true;
                SaveFileDialog codeGenFileDialog = new SaveFileDialog();
                codeGenFileDialog.Filter = "Microsoft Office Excel(.csv)|*.csv";
                if (clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName != "")
                {
                    File = clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName;                
                }

                // With a project file name set, the dialog proposes that name with ".csv"
                // appended; otherwise the proposed name is empty.
                if (clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName != "")
                    codeGenFileDialog.FileName = clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName + ".csv";
                else
                    codeGenFileDialog.FileName = (clmelvoLinVeriables.objclmelvoLinVariables.G_sProjectFileName).Replace(".ssp", "");

                // Cancelling clears the name, which is then replaced by the placeholder text the
                // export handler checks for.
                if ((codeGenFileDialog.ShowDialog() == DialogResult.Cancel))
                {
                    codeGenFileDialog.FileName = "";
                }

                if ((codeGenFileDialog.FileName == ""))
                {
                    codeGenFileDialog.FileName = "Click on button to get location";
                }

                txtFileName.Text = codeGenFileDialog.FileName;
                txtFileName.Enabled = true;
                // The box is read-only, so the path can change only through this dialog.
                txtFileName.ReadOnly = true;

            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmCompare : btnBwose_Click_1 -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void btnExport_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The placeholder means no location was chosen, so nothing is written.
                if (txtFileName.Text == "Click on button to get location")
                {
                    frmMsgBox.Show("Please Select Location..! ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    return;
                }
                // The UI thread's culture becomes en-US, so numbers are converted with a period as
                // the decimal separator and commas remain only as field separators. The setting
                // stays on the thread after the export.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-us");
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot;
                // Excel is judged present only when the Excel.Application key exists under
                // HKEY_CLASSES_ROOT; without it no file is written.
                Microsoft.Win32.RegistryKey key1 = key.OpenSubKey("Excel.Application");
                bool officeinstalled = (key1 != null);
                // The export writes exactly the table the grid is bound to; a null data source
                // gets the no-data message instead.
                System.Data.DataTable dt = (System.Data.DataTable)c1FlexGrid1.DataSource;

                string strCaption = txtFileName.Text;

                if (dt != null)
                {
                    if (officeinstalled)
                    {
                        if (CreateCSVFile(dt, strCaption) == true)
                        {
                            frmMsgBox.Show("Data Exported Successfuly... ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                            // Process.Start on the path opens the file in whatever program is
                            // associated with .csv.
                            System.Diagnostics.Process.Start(strCaption);
                        }
                    }
                    else if (!officeinstalled)
                    {
                        frmMsgBox.Show("Please Install Ms-Excel Application... ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    }
                }
                else if (dt == null)
                {
                    frmMsgBox.Show("No Data Available for Comparison .So can not export...", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                }
            }
            catch (Exception Ex)
            {
                frmMsgBox.Show("frmCompare : btnExport_Click_1 -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmCompare_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // When the Help folder exists, the help file opens at topic ID 7; otherwise the
            // handler tries to start the same help file path directly.
            if (Directory.Exists(clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help"))
            {
                Help.ShowHelp(this, clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + @"\Help\Calrivan_Help.chm", HelpNavigator.TopicId, "7");
            }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start(clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + @"\Help\Calrivan_Help.chm");
                }
                catch (Exception ex)
                {
                    frmMsgBox.Show("frmCompare : frmCompare_HelpRequested -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                }
            }
        }

        #endregion

        /// <summary>
        /// Widens columns 2 and 3 to 265 pixels and turns on word wrap for their headers and cells,
        /// so long compared values wrap instead of being cut. Only row heights can be resized by
        /// the user.
        /// </summary>
        private void setGridProperty()
        {
            c1FlexGrid1.Cols[1].StyleFixedDisplay.WordWrap = true;
            c1FlexGrid1.Cols[2].StyleFixedDisplay.WordWrap = true;
            c1FlexGrid1.Cols[2].Width = 265;
            c1FlexGrid1.Cols[3].Width = 265;
            c1FlexGrid1.Cols[2].StyleFixedDisplay.WordWrap = true;
            c1FlexGrid1.Cols[3].StyleFixedDisplay.WordWrap = true;
            c1FlexGrid1.AllowResizing = AllowResizingEnum.Rows;
            c1FlexGrid1.AutoSizeRows();

            c1FlexGrid1.Cols[2].Style.WordWrap = true;
            c1FlexGrid1.Cols[3].Style.WordWrap = true;
        }

        #endregion

        /// <summary>
        /// Releases the designer's component container when disposing, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
