/*
 * Lets the user pick factory notes for the current line item from a grid that merges master notes
 * with the item's custom notes, and keeps the picks and their remarks in the shared
 * ValveConfigStore.dtFactoryNotes table. CreateGridDatatable builds the row set, CreatDataGrid
 * binds and styles it, and setItemfactoryNotes ticks the rows already saved for the item and
 * rebuilds the shared table from them; Load runs these three in that order. Grid and text-box
 * events then keep the shared table, the remark and description boxes, the
 * IsItemFactoryNoteChanged flag and the parent MDI status image in step, with notes whose ID is
 * above 131 handled as custom notes. The manage button writes pending picks to the project
 * database, opens the note editor, and reloads the selections when it closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using melvoLin;
using MelvaRo.Classes;
using System.Data;
using C1.Win.C1TrueDBGrid;

namespace MelvaRo.Forms
{
    public partial class frmItemFactoryNotes : Form
    {
        /// <summary>
        /// Represents datatable for grid.
        /// </summary>
        private System.Data.DataTable grdTable = new System.Data.DataTable();
        /// <summary>
        /// Positional grid column indexes that follow the column order of the SELECT in
        /// CreateGridDatatable, so reordering that query shifts every lookup made through this
        /// enum.
        /// </summary>
        private enum e_GridColName
        {
            groupID = 0,
            Category = 1,
            chkBox = 2,
            FactNotesID = 3,
            Title = 4,
            Description = 5,
            IsCustomFactory = 6
        }

        /// <summary>
        /// Set in Load before the grid is built; until then RowColChange does nothing.
        /// </summary>
        public bool isFactryNoadLoad = false;
        /// <summary>
        /// Running count of ticked notes whose ID is above 131; setItemfactoryNotes resets it,
        /// validateFactoryNotes raises it, validateCustomFactNotes lowers it and sets the MDI
        /// status back to Valid when it reaches zero.
        /// </summary>
        public int CountCustomFactoryNodeChecked = 0;

        //ArrayList For Checked conditions.
        ArrayList CaseForCheckedBox = new ArrayList(4);

        //Datatable for Unsaved notes
        public DataTable dtsavednotes = new DataTable();
        /// <summary>
        /// True only while btnManageFactoryNotes_Click runs; setItemfactoryNotes then keeps the
        /// shared dtFactoryNotes rows instead of clearing and rebuilding them, and leaves
        /// IsItemFactoryNoteChanged false.
        /// </summary>
        public bool isAddOrEditNote = false;
        /// <summary>
        /// Constructor
        /// </summary>
        public frmItemFactoryNotes()
        {
            // The four IDs added below are the ones AfterColEdit treats as two mutually exclusive
            // pairs, 109 with 110 and 113 with 114.
            InitializeComponent();

            //Case Added For Checkbox Checked Or Uncheche.
            CaseForCheckedBox.Add(109);
            CaseForCheckedBox.Add(110);
            CaseForCheckedBox.Add(113);
            CaseForCheckedBox.Add(114);
        }
        /// <summary>
        /// After loading the form, this event handler loads data into grdView.
        /// </summary>
        /// <param name="sender">Object Type</param>
        /// <param name="e">event type.</param>
        public void frmItemFactoryNotes_Load(object sender, EventArgs e)
        {
            // The empty table made here is replaced at once by the one CreateGridDatatable
            // returns.
            DataTable datTGrd = new DataTable();
            isFactryNoadLoad = true;
            // The row set must exist before CreatDataGrid binds it, and setItemfactoryNotes
            // indexes grid rows, so it can only run after the grid is filled.
            datTGrd = CreateGridDatatable();
            CreatDataGrid(datTGrd);
            setItemfactoryNotes();
            // setItemfactoryNotes can raise the changed flag, so it is cleared here so that a
            // fresh load does not look like an unsaved edit.
            ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
        }
        /// <summary>
        /// Mouse click event on grdItemFactoryNote grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdItemFactoryNotes_MouseClick(object sender, MouseEventArgs e)
        {
            //Get the value of chkBox Column
            bool bchkBox = Convert.ToBoolean(grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)(e_GridColName.chkBox)]);
            //get Factory Notes ID
            int iFactNotesID = Convert.ToInt32(grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)(e_GridColName.FactNotesID)]);

            // grdTable is the field filled by CreateGridDatatable; every row whose ID matches
            // overwrites the description box, so the last match wins.
            for (int count = 0; count < grdTable.Rows.Count; count++)
            {
                if (iFactNotesID.ToString() == grdTable.Rows[count][(int)(e_GridColName.FactNotesID)].ToString())
                {
                    txtFactoryNoteDescription.Text = grdTable.Rows[count][(int)(e_GridColName.Description)].ToString();
                }
            }

            // Shows the stored remark for the clicked note: the outer loop checks that the ID
            // exists in the shared table, and the inner loop reads Remarksv from every row whose
            // first column, TitleID, equals that ID.
            for (int count = 0; count < ValveConfigStore.Instance().dtFactoryNotes.Rows.Count; count++)
            {

                int iTitleID = Convert.ToInt32(ValveConfigStore.Instance().dtFactoryNotes.Rows[count]["TitleID"]);
                if (iFactNotesID == iTitleID)
                {
                    for (int i = 0; i < ValveConfigStore.Instance().dtFactoryNotes.Rows.Count; i++)
                    {
                        if (Convert.ToInt32(ValveConfigStore.Instance().dtFactoryNotes.Rows[i][0]) == iFactNotesID)
                        {
                            txtRemarkFactoryNote.Text = ValveConfigStore.Instance().dtFactoryNotes.Rows[i]["Remarksv"].ToString();
                        }
                    }
                }
            }
            // An unticked note has no stored pick, so its remark box is emptied whatever the loops
            // above found.
            if (!bchkBox)
            {
                txtRemarkFactoryNote.Text = string.Empty;
            }
            // Any click marks the notes as changed, even if nothing was ticked or edited.
            ValveConfigStore.Instance().IsItemFactoryNoteChanged = true;
        }
        /// <summary>
        /// Creates datagrid with datatable created by CreateGridDatatable function.
        /// </summary>
        /// <param name="dtLItem">DataTable</param>
        public void CreatDataGrid(System.Data.DataTable dtLItem)
        {
            // Sorting is set on the table's view; the grid is bound to a copy of the table.
            dtLItem.DefaultView.Sort = "Category";

            this.grdItemFactoryNotes.DataSource = dtLItem.Copy();
            // Column 2 is the empty '' column from the query, shown as the tick box captioned
            // Select.
            grdItemFactoryNotes.Columns[2].ValueItems.Presentation = C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox;
            grdItemFactoryNotes.Columns[2].Caption = "Select";
            grdItemFactoryNotes.FetchRowStyles = true;
            // Hides groupID, FactNotesID and Description; the description is shown in its own text
            // box when a row is selected.
            grdItemFactoryNotes.Splits[0].DisplayColumns[0].Visible = false;
            grdItemFactoryNotes.Splits[0].DisplayColumns[3].Visible = false;
            grdItemFactoryNotes.Splits[0].DisplayColumns[Convert.ToString(e_GridColName.Description)].Visible = false;
            grdItemFactoryNotes.Splits[0].DisplayColumns[2].Width = 50;
            grdItemFactoryNotes.Splits[0].DisplayColumns[3].Width = 130;
            grdItemFactoryNotes.Splits[0].DisplayColumns[1].Width = 160;
            // Category, FactNotesID and Title are locked, leaving the tick box as the column the
            // user edits.
            grdItemFactoryNotes.Splits[0].DisplayColumns[1].Locked = true;
            grdItemFactoryNotes.Splits[0].DisplayColumns[3].Locked = true;
            grdItemFactoryNotes.Splits[0].DisplayColumns[4].Locked = true;

            // Restricted merging joins neighbouring Category cells with the same text, so each
            // group name appears once over its notes.
            grdItemFactoryNotes.Splits[0].DisplayColumns[1].Merge = C1.Win.C1TrueDBGrid.ColumnMergeEnum.Restricted;
            for (int i = 0; i < grdItemFactoryNotes.Columns.Count; i++)
            {
                grdItemFactoryNotes.Splits[0].DisplayColumns[i].Style.HorizontalAlignment = AlignHorzEnum.Justify;
                grdItemFactoryNotes.Splits[0].DisplayColumns[i].HeadingStyle.HorizontalAlignment = AlignHorzEnum.Center;
                grdItemFactoryNotes.Splits[0].DisplayColumns[i].AllowSizing = false;
            }
            grdItemFactoryNotes.Splits[0].DisplayColumns[2].Style.HorizontalAlignment = AlignHorzEnum.Center;
            // Moves the current row through every row to set each tick box to false one by one;
            // this runs RowColChange for each row because isFactryNoadLoad is already true during
            // Load.
            for (int i = 0; i < dtLItem.Rows.Count; i++)
            {
                grdItemFactoryNotes.Row = i;
                grdItemFactoryNotes.Columns[2].Value = false;
            }
            // Only the passed table is disposed; the grid keeps its own copy from the DataSource
            // assignment.
            dtLItem.Dispose();
            dtLItem = null;
            // Leaves the first row current and the grid focused after the row-by-row walk above.
            this.grdItemFactoryNotes.Row = 0;
            this.grdItemFactoryNotes.Col = 0;
            this.grdItemFactoryNotes.Focus();
        }

        /// <summary>
        /// Reads All the records from database 
        /// and creates datatable.
        /// </summary>
        /// <returns>Datatable</returns>
        public System.Data.DataTable CreateGridDatatable()
        {
            // Builds the grid rows in two passes: master notes joined with their group names from
            // the document database, then the current line item's custom notes from the project
            // database.
            System.Data.DataTable datTDisplay = new System.Data.DataTable();
            string strQuery = "SELECT  Groups.groupID, Groups.GroupDesc As Category ,'',FactoryNotes.FactNotesID,FactoryNotes.Title,FactoryNotes.Description "
            + " FROM Groups , FactoryNotes  "
            + " WHERE Groups.GroupID = FactoryNotes.GroupID";

            // The master rows are kept in the grdTable field, which the click handler and
            // setItemfactoryNotes later search by FactNotesID.
            grdTable = clsObjectClass.objclsCommon.FillDataTable(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sMydocConnString);

            // sStage records how far the title-list building got and is appended to the error
            // message if an exception is caught.
            string strTitle = "";
            string sStage = "";
            try
            {
                sStage = "start";
                // Gathers master notes with ID above 131 so their titles can be left out of the
                // project query below.
                DataRow[] arr = grdTable.Select("FactNotesID >131 ");
                sStage = "find rows";
                if (arr.Count() > 0)
                {
                    foreach (DataRow row in arr)
                    {
                        // Each title is quoted and has single quotes doubled for SQL, giving a
                        // list such as 'A','B', with a trailing comma.
                        strTitle = strTitle + "'" + row[4].ToString().Replace("'", "''") + "',";
                    }
                }
                sStage = "row found";
                // Drops the trailing comma, so "'A','B'," becomes "'A','B'"; when no titles were
                // found the length is treated as 1, giving Substring(0, 0), an empty string,
                // instead of a negative length.
                strTitle = strTitle.Substring(0, (strTitle.Length == 0 ? 1 : strTitle.Length) - 1);
                sStage = "add title";
                // With no titles the filter stays empty and the project query runs without a NOT
                // IN clause.
                if (strTitle != string.Empty)
                {
                    sStage = "query";
                    strTitle = "And ItemFactoryNotes.Title Not IN(" + strTitle + ")";
                }
                sStage = "End";
            }
            catch (Exception ex)
            {
                // The error is shown to the user and the method goes on building the project query
                // with whatever strTitle holds.
                frmMsgBox.Show("frmItemFactoryNotes : CreateGridDatatable - " + ex.Message + sStage, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            // The project query returns the same six columns as the master query, with an empty
            // Category filled in below, so its rows can be imported into grdTable.
            strQuery = "SELECT  groupID, '' as Category,'',FactNotesID,Title,Description FROM ItemFactoryNotes "
            + " WHERE LineItemID=" + ValveConfigStore.Instance().CurrentLineItem.ToString()
            + " AND IsCustomFactory = true And Revision=" + ValveConfigStore.Instance().Revision + "  " + strTitle;

            datTDisplay = clsObjectClass.objclsCommon.FillDataTable(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
            if (datTDisplay.Rows.Count > 0)
            {
                for (int iRowCount = 0; iRowCount < datTDisplay.Rows.Count; iRowCount++)
                {
                    DataRow[] dt = grdTable.Select("FactNotesID = " + datTDisplay.Rows[iRowCount]["FactNotesID"]?.ToString());
                    if (dt.Count() < 0)
                    {
                        continue;
                    }
                    else
                    {
                        // The project rows carry no group name, so the four known group IDs are
                        // turned into fixed category texts here; other IDs leave Category empty.
                        if (datTDisplay.Rows[iRowCount]["groupid"].ToString() == "100")
                            datTDisplay.Rows[iRowCount]["Category"] = "Default";
                        else if (datTDisplay.Rows[iRowCount]["groupid"].ToString() == "101")
                            datTDisplay.Rows[iRowCount]["Category"] = "Quality Assurance / Test & Inspection(Documentation/Software)";
                        else if (datTDisplay.Rows[iRowCount]["groupid"].ToString() == "102")
                            datTDisplay.Rows[iRowCount]["Category"] = "Valve Modifications";
                        else if (datTDisplay.Rows[iRowCount]["groupid"].ToString() == "103")
                            datTDisplay.Rows[iRowCount]["Category"] = "Order / Item Processing & Handling";
                        // ImportRow copies the row into grdTable's schema, so the imported rows
                        // sit next to the master rows in the same columns.
                        grdTable.ImportRow(datTDisplay.Rows[iRowCount]);
                    }


                }
                datTDisplay = null;
                // Re-sorting through the view and ToTable gives a new table in Category order,
                // which replaces grdTable; this step runs only when custom rows were added.
                DataView dv = new DataView();
                dv = grdTable.DefaultView;
                dv.Sort = "Category";
                grdTable = dv.ToTable();
            }
            return grdTable;
        }

        public void validateFactoryNotes()
        {
            // Reads the tick box and ID of the grid's current row, which AfterColEdit has just
            // edited.
            bool b = Convert.ToBoolean(grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)(e_GridColName.chkBox)]);
            int iCheckIndex = Convert.ToInt32(grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)(e_GridColName.FactNotesID)]);
            // The counter goes up for any current row with an ID above 131, ticked or not.
            if (iCheckIndex > 131)
            {
                CountCustomFactoryNodeChecked++;
            }
            if (iCheckIndex > 131 && b == true)
            {
                // Assumes the form is hosted in MDIMain; the cast fails if the parent form is of
                // another type.
                MDIMain mDIMain = (MDIMain)this.ParentForm;
                mDIMain.SetImageStatus(MDIMain.EnumSetImageFor.FactoryNotes, EnumStatus.Custom);
            }
        }

        public void validateCustomFactNotes()
        {
            // Works on the grid's current row, not on the row being removed by
            // deleteItemFactNodes, which calls this method.
            int iCheckIndex = Convert.ToInt32(grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)(e_GridColName.FactNotesID)]);
            bool b = Convert.ToBoolean(grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)e_GridColName.chkBox]);

            // Only an unticked custom row lowers the counter; a ticked current row leaves it as it
            // is.
            if (iCheckIndex > 131 && b == false)
            {
                CountCustomFactoryNodeChecked--;
            }

            // At zero no custom note is counted as ticked, so the status image goes back to Valid.
            if (CountCustomFactoryNodeChecked == 0)
            {
                MDIMain mDIMain = (MDIMain)this.ParentForm;
                mDIMain.SetImageStatus(MDIMain.EnumSetImageFor.FactoryNotes, EnumStatus.Valid);
            }
        }

        /// <summary>
        /// Sets the Datatable sFactoryNotes. Stores all the checked Factory notes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdItemFactoryNotes_AfterColEdit(object sender, C1.Win.C1TrueDBGrid.ColEventArgs e)
        {
            // Errors in the whole edit are caught and shown in a message box, leaving the shared
            // table as far as it got.
            try
            {
                // Ensures the shared table has its columns before rows are added or looked up
                // below.
                createDataTable();

                bool bchkBox = Convert.ToBoolean(grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)(e_GridColName.chkBox)]);
                int iCheckIndex = Convert.ToInt32(grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)(e_GridColName.FactNotesID)]);
                string sTitle = Convert.ToString(grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)(e_GridColName.Title)]);

                #region Check for Electric Actuator
                //Case Added For Checkbox Checked Or Uncheche.
                if (CaseForCheckedBox.Contains(iCheckIndex))
                {
                    // Ticking one note of a pair unticks the other and removes its stored entry;
                    // the partner is assumed to be the next grid row for 109 and 113 and the
                    // previous row for 110 and 114, so a sort order that separates the pair
                    // unticks a different row.
                    switch (iCheckIndex)
                    {
                        case 109:
                            if (bchkBox)
                            {
                                grdItemFactoryNotes[grdItemFactoryNotes.Row + 1, (int)(e_GridColName.chkBox)] = false;
                                deleteItemFactNodes(110);
                            }
                            break;
                        case 110:
                            if (bchkBox)
                            {
                                grdItemFactoryNotes[grdItemFactoryNotes.Row - 1, (int)(e_GridColName.chkBox)] = false;
                                deleteItemFactNodes(109);
                            }
                            break;
                        case 113:
                            if (bchkBox)
                            {
                                grdItemFactoryNotes[grdItemFactoryNotes.Row + 1, (int)(e_GridColName.chkBox)] = false;
                                deleteItemFactNodes(114);
                            }
                            break;
                        case 114:
                            if (bchkBox)
                            {
                                grdItemFactoryNotes[grdItemFactoryNotes.Row - 1, (int)(e_GridColName.chkBox)] = false;
                                deleteItemFactNodes(113);
                            }
                            break;
                    }
                }
                #endregion

                //Add or Remove the selected notes to or from the datatable
                if (bchkBox)
                {
                    // Updates the custom count and status image before the row is stored.
                    validateFactoryNotes();
                    // Builds a new shared-table row from the current grid row, storing the remark
                    // box text as its remark.
                    DataRow r = ValveConfigStore.Instance().dtFactoryNotes.NewRow();
                    r["TitleID"] = grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)(e_GridColName.FactNotesID)].ToString();
                    r["Title"] = grdItemFactoryNotes[grdItemFactoryNotes.Row, Convert.ToInt32(e_GridColName.Title)].ToString();
                    r["Category"] = grdItemFactoryNotes[grdItemFactoryNotes.Row, Convert.ToInt32(e_GridColName.Category)].ToString();
                    r["SelectedValue"] = grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)(e_GridColName.chkBox)].ToString();
                    r["Description"] = grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)(e_GridColName.Description)].ToString();
                    r["Remarksv"] = this.txtRemarkFactoryNote.Text;
                    r["GroupID"] = grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)Convert.ToInt16(e_GridColName.groupID)];
                    ValveConfigStore.Instance().dtFactoryNotes.Rows.Add(r);
                    // AcceptChanges is called after each change here so the shared table holds no
                    // pending row states.
                    ValveConfigStore.Instance().dtFactoryNotes.AcceptChanges();
                    // Assigning Text runs txtRemarkFactoryNote_TextChanged, which writes the new
                    // text into every shared row with the current row's ID.
                    txtRemarkFactoryNote.Text = "";
                }
                else
                {
                    // Standard notes are removed by ID alone, while custom notes, ID above 131,
                    // must match both title and ID.
                    iCheckIndex = Convert.ToInt32(grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)(e_GridColName.FactNotesID)]);
                    if (!(iCheckIndex > 131))
                        deleteItemFactNodes(iCheckIndex);
                    else
                        deleteItemFactNodes(sTitle, iCheckIndex);
                }
                // Marks the notes as changed after either path, so btnManageFactoryNotes_Click
                // will ask to save.
                ValveConfigStore.Instance().IsItemFactoryNoteChanged = true;

            }
            catch (Exception ex)
            {
                // The message names the handler so the source of the error is visible to the user.
                frmMsgBox.Show("frmItemFactoryNotes : grdItemFactoryNotes_AfterColEdit - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Delete the factory notes from the datatable if unchecked
        /// </summary>
        /// <param name="sTitleid"></param>
        private void deleteItemFactNodes(int sTitleid)
        {
            // Removes every shared row whose TitleID equals the given ID, not only the first.
            for (int i = 0; i < ValveConfigStore.Instance().dtFactoryNotes.Rows.Count; i++)
            {
                int iTitleid = Convert.ToInt32(ValveConfigStore.Instance().dtFactoryNotes.Rows[i]["TitleID"]);
                if (sTitleid == iTitleid)
                {
                    // Runs the counter check against the current grid row before each removal.
                    validateCustomFactNotes();
                    txtRemarkFactoryNote.Text = "";
                    ValveConfigStore.Instance().dtFactoryNotes.Rows.RemoveAt(i);
                    ValveConfigStore.Instance().dtFactoryNotes.AcceptChanges();
                    // After RemoveAt the next row moves into index i, so i is stepped back to test
                    // that row too; with rows 110, 110, 112, both 110 rows are removed.
                    i--;
                }
            }
        }
        /// <summary>
        /// Same scan as the ID-only overload, but a row is removed only when both its Title and its
        /// TitleID match.
        /// </summary>
        private void deleteItemFactNodes(string Title, int sTitleid)
        {
            for (int i = 0; i < ValveConfigStore.Instance().dtFactoryNotes.Rows.Count; i++)
            {
                int iTitleid = Convert.ToInt32(ValveConfigStore.Instance().dtFactoryNotes.Rows[i]["TitleID"]);
                string sTitle = ValveConfigStore.Instance().dtFactoryNotes.Rows[i]["Title"].ToString();
                if (Title == sTitle && sTitleid == iTitleid)
                {
                    validateCustomFactNotes();
                    txtRemarkFactoryNote.Text = "";
                    ValveConfigStore.Instance().dtFactoryNotes.Rows.RemoveAt(i);
                    ValveConfigStore.Instance().dtFactoryNotes.AcceptChanges();
                    // Stepped back for the same reason as in the ID-only overload, so neighbouring
                    // matches are not skipped.
                    i--;
                }
            }
        }

        /// <summary>
        /// Create the structure of the data table which stores unsaved factory notes.
        /// </summary>
        private void createDataTable()
        {
            // The shared table is set up only once; later calls see its columns and do nothing.
            if (ValveConfigStore.Instance().dtFactoryNotes.Columns.Count < 1)
            {
                // Column order matters: setItemfactoryNotes writes r[0] and r[4], and
                // btnManageFactoryNotes_Click reads ItemArray[0] and ItemArray[1], by position.
                ValveConfigStore.Instance().dtFactoryNotes.Columns.Add("TitleID", typeof(int));
                ValveConfigStore.Instance().dtFactoryNotes.Columns.Add("Title", typeof(string));
                ValveConfigStore.Instance().dtFactoryNotes.Columns.Add("Category", typeof(string));
                ValveConfigStore.Instance().dtFactoryNotes.Columns.Add("SelectedValue", typeof(bool));
                ValveConfigStore.Instance().dtFactoryNotes.Columns.Add("Remarksv", typeof(string));
                ValveConfigStore.Instance().dtFactoryNotes.Columns.Add("Description", typeof(string));
                ValveConfigStore.Instance().dtFactoryNotes.Columns.Add("groupID", typeof(int));
            }
        }

        /// <summary>
        /// Handles RowColChange event for grdItemFactoryNotes grid.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">event type</param>
        private void grdItemFactoryNotes_RowColChange(object sender, C1.Win.C1TrueDBGrid.RowColChangeEventArgs e)
        {
            try
            {
                // Does nothing until Load has set the flag.
                if (isFactryNoadLoad)
                {
                    // The tick box value is compared as text, since it may hold a bool or the
                    // string "true" written by setItemfactoryNotes.
                    if ((grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)e_GridColName.chkBox]).ToString() == "True" || (grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)e_GridColName.chkBox]).ToString() == "true")
                    {
                        bool bchkBox = Convert.ToBoolean(grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)(e_GridColName.chkBox)]);
                        int iCheckIndex = Convert.ToInt32(grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)(e_GridColName.FactNotesID)]);

                        // Loads the stored remark of the ticked note into the remark box; this
                        // assignment also runs the TextChanged handler, which writes the same text
                        // back.
                        for (int i = 0; i < ValveConfigStore.Instance().dtFactoryNotes.Rows.Count; i++)
                        {
                            int iTitleid = Convert.ToInt32(ValveConfigStore.Instance().dtFactoryNotes.Rows[i]["TitleID"]);
                            if (iCheckIndex == iTitleid)
                            {
                                txtRemarkFactoryNote.Text = ValveConfigStore.Instance().dtFactoryNotes.Rows[i]["Remarksv"].ToString();
                                ValveConfigStore.Instance().dtFactoryNotes.AcceptChanges();
                            }
                        }
                    }
                    else
                    {
                        // The remark box is cleared for an unticked row unless the form is closing
                        // and the row is a custom note, ID above 131.
                        if (!clsObjectClass.objclmelvoLinVeriables.isFormFactoryNoteClosing || !(Convert.ToInt32(grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)e_GridColName.FactNotesID]) > 131))
                        {
                            txtRemarkFactoryNote.Text = "";
                        }
                    }
                    txtFactoryNoteDescription.Text = Convert.ToString(grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)(e_GridColName.Description)]);
                    // Turns the two-character sequence backslash-n stored in the description into
                    // real line breaks for the text box.
                    txtFactoryNoteDescription.Text = txtFactoryNoteDescription.Text.Replace("\\n", "\r\n");
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmItemFactoryNotes : grdItemFactoryNotes_RowColChange - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Displays the saved Item Factory notes.If there is no saved record displays the default record.
        /// </summary>
        public void setItemfactoryNotes()
        {
            try
            {
                // Starts from a grid with every note unticked before applying the saved picks.
                for (int iRow = 0; iRow < this.grdItemFactoryNotes.RowCount; iRow++)
                {
                    grdItemFactoryNotes[iRow, (int)(e_GridColName.chkBox)] = false;
                }

                createDataTable();

                //Clear the factory notes datatable before adding records.
                for (int i = 0; i < ValveConfigStore.Instance().dtFactoryNotes.Rows.Count; i++)
                {
                    // Outside add/edit mode the first pass clears every row, which also ends the
                    // loop; in add/edit mode the rows are kept.
                    if (!isAddOrEditNote)
                        ValveConfigStore.Instance().dtFactoryNotes.Rows.Clear();
                }

                txtRemarkFactoryNote.Text = "";

                //Display the saved records if any.
                DataRow[] arrCurrentItemRecord = ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].Select("LineItemID= " + ValveConfigStore.Instance().CurrentLineItem.ToString() + "And Revision= MAX(Revision)");
                int count = 0;
                CountCustomFactoryNodeChecked = 0;
                foreach (DataRow dr in arrCurrentItemRecord)
                {
                    for (int i = 0; i < this.grdItemFactoryNotes.RowCount; i++)
                    {
                        // Saved rows are matched to grid rows by title, taken from column 5 of the
                        // saved row, and each match ticks that grid row and counts custom notes.
                        if (grdItemFactoryNotes[i, (int)(e_GridColName.Title)].ToString() == dr.ItemArray[5].ToString())
                        {
                            count++;
                            this.grdItemFactoryNotes[i, (int)(e_GridColName.chkBox)] = "true";
                            if (Convert.ToInt32(grdItemFactoryNotes[i, (int)(e_GridColName.FactNotesID)]) > 131)
                            {
                                CountCustomFactoryNodeChecked++;
                            }
                        }
                    }
                }
                // count is the number of title matches, which can exceed the number of saved rows
                // when a title appears in more than one grid row; with 3 saved rows and 4 matches
                // it is capped at 3.
                if (arrCurrentItemRecord.Count() < count)
                    count = arrCurrentItemRecord.Count();

                //Creating datatable with the selected records.
                if (!isAddOrEditNote)
                {
                    ValveConfigStore.Instance().dtFactoryNotes.Rows.Clear();
                    // Rebuilds the shared table from the first count saved rows, taking the note
                    // ID from column 1 and the remark from column 4 of each.
                    for (int i = 0; i < count; i++)
                    {
                        DataRow r = ValveConfigStore.Instance().dtFactoryNotes.NewRow();
                        r[0] = arrCurrentItemRecord[i].ItemArray[1];
                        r[4] = arrCurrentItemRecord[i].ItemArray[4];

                        // Fills title, description, category and group from grdTable by note ID;
                        // if no grid row matches, those fields stay empty.
                        for (int k = 0; k < grdTable.Rows.Count; k++)
                        {
                            if (grdTable.Rows[k][(int)(e_GridColName.FactNotesID)].ToString() == r["TitleID"].ToString())
                            {
                                r["Description"] = grdTable.Rows[k]["Description"];
                                r["Title"] = grdTable.Rows[k]["Title"];
                                r["Category"] = grdTable.Rows[k]["Category"];
                                r["groupID"] = grdTable.Rows[k]["groupID"];
                            }
                        }

                        ValveConfigStore.Instance().dtFactoryNotes.Rows.Add(r);
                        ValveConfigStore.Instance().dtFactoryNotes.AcceptChanges();
                    }

                    txtRemarkFactoryNote.Text = string.Empty;
                    txtFactoryNoteDescription.Text = string.Empty;
                }
                // The changed flag is raised only for a fresh selection, not while saved data is
                // loading and not in add/edit mode.
                if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading && !isAddOrEditNote)
                {
                    ValveConfigStore.Instance().IsItemFactoryNoteChanged = true;
                }
                else
                    ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and the flag is left as it was before the failure.
                frmMsgBox.Show("frmItemFactoryNotes : setItemFactoryNotes - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        private void txtRemarkFactoryNote_TextChanged(object sender, EventArgs e)
        {
            // While the form is closing, text changes are not stored and do not mark the notes as
            // changed.
            if (!clsObjectClass.objclmelvoLinVeriables.isFormFactoryNoteClosing)
            {
                ValveConfigStore.Instance().IsItemFactoryNoteChanged = true;
                string str = (grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)e_GridColName.chkBox]).ToString();
                string sFactNotesID = (grdItemFactoryNotes[grdItemFactoryNotes.Row, (int)e_GridColName.FactNotesID]).ToString();
                // Writes the remark into every shared row whose TitleID equals the current grid
                // row's ID; this also runs when other methods assign the box's Text.
                for (int i = 0; i < ValveConfigStore.Instance().dtFactoryNotes.Rows.Count; i++)
                {
                    string sTitleID = ValveConfigStore.Instance().dtFactoryNotes.Rows[i]["TitleID"].ToString();
                    if (sFactNotesID == sTitleID)
                    {
                        ValveConfigStore.Instance().dtFactoryNotes.Rows[i]["Remarksv"] = txtRemarkFactoryNote.Text;
                        ValveConfigStore.Instance().dtFactoryNotes.AcceptChanges();
                    }
                }
            }
        }
        /// <summary>
        /// Checks if is there any custom factory note to display for an item.
        /// </summary>
        /// <param name="dtCustom"></param>
        /// <param name="dt"></param>
        public void setCustomeFactoryNode(System.Data.DataTable dtCustom, System.Data.DataTable dt)
        {
            bool isMDIImage = false;
            // Walks the first dt.Rows.Count grid rows and ticks those whose ID, grid column 3,
            // appears in column 0 of dtCustom, loading the remark from dtCustom column 4.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dtCustom.Rows.Count; j++)
                {
                    if (grdItemFactoryNotes[i, 3].ToString() == dtCustom.Rows[j][0].ToString())
                    {
                        grdItemFactoryNotes[i, 2] = "True";
                        txtRemarkFactoryNote.Text = dtCustom.Rows[j][4].ToString();
                        // A matched note with ID above 131 sets the custom status image and keeps
                        // isMDIImage true for the remaining rows.
                        if (Convert.ToInt32(grdItemFactoryNotes[i, 3]) > 131)
                        {
                            MDIMain mDIMain = (MDIMain)this.ParentForm;
                            mDIMain.SetImageStatus(MDIMain.EnumSetImageFor.FactoryNotes, EnumStatus.Custom);
                            isMDIImage = true;
                        }
                    }
                }
                // Checked after each grid row, so Valid is set for every row until the first
                // custom match is found, and never after it.
                if (!isMDIImage)
                {
                    MDIMain mDIMain = (MDIMain)this.ParentForm;
                    mDIMain.SetImageStatus(MDIMain.EnumSetImageFor.FactoryNotes, EnumStatus.Valid);
                }
            }
            // The remark and description boxes are emptied at the end whatever was loaded above.
            txtRemarkFactoryNote.Text = string.Empty;
            txtFactoryNoteDescription.Text = string.Empty;
        }
        /// <summary>
        /// Button Mange factory notes click
        /// </summary>
        private void btnManageFactoryNotes_Click(object sender, EventArgs e)
        {
            // Set before anything else so the setItemfactoryNotes calls below keep the shared
            // rows.
            isAddOrEditNote = true;
            DialogResult result = DialogResult.Cancel;
            // Without pending changes result stays Cancel, and both the save and the reload
            // branches are skipped.
            if (ValveConfigStore.Instance().IsItemFactoryNoteChanged)
            {
                result = frmMsgBox.Show("Do You Want to Save Factory Notes?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question);
            }
            if (result == DialogResult.Yes)
            {
                bool flag = false;
                // Deletes from the project database each saved note that has no shared row with
                // the same ID and title, matching ItemArray[0] and ItemArray[1] of the shared
                // rows.
                foreach (DataRow sSavedFNItem in ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].Rows)
                {
                    int iTitld = Convert.ToInt32(sSavedFNItem.ItemArray[1]);
                    string sTitle = sSavedFNItem.ItemArray[5].ToString();
                    flag = false;
                    foreach (DataRow sFNItem in ValveConfigStore.Instance().dtFactoryNotes.Rows)
                    {
                        if (iTitld == Convert.ToInt32(sFNItem.ItemArray[0]) && sTitle == sFNItem.ItemArray[1].ToString())
                        {
                            flag = true;
                            break;
                        }
                    }

                    if (!flag)
                    {
                        // The delete targets the highest revision in the whole table and doubles
                        // single quotes in the title.
                        string sQuery = "Delete From ItemFactoryNotes where LineItemID= " + ValveConfigStore.Instance().CurrentLineItem.ToString()
                            + "  And Revision=(SELECT MAX(Revision)  FROM ItemFactoryNotes) And FactNotesID=" + iTitld + " And Title='" + sTitle.Replace("'", "''") + "'";

                        clsObjectClass.objclsCommon.ExecuteQuery(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                    }
                }
                // The in-memory saved table is emptied and refilled through insertFactNotes, so it
                // reflects the current picks before they are inserted.
                ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].Clear();
                foreach (DataTable dt in ValveConfigStore.Instance().GlobalDataSet.Tables)
                {
                    if (dt.TableName == "ItemFactoryNotes")
                    {
                        dt.Rows.Clear();
                        insertFactNotes(dt);

                        if (dt.Rows.Count > 0)
                        {
                            if (!clsObjectClass.objclmelvoLinVeriables.isFormFactoryNoteClosing)
                            {
                                string strFields = clsObjectClass.objMDIMain.GetFields(dt);
                                foreach (DataRow dr in dt.Rows)
                                {
                                    // Each row is copied into a one-row clone of the table because
                                    // getValues builds its value list from a whole table.
                                    DataTable dt1 = dt.Clone();
                                    DataRow dr1 = dt1.NewRow();
                                    for (int j = 0; j < dt1.Columns.Count; j++)
                                    {
                                        dr1[j] = dr[j];
                                    }
                                    dt1.Rows.Add(dr1);
                                    string strvalues = clsObjectClass.objMDIMain.getValues(dt1, ValveConfigStore.Instance().CurrentLineItem);
                                    // One INSERT is run per row, using the field list taken once
                                    // from the table before the loop.
                                    string strQuery = "Insert into " + dt1.TableName + " ( " + strFields + ") Values (" + strvalues + " )";
                                    clsObjectClass.objclsCommon.ExecuteQuery(strQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                                }
                            }
                        }
                    }
                }

                // After the inserts, each saved note with ID above 131 is flagged as custom in the
                // project database by its FactNotesID.
                for (int count = 0; count < ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].Rows.Count; count++)
                {
                    if (Convert.ToInt32(ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].Rows[count]["FactNotesID"]) > 131)
                    {
                        string sqlQuery = "UPDATE ItemFactoryNotes SET IsCustomFactory=true   WHERE FactNotesID=" + ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].Rows[count]["FactNotesID"]?.ToString() + " ";
                        clsObjectClass.objclsCommon.ExecuteQuery(sqlQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                    }
                }

                // A second pass writes each custom note's remark, with single quotes doubled,
                // restricted to the current line item.
                for (int count = 0; count < ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].Rows.Count; count++)
                {
                    if (Convert.ToInt32(ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].Rows[count]["FactNotesID"]) > 131)
                    {
                        string sqlQuery = "UPDATE ItemFactoryNotes SET Remarks='" + ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].Rows[count]["Remarks"]?.ToString().Replace("'", "''") + "'   WHERE FactNotesID=" + ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].Rows[count]["FactNotesID"]?.ToString() + " AND LineItemID=" + ValveConfigStore.Instance().CurrentLineItem.ToString() + " ";
                        clsObjectClass.objclsCommon.ExecuteQuery(sqlQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                    }
                }
            }
            else if (result == DialogResult.No)
            {
                // Choosing No discards pending edits by reloading the ticks and shared table from
                // the saved data.
                setItemfactoryNotes();
            }
            // Cleared so the editor opens without pending changes; setItemfactoryNotes after the
            // dialog decides the flag again.
            ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
            clsObjectClass.objfrmFactoryNote.Location = new System.Drawing.Point(206, 68);
            // ShowDialog blocks until the editor closes, so the refresh and reload below run only
            // afterwards.
            clsObjectClass.objfrmFactoryNote.ShowDialog();
            clsObjectClass.objfrmFactoryNote.Refresh();
            clsObjectClass.objfrmFactoryNote.BringToFront();
            // Reapplies the saved picks to the grid after the editor closes; the add/edit flag is
            // still true here, so the shared rows are kept.
            setItemfactoryNotes();
            isAddOrEditNote = false;
        }

        /// <summary>
        /// sets the all itemfactory notes to default
        /// </summary>
        public void clearItemFactoryNotes()
        {
            // Unticks every grid row, then empties the shared table and both text boxes.
            for (int iRow = 0; iRow < this.grdItemFactoryNotes.RowCount; iRow++)
            {
                grdItemFactoryNotes[iRow, (int)(e_GridColName.chkBox)] = false;
            }

            //Clear the factory notes datatable before adding records.
            for (int i = 0; i < ValveConfigStore.Instance().dtFactoryNotes.Rows.Count; i++)
            {
                // The first pass clears every row, which also ends the loop.
                ValveConfigStore.Instance().dtFactoryNotes.Rows.Clear();
            }
            txtRemarkFactoryNote.Text = "";
            txtFactoryNoteDescription.Text = "";
        }

        /// <summary>
        /// Fills the Item factory notes window for reivew with respect to the saved filter
        /// </summary>
        public void FillGridView()
        {
            // Rebuilds the grid through the instance held by clsObjectClass rather than through
            // this instance.
            DataTable datTDisplay = clsObjectClass.objfrmItemFactoryNotes.CreateGridDatatable();
            clsObjectClass.objfrmItemFactoryNotes.CreatDataGrid(datTDisplay);
        }

        public void LoadFactoryNotes()
        {
            // Makes Title the current column and gives the grid focus.
            grdItemFactoryNotes.Col = (int)e_GridColName.Title;
            grdItemFactoryNotes.Focus();
        }

        private void insertFactNotes(System.Data.DataTable dtFactNotes)
        {
            string sTableName = dtFactNotes.TableName;
            // Only a table named ItemFactoryNotes triggers SaveFactoryNotes on the MDI form; any
            // other name does nothing.
            switch (sTableName)
            {
                case "ItemFactoryNotes":
                    clsObjectClass.objMDIMain.SaveFactoryNotes();
                    break;
            }
        }
    }
}
