/*
 * Lets the user browse, add, edit and delete factory notes held in the FactoryNotes table, which
 * is joined to Groups for the category name. CreateGridDatatable fetches the rows and
 * CreateDataGrid binds them to the grid; clicking a grid row copies it into the edit boxes, and
 * Save either inserts or updates through popFactoryNoteSave before the grid is rebuilt. The flags
 * isvaluecheck and istextchange are shared by the text and click handlers, so an existing note is
 * only rewritten once the user has touched a field. EnableDisableButtons switches the buttons for
 * each action. When the form closes, the line-item factory notes form elsewhere in the program is
 * refreshed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using MelvaRo.Classes;
using melvoLin;

namespace MelvaRo.Forms
{
    public partial class frmFactoryNote : Form
    {
        #region "***TO MANAGE ENABLING AND DISABLING OF THE BUTTONS***"
        /// <summary>
        /// Identifies which action just ran, so EnableDisableButtons can set the matching button
        /// states; values are cast to byte before being passed.
        /// </summary>
        private enum e_ButtonType
        {
            Add = 0,
            Delete = 1,
            Save = 2,
            Cancel = 3,
            Close = 4
        }

        /// <summary>
        /// Column positions in the table built by CreateGridDatatable, which selects ID, group ID,
        /// category text, title and description in that order. GroupID is 1 and GroupDesc is 2 even
        /// though they are listed out of order, so changing the SELECT column order means changing
        /// these values too.
        /// </summary>
        private enum e_FactoryNotes
        {
            FactNotesID = 0,
            GroupDesc = 2,
            Title = 3,
            GroupID = 1,
            Description = 4
        }

        #endregion

        public int FactNotesID;
        /// <summary>
        /// Last table fetched for the grid; CreateDataGrid binds a copy of it and then disposes the
        /// table it was passed.
        /// </summary>
        private DataTable dTable = new DataTable();
        public int iLineIndex = 0;
        /// <summary>
        /// IsCountUsed value written for newly inserted notes; updates read the stored count
        /// instead.
        /// </summary>
        public int iCountUsed = 0;
        /// <summary>
        /// Holds the value returned by the last ExecuteQuery call for an insert, update or delete.
        /// </summary>
        public int iResult = -1;
        /// <summary>
        /// True once a grid row has been clicked; Cancel uses it to decide whether to reload that
        /// row into the boxes.
        /// </summary>
        public bool isGridClick = false;
        /// <summary>
        /// Set by a grid click; the row-change handler fills the boxes only after this has become
        /// true.
        /// </summary>
        public bool isrowschange = false;
        /// <summary>
        /// Marks that a field was edited; Save skips the UPDATE for an existing note while this is
        /// false.
        /// </summary>
        public bool istextchange = false;
        /// <summary>
        /// Set when any edit field is clicked, so later programmatic text changes also count as
        /// edits.
        /// </summary>
        public bool isvaluecheck = false;

        public frmFactoryNote()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Text changes count as edits only if the user has clicked a field or this box has focus,
        /// so text filled in from the grid while nothing was clicked does not mark the note as
        /// changed.
        /// </summary>
        private void txtTitle_TextChanged(object sender, EventArgs e)
        {
            if (isvaluecheck == true || txtTitle.Focused)
            {
                istextchange = true;
            }
        }

        /// <summary>
        /// Same rule as txtTitle_TextChanged, applied to the category combo box.
        /// </summary>
        private void cboAssignedCategory_TextChanged(object sender, EventArgs e)
        {
            if (isvaluecheck == true || cboAssignedCategory.Focused)
            {
                istextchange = true;
            }
        }

        /// <summary>
        /// Same rule as txtTitle_TextChanged, applied to the description box.
        /// </summary>
        private void txtNoteDescription_TextChanged(object sender, EventArgs e)
        {
            if (isvaluecheck == true || txtNoteDescription.Focused)
            {
                istextchange = true;
            }
        }


        /// <summary>
        /// Refreshes the rest of the program after this form closes, with a shared closing flag
        /// raised for the whole run and cleared in finally, even when an error is shown.
        /// </summary>
        private void frmFactoryNote_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsObjectClass.objclmelvoLinVeriables.isFormFactoryNoteClosing = true;

                string sSQL;
                // Lists every line item in the project database; the row count decides which
                // refresh path runs.
                sSQL = "SELECT LineItemID from LineIndex ";

                string sProjectConnection = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString;


                OleDbConnection conn = new OleDbConnection(sProjectConnection);
                OleDbCommand myCommand = new OleDbCommand(sSQL, conn);
                DataTable dt = clsObjectClass.objclsCommon.FillDataTable(sSQL, conn);


                // With no line items and no current line item, the main window is told the factory
                // notes are invalid; otherwise the item factory notes form, if it exists, is
                // rebuilt.
                if (dt.Rows.Count == 0 && melvoLin.ValveConfigStore.Instance().CurrentLineItem == 0)
                {
                    clsObjectClass.objMDIMain.SetFactNotesInvalid();
                }
                else if (clsObjectClass.objfrmItemFactoryNotes != null)
                {


                    DataTable dTable = new DataTable();
                    // The grid table comes from the existing instance, then the instance accessor
                    // is called and the grid is recreated and given the factory notes held in the
                    // shared store.
                    dTable = clsObjectClass.objfrmItemFactoryNotes.CreateGridDatatable();
                    clsObjectClass.frmItemFactoryNotes_Instance();
                    clsObjectClass.objfrmItemFactoryNotes.CreatDataGrid(dTable);

                    DataTable dt1 = new DataTable();
                    dt1 = melvoLin.ValveConfigStore.Instance().dtFactoryNotes;
                    clsObjectClass.objfrmItemFactoryNotes.setCustomeFactoryNode(dt1, dTable);



                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("Factory Note: frmFactoryNote_FormClosed " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
            finally
            {
                clsObjectClass.objclmelvoLinVeriables.isFormFactoryNoteClosing = false;
            }
        }

        /// <summary>
        /// Clicking a field marks the user as editing, which lets the TextChanged handlers set
        /// istextchange.
        /// </summary>
        private void txtTitle_Click(object sender, EventArgs e)
        {
            isvaluecheck = true;
        }

        private void cboAssignedCategory_Click(object sender, EventArgs e)
        {
            isvaluecheck = true;
        }

        private void txtNoteDescription_Click(object sender, EventArgs e)
        {
            isvaluecheck = true;
        }

        /// <summary>
        /// Starts a new note: categories are loaded first, so ClearAllTextboxes can select index 0
        /// in the combo; then the boxes are cleared and unlocked and the buttons switch to Add
        /// mode.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {

            try
            {
                clsObjectClass.objclsFactoryNote.PopAssignedCategory(ref cboAssignedCategory);
                ClearAllTextboxes();
                SetReadOnlyForTextboxes(false);
                EnableDisableButtons((byte)e_ButtonType.Add);
                txtTitle.Focus();
                // Cleared so that Cancel during an add does not reload the previously clicked grid
                // row.
                isGridClick = false;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("Factory Note: btnAdd_Click " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }

        }


        /// <summary>
        /// Deletes the note currently shown in the boxes, after checking that it is unused and
        /// asking the user to confirm.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            isGridClick = false;
            try
            {
                // IsCountUsed holds how many line items use the note; any value above 0 blocks the
                // delete.
                string sSQL = "Select IsCountUsed from  FactoryNotes WHERE  FactNotesID=" + txtFactoryNoteID.Text + " ";
                int iCount = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sSQL, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString));
                if (iCount > 0)
                {
                    frmMsgBox.Show("Selected Factory Note cannot be deleted as it is associated with one or more line items.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    return;
                }
                // Stops if no note ID is shown in the boxes.
                if (SelectFNoteData() == false) return;
                DialogResult dr;
                dr = frmMsgBox.Show("Are you sure you want to delete the selected Factory Note?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question);
                if (dr == DialogResult.Yes)
                {
                    fn_DeleteFactoryNote(Convert.ToInt32(txtFactoryNoteID.Text));
                    SetReadOnlyForTextboxes(true);
                    ClearAllTextboxes();
                    grdFactoryNotes.Enabled = true;
                    EnableDisableButtons((byte)e_ButtonType.Delete);
                    // Reloads the grid from the database so the deleted row disappears; if no rows
                    // are left, Delete stays disabled.
                    dTable = CreateGridDatatable();
                    CreateDataGrid(dTable);
                    if (grdFactoryNotes.Splits[0].Rows.Count > 0) { } else { btnDelete.Enabled = false; }
                    grdFactoryNotes.Focus();
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("Factory Note: Delete " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }

        }


        /// <summary>
        /// Saves the note in the boxes. An empty or "0" ID inserts a new row; any other ID updates
        /// that row, but only when istextchange shows the user edited something. Example: a new
        /// note has ID "", ValidateFNoteData turns it into "0", and the insert path runs.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation also writes "0" into an empty ID box, which is why the next test
                // accepts "0".
                if (ValidateFNoteData() == false) return;
                if (txtFactoryNoteID.Text == "" || txtFactoryNoteID.Text == "0")
                {
                    // Single quotes are doubled so the text can sit inside an SQL string literal;
                    // for example, a title of O'Brien becomes O''Brien.
                    popFactoryNoteSave(0, Convert.ToInt32(cboAssignedCategory.SelectedValue), txtTitle.Text.Trim().Replace("'", "''"), txtNoteDescription.Text.Trim().Replace("'", "''"), DateTime.Today, iCountUsed);
                }
                else
                {
                    if (istextchange == true)
                    {
                        popFactoryNoteSave(Convert.ToInt32(txtFactoryNoteID.Text), Convert.ToInt32(cboAssignedCategory.SelectedValue), txtTitle.Text.Trim().Replace("'", "''"), txtNoteDescription.Text.Trim().Replace("'", "''"), DateTime.Today, iCountUsed);
                    }
                }
                // After saving, the boxes are cleared and locked, the combo is emptied and
                // disabled, and both edit flags are reset so the next selection starts unchanged.
                EnableDisableButtons((byte)e_ButtonType.Save);
                ClearAllTextboxes();
                SetReadOnlyForTextboxes(true);
                cboAssignedCategory.SelectedIndex = -1;
                cboAssignedCategory.Enabled = false;
                grdFactoryNotes.Focus();
                isvaluecheck = false;
                istextchange = false;
                CreateDataGrid(dTable);

            }
            catch (Exception ex)
            {

                frmMsgBox.Show("Factory Note: btnSave_Click" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);

            }
        }



        /// <summary>
        /// Drops the edits. If a grid row was clicked earlier, that row's stored values are put
        /// back; the boxes and combo are then left editable.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                ClearAllTextboxes();
                if (isGridClick == true)
                {
                    DataInTextBox(grdFactoryNotes);
                }
                txtTitle.Focus();
                grdFactoryNotes.Enabled = true;
                SetReadOnlyForTextboxes(false);
                cboAssignedCategory.Enabled = true;
                EnableDisableButtons((byte)e_ButtonType.Cancel);

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("Factory Note: btnCancel_Click " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }

        }

        /// <summary>
        /// Resets the controls and button states, then closes the form, which runs
        /// frmFactoryNote_FormClosed.
        /// </summary>
        private void btnClose_Click_2(object sender, EventArgs e)
        {
            try
            {
                txtFactoryNoteID.Text = "";
                txtTitle.Text = "";
                txtNoteDescription.Text = "";
                SetReadOnlyForTextboxes(true);
                cboAssignedCategory.Enabled = false;
                // Unbinds the category list.
                cboAssignedCategory.DataSource = null;
                btnSave.Enabled = false;
                btnCancel.Enabled = false;
                btnDelete.Enabled = false;
                btnAdd.Enabled = true;
                grdFactoryNotes.Focus();
                this.Close();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("Factory Note: btnClose_Click_2 " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }

        }


        /// <summary>
        /// Marks that the user chose a row, which turns on loading in the row-change handler and
        /// reloading in Cancel.
        /// </summary>
        private void grdFactoryNotes_Click_1(object sender, EventArgs e)
        {
            isGridClick = true;
            isrowschange = true;
        }


        /// <summary>
        /// Setting SelectedIndex to 0 needs the combo to hold at least one item, otherwise WinForms
        /// throws; callers load categories first where needed.
        /// </summary>
        private void ClearAllTextboxes()
        {
            txtFactoryNoteID.Text = "";
            txtTitle.Text = "";
            txtNoteDescription.Text = "";
            cboAssignedCategory.SelectedIndex = 0;
        }


        /// <summary>
        /// Runs after Form_Load, so the text boxes end read-only even when Form_Load unlocked them
        /// for an empty list.
        /// </summary>
        private void frmFactoryNote_Load(object sender, EventArgs e)
        {
            Form_Load();
            SetReadOnlyForTextboxes(true);
        }


        /// <summary>
        /// Fills the grid; if it has no rows, the form goes straight into entry mode, with
        /// categories loaded and the fields unlocked.
        /// </summary>
        public void Form_Load()
        {
            try
            {

                dTable = CreateGridDatatable();
                CreateDataGrid(dTable);
                if (grdFactoryNotes.Splits[0].Rows.Count > 0) { } else
                {
                    btnAdd.Enabled = true;
                    btnSave.Enabled = false;
                    SetReadOnlyForTextboxes(false);
                    cboAssignedCategory.Enabled = true;
                    clsObjectClass.objclsFactoryNote.PopAssignedCategory(ref cboAssignedCategory);
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("Factory Note: Form_Load" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
        }

        #region "Class/Structure/Functions"

        #region "***TO ENABLE AND DISABLE BUTTONS***"

        /// <summary>
        /// Sets button and combo states for the action given as an e_ButtonType value cast to byte;
        /// Close and any other value change nothing.
        /// </summary>
        private void EnableDisableButtons(byte piButtonClicked)
        {
            try
            {
                switch (piButtonClicked)
                {
                    case (byte)e_ButtonType.Add:
                        {
                            btnAdd.Enabled = false;
                            btnDelete.Enabled = false;
                            btnSave.Enabled = true;
                            btnCancel.Enabled = true;
                            cboAssignedCategory.Enabled = true;
                            grdFactoryNotes.Enabled = true;
                            break;

                        }
                    // After Cancel, Add, Save and Cancel stay available and Delete is turned off.
                    case (byte)e_ButtonType.Cancel:
                        {
                            btnAdd.Enabled = true;
                            btnDelete.Enabled = false;
                            btnSave.Enabled = true;
                            btnCancel.Enabled = true;
                            btnAdd.Enabled = true;

                            break;
                        }
                    // After Save, only Add stays available among the action buttons.
                    case (byte)e_ButtonType.Save:
                        {
                            cboAssignedCategory.Enabled = true;
                            btnSave.Enabled = false;
                            btnAdd.Enabled = true;
                            btnCancel.Enabled = false;
                            btnDelete.Enabled = false;

                            break;
                        }
                    // After a delete, the combo is emptied and disabled and only Add stays
                    // available.
                    case (byte)e_ButtonType.Delete:
                        {
                            btnAdd.Enabled = true;
                            btnSave.Enabled = false;
                            btnCancel.Enabled = false;
                            cboAssignedCategory.SelectedIndex = -1;
                            cboAssignedCategory.Enabled = false;
                            btnDelete.Enabled = false;
                            break;

                        }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("Factory Note : EnableDisableButtons " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        #endregion

        #region "***TO DISABLE OR ENABLE THE TEXTBOXES WRITE AND READ MODE***"

        /// <summary>
        /// Locks or unlocks the title and description boxes together; the combo is enabled
        /// separately by its callers.
        /// </summary>
        private void SetReadOnlyForTextboxes(bool pbIsReadOnly)
        {
            txtTitle.ReadOnly = pbIsReadOnly;
            txtNoteDescription.ReadOnly = pbIsReadOnly;
        }

        #endregion

        #region "***TO FILL DATA IN TEXT BOXES FROM THE GRID***"

        /// <summary>
        /// Copies the grid's current row into the edit boxes using the e_FactoryNotes column
        /// positions; the combo is matched by its category text, not by ID.
        /// </summary>
        private void DataInTextBox(C1.Win.C1TrueDBGrid.C1TrueDBGrid grdFactoryNotes)
        {
            try
            {

                txtFactoryNoteID.Text = grdFactoryNotes[grdFactoryNotes.Row, (int)e_FactoryNotes.FactNotesID].ToString();
                txtTitle.Text = grdFactoryNotes[grdFactoryNotes.Row, (int)e_FactoryNotes.Title].ToString();
                cboAssignedCategory.Text = grdFactoryNotes[grdFactoryNotes.Row, (int)e_FactoryNotes.GroupDesc].ToString();
                txtNoteDescription.Text = grdFactoryNotes[grdFactoryNotes.Row, (int)e_FactoryNotes.Description].ToString();

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("Factory Note: DataInTextBox " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
        }

        #endregion

        #region "***TO SAVE SELECTED FACTORY NOTES***"

        /// <summary>
        /// Inserts when FactNotesID is 0, updates when it is positive, and does nothing for a
        /// negative ID, but still returns true. On success it rebuilds the grid; on an error it
        /// shows a message and returns false.
        /// </summary>
        public Boolean popFactoryNoteSave(int FactNotesID, int GroupID, string Title, string Description, DateTime dtime, int iCountUsed)
        {

            // GroupID, Title, Description and the date are read again from the controls and
            // today's date, replacing the values passed in.
            GroupID = Convert.ToInt32(cboAssignedCategory.SelectedValue);
            Title = txtTitle.Text.Trim().Replace("'", "''");
            Description = txtNoteDescription.Text.Trim().Replace("'", "''");
            dtime = DateTime.Today;
            string sql = "";
            OleDbConnection conn = new OleDbConnection(clsObjectClass.objclmelvoLinVeriables.sMydocConnString);

            try
            {
                conn.Open();
                if (FactNotesID == 0)
                {

                    int maxValue;
                    string sMaxIdQuery;
                    // Next ID is one more than the highest existing ID, or 1 for an empty table;
                    // for example, if the highest is 7, the new note gets 8. Access SQL IIF and
                    // ISNULL cover the empty table, where MAX is null.
                    sMaxIdQuery = " SELECT IIF(ISNULL(MAX(FactNotesID))=true,0,MAX(FactNotesID))+1 FROM FactoryNotes";
                    maxValue = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sMaxIdQuery, clsObjectClass.objclmelvoLinVeriables.sMydocConnString));

                    sql = "INSERT INTO FactoryNotes( FactNotesID, GroupID,Title, Description, DateModified , IsCountUsed ) VALUES("
                    + maxValue.ToString() + ", " + GroupID.ToString() + ",'" + Title + "','" + Description + "','" + dtime.ToString() + "', " + iCountUsed.ToString() + ")";
                    iResult = clsObjectClass.objclsCommon.ExecuteQuery(sql, clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
                    frmMsgBox.Show("Factory Note added successfully.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Success);
                    dTable = CreateGridDatatable();
                    CreateDataGrid(dTable);
                }
                else if (FactNotesID > 0)
                {

                    // The stored usage count is read back and written unchanged, so editing a note
                    // keeps its association count.
                    string sSQL = "Select IsCountUsed from  FactoryNotes WHERE  FactNotesID=" + txtFactoryNoteID.Text + " ";
                    int iCount = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sSQL, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString));

                    // Access SQL needs date literals between # signs; the insert above passes the
                    // date as a quoted string instead.
                    sql = " UPDATE FactoryNotes SET    GroupID=" + GroupID.ToString() + ", Title='" + Title + "',        Description='" + Description + "',        DateModified=#" + dtime.ToString() + "# , IsCountUsed =" + iCount.ToString() + "         WHERE  FactNotesID=" + FactNotesID.ToString() + "";
                    iResult = clsObjectClass.objclsCommon.ExecuteQuery(sql, clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
                    frmMsgBox.Show("Factory Note updated successfully.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Success);
                    dTable = CreateGridDatatable();
                    CreateDataGrid(dTable);
                    isvaluecheck = false;
                    istextchange = false;
                }
                return true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("Factory Note : popFactoryNoteSave " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                return false;
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }

        #endregion

        #region "***TO FULL DEFAULT DATA IN THE TEXT BOXES***"

        /// <summary>
        /// When the grid's current row changes after the user has clicked the grid, loads that row
        /// into the boxes and switches to edit mode with Delete, Save and Cancel available.
        /// </summary>
        private void grdFactoryNotes_RowColChange_1(object sender, C1.Win.C1TrueDBGrid.RowColChangeEventArgs e)
        {
            try
            {
                if (isrowschange == true)
                {
                    // A SplitIndex of -1 means there is no split to read from, so nothing is
                    // loaded.
                    if (grdFactoryNotes.SplitIndex == -1) { return; }
                    else
                    {

                        // Categories are reloaded before the category text is assigned, so the
                        // combo has items to match against.
                        clsObjectClass.objclsFactoryNote.PopAssignedCategory(ref cboAssignedCategory);
                        txtFactoryNoteID.Text = grdFactoryNotes[grdFactoryNotes.Row, (int)e_FactoryNotes.FactNotesID].ToString();
                        txtTitle.Text = grdFactoryNotes[grdFactoryNotes.Row, (int)e_FactoryNotes.Title].ToString();
                        cboAssignedCategory.Text = grdFactoryNotes[grdFactoryNotes.Row, (int)e_FactoryNotes.GroupDesc].ToString();
                        txtNoteDescription.Text = grdFactoryNotes[grdFactoryNotes.Row, (int)e_FactoryNotes.Description].ToString();
                        SetReadOnlyForTextboxes(false);
                        btnDelete.Enabled = true;
                        btnSave.Enabled = true;
                        btnCancel.Enabled = true;
                        btnAdd.Enabled = false;

                    }

                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("Factory Note: grdFactoryNotes_RowColChange_1" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
        }



        #endregion

        #region "***TO CREATE DATA GRID***"

        /// <summary>
        /// Binds a copy of the given table to the grid, hides the two ID columns, locks every
        /// column against editing, and styles the highlighted row. The table that was passed in is
        /// disposed at the end.
        /// </summary>
        private void CreateDataGrid(DataTable dtLItem)
        {
            try
            {
                string sColHead = "";
                string sWidth = "";
                string sAlign = "";

                MelvaRo.Classes.clsProjetcInfo clsPrjInfo = new MelvaRo.Classes.clsProjetcInfo();
                grdFactoryNotes.DataSource = dtLItem.Copy();
                grdFactoryNotes.FetchRowStyles = true;
                grdFactoryNotes.Splits[0].DisplayColumns[(int)e_FactoryNotes.FactNotesID].Visible = false;
                grdFactoryNotes.Splits[0].DisplayColumns[(int)e_FactoryNotes.GroupID].Visible = false;
                grdFactoryNotes.Splits[0].DisplayColumns[(int)e_FactoryNotes.GroupDesc].Locked = true;
                grdFactoryNotes.Splits[0].DisplayColumns[(int)e_FactoryNotes.Title].Locked = true;
                grdFactoryNotes.Splits[0].DisplayColumns[(int)e_FactoryNotes.Description].Locked = true;
                grdFactoryNotes.Splits[0].DisplayColumns[(int)e_FactoryNotes.GroupID].Locked = true;
                grdFactoryNotes.Splits[0].DisplayColumns[(int)e_FactoryNotes.FactNotesID].Locked = true;
                // Restricted merging lets neighbouring rows with the same category share one cell;
                // rows are sorted by category, so each category forms one block.
                grdFactoryNotes.Splits[0].DisplayColumns[(int)e_FactoryNotes.GroupDesc].Merge = C1.Win.C1TrueDBGrid.ColumnMergeEnum.Restricted;
                for (int i = 0; i < grdFactoryNotes.Columns.Count; i++)
                {
                    grdFactoryNotes.Splits[0].DisplayColumns[i].Style.HorizontalAlignment = C1.Win.C1TrueDBGrid.AlignHorzEnum.Justify;
                    grdFactoryNotes.Splits[0].DisplayColumns[i].HeadingStyle.HorizontalAlignment = C1.Win.C1TrueDBGrid.AlignHorzEnum.Center;
                    grdFactoryNotes.Splits[0].DisplayColumns[i].AllowSizing = false;
                }
                grdFactoryNotes.Splits[0].DisplayColumns[(int)e_FactoryNotes.GroupDesc].Style.HorizontalAlignment = C1.Win.C1TrueDBGrid.AlignHorzEnum.Center;

                // In the highlighted row the category cell shows white while the title and
                // description cells show silver.
                C1.Win.C1TrueDBGrid.Style styleEditorEnabled = new C1.Win.C1TrueDBGrid.Style();
                styleEditorEnabled.BackColor = Color.White;
                styleEditorEnabled.ForeColor = Color.Black;
                grdFactoryNotes.Splits[0].DisplayColumns[(int)e_FactoryNotes.GroupDesc].AddCellStyle(C1.Win.C1TrueDBGrid.CellStyleFlag.MarqueeRow, styleEditorEnabled);

                C1.Win.C1TrueDBGrid.Style styleEditorDisabled = new C1.Win.C1TrueDBGrid.Style();
                styleEditorDisabled.BackColor = Color.Silver;
                styleEditorDisabled.ForeColor = Color.Black;
                grdFactoryNotes.Splits[0].DisplayColumns[(int)e_FactoryNotes.Title].AddCellStyle(C1.Win.C1TrueDBGrid.CellStyleFlag.MarqueeRow, styleEditorDisabled);
                grdFactoryNotes.Splits[0].DisplayColumns[(int)e_FactoryNotes.Description].AddCellStyle(C1.Win.C1TrueDBGrid.CellStyleFlag.MarqueeRow, styleEditorDisabled);





                // Comma-separated headings, widths and alignments, one entry per column in
                // e_FactoryNotes order, passed to setXArrayTdb.
                sColHead = "FactNotesID, GroupID, Category, Title , Description ";
                sWidth = "0,0,35,10,10";
                sAlign = "0,0,50,150,50";

                clsPrjInfo.setXArrayTdb(grdFactoryNotes, sColHead, sWidth, sAlign);
                Application.DoEvents();
                clsPrjInfo = null;
                dtLItem.Dispose();
                dtLItem = null;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("Factory Note: CreateDataGrid " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }

        }

        #endregion

        #region  " CREATE DATA TABLE "

        /// <summary>
        /// Loads the notes with their category names from the documents database, limited to rows
        /// whose Classification is No and sorted by category, then title. On an error it shows a
        /// message and returns an empty table.
        /// </summary>
        private DataTable CreateGridDatatable()
        {

            DataTable dtbl = new DataTable();
            try
            {
                String sSql = " SELECT  " +
                    "f.FactNotesID ," +
                    "g.groupID , " +
                    "g.GroupDesc AS Assigned_Category , " +
                    "f.Title AS Title, " +
                    "f.Description AS Description " +
                    " FROM Groups g INNER JOIN FactoryNotes f " +
                     " ON g.GroupID = f.GroupID" +
                    " WHERE f.Classification = No ORDER BY g.GroupDesc, f.Title";

                dtbl = clsObjectClass.objclsCommon.FillDataTable(sSql, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("Factory Note: CreateGridDatatable " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
            return dtbl;
        }

        #endregion

        #region "***TO DELETE SELECTED FACTORY NOTE***"

        /// <summary>
        /// Deletes the note with the given ID from FactoryNotes; returns false and shows a message
        /// if the query throws.
        /// </summary>
        public Boolean fn_DeleteFactoryNote(int FactNotesID)
        {
            OleDbConnection conn = new OleDbConnection(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);
            try
            {
                string sql = "";
                conn.Open();
                sql = " DELETE FactNotesID, GroupID, Title,Description, DateModified, Classification " +
                " FROM FactoryNotes" +
                " WHERE  FactNotesID=" + FactNotesID.ToString() + " ";
                iResult = clsObjectClass.objclsCommon.ExecuteQuery(sql, clsObjectClass.objclmelvoLinVeriables.sMydocConnString);
                return true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("Factory Note : DeleteFactoryNote " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                return false;
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }

        #endregion

        #region  "***VALIDATE DATA***"

        /// <summary>
        /// Rejects a blank title, then rejects any title that already belongs to another note. The
        /// comparison ignores case, using UCASE in SQL and ToUpper here, so "Valve" and "VALVE"
        /// clash. The note's own ID is excluded, so saving an edited note under its current title
        /// passes.
        /// </summary>
        private bool ValidateFNoteData()
        {
            try
            {
                string sql = "";

                if (txtTitle.Text.Trim() == "")
                {
                    txtTitle.Focus();
                    txtTitle.Clear();
                    frmMsgBox.Show("Factory Note Title cannot be blank...! ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    return false;
                }
                // A new note has no ID yet; "0" keeps the SQL comparison valid and later sends
                // btnSave_Click down the insert path.
                if (txtFactoryNoteID.Text == "") txtFactoryNoteID.Text = "0";
                sql = " SELECT COUNT(1) FROM   FactoryNotes WHERE  UCASE(TITLE)='" + txtTitle.Text.Trim().ToUpper().Replace("'", "''") + "' AND    FactNotesID<>" + txtFactoryNoteID.Text;
                int iSameTitleCount = Convert.ToInt16(clsObjectClass.objclsCommon.GetQueryValue(sql, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString));
                if (iSameTitleCount > 0)
                {
                    frmMsgBox.Show("Factory Note Title already exists...! ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    txtTitle.Focus();                    
                    return false;
                }
                return true;
            }

            catch (Exception ex)
            {
                frmMsgBox.Show("Factory Note : ValidateFNoteData " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                return false;
            }
        }

        #endregion

        #region "***CHECK WHETHER THE FACTORY NOTE IS SELECTED OR NOT WHILE DELETING***"

        /// <summary>
        /// Returns false only when the ID box is blank; after an exception it shows the error and
        /// still returns true.
        /// </summary>
        private bool SelectFNoteData()
        {
            try
            {
                if (txtFactoryNoteID.Text.Trim() == "")
                {
                    txtTitle.Focus();
                    frmMsgBox.Show("Select Factory Note..!", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    return false;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("Factory Note: SelectFNoteData " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
            }
            return true;
        }

        #endregion

        #endregion

        /// <summary>
        /// Opens the help file at the fixed topic ID when the Help folder exists under the database
        /// path; otherwise it tries to start the same file path and shows any error.
        /// </summary>
        private void frmFactoryNote_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (System.IO.Directory.Exists(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help"))
            {
                Help.ShowHelp(this, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help\\Calrivan_Help.chm", HelpNavigator.TopicId, "5");
            }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help\\Calrivan_Help.chm");
                }
                catch (Exception ex)
                {
                    frmMsgBox.Show("Factory Note: frmFactoryNote_HelpRequested " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                }
            }
        }
    }
}
