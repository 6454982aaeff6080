/*
 * Shows line items from the default library database in a checkbox grid and copies the ticked ones
 * into the temp database (sTempConnString) as new items with fresh line item IDs and revision 0.
 * On load, the form records how many items the project tree holds. FillItemGrid then reads the
 * library, and CreatDataGrid binds and formats the grid. cmdImport_Click checks that something is
 * ticked and classifies the ticked descriptions with IsDescription. It then copies them with
 * importData, or, after a duplicate, asks for a new description and copies with
 * ImportdataForNewDescription. Both copy paths load each source item into the shared
 * ValveConfigStore data set, insert its rows under one transaction per item, then rebuild the MDI
 * parent's project tree and close the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MelvaRo.Classes;
using C1.Win.C1TrueDBGrid;
using System.Data.OleDb;
using System.Web;
using melvoLin;
using System.Linq;
namespace MelvaRo.Forms
{
    public partial class frmImportLib : Form
    {
        /// <summary>
        /// Grid column positions. The first five members follow the column order of the SELECT in
        /// FillItemGrid: the empty literal, LineItemID, Revision, LineItemGUID,
        /// LineItemDescription.
        /// </summary>
        private enum e_GridColName { ChkBox,LineIndexId, Revision, Guid, Description, NewDescription, Brand }
        /// <summary>
        /// Outcome words that IsDescription places after the '#' in its result string and that
        /// cmdImport_Click compares against by name.
        /// </summary>
        private enum e_ResOfDesc {Empty, Exist, Import }
        private string sQuery = "";
        private string sColCaption = "";
        private string sColWidth = "";
        private string sDataWidth = "";
        /// <summary>
        /// Number of child nodes under the first project tree node when the form loads; importData
        /// subtracts it from the post-import item count.
        /// </summary>
        private int iItemCnt = 0;
        OleDbConnection conn = new OleDbConnection();
        /// <summary>
        /// Lets chkSelectAll_CheckedChanged tell a user untick of Select All (clear every row) from
        /// one caused by grdItems_MouseClick (leave the rows alone).
        /// </summary>
        bool bFlagGrdLinChk = true;
        bool bImportOk = false;
        public frmImportLib()
        {
            InitializeComponent();
        }
        private void frmImportLib_Load(object sender, EventArgs e)
        {
            // Captured before any import so the difference computed after the copy counts only the
            // newly added items.
            iItemCnt = clsObjectClass.objMDIMain.tvw_ProjInfo.Nodes[0].Nodes.Count;
            FillItemGrid();
        }
        #region "Methods"
        /// <summary>
        /// Reads every library line item, sorted by description, from the default temp database;
        /// the grid is built only when at least one row comes back.
        /// </summary>
        public void FillItemGrid()
        {
            DataTable dtLItem = new DataTable();


            // The empty literal column becomes the tick column; BrandID 101 maps to the first
            // brand label and any other value to the second.
            sQuery = " SELECT  '',LineItemID,Revision,LineItemGUID,LineItemDescription, IIf( BrandID = 101  , 'Riverline','Northgate' ) as Brand FROM LineIndex Order by LineItemDescription ";
            dtLItem = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
            if (dtLItem.Rows.Count > 0)
                CreatDataGrid(dtLItem);
        }
        public void CreatDataGrid(DataTable dtLItem)
        {
            if (dtLItem.Rows.Count > 0)
            {
                // The grid binds to a copy, so disposing dtLItem at the end of this method leaves
                // the grid's data intact.
                grdItems.DataSource = dtLItem.Copy();
                grdItems.Columns[(int)e_GridColName.ChkBox].ValueItems.Presentation = PresentationEnum.CheckBox;
                grdItems.Columns[(int)e_GridColName.ChkBox].Caption = "";
                grdItems.FetchRowStyles = true;
                grdItems.Splits[0].DisplayColumns[(int)e_GridColName.ChkBox].Width = 17;
                grdItems.Splits[0].DisplayColumns[(int)e_GridColName.LineIndexId].Width = 60;
                grdItems.Splits[0].DisplayColumns[(int)e_GridColName.Description].Width = 90;
                // The GUID column gets zero width and is also hidden below, together with the ID
                // and revision columns, so only the tick, description and brand columns show.
                grdItems.Splits[0].DisplayColumns[(int)e_GridColName.Guid].Width = 0;
                grdItems.Splits[0].DisplayColumns[(int)e_GridColName.Revision].Width = 20;
                grdItems.Splits[0].DisplayColumns[(int)e_GridColName.LineIndexId].Visible = false;
                grdItems.Splits[0].DisplayColumns[(int)e_GridColName.Guid].Visible = false;
                grdItems.Splits[0].DisplayColumns[(int)e_GridColName.Revision].Visible = false;
                // Locking the description column keeps the library text read-only in the grid.
                grdItems.Splits[0].DisplayColumns[(int)e_GridColName.Description].Locked = true;
                for (int i = 0; i < grdItems.Columns.Count; i++)
                {
                    grdItems.Splits[0].DisplayColumns[i].Style.HorizontalAlignment = AlignHorzEnum.General;
                    grdItems.Splits[0].DisplayColumns[i].HeadingStyle.HorizontalAlignment = AlignHorzEnum.General;
                    grdItems.Splits[0].DisplayColumns[i].AllowSizing = false;
                }
                grdItems.Splits[0].DisplayColumns[(int)e_GridColName.ChkBox].Style.HorizontalAlignment = AlignHorzEnum.General;
                // The tick column arrives as empty strings, and Convert.ToBoolean throws on an
                // empty string; setting every row to false first lets the later Convert.ToBoolean
                // reads succeed.
                for (int i = 0; i < dtLItem.Rows.Count; i++)
                {
                    grdItems.Row = i;
                    grdItems.Columns[(int)e_GridColName.ChkBox].Value = false;
                }
                clsProjetcInfo objclsProjetcInfo = new clsProjetcInfo();
                // Each comma-separated list holds six entries, one per grid column in order, and
                // is handed to setXArrayTdb.
                sColCaption = ",lineItemId,revision,guid,Description,Brand";
                sColWidth = "2,0,0,0,20,10";
                sDataWidth = "10,1,10,10,10,10";
                objclsProjetcInfo.setXArrayTdb(grdItems, sColCaption, sColWidth, sDataWidth);
                Application.DoEvents();
                dtLItem.Dispose();
                dtLItem = null;
            }
        }
        /// <summary>
        /// Next ID in the temp LineIndex table: 1 when the table is empty, otherwise
        /// MAX(LineItemID) + 1, so a maximum of 12 gives 13.
        /// </summary>
        private int GetNewLineId()
        {
            int NewLineId = 0;
            string sColName = "";
            string sQuery = "";
            sColName = "LineItemID";
            // The count check runs first because MAX over an empty table returns NULL rather than
            // a number.
            sQuery = "SELECT COUNT(1) FROM LineIndex";
            int Cnt = (Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString)));
            if (Cnt == 0)
                NewLineId = 1;
            else
            {
                sQuery = "SELECT MAX (" + sColName + ") FROM LineIndex";
                NewLineId = (Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString))) + 1;
            }
            return NewLineId;
        }
        /// <summary>
        /// Function to Retrive the NewDescription related things
        /// </summary>
        /// <returns></returns>
        private string IsDescription()
        {
            // Walks the grid rows in order and returns "row#Outcome" for the first ticked row that
            // fails, for example "3#Exist". It returns "-1#Import" when every ticked row passes
            // and "-1#Blank" as soon as a ticked row's description is exactly empty.
            string NewDescription = "";
            string sErrStr = "";
            // Holds each earlier row's description upper-cased, so the duplicate check below
            // ignores case.
            string[] sNewDescriptionArr = new string[grdItems.RowCount];
            for (int i = 0; i < grdItems.RowCount; i++)
            {
                grdItems.Row = i;
                // Only ticked rows with non-empty text are checked here; the branch further down
                // handles ticked rows whose description is exactly "".
                if (Convert.ToBoolean(grdItems.Columns[(int)e_GridColName.ChkBox].Value) && (grdItems.Columns[(int)e_GridColName.Description].Value).ToString() != "")
                {
                    NewDescription = "";
                    NewDescription = (grdItems.Columns[(int)e_GridColName.Description].Value).ToString().Trim();
                    // Text made only of spaces passes the outer test but trims to "", so it is
                    // reported as Empty with its row index.
                    if (NewDescription == "")
                    {
                        sErrStr = i + "#" + e_ResOfDesc.Empty.ToString();
                        break;
                    }
                    else if (sNewDescriptionArr.Contains(NewDescription.ToUpper()))
                    {
                        // Another ticked row above already uses this description (compared
                        // case-insensitively).
                        sErrStr = i + "#" + e_ResOfDesc.Exist.ToString();
                        break;
                    }
                    else if (IsDescriptionPresent(NewDescription))
                    {
                        // The description already exists in the temp LineIndex table.
                        sErrStr = i + "#" + e_ResOfDesc.Exist.ToString();
                        break;
                    }
                    else
                    {
                        // Overwritten on every passing row; it survives as the result only if no
                        // later ticked row fails.
                        sErrStr = "-1#" + e_ResOfDesc.Import.ToString();
                    }
                }
                else if (Convert.ToBoolean(grdItems.Columns[(int)e_GridColName.ChkBox].Value) && (grdItems.Columns[(int)e_GridColName.Description].Value).ToString() == "")
                {
                    sErrStr = "-1#Blank";
                    return sErrStr;
                }
                // Stored after the checks, so a row is never compared against itself.
                sNewDescriptionArr[i] = NewDescription.ToUpper();
            }
            return sErrStr;
        }
        /// <summary>
        /// True when the temp LineIndex table already has a description equal to sNewdisc once the
        /// last four characters are cut off. Those four characters are the "-[0]" suffix that
        /// ImportdataForNewDescription appends, so a stored "Gate-[0]" matches an input of "Gate".
        /// </summary>
        private bool IsDescriptionPresent(string sNewdisc)
        {
            string sQuery = "";
            string sTable = "";
            int iCnt = 0;
            // HTML entities are turned back into characters before comparison, and each single
            // quote is doubled so the text can sit inside the quoted SQL literal.
            sNewdisc = HttpUtility.HtmlDecode(sNewdisc);
            sNewdisc = sNewdisc.Replace("'", "''");
            sTable = "LineIndex";
            sQuery = "SELECT COUNT(1) from " + sTable + " WHERE  Mid( LineItemDescription,1,len(LineItemDescription)-4)='" + sNewdisc.Trim() + "'";
            iCnt = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString));
            if (iCnt > 0)
                return true;
            else
                return false;
        }
        #endregion
        #region "Events"
        /// <summary>
        /// Runs the import: it requires at least one ticked row, then acts on the outcome word that
        /// IsDescription reports after the '#'.
        /// </summary>
        private void cmdImport_Click(object sender, EventArgs e)
        {
            string sRes = "";
            string[] sRetMsg = new string[2];
            char[] c = { '#' };
            if (IsLineItemSel()) //check the checkbox values
            {
                sRes = IsDescription(); //check the Description Column
                // Splits "row#Outcome" into the row index at [0] and the outcome word at [1].
                sRetMsg = sRes.Split(c);
                if (sRetMsg[0] == "-1" && sRetMsg[1] == "Blank")//Resoponse for null value entered for Description 
                {
                    frmMsgBox.Show("Please enter the description for selected LineItem.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                }
                else if (sRetMsg[1] == e_ResOfDesc.Import.ToString())//Resoponse for check the Description Column
                {
                    // The flag on the MDI parent is set before importData runs, and the button
                    // stays disabled until the confirmation message is dismissed.
                    clsObjectClass.objMDIMain.bIsFromImport = true;
                    cmdImport.Enabled = false;
                    importData();
                    if (bImportOk)
                        frmMsgBox.Show("Copied successfully from library.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    cmdImport.Enabled = true;
                }
                else if (sRetMsg[1] == e_ResOfDesc.Exist.ToString())//Resoponse for check the Description Column
                {
                    string sDescRes = String.Empty;
                    frmMsgBox.Show("Provided Description already Exist, please specify another...", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    // On a duplicate the user types a single new description; if accepted, it is
                    // applied to every ticked row by ImportdataForNewDescription.
                    DialogResult result = melvoLin.clsCommon.InputBox("Copy From Library", "Enter Description", ref sDescRes); //to copy the config we need to enter unique description
                    if (result == DialogResult.OK)
                    {
                        // Surrounding spaces are trimmed here before IsDescriptionPresent runs.
                        sDescRes = sDescRes.Trim();
                        if (IsDescriptionPresent(sDescRes))
                        {
                            frmMsgBox.Show("Description already Present", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                            return;
                        }
                        // An input that trims to empty is rejected with a message instead of being
                        // imported.
                        if (sDescRes.Trim() != "")
                        {
                            
                            ImportdataForNewDescription(sDescRes);
                        }
                        else
                        {
                            frmMsgBox.Show("Enter Description For LineItem", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                        }
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                    // Moves the grid cursor to the row reported by IsDescription and gives the
                    // grid focus.
                    grdItems.Row = Convert.ToInt32(sRetMsg[0]);
                    grdItems.Col = Convert.ToInt32(e_GridColName.Description);
                    grdItems.Focus();
                }
                else if (sRetMsg[1] == e_ResOfDesc.Empty.ToString())//Resoponse for check the Description Column
                {
                    frmMsgBox.Show("Please Enter Description... ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    grdItems.Row = Convert.ToInt32(sRetMsg[0]);
                    grdItems.Col = Convert.ToInt32(e_GridColName.Description);
                    grdItems.Focus();
                }
            }
            else
                frmMsgBox.Show("Please Select LineItem... ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
        }
        /// <summary>
        /// Function to import the data NewDescription is null
        /// </summary>
        public void importData()
        {
            bImportOk = false;
            try
            {
                // For each ticked row, copies the library item's rows from every table in the
                // shared data set into the temp database under a new line item ID. Each item is
                // inserted in its own transaction, which is committed after the graph copy. Any
                // exception is shown in a message box and skips the tree rebuild and Close, so the
                // form stays open.
                DataTable dtLItem = new DataTable();
               
                for (int i = 0; i < grdItems.RowCount; i++)
                {
                    grdItems.Row = i;
                    if (Convert.ToBoolean(grdItems.Columns[(int)e_GridColName.ChkBox].Value)) //check the checkbox values
                    {
                        // Convert.ToInt16 throws OverflowException for IDs or revisions above
                        // 32767; the catch below reports it.
                        int sLineItemId = Convert.ToInt16(grdItems.Columns[(int)e_GridColName.LineIndexId].Value);
                        int sRev = Convert.ToInt16(grdItems.Columns[(int)e_GridColName.Revision].Value);
                        string sDescription = (grdItems.Columns[(int)e_GridColName.Description].Value).ToString();
                        OleDbConnection conn = new OleDbConnection(clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                        sQuery = "Select MAX(Rank) FROM LineIndex";
                        // The current highest Rank in the project database, with 0 when the table
                        // is empty and MAX returns DBNull; a maximum of 4 gives rank 4, and the
                        // copy is ranked 5.
                        int rank = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString) == DBNull.Value ? 0 : clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString));
                        ValveConfigStore.Instance().Rank = rank + 1;
                        int sLineId = GetNewLineId();
                        // The new line item ID for every copied row of this item, obtained as
                        // GetMaxLineIndex() + 1.
                        int maxLineIndex = clsObjectClass.objclsCommon.GetMaxLineIndex() + 1;
                        
                        conn.Open();
                        // Clear empties the rows of every table but keeps the tables, so the loop
                        // below can fill each one by name for the current source item.
                        ValveConfigStore.Instance().GlobalDataSet.Clear();
                        // fill datatable with Data
                        OleDbTransaction myTrans;
                        foreach (DataTable dt in ValveConfigStore.Instance().GlobalDataSet.Tables)
                        {
                            string sFields = clsObjectClass.objMDIMain.GetFields(dt);
                            // Each table's first column is the key compared against the source
                            // line item ID, together with its revision.
                            string sQuery = "SELECT " + sFields + " FROM " + dt.TableName + " Where " + dt.Columns[0].ColumnName + " = " + sLineItemId + " AND Revision = " + sRev + "";
                            OleDbDataAdapter da = new OleDbDataAdapter(sQuery, conn);
                            da.Fill(ValveConfigStore.Instance().GlobalDataSet, dt.TableName);
                        }
                        for (int tCnt = 0; tCnt < ValveConfigStore.Instance().GlobalDataSet.Tables.Count ; tCnt++)
                        {
                            // In the Selection table, a row whose stored version is not higher by
                            // IsHigherVersion and whose FlowDirectionId is 108 is rewritten to 104
                            // before the copy.
                            if (ValveConfigStore.Instance().GlobalDataSet.Tables[tCnt].ToString()== "Selection")
                            {
                                for (int rcnt=0;rcnt< ValveConfigStore.Instance().GlobalDataSet.Tables[tCnt].Rows.Count; rcnt++)
                                {
                                    string sLineItemid = ValveConfigStore.Instance().GlobalDataSet.Tables[tCnt].Rows[rcnt]["LineItemID"].ToString();
                                    string sQry = "SELECT BrandId FROM LineIndex Where LineItemID=" + sLineItemid;
                                    string BrandID = clsObjectClass.objclsCommon.GetQueryValue(sQry, conn).ToString();
                                    sQry = "SELECT Version FROM LineIndex Where LineItemID=" + sLineItemid;
                                    string sversion = clsObjectClass.objclsCommon.GetQueryValue(sQry, conn).ToString();
                                    if(!clsObjectClass.objclsUpgrade.IsHigherVersion(sversion))
                                    {
                                        if (Convert.ToInt32(ValveConfigStore.Instance().GlobalDataSet.Tables[tCnt].Rows[rcnt]["FlowDirectionId"]) == 108)
                                        {
                                            ValveConfigStore.Instance().GlobalDataSet.Tables[tCnt].Rows[rcnt]["FlowDirectionId"] = 104;
                                        }
                                    }
                                }
                            }
                        }
                        // Reading used the default temp database; the inserts go to the temp
                        // database on a separate connection that carries the transaction.
                        conn.Close();
                        conn = new OleDbConnection(clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                        if (conn.State != ConnectionState.Open)
                        {
                            conn.Open();
                        }
                        myTrans = conn.BeginTransaction();
                        try
                        {
                        foreach (DataTable dt in ValveConfigStore.Instance().GlobalDataSet.Tables)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                string sCol = clsObjectClass.objMDIMain.GetFields(dt);
                                // Only the first LineIndex row is renamed to "#<rank>-[0]",
                                // followed by the item's ItemDesc unless that text contains
                                // "Item"; with rank 5 and ItemDesc "Main" this gives "#5-[0]
                                // Main". It also gets a new GUID and the new rank.
                                if (dt.TableName == "LineIndex")
                                {
                                    string sLineItem = "";
                                    if (ValveConfigStore.Instance().GlobalDataSet.Tables["ItemInfo"].Rows[0]["ItemDesc"].ToString().Contains("Item"))
                                    {
                                        sLineItem = "#" + (rank + 1) + "-[0]";
                                    }
                                    else
                                    {
                                        sLineItem = "#" + (rank + 1) + "-[0] " + ValveConfigStore.Instance().GlobalDataSet.Tables["ItemInfo"].Rows[0]["ItemDesc"].ToString();
                                    }
                                    dt.Rows[0]["LineItemDescription"] = sLineItem;
                                    dt.Rows[0]["LineItemGUID"] = Guid.NewGuid().ToString();
                                    dt.Rows[0]["Rank"] = rank + 1;
                                }
                                // Only the first row of each table is re-keyed here;
                                // ItemFactoryNotes, which can hold several rows, has every row
                                // re-keyed below.
                                dt.Rows[0]["LineItemID"] = maxLineIndex;
                                dt.Rows[0]["Revision"] = 0;
                                if (dt.TableName == "ItemInfo") 
                                {
                                    // An ItemDesc containing "Item" is blanked in the copy,
                                    // matching the short description used for LineIndex above.
                                    if (dt.Rows.Count > 0 && dt.Rows[0]["ItemDesc"].ToString().Contains("Item")) dt.Rows[0]["ItemDesc"] = "";
                                }
                                if (dt.TableName == "ItemFactoryNotes")
                                {
                                    if (dt.Rows.Count > 0)
                                    {
                                        for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
                                        {
                                            dt.Rows[iRow]["LineItemID"] = maxLineIndex;
                                            dt.Rows[iRow]["Revision"] = 0;
                                        }
                                    }
                                }
                                // Each row is copied into a one-row clone so getValues receives a
                                // table holding only that row, and each INSERT runs inside the
                                // transaction.
                                foreach (DataRow dr in dt.Rows)
                                {
                                    DataTable dtInsert = dt.Clone();
                                    DataRow rows = dtInsert.NewRow();
                                    for (int i2 = 0; i2 < dtInsert.Columns.Count; i2++)
                                    {
                                        rows[i2] = dr[i2];
                                    }
                                    dtInsert.Rows.Add(rows); // add the rows
                                    string sValueStr = clsObjectClass.objMDIMain.getValues(dtInsert, maxLineIndex);
                                    string sQry = "Insert into " + dtInsert.TableName + " ( " + sCol + ") Values (" + sValueStr + " )";
                                    clsObjectClass.objclsCommon.ExecuteQuery(sQry, conn, myTrans);
                                }
                            }
                        }
                        // The graph for the source item is copied from the default database to the
                        // project database with the new ID before the transaction is committed.
                        clsObjectClass.objMDIMain.RetriveGraphFromDefault(sLineItemId, clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString, maxLineIndex);
                        myTrans.Commit();
                        }
                        catch
                        {
                            myTrans.Rollback();
                            throw;
                        }
                        finally
                        {
                            conn.Close();
                        }
                    }
                }

                // Selects each line item's highest revision from the project database, so the
                // count holds one row per item.
                sQuery = "SELECT LineItemID,LineItemDescription ,Revision,ConfigStatus,StatusChars FROM LineIndex as rvtbl WHERE rvtbl.Revision = (SELECT MAX(rt.Revision) FROM LineIndex rt WHERE rt.LineItemID = rvtbl.LineItemID) Order by LineItemID";
                dtLItem = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                // For example, 5 items at load and 7 afterwards gives 2.
                clmelvoLinVeriables.objclmelvoLinVariables.Lineitencountforimport = dtLItem.Rows.Count - iItemCnt; //Used for tvwIndex
                Application.DoEvents();
                // The tree belongs to the MDI parent of the form that clsObjectClass.objfrmImport
                // references, and it is rebuilt before this form closes.
                MDIMain objMDIMain = (MDIMain)clsObjectClass.objfrmImport.MdiParent;
                objMDIMain.RecreateTree();
                objMDIMain.RefreshTree();
                Application.DoEvents();
                bImportOk = true;
                Close();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmImportLib : importData - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// True as soon as any row's tick is set; this moves the grid's current row as it scans.
        /// </summary>
        private bool IsLineItemSel()
        {
            for (int i = 0; i < grdItems.RowCount; i++)
            {
                grdItems.Row = i;
                if ((Convert.ToBoolean(grdItems.Columns[(int)e_GridColName.ChkBox].Value)) == true)
                {
                    return true;
                }
            }
            return false;
        }
        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Ticking Select All sets every row; unticking clears them only when bFlagGrdLinChk is
        /// true, meaning the untick came from the user and not from grdItems_MouseClick.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkSelectAll.Checked == true)
                {
                    for (int i = 0; i < grdItems.RowCount; i++)
                    {
                        grdItems.Row = i;
                        grdItems.Columns[(int)e_GridColName.ChkBox].Value = true;
                        bFlagGrdLinChk = true;
                    }
                }
                else if (bFlagGrdLinChk && chkSelectAll.Checked == false)
                {
                    for (int i = 0; i < grdItems.RowCount; i++)
                    {
                        grdItems.Row = i;
                        grdItems.Columns[(int)e_GridColName.ChkBox].Value = false;
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmImportLib : chkSelectAll_CheckedChanged - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Keeps Select All matching the ticks. It ends any active cell edit, counts ticked rows in
        /// column 0 of the bound table, and ticks the box only when every row is ticked.
        /// </summary>
        private void grdItems_MouseClick(object sender, MouseEventArgs e)
        {
            int iCnt = 0;
            bFlagGrdLinChk = true;
            grdItems.EditActive = false;
            DataTable Tbl = new DataTable();

            if (grdItems.DataSource == null)
                return;

            Tbl = (DataTable)grdItems.DataSource;
            for (int i = 0; i < Tbl.Rows.Count; i++)
            {
                if (Convert.ToBoolean(Tbl.Rows[i][0]) == true)
                    iCnt++;
            }
            if (iCnt == Tbl.Rows.Count)
            {
                chkSelectAll.Checked = true;
            }
            else
            {
                // The flag is cleared before unticking the box, so the CheckedChanged handler
                // leaves the user's partial selection in place.
                bFlagGrdLinChk = false;
                chkSelectAll.Checked = false;
            }
        }
        /// <summary>
        /// Same copy as importData, but every ticked row's LineIndex description becomes
        /// NewDescription + "-[0]" (for example "Gate-[0]"). This path has no Rank update, no
        /// Selection adjustment and no ItemInfo handling; only the first row of each table, and
        /// every ItemFactoryNotes row, gets the new ID and revision 0.
        /// </summary>
        public void ImportdataForNewDescription(string NewDescription)
        {
            DataTable dtLItem = new DataTable();
            
            for (int i = 0; i < grdItems.RowCount; i++)
            {
                grdItems.Row = i;
                if (Convert.ToBoolean(grdItems.Columns[(int)e_GridColName.ChkBox].Value)) //check the checkbox values
                {
                    int sLineItemId = Convert.ToInt16(grdItems.Columns[(int)e_GridColName.LineIndexId].Value);
                    int sRev = Convert.ToInt16(grdItems.Columns[(int)e_GridColName.Revision].Value);
                    OleDbConnection conn = new OleDbConnection(clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);
                    int sLineId = GetNewLineId();
                    int maxLineIndex = clsObjectClass.objclsCommon.GetMaxLineIndex() + 1;
                   
                    conn.Open();
                    // Clearing the shared data set first keeps rows from the previous ticked item
                    // out of this item's inserts.
                    ValveConfigStore.Instance().GlobalDataSet.Clear();
                    // fill datatable with Data
                    OleDbTransaction myTrans;
                    foreach (DataTable dt in ValveConfigStore.Instance().GlobalDataSet.Tables)
                    {
                        string sFields = clsObjectClass.objMDIMain.GetFields(dt);
                        string sQuery = "SELECT " + sFields + " FROM " + dt.TableName + " Where " + dt.Columns[0].ColumnName + " = " + sLineItemId + " AND Revision = " + sRev + "";
                        OleDbDataAdapter da = new OleDbDataAdapter(sQuery, conn);
                        da.Fill(ValveConfigStore.Instance().GlobalDataSet, dt.TableName);
                    }
                    conn.Close();
                    conn = new OleDbConnection(clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                    if (conn.State != ConnectionState.Open)
                    {
                        conn.Open();
                    }
                    myTrans = conn.BeginTransaction();
                    try
                    {
                    foreach (DataTable dt in ValveConfigStore.Instance().GlobalDataSet.Tables)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            string sCol = clsObjectClass.objMDIMain.GetFields(dt);
                            if (dt.TableName == "LineIndex")
                            {
                                // The "-[0]" suffix is what IsDescriptionPresent strips when it
                                // compares descriptions.
                                dt.Rows[0]["LineItemDescription"] = NewDescription + "-[0]";
                                dt.Rows[0]["LineItemGUID"] = Guid.NewGuid().ToString();
                            }
                            dt.Rows[0]["LineItemID"] = maxLineIndex;
                            dt.Rows[0]["Revision"] = 0;
                            if (dt.TableName == "ItemFactoryNotes")
                            {
                                for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
                                {
                                    dt.Rows[iRow]["LineItemID"] = maxLineIndex;
                                    dt.Rows[iRow]["Revision"] = 0;
                                }
                            }
                            foreach (DataRow dr in dt.Rows)
                            {
                                DataTable dtInsert = dt.Clone();
                                DataRow rows = dtInsert.NewRow();
                                for (int i2 = 0; i2 < dtInsert.Columns.Count; i2++)
                                {
                                    rows[i2] = dr[i2];
                                }
                                dtInsert.Rows.Add(rows); // add the rows
                                string sValueStr = clsObjectClass.objMDIMain.getValues(dtInsert, maxLineIndex);
                                string sQry = "Insert into " + dtInsert.TableName + " ( " + sCol + ") Values (" + sValueStr + " )";
                                clsObjectClass.objclsCommon.ExecuteQuery(sQry, conn, myTrans);
                            }
                        }
                    }
                    // Commits this item's inserts before the loop moves on to the next ticked row.
                    myTrans.Commit();
                    }
                    catch
                    {
                        myTrans.Rollback();
                        throw;
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }
            // Same refresh as at the end of importData: count the latest revision of each item,
            // store how many were added, rebuild the tree, close the form.
            sQuery = "SELECT LineItemID,LineItemDescription ,Revision,ConfigStatus,StatusChars FROM LineIndex as rvtbl WHERE rvtbl.Revision = (SELECT MAX(rt.Revision) FROM LineIndex rt WHERE rt.LineItemID = rvtbl.LineItemID) Order by LineItemID";
            dtLItem = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
            clmelvoLinVeriables.objclmelvoLinVariables.Lineitencountforimport = dtLItem.Rows.Count - iItemCnt; //Used for tvwIndex
            Application.DoEvents();
            MDIMain objMDIMain = (MDIMain)clsObjectClass.objfrmImport.MdiParent;
            objMDIMain.RecreateTree();
            objMDIMain.RefreshTree();
            Application.DoEvents();
            Close();
        }

        /// <summary>
        /// F1 opens the help file at a fixed topic ID when the Help folder under sDBPath exists;
        /// otherwise it asks the shell to open the same file path.
        /// </summary>
        private void frmImportLib_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if ((System.IO.Directory.Exists(clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help")))
                Help.ShowHelp(this, clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help\\Calrivan_Help.chm", HelpNavigator.TopicId, "8");
            else
            {
                try
                {
                    System.Diagnostics.Process.Start(clmelvoLinVeriables.objclmelvoLinVariables.sDBPath + "\\Help\\Calrivan_Help.chm");
                }
                catch (Exception ex)
                {
                    frmMsgBox.Show("frmImportLib : frmImportLib_HelpRequested - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                }
            }
        }
        #endregion
    }
}
