/*
 * Shows two line items, or two revisions of one line item, side by side, attribute by attribute.
 * The constructor fills the line-item combos and stores the selected IDs. It then either builds
 * the two column headers or, when MDIMain.IsRevisionCompare is set, fills the revision combos,
 * before calling ShowAllAttributes. The unit getters and RevisionAttributes read FirstLineItemID,
 * SecondLineItemID and the two revision IDs from fields, so those fields must be set before these
 * methods are called. Each shown method catches its own exceptions and reports them through
 * frmMsgBox, returning whatever it had built so far.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using MelvaRo.Classes;
using C1.Win.C1FlexGrid;
using melvoLin;
using Microsoft.Office.Interop;
using Microsoft.Office.Interop.Excel;
using System.Linq;
using OVT.CustomControls;

namespace MelvaRo.Forms
{
    public partial class frmCompare : Form
    {
        #region Controls
        private OVT.CustomControls.CollapsiblePanel cpnlSelectionCriteria;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid1;
        private OVT.CustomControls.CollapsiblePanel collapsiblePanel8;
        private System.Windows.Forms.TreeView trvCompareLineItem;
        private OVT.CustomControls.CollapsiblePanel collapsiblePanel7;
        private System.Windows.Forms.ComboBox cmbSecondLineItemRevision;
        private System.Windows.Forms.ComboBox cmbFirstLineItemRevision;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.ComboBox cmbSecondLineItem;
        private System.Windows.Forms.ComboBox cmbFirstLineItem;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.PictureBox picCurrentItemStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.PictureBox picCompStatus;
        private System.Windows.Forms.Label lblCompStatus;
        private OVT.CustomControls.CollapsiblePanel collapsiblePaneleXPORTcOMPARE;
        private System.Windows.Forms.TextBox txtFileName;
        private C1.Win.C1Input.C1Button btnBwose;
        private System.Windows.Forms.Label lblFileName;
        private C1.Win.C1Input.C1Button btnClose;
        private C1.Win.C1Input.C1Button btnExport;
        private C1.Win.C1Input.C1Label c1Label1;
        private System.Windows.Forms.ProgressBar pBar;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Field Members
        /// <summary>
        /// True only while the constructor runs FillLineItemCombo and while FillRevisionCombo
        /// rebinds the revision combos; false otherwise.
        /// </summary>
        private bool bPageLoad = false;
        /// <summary>
        /// Set from the first combo's SelectedValue in the constructor and used by every query
        /// builder below; stays 0 if either combo is empty at load.
        /// </summary>
        private int FirstLineItemID = 0;
        /// <summary>
        /// In revision mode both combos are bound to the same current line item, so this ends up
        /// equal to FirstLineItemID.
        /// </summary>
        private int SecondLineItemID = 0;
        #region Pipe Data Members
        int iTagNo = 0;
        #endregion
        #region Selection Members For Compare
        /// <summary>
        /// Becomes the caption of column 1 of every table RevisionAttributes returns; set in the
        /// constructor outside revision mode, otherwise by FillRevisionCombo.
        /// </summary>
        string headerFirstLineItemDesc = "";
        string headerSecondLineItemDesc = "";
        /// <summary>
        /// Inside RevisionAttributes this field is hidden by the parameter of the same name, so
        /// that method never reads it.
        /// </summary>
        string sAttributeHeader = "";
        bool treeClick = false;
        /// <summary>
        /// While false, FillLineItemCombo rebinds both line-item combos; when true it leaves their
        /// data sources alone and only refreshes the status images.
        /// </summary>
        bool CompareLineItemChange = false;
        /// <summary>
        /// While false, FillRevisionCombo picks the highest revision for the left combo; when true
        /// it keeps the revision currently selected there.
        /// </summary>
        bool RevisionFirstComboChange = false;
        /// <summary>
        /// While false, FillRevisionCombo picks the lowest revision for the right combo; when true
        /// it keeps the current right selection.
        /// </summary>
        bool RevisionSecondComboChange = false;
        /// <summary>
        /// Raised by RevisionAttributes only for the "Selection" header and lowered again at the
        /// end of its try block.
        /// </summary>
        bool bSelectionCompare = false;
        /// <summary>
        /// Revision numbers used by the revision-mode queries; copied from the revision combos in
        /// FillRevisionCombo and only when both combos have items.
        /// </summary>
        int FirstLineItemRevisionID = 0;
        int SecondLineItemRevisionID = 0;
        #endregion
        #endregion

        #region Constructor
        public frmCompare()
        {
            try
            {
                InitializeComponent();
                txtFileName.Enabled = false;

                // bPageLoad brackets the combo fill so that it reads true during the binding that
                // FillLineItemCombo performs.
                bPageLoad = true;
                FillLineItemCombo();
                bPageLoad = false;
                
                #region Compare
                // The IDs are read only when both combos were filled; otherwise both stay 0, and
                // the later queries look for LineItemID 0.
                if (cmbFirstLineItem.Items.Count > 0 && cmbSecondLineItem.Items.Count > 0)
                {
                    // SelectedValue comes from the LineItemID value member bound in
                    // FillLineItemCombo.
                    FirstLineItemID = Convert.ToInt32(cmbFirstLineItem.SelectedValue);
                    SecondLineItemID = Convert.ToInt32(cmbSecondLineItem.SelectedValue);
                }
                //Hide the Revision Combo if the Compare form is opened not from Revision

                if (MDIMain.IsRevisionCompare == false)
                {
                    // Outside revision mode the headers come from each line item's description,
                    // and the revision combos are hidden because the queries use the latest
                    // revision.
                    headerFirstLineItemDesc = GetLineItemDesc(FirstLineItemID);
                    headerSecondLineItemDesc = GetLineItemDesc(SecondLineItemID);
                    cmbFirstLineItemRevision.Visible = false;
                    cmbSecondLineItemRevision.Visible = false;
                }
                //Fillin the Revision Combo if the Compare form is opened from Revision
                if (MDIMain.IsRevisionCompare == true)
                {
                    // In revision mode both combos hold the current line item, so the revisions
                    // are loaded for that single ID.
                    FillRevisionCombo(Convert.ToInt32(cmbFirstLineItem.SelectedValue));
                }
                #endregion

                // Runs last because the attribute queries depend on the IDs, revision numbers and
                // headers set above.
                ShowAllAttributes();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : frmCompare() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion Constructor

        #region Compare
        /// <summary>
        /// Filling the  Line Item ComboBoxes
        /// </summary>
        public void FillLineItemCombo()
        {
            // Two tables with one schema: the first holds only the current line item, the second
            // holds every other line item of the brand.
            DataTable dtFirstLineItemCombo = new DataTable();
            DataTable dtSecondLineItemCombo = new DataTable();
            try
            {
                dtFirstLineItemCombo.Columns.Add("LineItemID");
                dtFirstLineItemCombo.Columns.Add("LineItemDescription");
                dtFirstLineItemCombo.Columns.Add("ConfigStatus");
                cmbSecondLineItem.Enabled = true;

                // Clone copies only the three columns just added, not rows, so both tables share a
                // schema while being filled independently.
                dtSecondLineItemCombo = dtFirstLineItemCombo.Clone();

                // The first combo is never user-editable; it always shows the current line item.
                cmbFirstLineItem.Enabled = false;
                 
                DataRow Row;

                //Query to get Line Item details
                string sIndexString = "SELECT LineItemID,LineItemDescription,ConfigStatus from LineIndex rvtbl WHERE rvtbl.Revision = " +
                                 "(SELECT MAX(rt.Revision) FROM LineIndex rt WHERE rt.LineItemID = rvtbl.LineItemID) AND rvtbl.BrandID=" +
                                 melvoLin.ValveConfigStore.Instance().BrandID.ToString() + " Order by LineItemID";
                string sProjectConnectionString = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString;
                OleDbConnection oldbCon = new OleDbConnection(sProjectConnectionString);
                OleDbCommand dCommand = new OleDbCommand(sIndexString, oldbCon);
                DataTable dt = new DataTable();
                // The query returns, for the current brand, only the highest revision row of each
                // line item, ordered by LineItemID, so each line item appears once.
                dt = clsObjectClass.objclsCommon.FillDataTable(sIndexString, oldbCon);

                cmbFirstLineItem.Enabled = false;
                        #region Line Item Combo
                        // Every line item except the current one goes to the second table.
                        // Example: IDs 1, 2, 3 with current item 2 give the second table 1 and 3
                        // and the first table 2.
                        for (int iIndex = 0; iIndex < dt.Rows.Count; iIndex++)
                        {
                            if (Convert.ToInt32(dt.Rows[iIndex]["LineItemID"]) != melvoLin.ValveConfigStore.Instance().CurrentLineItem)
                            {
                                Row = dtSecondLineItemCombo.NewRow();
                                Row["LineItemID"] = dt.Rows[iIndex]["LineItemID"];
                                Row["LineItemDescription"] = dt.Rows[iIndex]["LineItemDescription"];
                                // The ConfigStatus column is untyped (string), so an integer
                                // status such as 3 is stored as the text "3".
                                Row["ConfigStatus"] = Convert.ToInt32(dt.Rows[iIndex]["ConfigStatus"]);
                                dtSecondLineItemCombo.Rows.Add(Row);
                            }
                        }
                        //For revision we have to show the current Line Item also
                        for (int iIndex = 0; iIndex < dt.Rows.Count; iIndex++)
                        {
                            // The current line item's description is taken from ValveConfigStore
                            // rather than from the query row; only its status comes from the
                            // database.
                            if (Convert.ToInt32(dt.Rows[iIndex]["LineItemID"]) == melvoLin.ValveConfigStore.Instance().CurrentLineItem)
                            {
                                Row = dtFirstLineItemCombo.NewRow();
                                Row["LineItemID"] = melvoLin.ValveConfigStore.Instance().CurrentLineItem;
                                Row["LineItemDescription"] = melvoLin.ValveConfigStore.Instance().LineItemDescription;
                                Row["ConfigStatus"] = Convert.ToInt32(dt.Rows[iIndex]["ConfigStatus"]);
                                dtFirstLineItemCombo.Rows.Add(Row);
                            }
                        }
                        // Skipped when CompareLineItemChange is true, so an existing selection is
                        // not reset by rebinding.
                        if (CompareLineItemChange == false)
                        {
                            if (MDIMain.IsRevisionCompare == true)
                            {
                                // Revision mode compares the current line item with itself, so
                                // both combos get the same single row and the second combo is
                                // locked.
                                if (dtFirstLineItemCombo.Rows.Count > 0)
                                {
                                    cmbSecondLineItem.Enabled = false;

                                    // Keeps only the text before the first '-'. Example: "Valve
                                    // 12-Draft" becomes "Valve 12"; text without '-' is kept
                                    // whole.
                                    string s = dtFirstLineItemCombo.Rows[0][1].ToString();
                                    s = s.Split('-')[0];

                                    dtFirstLineItemCombo.Rows[0][1] = s;
                                    //Fill First Valve Combo

                                    cmbFirstLineItem.DataSource = dtFirstLineItemCombo.Copy();
                                    cmbFirstLineItem.DisplayMember = "LineItemDescription";
                                    cmbFirstLineItem.ValueMember = "LineItemID";

                                    // Each combo gets its own Copy, separate from the local tables
                                    // disposed in finally.
                                    cmbSecondLineItem.DataSource = dtFirstLineItemCombo.Copy();
                                    cmbSecondLineItem.DisplayMember = "LineItemDescription";
                                    cmbSecondLineItem.ValueMember = "LineItemID";
                                }
                            }
                            else
                            {
                                // Outside revision mode each combo is bound only if its table has
                                // rows; an empty table leaves that combo with its previous data
                                // source.
                                if (dtFirstLineItemCombo.Rows.Count > 0)
                                {
                                    //Fill First Valve Combo
                                    cmbFirstLineItem.DataSource = dtFirstLineItemCombo.Copy();
                                    cmbFirstLineItem.DisplayMember = "LineItemDescription";
                                    cmbFirstLineItem.ValueMember = "LineItemID";
                                }

                                if (dtSecondLineItemCombo.Rows.Count > 0)
                                {
                                    //Fill Second Valve Combo
                                    cmbSecondLineItem.DataSource = dtSecondLineItemCombo.Copy();
                                    cmbSecondLineItem.DisplayMember = "LineItemDescription";
                                    cmbSecondLineItem.ValueMember = "LineItemID";
                                }  
                            }
                        }

                        //Get Config Status and Display Status Image
                        //For Second Line Item


                        if (dtSecondLineItemCombo.Rows.Count > 0)
                        {
                            // Finds the row whose ID equals the second combo's selected value; if
                            // none matches, picCompStatus keeps its old image.
                            for (int j = 0; j < dtSecondLineItemCombo.Rows.Count; j++)
                            {
                                if (Convert.ToInt32(dtSecondLineItemCombo.Rows[j]["LineItemID"]) == Convert.ToInt32(cmbSecondLineItem.SelectedValue))
                                {
                                    // The stored text "3" converts to the character '3', which is
                                    // what getStatusImage receives; this needs a one-character
                                    // status.
                                    char ConfigStatus = Convert.ToChar(dtSecondLineItemCombo.Rows[j]["ConfigStatus"]);
                                    picCompStatus.Image = clsObjectClass.objMDIMain.getStatusImage(ConfigStatus);
                                }
                            }
                        }

                        if (dtFirstLineItemCombo.Rows.Count > 0)
                        {
                            // The first table has at most the current line item, so row 0 is used
                            // directly.
                            char ConfigStatus = Convert.ToChar(dtFirstLineItemCombo.Rows[0]["ConfigStatus"]);
                            // In revision mode this image is set instead by FillRevisionCombo from
                            // the selected left revision.
                            if (MDIMain.IsRevisionCompare == false)
                            {
                                picCurrentItemStatus.Image = clsObjectClass.objMDIMain.getStatusImage(ConfigStatus);
                            }
                        }
                        #endregion
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : FillLineItemCombo() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                // The combos hold copies, so disposing the local tables here does not affect their
                // bindings.
                dtFirstLineItemCombo.Dispose();
                dtSecondLineItemCombo.Dispose();
            }
        }

        /// <summary>
        /// Loads every revision of one line item and binds the left and right revision combos so
        /// that they never offer the revision chosen on the opposite side. It then sets the
        /// revision ID fields and the header captions. Outside revision mode it only runs the
        /// query.
        /// </summary>
        public void FillRevisionCombo(int LineItemID)
        {
            DataTable dtLeftComboRevision = new DataTable();
            DataTable dtRightComboRevision = new DataTable();
            DataRow Row;
            int LeftComboRevision = 0;
            int RightComboRevision = 0;

            // Revision is typed int so that SelectedValue matches the integer LeftComboRevision
            // and RightComboRevision assigned below.
            dtLeftComboRevision.Columns.Add("Revision", typeof(int));
            dtLeftComboRevision.Columns.Add("ConfigStatus");
            try
            {
                //Query to get Line Item details
                string sQuery = "Select Revision, ConfigStatus From LineIndex where LineItemID=" + LineItemID.ToString() + " Order by Revision";
                string sProjectConnectionString = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString;
                OleDbConnection oldbCon = new OleDbConnection(sProjectConnectionString);
                OleDbCommand dCommand;
                dCommand = new OleDbCommand(sQuery, oldbCon);
                DataTable dt = new DataTable();
                // Rows are all revisions of LineItemID in ascending order, so row 0 is the lowest
                // and the last row is the highest.
                dt = clsObjectClass.objclsCommon.FillDataTable(sQuery, oldbCon);
                if (MDIMain.IsRevisionCompare == true)
                {
                    cmbFirstLineItemRevision.Visible = true;
                    cmbSecondLineItemRevision.Visible = true;

                    // Raised before rebinding and cleared at the end of this block, so it is true
                    // while the revision combos change data source.
                    bPageLoad = true;
                    // Cloned from the left table so that the right table gets the same typed
                    // Revision column.
                    dtRightComboRevision = dtLeftComboRevision.Clone();

                    if (RevisionFirstComboChange == false)
                    {
                        // The default left value is the revision in the last row, the highest
                        // revision. With revisions 0,1,2 this gives 2.
                        LeftComboRevision = Convert.ToInt32(dt.Rows[dt.Rows.Count - 1][0]);
                    }
                    else
                    {
                        // Keeps the user's left choice when that combo triggered the refresh.
                        LeftComboRevision = Convert.ToInt32(cmbFirstLineItemRevision.SelectedValue);
                    }

                    if (RevisionSecondComboChange == false)
                    {
                        // The default right value is the lowest revision. With revisions 0, 1, 2
                        // this gives 0.
                        RightComboRevision = Convert.ToInt32(dt.Rows[0][0]);
                    }
                    else
                    {
                        RightComboRevision = Convert.ToInt32(cmbSecondLineItemRevision.SelectedValue);
                    }
                    //For Fill Left Revision Combo
                    foreach (DataRow aRow in dt.Rows)
                    {
                        // The left list drops the right revision, and the right list below drops
                        // the left revision. Example: revisions 0, 1, 2 with left 2 and right 0
                        // give a left list of 1, 2 and a right list of 0, 1.
                        if (Convert.ToInt32(aRow["Revision"]) != RightComboRevision)
                        {
                            Row = dtLeftComboRevision.NewRow();
                            Row["Revision"] = aRow["Revision"];
                            Row["ConfigStatus"] = Convert.ToInt32(aRow["ConfigStatus"]);
                            dtLeftComboRevision.Rows.Add(Row);
                        }
                    }

                    //For Fill Right Revision Combo
                    foreach (DataRow aRow in dt.Rows)
                    {
                        if (Convert.ToInt32(aRow["Revision"]) != LeftComboRevision)
                        {
                            Row = dtRightComboRevision.NewRow();
                            Row["Revision"] = aRow["Revision"];
                            Row["ConfigStatus"] = Convert.ToInt32(aRow["ConfigStatus"]);
                            dtRightComboRevision.Rows.Add(Row);
                        }
                    }

                    //Fill Combo Left Combo,Right Combo,
                    if (dtLeftComboRevision.Rows.Count > 0)
                    {
                        cmbFirstLineItemRevision.DataSource = dtLeftComboRevision.Copy();
                        cmbFirstLineItemRevision.DisplayMember = "Revision";
                        cmbFirstLineItemRevision.ValueMember = "Revision";
                        // Set after binding so that the default or kept revision is shown
                        // selected.
                        cmbFirstLineItemRevision.SelectedValue = LeftComboRevision;

                        // Shows the status image of the selected left revision in
                        // picCurrentItemStatus.
                        for (int j = 0; j < dtLeftComboRevision.Rows.Count; j++)
                        {
                            if (Convert.ToInt32(dtLeftComboRevision.Rows[j]["Revision"]) == LeftComboRevision)
                            {
                                char ConfigStatus = Convert.ToChar(dtLeftComboRevision.Rows[j]["ConfigStatus"]);
                                picCurrentItemStatus.Image = clsObjectClass.objMDIMain.getStatusImage(ConfigStatus);
                            }
                        }

                    }
                    if (dtRightComboRevision.Rows.Count > 0)
                    {

                        cmbSecondLineItemRevision.DataSource = dtRightComboRevision.Copy();
                        cmbSecondLineItemRevision.DisplayMember = "Revision";
                        cmbSecondLineItemRevision.ValueMember = "Revision";
                        cmbSecondLineItemRevision.SelectedValue = RightComboRevision;

                        // Shows the status image of the selected right revision in picCompStatus.
                        for (int j = 0; j < dtRightComboRevision.Rows.Count; j++)
                        {
                            if (Convert.ToInt32(dtRightComboRevision.Rows[j]["Revision"]) == RightComboRevision)
                            {
                                char ConfigStatus = Convert.ToChar(dtRightComboRevision.Rows[j]["ConfigStatus"]);
                                picCompStatus.Image = clsObjectClass.objMDIMain.getStatusImage(ConfigStatus);
                            }
                        }

                    }

                    // The IDs are updated only when both combos have items; otherwise the previous
                    // revision numbers stay in use.
                    if (cmbFirstLineItemRevision.Items.Count > 0 && cmbSecondLineItemRevision.Items.Count > 0)
                    {
                        FirstLineItemRevisionID = Convert.ToInt32(cmbFirstLineItemRevision.SelectedValue);
                        SecondLineItemRevisionID = Convert.ToInt32(cmbSecondLineItemRevision.SelectedValue);

                    }
                    // Uses the revision-aware lookup and then rebuilds each header as the text
                    // before the first '-' plus the revision in brackets. Example: "Valve A-xyz"
                    // at revision 2 becomes "Valve A-[2]".
                    headerFirstLineItemDesc = GetLineItemDesc(FirstLineItemID, FirstLineItemRevisionID);
                    headerSecondLineItemDesc = GetLineItemDesc(SecondLineItemID, SecondLineItemRevisionID);

                    string s = headerFirstLineItemDesc.Split('-')[0];
                    headerFirstLineItemDesc = s + "-[" + FirstLineItemRevisionID.ToString() + "]";

                    s = headerSecondLineItemDesc.Split('-')[0];
                    headerSecondLineItemDesc = s + "-[" + SecondLineItemRevisionID.ToString() + "]";
                    bPageLoad = false;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : FillRevisionCombo -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dtLeftComboRevision.Dispose();
                dtRightComboRevision.Dispose();
            }
        }

        /// <summary>
        /// Builds a one-row comparison of TempUOM from SERVICECONDITION, with columns Attribute,
        /// FirstData and SecondData.
        /// </summary>
        public DataTable GetItemInfoUnit()
        {
            string sBuildFirst = "";
            string sBuildSecond = "";
            DataTable dtTRan = new DataTable();

            try
            {
                // Outside revision mode the revision used is the highest one found in the
                // Selection table for that line item, not SERVICECONDITION's own maximum.
                if (MDIMain.IsRevisionCompare == false)
                {
                    sBuildFirst = "Select TempUOM\t From SERVICECONDITION Where LineItemID=" + FirstLineItemID.ToString() + " AND (Revision=(SELECT MAX(Revision) FROM Selection WHERE LineItemID = " + FirstLineItemID.ToString() + "))";
                    sBuildSecond = "Select TempUOM\t From SERVICECONDITION Where LineItemID=" + SecondLineItemID.ToString() + " AND (Revision=(SELECT MAX(Revision) FROM  Selection WHERE LineItemID = " + SecondLineItemID.ToString() + "))";
                }
                else
                {
                    // In revision mode the revision numbers chosen in the revision combos are used
                    // directly.
                    sBuildFirst = "Select TempUOM From SERVICECONDITION Where LineItemID=" + FirstLineItemID.ToString() + " AND Revision=" + FirstLineItemRevisionID.ToString();
                    sBuildSecond = "Select TempUOM From SERVICECONDITION Where LineItemID=" + SecondLineItemID.ToString() + " AND Revision=" + SecondLineItemRevisionID.ToString();

                }
                DataTable dtBuildFirst = clsObjectClass.objclsCommon.FillDataTable(sBuildFirst, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                DataTable dtBuildSecond = clsObjectClass.objclsCommon.FillDataTable(sBuildSecond, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

                dtTRan.Columns.Add("Attribute");
                dtTRan.Columns.Add("FirstData");
                dtTRan.Columns.Add("SecondData");

                DataRow Row;
                // The loop runs once per row of the first result but always reads row 0. No first
                // row gives an empty table, even if the second side has data.
                for (int iIndex = 0; iIndex < dtBuildFirst.Rows.Count; iIndex++)
                {
                    Row = dtTRan.NewRow();
                    Row["Attribute"] = "TempUOM";
                    Row["FirstData"] = dtBuildFirst.Rows[0]["TempUOM"];
                    // A missing second row gives an empty string instead of an exception.
                    Row["SecondData"] = dtBuildSecond.Rows.Count > 0 ? dtBuildSecond.Rows[0]["TempUOM"] : "";
                    dtTRan.Rows.Add(Row);
                }

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : GetItemInfoUnit() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // On an exception, whatever was built so far is returned, possibly a table with no
            // columns.
            return dtTRan;
        }

        /// <summary>
        /// Same pattern as GetItemInfoUnit, for ActMinAirPressureUOM from the Actuator table.
        /// </summary>
        public DataTable GetActuatorAvailableAirSupplyUnits()
        {
            string sBuildFirst = "";
            string sBuildSecond = "";
            DataTable dtTRan = new DataTable();

            try
            {
                if (MDIMain.IsRevisionCompare == false)
                {
                    sBuildFirst = "Select ActMinAirPressureUOM\t From Actuator Where LineItemID=" + FirstLineItemID.ToString() + " AND (Revision=(SELECT MAX(Revision) FROM Selection WHERE LineItemID = " + FirstLineItemID.ToString() + "))";
                    sBuildSecond = "Select ActMinAirPressureUOM\t From Actuator Where LineItemID=" + SecondLineItemID.ToString() + " AND (Revision=(SELECT MAX(Revision) FROM  Selection WHERE LineItemID = " + SecondLineItemID.ToString() + "))";
                }
                else
                {
                    sBuildFirst = "Select ActMinAirPressureUOM From Actuator Where LineItemID=" + FirstLineItemID.ToString() + " AND Revision=" + FirstLineItemRevisionID.ToString();
                    sBuildSecond = "Select ActMinAirPressureUOM From Actuator Where LineItemID=" + SecondLineItemID.ToString() + " AND Revision=" + SecondLineItemRevisionID.ToString();
                }
                DataTable dtBuildFirst = clsObjectClass.objclsCommon.FillDataTable(sBuildFirst, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                DataTable dtBuildSecond = clsObjectClass.objclsCommon.FillDataTable(sBuildSecond, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

                dtTRan.Columns.Add("Attribute");
                dtTRan.Columns.Add("FirstData");
                dtTRan.Columns.Add("SecondData");

                DataRow Row;
                for (int iIndex = 0; iIndex < dtBuildFirst.Rows.Count; iIndex++)
                {
                    Row = dtTRan.NewRow();
                    Row["Attribute"] = "ActMinAirPressureUOM";
                    Row["FirstData"] = dtBuildFirst.Rows[0]["ActMinAirPressureUOM"];
                    // Equivalent to the conditional used in GetItemInfoUnit: an empty second
                    // result gives "".
                    if (dtBuildSecond.Rows.Count > 0)
                    {
                        Row["SecondData"] = dtBuildSecond.Rows[0]["ActMinAirPressureUOM"];
                    }
                    else
                    {
                        Row["SecondData"] = "";
                    }
                    dtTRan.Rows.Add(Row);
                }

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : GetActuatorAvailableAirSupplyUnits() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dtTRan;
        }

        /// <summary>
        /// Reads the ActUOM id of both actuators and turns each id into its display text through
        /// GetTorqueUnitDisplay.
        /// </summary>
        public DataTable GetTorqueUnits()
        {
            string sBuildFirst = "";
            string sBuildSecond = "";
            DataTable dtTRan = new DataTable();

            try
            {
                if (MDIMain.IsRevisionCompare == false)
                {
                    sBuildFirst = "Select ActUOM From Actuator Where LineItemID=" + FirstLineItemID.ToString() + " AND (Revision=(SELECT MAX(Revision) FROM Selection WHERE LineItemID = " + FirstLineItemID.ToString() + "))";
                    sBuildSecond = "Select ActUOM From Actuator Where LineItemID=" + SecondLineItemID.ToString() + " AND (Revision=(SELECT MAX(Revision) FROM Selection WHERE LineItemID = " + SecondLineItemID.ToString() + "))";
                }
                else
                {
                    sBuildFirst = "Select ActUOM From Actuator Where LineItemID=" + FirstLineItemID.ToString() + " AND Revision=" + FirstLineItemRevisionID.ToString();
                    sBuildSecond = "Select ActUOM From Actuator Where LineItemID=" + SecondLineItemID.ToString() + " AND Revision=" + SecondLineItemRevisionID.ToString();
                }
                DataTable dtBuildFirst = clsObjectClass.objclsCommon.FillDataTable(sBuildFirst, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                DataTable dtBuildSecond = clsObjectClass.objclsCommon.FillDataTable(sBuildSecond, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

                dtTRan.Columns.Add("Attribute");
                dtTRan.Columns.Add("FirstData");
                dtTRan.Columns.Add("SecondData");

                DataRow Row;
                int nFirstUOM = 0;
                int nSecondUOM = 0;

                // If a side has no actuator row, its id stays 0 and is still looked up below.
                if (dtBuildFirst.Rows.Count > 0)
                {
                    nFirstUOM = Convert.ToInt32(dtBuildFirst.Rows[0]["ActUOM"]);
                }

                if (dtBuildSecond.Rows.Count > 0)
                {
                    nSecondUOM = Convert.ToInt32(dtBuildSecond.Rows[0]["ActUOM"]);
                }


                // Runs once for a single first row; the table stays empty when the first actuator
                // has no row.
                for (int iIndex = 0; iIndex < dtBuildFirst.Rows.Count; iIndex++)
                {
                    Row = dtTRan.NewRow();

                    Row["Attribute"] = "ActUOM";
                    // Each call runs one query against the input database, so one row costs two
                    // lookups.
                    Row["FirstData"] = GetTorqueUnitDisplay(nFirstUOM);
                    Row["SecondData"] = GetTorqueUnitDisplay(nSecondUOM);

                    dtTRan.Rows.Add(Row);
                }

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : GetActuatorAvailableAirSupplyUnits() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dtTRan;
        }

        /// <summary>
        /// Looks up the display text for a torque unit id in ActTorqueUnits_Ref using the input
        /// connection, not the project connection the line-item queries use.
        /// </summary>
        public string GetTorqueUnitDisplay(int TorqueUnitID)
        {
            string TorqueUnitDisplay = "";
            string sBuild = "";

            try
            {

                sBuild = "Select ActTorqueUOM FROM ActTorqueUnits_Ref WHERE ActTorqueUOMID = " + TorqueUnitID.ToString();
                DataTable dtDisplay = clsObjectClass.objclsCommon.FillDataTable(sBuild, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

                // Returns "" when the id has no row and also after a caught exception.
                if (dtDisplay.Rows.Count > 0)
                {
                    TorqueUnitDisplay = dtDisplay.Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : GetTorqueUnitDisplay -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return TorqueUnitDisplay;

        }

        /// <summary>
        /// Same pattern as GetItemInfoUnit, for PipeSizeuom from SERVICECONDITION.
        /// </summary>
        public DataTable GetPipeLineDataUnits()
        {
            string sBuildFirst = "";
            string sBuildSecond = "";
            DataTable dtTRan = new DataTable();

            try
            {
                if (MDIMain.IsRevisionCompare == false)
                {
                    sBuildFirst = "Select PipeSizeuom From SERVICECONDITION Where LineItemID=" + FirstLineItemID.ToString() + " AND (Revision=(SELECT MAX(Revision) FROM Selection WHERE LineItemID = " + FirstLineItemID.ToString() + "))";
                    sBuildSecond = "Select PipeSizeuom From SERVICECONDITION Where LineItemID=" + SecondLineItemID.ToString() + " AND (Revision=(SELECT MAX(Revision) FROM Selection WHERE LineItemID = " + SecondLineItemID.ToString() + "))";
                }
                else
                {
                    sBuildFirst = "Select PipeSizeuom From SERVICECONDITION Where LineItemID=" + FirstLineItemID.ToString() + " AND Revision=" + FirstLineItemRevisionID.ToString();
                    sBuildSecond = "Select PipeSizeuom From SERVICECONDITION Where LineItemID=" + SecondLineItemID.ToString() + " AND Revision=" + SecondLineItemRevisionID.ToString();

                }
                DataTable dtBuildFirst = clsObjectClass.objclsCommon.FillDataTable(sBuildFirst, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                DataTable dtBuildSecond = clsObjectClass.objclsCommon.FillDataTable(sBuildSecond, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

                dtTRan.Columns.Add("Attribute");
                dtTRan.Columns.Add("FirstData");
                dtTRan.Columns.Add("SecondData");

                DataRow Row;
                for (int iIndex = 0; iIndex < dtBuildFirst.Rows.Count; iIndex++)
                {
                    Row = dtTRan.NewRow();
                    Row["Attribute"] = "PipeSizeuom";
                    Row["FirstData"] = dtBuildFirst.Rows[0]["PipeSizeuom"];
                    Row["SecondData"] = dtBuildSecond.Rows.Count > 0 ? dtBuildSecond.Rows[0]["PipeSizeuom"] : "";
                    dtTRan.Rows.Add(Row);
                }

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : GetActuatorAvailableAirSupplyUnits() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dtTRan;
        }

        /// <summary>
        /// Turns the IsOpeningPercent flag of each line item into a unit label: true gives "%",
        /// false gives "Deg".
        /// </summary>
        public DataTable GetOpeningPercentUnits()
        {
            string sBuildFirst = "";
            string sBuildSecond = "";
            DataTable dtTRan = new DataTable();

            try
            {
                if (MDIMain.IsRevisionCompare == false)
                {
                    sBuildFirst = "Select IsOpeningPercent From SERVICECONDITION Where LineItemID=" + FirstLineItemID.ToString() + " AND (Revision=(SELECT MAX(Revision) FROM Selection WHERE LineItemID = " + FirstLineItemID.ToString() + "))";
                    sBuildSecond = "Select IsOpeningPercent From SERVICECONDITION Where LineItemID=" + SecondLineItemID.ToString() + " AND (Revision=(SELECT MAX(Revision) FROM Selection WHERE LineItemID = " + SecondLineItemID.ToString() + "))";
                }
                else
                {
                    sBuildFirst = "Select IsOpeningPercent From SERVICECONDITION Where LineItemID=" + FirstLineItemID.ToString() + " AND Revision=" + FirstLineItemRevisionID.ToString();
                    sBuildSecond = "Select IsOpeningPercent From SERVICECONDITION Where LineItemID=" + SecondLineItemID.ToString() + " AND Revision=" + SecondLineItemRevisionID.ToString();

                }
                DataTable dtBuildFirst = clsObjectClass.objclsCommon.FillDataTable(sBuildFirst, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                DataTable dtBuildSecond = clsObjectClass.objclsCommon.FillDataTable(sBuildSecond, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);

                dtTRan.Columns.Add("Attribute");
                dtTRan.Columns.Add("FirstData");
                dtTRan.Columns.Add("SecondData");

                // One row is prepared before any check; the unit columns are filled only when both
                // sides returned a row.
                DataRow Row = dtTRan.NewRow();
                // If either side has no row, both FirstData and SecondData stay empty and only
                // Attribute is set.
                if (dtBuildFirst.Rows.Count > 0 && dtBuildSecond.Rows.Count > 0)
                {
                    if (Convert.ToBoolean(dtBuildFirst.Rows[0][0]) == true)
                    {
                        Row["FirstData"] = "%";
                    }
                    else
                    {
                        Row["FirstData"] = "Deg";
                    }
                    if (Convert.ToBoolean(dtBuildSecond.Rows[0][0]) == true)
                    {
                        Row["SecondData"] = "%";
                    }
                    else
                    {
                        Row["SecondData"] = "Deg";
                    }
                }

                // With one first row, the prepared row is added once under the attribute name
                // IsOpeningPercent; with none, the table stays empty.
                for (int iIndex = 0; iIndex < dtBuildFirst.Rows.Count; iIndex++)
                {
                    Row["Attribute"] = "IsOpeningPercent";
                    dtTRan.Rows.Add(Row);
                }

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : GetOpeningPercentUnits() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dtTRan;
        }

        /// <summary>
        /// Builds the comparison table for one brand, form and group. It loads that group's
        /// attribute setup, selects those columns from sTableName for both line items, and hands
        /// the rows to a table- or header-specific compare method. It then sets the two column
        /// captions from the header fields.
        /// </summary>
        public DataTable RevisionAttributes(int BrandID, int FormNo, int GroupNo, string sTableName, string sAttributeHeader)
        {
            DataTable dtCompare = new DataTable();
            DataTable dtFirstLineItemData = new DataTable();
            DataTable dtSecondLineItemData = new DataTable();
            // These three columns are used only if no branch below replaces dtCompare.
            dtCompare.Columns.Add("Attribute");
            dtCompare.Columns.Add("FirstAllData");
            dtCompare.Columns.Add("SecondAllData");

            string sModelConfigQuery = "";
            string sFirstLineItemQuery = "";
            string sSecondLineItemQuery = "";
            try
            {
                // bSelectionCompare stays true only for the length of this call, and only for the
                // "Selection" header.
                if (sAttributeHeader == "Selection")
                {
                    bSelectionCompare = true;
                }

                sModelConfigQuery = "SELECT RevisionAttributes.AttributeID,RevisionAttributes.AttributeColName,RevisionAttributes.AttributeIDColName,RevisionAttributes.AttributeDesc,RevisionAttributes.AttributeTableName,RevisionCompareModelConfig.TemplateColName,RevisionCompareModelConfig.TemplateCustomColName," +
                                    "RevisionCompareModelConfig.BrandID,RevisionCompareModelConfig.Sequence,RevisionCompareModelConfig.FormID,RevisionCompareModelConfig.GroupID " +
                                    "FROM RevisionAttributes , RevisionCompareModelConfig WHERE RevisionCompareModelConfig.AttributeID=RevisionAttributes.AttributeID " +
                                    "AND BrandID =" + BrandID.ToString() + " AND FormID=" + FormNo.ToString() + " AND GroupID=" + GroupNo.ToString() + " ORDER BY Sequence ";

                // Attribute setup comes from the input database, ordered by Sequence, and
                // GetFields builds the select list for the project queries from those rows.
                DataTable dtAttributes = clsObjectClass.objclsCommon.FillDataTable(sModelConfigQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                string SqlFields = GetFields(dtAttributes);

                if (MDIMain.IsRevisionCompare == false)
                {
                    // Outside revision mode the latest revision is taken from sTableName itself,
                    // whereas the unit getters above take it from the Selection table.
                    sFirstLineItemQuery = "Select " + SqlFields + " From " + sTableName + " Where LineItemID=" + FirstLineItemID.ToString() + " AND (Revision=(SELECT MAX(Revision) FROM " + sTableName + " WHERE LineItemID = " + FirstLineItemID.ToString() + "))";
                    sSecondLineItemQuery = "Select " + SqlFields + " From " + sTableName + " Where LineItemID=" + SecondLineItemID.ToString() + " AND (Revision=(SELECT MAX(Revision) FROM " + sTableName + " WHERE LineItemID = " + SecondLineItemID.ToString() + "))";

                }
                else
                {
                    // In revision mode both queries use the LineItemID and revision numbers set by
                    // FillRevisionCombo.
                    sFirstLineItemQuery = "Select " + SqlFields + " From " + sTableName + " Where LineItemID=" + FirstLineItemID.ToString() + " AND Revision=" + FirstLineItemRevisionID.ToString();
                    sSecondLineItemQuery = "Select " + SqlFields + " From " + sTableName + " Where LineItemID=" + SecondLineItemID.ToString() + " AND Revision=" + SecondLineItemRevisionID.ToString();

                }

                DataTable dtFirstLineItem = clsObjectClass.objclsCommon.FillDataTable(sFirstLineItemQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                DataTable dtSecondLineItem = clsObjectClass.objclsCommon.FillDataTable(sSecondLineItemQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);


                // Table names are checked before headers and the first match wins. Example:
                // sTableName "Material" goes to MaterialCompareData whatever the header is. Four
                // service-condition headers share one method.
                if (sTableName == "Selection")
                {
                    dtCompare = SelectionCompareData(dtFirstLineItem, dtSecondLineItem, dtAttributes, sAttributeHeader);
                }
                else if (sTableName == "Material")
                {
                    dtCompare = MaterialCompareData(dtFirstLineItem, dtSecondLineItem, dtAttributes, sAttributeHeader);
                }
                else if (sTableName == "Accessory")
                {
                    dtCompare = AccessoriesCompareData(dtFirstLineItem, dtSecondLineItem, dtAttributes, sAttributeHeader);
                }
                else if (sTableName == "ItemInfo")
                {
                    dtCompare = ItemInfoCompareData(dtFirstLineItem, dtSecondLineItem, dtAttributes, sAttributeHeader);
                }
                else if (sAttributeHeader == "Line Item Information")
                {
                    dtCompare = LineItemInformationCompareData(dtFirstLineItem, dtSecondLineItem, dtAttributes, sAttributeHeader);
                }
                else if (sAttributeHeader == "Fluid Data")
                {
                    dtCompare = FluidDataCompare(dtFirstLineItem, dtSecondLineItem, dtAttributes, sAttributeHeader);
                }
                else if (sAttributeHeader == "Pipe Line Data")
                {
                    dtCompare = PipeLineDataCompare(dtFirstLineItem, dtSecondLineItem, dtAttributes, sAttributeHeader);
                }
                else if (sAttributeHeader == "Design Conditions")
                {
                    dtCompare = DesignConditionsCompare(dtFirstLineItem, dtSecondLineItem, dtAttributes, sAttributeHeader);
                }
                else if (sAttributeHeader == "Item Settings")
                {
                    dtCompare = ItemSettingsCompare(dtFirstLineItem, dtSecondLineItem, dtAttributes, sAttributeHeader);
                }
                else if (sAttributeHeader == "Service Condition-1")
                {
                    dtCompare = ServiceConditionCompareData(dtFirstLineItem, dtSecondLineItem, dtAttributes, sAttributeHeader);
                }
                else if (sAttributeHeader == "Service Condition-2")
                {
                    dtCompare = ServiceConditionCompareData(dtFirstLineItem, dtSecondLineItem, dtAttributes, sAttributeHeader);
                }
                else if (sAttributeHeader == "Service Condition-3")
                {
                    dtCompare = ServiceConditionCompareData(dtFirstLineItem, dtSecondLineItem, dtAttributes, sAttributeHeader);
                }
                else if (sAttributeHeader == "Service Condition-4")
                {
                    dtCompare = ServiceConditionCompareData(dtFirstLineItem, dtSecondLineItem, dtAttributes, sAttributeHeader);
                }
                else if (sAttributeHeader == "Actuator")
                {
                    dtCompare = AcuatorCompareData(dtFirstLineItem, dtSecondLineItem, dtAttributes, sAttributeHeader);
                }

                // The captions are applied to whichever table the branch returned, so every
                // compare method must return at least three columns.
                dtCompare.Columns[1].Caption = headerFirstLineItemDesc;
                dtCompare.Columns[2].Caption = headerSecondLineItemDesc;
                // Reset only on the success path; after a caught exception the flag keeps the
                // value set above.
                bSelectionCompare = false;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmCompare : RevisionAttributes -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            finally
            {
                dtFirstLineItemData.Dispose();
                dtSecondLineItemData.Dispose();
            }
            // Returns a Copy, so the caller gets a table independent of dtCompare.
            return dtCompare.Copy();
        }
        #endregion
    }
}
