/*
 * Starts a new ball-valve line item in the main MDI window. fnAddBallValve first settles pending
 * edits on the current screen (project info, user preferences or the open line item) by prompting,
 * saving or dropping an unsaved item, and it may return early at several of those prompts. It then
 * sets the next line item ID and rank, read from the temp LineIndex table or fixed at 1 when the
 * tree is empty, and adds a tree node. It resets the shared ValveConfigStore singleton's
 * previous-selection values and change flags, and shows the sizing form with the other detail
 * forms hidden. It ends by calling InitialiseCustomGraphTable, which loads Graph_L rows for
 * CurrentLineItem and so must run after the new ID is set.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using MelvaRo.Classes;
using MelvaRo.Forms;
using MelvaRo.Properties;
using C1.Win.C1Ribbon;
using System.Globalization;
using System.Xml.Linq;
using System.Linq;
using System.Drawing.Imaging;
using melvoLin;

using Excel=Microsoft.Office.Interop.Excel;

namespace MelvaRo
{
    public partial class MDIMain : Form
    {
        #region Form Events

        #region Load the Form
        /// <summary>
        /// Branches on whether the project root already has line item children, and both branches
        /// end in the shared tail that sets quantity, brand, ProductID 101 and clears change flags.
        /// Any exception is shown in a message box and swallowed, so tree and store changes made
        /// before the failure stay as they were left.
        /// </summary>
        public void fnAddBallValve()
        {
            try
            {
                // The date is written to the item info picker and read back before formatting, so
                // RevisionDate holds the picker's value in invariant "dd-MMM-yyyy" form, e.g. the
                // fifth of March gives "05-Mar-" followed by the four-digit year.
                DateTime dRevisionDate = System.DateTime.Today;
                clsObjectClass.objfrmItemInfo.dtpRevisionDate.Value = dRevisionDate;
                dRevisionDate = clsObjectClass.objfrmItemInfo.dtpRevisionDate.Value;
                ValveConfigStore.Instance().RevisionDate = dRevisionDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture); //Revision date
                cboBrand.Enabled = true;

                // Stops before any tree or store change when the project info form's custom value
                // check fails.
                if(!clsObjectClass.objfrmProjectInfo.checkCustomValues())
                    return;

                if (ValveConfigStore.Instance().CurrentFormName == "frmProjectInfo")
                {
                    

                    // Unsaved project info is offered for saving first; Saveprojectinfo leaves the
                    // user's answer in msgSaveProjInfoResult, and Cancel abandons the whole add.
                    if (clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged == true)
                    {
                        Saveprojectinfo();
                       
                        if (msgSaveProjInfoResult == DialogResult.Cancel)
                            return;
                    }
                }

                // The connection is opened only later, in the branch that reads the MAX values;
                // the empty-tree branch never opens it.
                OleDbConnection objConnection = new OleDbConnection(clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                    int iLineItemID;


                // Nodes[0] is the project root and its children are the line items, so Count > 0
                // means at least one item exists and the new ID must come from the database.
                if (tvw_ProjInfo.Nodes[0].Nodes.Count > 0)
                {
                
                    // The prompt path runs only when some edit flag is set and CheckBeforeSaving
                    // passes. The last flag depends on IsPref: UP_IsChangedData when true,
                    // PP_IsChangedData when false.
                    if ((ValveConfigStore.Instance().IsAccessoryValuesChanged || ValveConfigStore.Instance().IsItemFactoryNoteChanged || ValveConfigStore.Instance().IsMaterialValuesChanged || ValveConfigStore.Instance().IsSizingSelectionValuesChanged || ValveConfigStore.Instance().IsItemInfoValueChanged || ValveConfigStore.Instance().IsActuatorValuesChanged ||
                       (clsObjectClass.objclmelvoLinVeriables.IsPref ? clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData : clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData)) && CheckBeforeSaving())
                    {
                        // the above bool variables are used to check to ask the user to save the linetiem before adding another new line item.
                        if (ValveConfigStore.Instance().CurrentFormName == "frmUserPreferences")
                        {
                            if (clsObjectClass.objclmelvoLinVeriables.IsPref ? clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData : clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData)
                            {
                                if (ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo" && frmMsgBox.Show("Do you want to save the changes....?",
                                    frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question) == DialogResult.Yes)
                                {
                                    // A bound calculation type other than the first entry blocks
                                    // the save with a message and ends the add; index 0 lets
                                    // checkFlagUserPrefrences run.
                                    if (cboCalculationType.DataSource != null)
                                    {
                                        if (cboCalculationType.SelectedIndex != 0)
                                        {
                                            frmMsgBox.Show("Please calculate before saving or Change calculation type. ",
                                      frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                            return;
                                        }
                                    }


                                    clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                                }
                            }
                        }
                        else if (GetLineItemStatus() == true)
                        {
                            //Revision Validation
                            RevisionSave();
                            // RevisionSave leaves its answer in msgRevisionResult. Yes with a
                            // non-first calculation type ends the add without a message, No
                            // continues with nothing done, and Cancel ends the add.
                            if (msgRevisionResult == DialogResult.Yes)
                            {
                                if (cboCalculationType.DataSource != null)
                                {
                                    if (cboCalculationType.SelectedIndex != 0)
                                    {
                                        return;
                                    }
                                }
                            }
                            if (msgRevisionResult == DialogResult.No)
                            {
                            }
                            if (msgRevisionResult == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        else
                        {
                            // CurrentLineItem 0 means no item is open and skips the prompt;
                            // otherwise the item is named by the text of the tree node whose key
                            // equals LineItemDescription.
                            if (ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo" && ValveConfigStore.Instance().CurrentLineItem != 0)
                            {
                                DialogResult drMessage = frmMsgBox.Show("Do you want to save '" + tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].Text + "' ?",
                                frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question);
                                if (drMessage == DialogResult.Yes)
                                {
                                    if (cboCalculationType.DataSource != null)
                                    {
                                        if (cboCalculationType.SelectedIndex != 0)
                                        {
                                            frmMsgBox.Show("Please calculate before saving or Change calculation type. ",
                                      frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                            return;
                                        }
                                    }
                                    // Runs only once the calculation type check passes, storing
                                    // the open item before the new one replaces it as
                                    // CurrentLineItem.
                                    saveToolStripMenuItem_Click();

                                }
                                else if (drMessage == DialogResult.No)
                                {
                                    // Declining the save drops an unsaved item: its tree node is
                                    // removed if present, then its Graph_L rows in the temp
                                    // database are deleted.
                                    if (ValveConfigStore.Instance().CurrentLineItem != 0 && GetLineItemStatus() == false)
                                    {
                                        //Delete Temp LineItem Table
                                        if (tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()] != null)
                                            tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].Remove();
                                        if (GetLineItemStatus() == true)
                                        {
                                            sQuery = "Select FlowCharacteristicsID From Selection Where LineItemID =" + ValveConfigStore.Instance().CurrentLineItem.ToString();
                                            // When the item has a saved status, its Graph_L rows
                                            // are kept if the Selection row's
                                            // FlowCharacteristicsID reads "100" and deleted
                                            // otherwise.
                                            if (clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString).ToString() != "100")
                                            {
                                                sQuery = " Delete  From Graph_L Where LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString();
                                                clsObjectClass.objclsCommon.ExecuteQuery(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                                            }
                                        }
                                        else
                                        {
                                            sQuery = " Delete  From Graph_L Where LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString();
                                            clsObjectClass.objclsCommon.ExecuteQuery(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                                        }
                                    }
                                }
                                else if (drMessage == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }
                        // Change flags are cleared after the prompts so the edits just handled are
                        // not reported again for the new item.
                        ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
                        ValveConfigStore.Instance().IsActuatorValuesChanged = false;
                        ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                        ValveConfigStore.Instance().IsItemInfoValueChanged = false;
                        ValveConfigStore.Instance().IsMaterialValuesChanged = false;
                        ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                        clsObjectClass.objclmelvoLinVeriables.bCheckActuatorForm = false;
                    }
                    else
                    {
                        // With no pending edits, CheckBeforeSaving2 can still stop the add. An
                        // open item whose status is false is removed from the tree,
                        // CurrentLineItem reset to 0 and the root selected, so no node or ID
                        // points at the dropped item.
                        if (CheckBeforeSaving2() == false)
                        {
                            return;
                        }
                        else
                        {
                            if (ValveConfigStore.Instance().CurrentLineItem != 0 && GetLineItemStatus() == false )
                            {
                                tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].Remove();
                                ValveConfigStore.Instance().CurrentLineItem = 0;
                                tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0];
                            }
                        }
                    }
                    
                    //Temp Connection
                    int iRank;
                    try
                    {
                    if (objConnection.State != ConnectionState.Open)
                    {
                        objConnection.Open();
                    }

                    sQuery = "Select MAX(LineItemID) FROM LineIndex";
                    // DBNull, as from an empty LineIndex table, counts as 0. Each MAX query runs
                    // twice, once for the DBNull test and once for the value.
                    iLineItemID = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, objConnection) == DBNull.Value ? 0 : clsObjectClass.objclsCommon.GetQueryValue(sQuery, objConnection));
                    //iRank comes from the db

                    sQuery = "Select MAX(Rank) FROM LineIndex";
                    iRank = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, objConnection) == DBNull.Value ? 0 : clsObjectClass.objclsCommon.GetQueryValue(sQuery, objConnection));
                    // ID and rank are read separately, so with MAX(LineItemID) 7 and MAX(Rank) 3
                    // the new item gets ID 8 and rank 4.
                    ValveConfigStore.Instance().Rank = iRank + 1;

                    }
                    finally
                    {
                        // The connection is closed even when a query throws; the exception then
                        // reaches the outer catch and no node is added.
                        objConnection.Close();
                    }

                    // Text and Name share the key "#<rank>-[0]", e.g. "#4-[0]" when the highest
                    // rank is 3; later Nodes[key] lookups through LineItemDescription depend on
                    // the Name matching.
                    string LineItemTextAndName = "#" + (iRank + 1) + "-[0]";
                    System.Windows.Forms.TreeNode newNode = new System.Windows.Forms.TreeNode();
                    newNode.Text = LineItemTextAndName;
                    newNode.Name = LineItemTextAndName;

                    sPriviousNode = LineItemTextAndName;
             
                    tvw_ProjInfo.Nodes[0].Nodes.Add(newNode);
                    tvw_ProjInfo.Nodes[0].Nodes[LineItemTextAndName].ContextMenuStrip = ctxtLineItem;
                    // CurrentLineItem becomes MAX(LineItemID)+1, and Rank is written again with
                    // the same value set above.
                    ValveConfigStore.Instance().CurrentLineItem = iLineItemID + 1;
                    ValveConfigStore.Instance().Rank = iRank + 1;
                    ValveConfigStore.Instance().LineItemDescription = LineItemTextAndName.Trim();
                    clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType = 101;
                    // G_bIsNavigating is true only while cboBrand is set to 101, the same value
                    // given to G_iProductType and later to ProductID.
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                    cboBrand.SelectedValue = 101;
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;
                  

                    // Each new line item gets a fresh GUID string.
                    ValveConfigStore.Instance().LineItemGUID = Guid.NewGuid().ToString();
                    //Size/Config/Trim/Packing/Torque/Seat

                    ValveConfigStore.Instance().PrevMCU = 0;
                    // All Prev* values are zeroed and the torque strings emptied so none of the
                    // previous item's values carry into the new one.
                    ValveConfigStore.Instance().PrevPortTypeID = 0;
                    ValveConfigStore.Instance().PrevSeatMaterialID = 0;
                    ValveConfigStore.Instance().PrevServiceID = 0;
                    ValveConfigStore.Instance().PrevShutoffPressure = 0;
                    ValveConfigStore.Instance().PrevTorque = "";
                    ValveConfigStore.Instance().PrevDynamicTorque = "";
                    ValveConfigStore.Instance().PrevValveSeriesID = 0;
                    ValveConfigStore.Instance().PrevValveSizeID = 0;
                    ValveConfigStore.Instance().PrevFireSafeID = 0;
                    ValveConfigStore.Instance().PrevSeatTypeID = 0;
                    ValveConfigStore.Instance().PrevFlowDirectionID = 0;
                    ValveConfigStore.Instance().PrevPressureRatingID = 0;
                    ValveConfigStore.Instance().PrevRatingID = 0;
                    //Size/Config/Trim
                    ValveConfigStore.Instance().PrevStemMaterialID = 0;
                    ValveConfigStore.Instance().PrevStemPostID = 0;
                    //Packing & Torque
                    ValveConfigStore.Instance().PrevSteamPackingID = 0;
                    //Seat
                    ValveConfigStore.Instance().PrevRatingID = 0;
                    clsObjectClass.objfrmActuator.bIsPrevCalculated = false;
                    ValveConfigStore.Instance().PreviousBodyMaterialID = 0;
                    ValveConfigStore.Instance().PreviousSeatMaterialID = 0;
                    ValveConfigStore.Instance().PreviousMValveSeriesID = 0;
                   
                    // StatusChar restarts at "0 1 1 1 1 1"; the shared tail writes the same string
                    // again.
                    clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";
                    //The newly created line item is marked invalid so that it is not shown as valid
                    //when navigating to other line items
                    ValveConfigStore.Instance().ConfigStatus = InvalidateLineItem();
                       
                    // Image index 1 is set for both the normal and selected state of the new node,
                    // found by its name key.
                    tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].SelectedImageIndex = 1;
                    tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].ImageIndex = 1;
                    

                    // Accessories are cleared, sizing is prepared for a new item and the material
                    // form initialized before the forms are switched.
                    clsObjectClass.objfrmAccessories.ClearAccessory();
                    clsObjectClass.objfrmSizingSelection.Add_NewLineItem();

                    clsObjectClass.objfrmMaterial.InitializeForm();
                    // All detail forms but sizing are hidden, and sizing is placed at the panel's
                    // top left and brought to the front. CurrentFormName records it, so the checks
                    // at the top of this method see sizing on the next add.
                    clsObjectClass.objfrmItemInfo.Hide();
                    clsObjectClass.objfrmProjectInfo.Hide();
                    clsObjectClass.objfrmActuator.Hide();
                    clsObjectClass.objfrmAccessories.Hide();
                    clsObjectClass.objfrmMaterial.Hide();
                    clsObjectClass.objfrmSizingSelection.Show();
                    this.splitContainer_MDI.Panel2.AutoScrollMargin = new System.Drawing.Size(0, 0);
                    clsObjectClass.objfrmSizingSelection.Location = new System.Drawing.Point(0, 0);
                    clsObjectClass.objfrmSizingSelection.BringToFront();
                    clsObjectClass.objfrmItemFactoryNotes.Hide();
                    ValveConfigStore.Instance().CurrentFormName = "frmSizingSelection";
                    // The actuator form is cleared before SetStoreValues(true, "Actuator") runs
                    // for the new item.
                    clsObjectClass.objfrmActuator.ClearActuator();
                    SetStoreValues(true, "Actuator");

                    //Next Two Lines will focus to the last LineItem
                    tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[tvw_ProjInfo.Nodes[0].Nodes.Count - 1];
                    // The last child is the node just added, so it is the tree selection when the
                    // sizing form is activated.
                    clsObjectClass.objfrmSizingSelection.frmSizingSelection_Activated();

                    clsObjectClass.objfrmItemInfo.ClearItemInfo();
                    // Without a valve series the actuator type, fail position, model and operator
                    // IDs are zeroed.
                    if (ValveConfigStore.Instance().ValveSeriesID == 0)
                    {
                        ValveConfigStore.Instance().ActTypeID = 0;
                        ValveConfigStore.Instance().ActFailPositionID = 0;
                        ValveConfigStore.Instance().ActModelID = 0;
                        ValveConfigStore.Instance().ActOperatorID = 0;
                    }
                    ValveConfigStore.Instance().IsAccessoryFilled = false;
                    if (clsObjectClass.objfrmSizingSelection == null)
                        clsObjectClass.frmSizingSelection_Instance();

                    clsObjectClass.objfrmItemInfo.checkiteminfo = false;
                    SetDefaultImages();
                    // The factory notes grid is refilled and set for the new item, then its change
                    // flag cleared so this reload is not counted as an edit.
                    clsObjectClass.objfrmItemFactoryNotes.FillGridView();
                    clsObjectClass.objfrmItemFactoryNotes.setItemfactoryNotes();
                    ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                }
                else if (tvw_ProjInfo.Nodes[0].Nodes.Count == 0)
                {
                    // With no items yet, only pending user preference edits are prompted for, with
                    // the same calculation type rule as the other branch.
                    if (ValveConfigStore.Instance().CurrentFormName == "frmUserPreferences")
                    {
                        if (clsObjectClass.objclmelvoLinVeriables.IsPref ? clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData : clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData)
                        {
                            if (ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo" && frmMsgBox.Show("Do you want to save the changes....?",
                                frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question) == DialogResult.Yes)
                            {
                                if (cboCalculationType.DataSource != null)
                                {
                                    if (cboCalculationType.SelectedIndex != 0)
                                    {
                                        frmMsgBox.Show("Please calculate before saving or Change calculation type. ",
                                  frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                        return;
                                    }
                                }


                                clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                            }
                        }
                    }
                    // The first item needs no database read: key "#1-[0]", CurrentLineItem 1 and
                    // Rank 1.
                    string LineItemTextAndName = "#1-[0]";
                    System.Windows.Forms.TreeNode newNode = new System.Windows.Forms.TreeNode();
                    newNode.Name = LineItemTextAndName;
                    newNode.Text = LineItemTextAndName;
                    tvw_ProjInfo.Nodes[0].Nodes.Add(newNode);
                    tvw_ProjInfo.Nodes[0].Nodes[LineItemTextAndName].ContextMenuStrip = ctxtLineItem;
                    sPriviousNode = LineItemTextAndName;
                    clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType = 101;
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                    cboBrand.SelectedValue = 101;
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;
                    ValveConfigStore.Instance().CurrentLineItem = 1;
                    ValveConfigStore.Instance().Rank = 1;
                    ValveConfigStore.Instance().LineItemDescription = LineItemTextAndName.Trim();
                    ValveConfigStore.Instance().LineItemGUID = Guid.NewGuid().ToString();
                    //Size/Config/Trim/Packing/Torque/Seat
                    ValveConfigStore.Instance().PrevMCU = 0;
                    ValveConfigStore.Instance().PrevPortTypeID = 0;
                    ValveConfigStore.Instance().PrevSeatMaterialID = 0;
                    ValveConfigStore.Instance().PrevServiceID = 0;
                    ValveConfigStore.Instance().PrevShutoffPressure = 0;
                    ValveConfigStore.Instance().PrevTorque = "";
                    ValveConfigStore.Instance().PrevDynamicTorque = "";
                    ValveConfigStore.Instance().PrevValveSeriesID = 0;
                    ValveConfigStore.Instance().PrevValveSizeID = 0;
                    ValveConfigStore.Instance().PrevFireSafeID = 0;
                    ValveConfigStore.Instance().PrevSeatTypeID = 0;
                    ValveConfigStore.Instance().PrevFlowDirectionID = 0;
                    ValveConfigStore.Instance().PrevPressureRatingID = 0;
                    ValveConfigStore.Instance().PrevRatingID = 0;
                    //Size/Config/Trim
                    ValveConfigStore.Instance().PrevStemMaterialID = 0;
                    ValveConfigStore.Instance().PrevStemPostID = 0;
                    //Packing & Torque
                    ValveConfigStore.Instance().PrevSteamPackingID = 0;
                    clsObjectClass.objfrmActuator.bIsPrevCalculated = false;

                    clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";
                    tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].SelectedImageIndex = 1;
                    tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].ImageIndex = 1;
                    //A new line item is not valid until its material is selected
                    ValveConfigStore.Instance().ConfigStatus = InvalidateLineItem();

                    clsObjectClass.objfrmItemInfo.Hide ();
                    clsObjectClass.objfrmProjectInfo.Hide();
                    clsObjectClass.objfrmActuator.Hide();
                    clsObjectClass.objfrmAccessories.Hide();
                    clsObjectClass.objfrmMaterial.Hide();

                    // Unlike the other branch, material InitializeForm and ClearActuator are not
                    // called; sizing is cleared and loaded from user preferences further down.
                    clsObjectClass.objfrmSizingSelection.Add_NewLineItem();




                    clsObjectClass.objfrmSizingSelection.Show();
                    this.splitContainer_MDI.Panel2.AutoScrollMargin = new System.Drawing.Size(0, 0);
                    clsObjectClass.objfrmSizingSelection.Location = new System.Drawing.Point(0, 0);
                    clsObjectClass.objfrmSizingSelection.BringToFront();
                    clsObjectClass.objfrmItemFactoryNotes.Hide();
                    ValveConfigStore.Instance().CurrentFormName = "frmSizingSelection";
                    // IsToBeSaved is false only while the selection moves to the new node and is
                    // set true right after.
                    IsToBeSaved = false;



                    tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[tvw_ProjInfo.Nodes[0].Nodes.Count - 1];
                    IsToBeSaved = true;
                        clsObjectClass.objfrmSizingSelection.frmSizingSelection_Activated();

                    clsObjectClass.objfrmItemInfo.ClearItemInfo();

                    // The notes form is created if its reference is null, then its notes are
                    // cleared for the first item.
                    if (clsObjectClass.objfrmItemFactoryNotes == null)
                        clsObjectClass.frmItemFactoryNotes_Instance();
                    clsObjectClass.objfrmItemFactoryNotes.clearItemFactoryNotes();

                    if (ValveConfigStore.Instance().ValveSeriesID == 0)
                    {
                        ValveConfigStore.Instance().ActTypeID = 0;
                        ValveConfigStore.Instance().ActFailPositionID = 0;
                        ValveConfigStore.Instance().ActModelID = 0;
                        ValveConfigStore.Instance().ActOperatorID = 0;
                    }

                    ValveConfigStore.Instance().IsAccessoryFilled = false;
                    if (clsObjectClass.objfrmSizingSelection == null)
                        clsObjectClass.frmSizingSelection_Instance();
                    // Sizing is cleared first, then filled from the user preference values.
                    clsObjectClass.objfrmSizingSelection.ClearSizing();
                    clsObjectClass.objfrmSizingSelection.fnUserPreferencesLoad();

                    clsObjectClass.objfrmItemInfo.checkiteminfo = false;
                    SetDefaultImages();
                    clsObjectClass.objfrmAccessories.ClearAccessory();

                    // CurrentLineItem is set to 1 again and every change flag cleared, so the
                    // first item starts with no pending edits.
                    ValveConfigStore.Instance().CurrentLineItem = 1;
                    ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
                    ValveConfigStore.Instance().IsActuatorValuesChanged = false;
                    ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                    ValveConfigStore.Instance().IsItemInfoValueChanged = false;
                    ValveConfigStore.Instance().IsMaterialValuesChanged = false;
                    ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                    clsObjectClass.objclmelvoLinVeriables.bCheckActuatorForm = false;
                }

                // Shared tail for both branches: quantity defaults to 1 and the item settings
                // panel is enabled and expanded.
                txtQuatity.Text = "1";

                ((Control)cpnl_itemsett).Enabled = true;

                cpnl_itemsett.Collapse = false;
                // The last node is selected again, which is the new item in either branch.
                tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[tvw_ProjInfo.Nodes[0].Nodes.Count - 1];
                BoldSSLinkLable();
                picBrand.Image = Resources.Cydetra_Logo;
                // ProductID 101 matches the brand value chosen above, shown with the matching
                // logo.
                ValveConfigStore.Instance().ProductID = 101;
                EnableLinkLables();
                EnableItemControls();
                RefreshTree();
                clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";
                // Flags are cleared once more after RefreshTree and the enabling calls, so the new
                // item starts with every flag false whatever those calls set.
                ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
                ValveConfigStore.Instance().IsActuatorValuesChanged = false;
                ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                ValveConfigStore.Instance().IsItemInfoValueChanged = false;
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                clsObjectClass.objclmelvoLinVeriables.bCheckActuatorForm = false;
                // G_bNewLineItem marks the current item as newly added, and the material selection
                // guide menu item is disabled.
                clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem = true;
                this.materialSelectionGuideToolStripMenuItem.Enabled = false;
                // Must run after CurrentLineItem holds the new ID, since its Graph_L query uses
                // that ID.
                InitialiseCustomGraphTable();
                }
            catch (Exception ex)
            {
                // Errors are shown with the label in this text and not rethrown.
                frmMsgBox.Show("frmMDIMain : ballValveToolStripMenuItem_Click -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion
 #region Initialise Custom Graph Table
        //This method will initilaise the custom Graph table(Graph_L)
        public void InitialiseCustomGraphTable()
        {
            try
            {
                // Rows come from the project database through sProjectConnString, not the temp
                // database that the Graph_L deletes in fnAddBallValve use.
                sQuery = "Select * from Graph_L where LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString();
                ValveConfigStore.Instance().dtCustomGraph = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                // An empty result gets one blank row, so a new ID with no saved rows leaves
                // dtCustomGraph with exactly one row; a null table is left as it is and existing
                // rows are kept unchanged.
                if (ValveConfigStore.Instance().dtCustomGraph != null && ValveConfigStore.Instance().dtCustomGraph.Rows.Count == 0)
                {
                    if (ValveConfigStore.Instance().dtCustomGraph != null && ValveConfigStore.Instance().dtCustomGraph.Rows.Count > 0)
                        ValveConfigStore.Instance().dtCustomGraph.Rows.Clear();
                    DataRow newRow = ValveConfigStore.Instance().dtCustomGraph.NewRow();
                    ValveConfigStore.Instance().dtCustomGraph.Rows.Add(newRow);
                }
            }
            catch (Exception ex)
            {
                // A failed load is reported and swallowed, leaving dtCustomGraph as the fill left
                // it.
                frmMsgBox.Show("frmMDIMain : InitialiseCustomGraphTable -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion
        #endregion
    }
}
