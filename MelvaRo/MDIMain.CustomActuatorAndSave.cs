/*
 * Starts a new line item in the project tree and saves the open one to the OLE DB project
 * database, as part of the main MDI form. fnAddCustomActuator first settles unsaved work on the
 * open item by prompting, revising or calling saveToolStripMenuItem_Click. It then numbers a new
 * item from the LineIndex table, or as Item#1 when the tree is empty, appends an "Item#n-[0]"
 * node, resets the per-item state in ValveConfigStore and opens the actuator form.
 * saveToolStripMenuItem_Click rebuilds each table of GlobalDataSet and inserts its rows in one
 * transaction. save_Project_Info_ToolStripMenuItem_Click saves project data before delegating to
 * it, and getSelectedFile points sTempConnString, which both save paths connect with, at a chosen
 * .ssp file.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;

using MelvaRo.Classes;
using MelvaRo.Forms;


using melvoLin;

using System.Data.OleDb;
using System.Resources;

using System.Drawing.Printing;

using System.Xml.XPath;
using C1.Win.C1Ribbon;

namespace MelvaRo
{
    public partial class MDIMain : Form
    {
        #region "Events"

        /// <summary>
        /// Adds a new line item and makes it current. Precondition: tvw_ProjInfo must already hold
        /// a root node, because every branch indexes Nodes[0] and line items are that root's
        /// children. Ends with G_bNewLineItem set to true, so the next call here or to
        /// saveToolStripMenuItem_Click takes the save branch even if no change flag is set.
        /// </summary>
        public void fnAddCustomActuator()
        {
            // Pending project-info edits are saved first; a Cancel answer in Saveprojectinfo
            // aborts the whole add before any tree or store state changes.
            if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmProjectInfo")
            {
                if(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged)
                {
                    Saveprojectinfo();
                    if (msgSaveProjInfoResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                
            }
            // The connection is used only in the non-empty-tree branch, to read the highest
            // LineItemID and Rank.
            OleDbConnection oleConn = new OleDbConnection(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
            int currentLineItem;

            // Tree already has line items, so the open item may need saving and the new number
            // must come from the database; the else branch handles the very first item.
            if (tvw_ProjInfo.Nodes[0].Nodes.Count > 0)
            {
                // Because of short-circuit evaluation, CheckBeforeSaving runs only when at least
                // one change flag is set. G_bNewLineItem alone is enough to enter. Preference data
                // counts through IsPref: the user-preference flag when IsPref is true, otherwise
                // the project-preference flag.
                if (((melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged == true
                    || melvoLin.ValveConfigStore.Instance().IsItemFactoryNoteChanged == true
                    || melvoLin.ValveConfigStore.Instance().IsMaterialValuesChanged == true
                    || melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged == true
                    || melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged == true
                    || melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged == true
                    || (clsObjectClass.objclmelvoLinVeriables.IsPref ? clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData : clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData))
                    && CheckBeforeSaving() == true) || melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem)
                {
                    // On the preferences form only preference changes are offered for saving; the
                    // line-item save paths below are skipped.
                    if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmUserPreferences")
                    {
                    if (clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData == true || clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData == true)
                        {
                            if (melvoLin.ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo")
                            {
                                if (MelvaRo.Forms.frmMsgBox.Show("Do you want to save the changes....?", MelvaRo.Forms.frmMsgBox.Buttons.YesNo, MelvaRo.Forms.frmMsgBox.Icons.Question) == DialogResult.Yes)
                                {
                                    // A calculation type other than index 0 must be calculated
                                    // before saving, so the add stops here and no new item is
                                    // created.
                                    if (cboCalculationType.DataSource != null)
                                    {
                                        if (cboCalculationType.SelectedIndex != 0)
                                        {
                                            MelvaRo.Forms.frmMsgBox.Show("Please calculate before saving or Change calculation type. ", MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Info);
                                            return;
                                        }
                                    }
                                    clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                                }
                            }
                        }
                    }
                    else
                    {

                        // GetLineItemStatus decides between a revision of an already saved item
                        // and a first save of an unsaved one.
                        if (GetLineItemStatus() == true)
                        {
                            // RevisionSave leaves the user's answer in msgRevisionResult; Yes with
                            // a non-zero calculation type stops silently, No continues, Cancel
                            // aborts the add.
                            RevisionSave();
                            if (msgRevisionResult == DialogResult.Yes)
                            {
                                if (cboCalculationType.DataSource != null)
                                {
                                    if (cboCalculationType.SelectedIndex != 0)
                                    {
                                        // Calculation type : 0 = Pressure Drop, 1 = Flow-Rate 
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
                            // Only offered when an item is actually current (CurrentLineItem
                            // non-zero); the prompt names the tree node found by the stored
                            // LineItemDescription.
                            if (melvoLin.ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo" && melvoLin.ValveConfigStore.Instance().CurrentLineItem != 0)
                            {
                                // Node lookup is by key, so LineItemDescription must still match
                                // the node's Name; a missing key returns null and the Text access
                                // then throws.
                                DialogResult msg = MelvaRo.Forms.frmMsgBox.Show("Do you want to save '"
                                    + tvw_ProjInfo.Nodes[0].Nodes[melvoLin.ValveConfigStore.Instance().LineItemDescription.Trim()].Text + "' ?", MelvaRo.Forms.frmMsgBox.Buttons.YesNo, MelvaRo.Forms.frmMsgBox.Icons.Question);
                                if (msg == DialogResult.Yes)
                                {
                                    if (cboCalculationType.DataSource != null)
                                    {
                                        if (cboCalculationType.SelectedIndex != 0)
                                        {
                                            // Calculation type : 0 = Pressure Drop, 1 = Flow-Rate 
                                            MelvaRo.Forms.frmMsgBox.Show("Please calculate before saving or Change calculation type. ", MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Info);
                                            return;
                                        }
                                    }

                                    // Yes saves the current item through the same path as the Save
                                    // menu before the new one is added.
                                    saveToolStripMenuItem_Click();
                                }
                                else if (msg == DialogResult.No)
                                {
                                    // After asking to user save changes or not, if user answer = No and above line item is not includes wrong entries then delete above line item
                                    if (melvoLin.ValveConfigStore.Instance().CurrentLineItem != 0 && GetLineItemStatus() == false)
                                    {
                                        // Declining discards a never-saved item by removing its
                                        // node; the null check covers a node that no longer exists
                                        // under that key.
                                        if (tvw_ProjInfo.Nodes[0].Nodes[melvoLin.ValveConfigStore.Instance().LineItemDescription.Trim()] != null)
                                            tvw_ProjInfo.Nodes[0].Nodes[melvoLin.ValveConfigStore.Instance().LineItemDescription.Trim()].Remove();
                                    }
                                }
                                else if (msg == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }
                        
                    }
                     // Once the open item has been handled, its change flags are cleared so they
                     // do not carry over to the new item.
                     melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
                     melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged = false;
                     melvoLin.ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                     melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = false;
                     melvoLin.ValveConfigStore.Instance().IsMaterialValuesChanged = false;
                     melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;

                    clsObjectClass.objclmelvoLinVeriables.bCheckActuatorForm = false;
                }
                else
                {
                    // With nothing changed and no new-item flag, the item must still pass
                    // CheckBeforeSaving2, otherwise no new item is added.
                    if (CheckBeforeSaving2() == false) return;
                }

                // The connection is opened for the first MAX query and closed right after it; the
                // Rank query receives it closed.
                if (!(oleConn.State == ConnectionState.Open))
                {
                    oleConn.Open();
                }

                // MAX returns DBNull on an empty LineIndex table, which is mapped to 0, so the
                // first stored item gets ID 1; GetQueryValue runs twice per query, once for the
                // test and once for the value.
                sQuery = "Select MAX(LineItemID) FROM LineIndex";
                int maxLineItemID = Convert.ToInt32((clsObjectClass.objclsCommon.GetQueryValue(sQuery, oleConn) == DBNull.Value ? 0 : clsObjectClass.objclsCommon.GetQueryValue(sQuery, oleConn)));
                oleConn.Close();

                sQuery = "Select MAX(Rank) FROM LineIndex";
                int maxRank = Convert.ToInt32((clsObjectClass.objclsCommon.GetQueryValue(sQuery, oleConn) == DBNull.Value ? 0 : clsObjectClass.objclsCommon.GetQueryValue(sQuery, oleConn)));
                // Rank and LineItemID are numbered independently: with MAX(Rank) = 3 and
                // MAX(LineItemID) = 7 the new item gets Rank 4, name "Item#4-[0]" and
                // CurrentLineItem 8.
                melvoLin.ValveConfigStore.Instance().Rank = maxRank + 1;


                // The node's Name equals its Text, and later lookups use Name as the key, so the
                // two must stay equal.
                string nodeName = "Item#" + (maxRank + 1) + "-[0]";

                System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode();
                node.Text = nodeName;
                node.Name = nodeName;

                sPriviousNode = nodeName;

                // Add appends at the end, which is why later code selects the last child to reach
                // the new item.
                tvw_ProjInfo.Nodes[0].Nodes.Add(node);
                tvw_ProjInfo.Nodes[0].Nodes[nodeName].ContextMenuStrip = ctxtLineItem;

                // Current item ID and description are switched to the new item before any form is
                // cleared or loaded, so those calls act on it.
                melvoLin.ValveConfigStore.Instance().CurrentLineItem = maxLineItemID + 1;
                melvoLin.ValveConfigStore.Instance().LineItemDescription = nodeName.Trim();

                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType = Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Products.Triple_Offset);

                // G_bIsNavigating is true only while the brand combo is set in code, then lowered
                // again at once.
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                cboBrand.SelectedValue = Convert.ToInt32(clmelvoLinVeriables.e_Brand.Flowtech);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;

                // A fresh GUID identifies the new line item independently of its numeric ID.
                melvoLin.ValveConfigStore.Instance().LineItemGUID = Guid.NewGuid().ToString();

                // All Prev* values are reset to 0 or empty so nothing from the previous item is
                // treated as this item's earlier selection.
                melvoLin.ValveConfigStore.Instance().PrevMCU = 0;
                melvoLin.ValveConfigStore.Instance().PrevPortTypeID = 0;
                melvoLin.ValveConfigStore.Instance().PrevSeatMaterialID = 0;
                melvoLin.ValveConfigStore.Instance().PrevServiceID = 0;
                melvoLin.ValveConfigStore.Instance().PrevShutoffPressure = 0;
                melvoLin.ValveConfigStore.Instance().PrevTorque = "";
                melvoLin.ValveConfigStore.Instance().PrevDynamicTorque = "";
                melvoLin.ValveConfigStore.Instance().PrevValveSeriesID = 0;
                melvoLin.ValveConfigStore.Instance().PrevValveSizeID = 0;
                melvoLin.ValveConfigStore.Instance().PrevFireSafeID = 0;
                melvoLin.ValveConfigStore.Instance().PrevSeatTypeID = 0;
                melvoLin.ValveConfigStore.Instance().PrevFlowDirectionID = 0;
                melvoLin.ValveConfigStore.Instance().PrevPressureRatingID = 0;
                melvoLin.ValveConfigStore.Instance().PrevRatingID = 0;
                melvoLin.ValveConfigStore.Instance().PrevStemMaterialID = 0;
                melvoLin.ValveConfigStore.Instance().PrevStemPostID = 0;
                melvoLin.ValveConfigStore.Instance().PrevSteamPackingID = 0;
                clsObjectClass.objfrmActuator.bIsPrevCalculated = false;
                melvoLin.ValveConfigStore.Instance().PreviousBodyMaterialID = 0;
                melvoLin.ValveConfigStore.Instance().PreviousSeatMaterialID = 0;
                melvoLin.ValveConfigStore.Instance().PreviousMValveSeriesID = 0;


                // Fixed six-field status string set for every new item, in both branches.
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";


                /***********  Set Status **********/

                melvoLin.ValveConfigStore.Instance().ConfigStatus = InvalidateLineItem();


                // Image index 1 is set by the node key just stored in LineItemDescription.
                tvw_ProjInfo.Nodes[0].Nodes[melvoLin.ValveConfigStore.Instance().LineItemDescription.Trim()].SelectedImageIndex = 1;
                tvw_ProjInfo.Nodes[0].Nodes[melvoLin.ValveConfigStore.Instance().LineItemDescription.Trim()].ImageIndex = 1;



                // Actuator and accessory data are cleared and the sizing form is told a new item
                // starts before the actuator form is shown.
                clsObjectClass.objfrmActuator.ClearActuator();
                SetStoreValues(true, "Actuator");
                clsObjectClass.objfrmAccessories.ClearAccessory();
                clsObjectClass.objfrmSizingSelection.Add_NewLineItem();

                // Every other item form is hidden so the actuator form is the only visible editor,
                // and CurrentFormName is set to match.
                clsObjectClass.objfrmItemInfo.Hide();
                clsObjectClass.objfrmProjectInfo.Hide();

                clsObjectClass.objfrmSizingSelection.Hide();
                clsObjectClass.objfrmAccessories.Hide();
                clsObjectClass.objfrmMaterial.Hide();
                clsObjectClass.objfrmItemFactoryNotes.Hide();
                clsObjectClass.objfrmActuator.Show();
                clsObjectClass.objfrmActuator.Refresh();
                clsObjectClass.objfrmActuator.LoadActuator();
                melvoLin.ValveConfigStore.Instance().CurrentFormName = "frmActuator";
                /*************************************/

                splitContainer_MDI.Panel2.AutoScrollMargin = new Size(0, 0);
                clsObjectClass.objfrmActuator.Location = new Point(0, 0);
                clsObjectClass.objfrmActuator.BringToFront();


                // Selects the node just appended, which is the last child of the root.
                tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[tvw_ProjInfo.Nodes[0].Nodes.Count - 1];
                clsObjectClass.objfrmItemInfo.ClearItemInfo();

                // Without a valve series, actuator type, fail position, model and operator are
                // reset to 0.
                if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 0)
                {
                    melvoLin.ValveConfigStore.Instance().ActTypeID = 0;
                    melvoLin.ValveConfigStore.Instance().ActFailPositionID = 0;
                    melvoLin.ValveConfigStore.Instance().ActModelID = 0;
                    melvoLin.ValveConfigStore.Instance().ActOperatorID = 0;
                }

                // Remaining per-item state is reset; the sizing form is created here only if it
                // does not yet exist.
                melvoLin.ValveConfigStore.Instance().IsAccessoryFilled = false;
                if (clsObjectClass.objfrmSizingSelection == null) clsObjectClass.frmSizingSelection_Instance();
                clsObjectClass.objfrmItemInfo.checkiteminfo = false;
                SetDefaultImages();

                clsObjectClass.objfrmItemFactoryNotes.setItemfactoryNotes();
            }
            else if (tvw_ProjInfo.Nodes[0].Nodes.Count == 0)
            {
                // First line item of the project: only pending preference changes are handled,
                // since no item can be open yet.
                if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmUserPreferences")
                {
                    if (clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData == true || clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData == true)
                    {
                        if (melvoLin.ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo")
                        {
                            if (MelvaRo.Forms.frmMsgBox.Show("Do you want to save the changes....?", MelvaRo.Forms.frmMsgBox.Buttons.YesNo, MelvaRo.Forms.frmMsgBox.Icons.Question) == DialogResult.Yes)
                            {
                                if (cboCalculationType.DataSource != null)
                                {
                                    if (cboCalculationType.SelectedIndex != 0)
                                    {
                                       // Calculation type : 0 = Pressure Drop, 1 = Flow-Rate 
                                        MelvaRo.Forms.frmMsgBox.Show("Please calculate before saving or Change calculation type. ", MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Info);
                                        return;
                                    }
                                }
                                clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                            }
                        }
                    }
                }

                // No database lookup here; the first item is always named Item#1-[0] with
                // CurrentLineItem 1, and Rank is left as it was.
                string nodeName = "Item#1-[0]";

                System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode();
                node.Name = nodeName;
                node.Text = nodeName;

                sPriviousNode = nodeName;

                tvw_ProjInfo.Nodes[0].Nodes.Add(node);
                tvw_ProjInfo.Nodes[0].Nodes[nodeName].ContextMenuStrip = ctxtLineItem;

                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType = Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Products.Triple_Offset);

                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                cboBrand.SelectedValue = Convert.ToInt32(clmelvoLinVeriables.e_Brand.Flowtech);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;

                melvoLin.ValveConfigStore.Instance().CurrentLineItem = 1;
                melvoLin.ValveConfigStore.Instance().LineItemDescription = nodeName.Trim();

                melvoLin.ValveConfigStore.Instance().LineItemGUID = Guid.NewGuid().ToString();

                melvoLin.ValveConfigStore.Instance().PrevMCU = 0;
                melvoLin.ValveConfigStore.Instance().PrevPortTypeID = 0;
                melvoLin.ValveConfigStore.Instance().PrevSeatMaterialID = 0;
                melvoLin.ValveConfigStore.Instance().PrevServiceID = 0;
                melvoLin.ValveConfigStore.Instance().PrevShutoffPressure = 0;
                melvoLin.ValveConfigStore.Instance().PrevTorque = "";
                melvoLin.ValveConfigStore.Instance().PrevDynamicTorque = "";
                melvoLin.ValveConfigStore.Instance().PrevValveSeriesID = 0;
                melvoLin.ValveConfigStore.Instance().PrevValveSizeID = 0;
                melvoLin.ValveConfigStore.Instance().PrevFireSafeID = 0;
                melvoLin.ValveConfigStore.Instance().PrevSeatTypeID = 0;
                melvoLin.ValveConfigStore.Instance().PrevFlowDirectionID = 0;
                melvoLin.ValveConfigStore.Instance().PrevPressureRatingID = 0;
                melvoLin.ValveConfigStore.Instance().PrevRatingID = 0;
                melvoLin.ValveConfigStore.Instance().PrevStemMaterialID = 0;
                melvoLin.ValveConfigStore.Instance().PrevStemPostID = 0;
                melvoLin.ValveConfigStore.Instance().PrevSteamPackingID = 0;
                clsObjectClass.objfrmActuator.bIsPrevCalculated = false;

                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";


                /***********  Set Status **********/
                tvw_ProjInfo.Nodes[0].Nodes[nodeName].SelectedImageIndex = 1;
                tvw_ProjInfo.Nodes[0].Nodes[nodeName].ImageIndex = 1;
                // Status images are set through the literal node name here, before the store's
                // status is computed.
                melvoLin.ValveConfigStore.Instance().ConfigStatus = InvalidateLineItem();

                clsObjectClass.objfrmItemInfo.Hide();
                clsObjectClass.objfrmProjectInfo.Hide();

                clsObjectClass.objfrmSizingSelection.Hide();
                clsObjectClass.objfrmAccessories.Hide();
                clsObjectClass.objfrmMaterial.Hide();
                clsObjectClass.objfrmSizingSelection.Add_NewLineItem();

                // Shows the actuator form; sizing is reset through Add_NewLineItem and later
                // ClearSizing and fnUserPreferencesLoad.
                clsObjectClass.objfrmActuator.Show();
                splitContainer_MDI.Panel2.AutoScrollMargin = new Size(0, 0);
                clsObjectClass.objfrmSizingSelection.Location = new Point(0, 0);
                clsObjectClass.objfrmActuator.BringToFront();
                clsObjectClass.objfrmItemFactoryNotes.Hide();
                melvoLin.ValveConfigStore.Instance().CurrentFormName = "frmActuator";


                // It has been set false to prevent tv1NodeSelectino
                IsToBeSaved = false;
                // Selecting the new node with IsToBeSaved false stops the selection from starting
                // a save of the item just created.
                tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[tvw_ProjInfo.Nodes[0].Nodes.Count - 1];
                IsToBeSaved = true;

                clsObjectClass.objfrmItemInfo.ClearItemInfo();
                // Factory notes are created on demand and cleared for the new item.
                if (clsObjectClass.objfrmItemFactoryNotes == null) clsObjectClass.frmItemFactoryNotes_Instance();
                clsObjectClass.objfrmItemFactoryNotes.clearItemFactoryNotes();

                if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 0)
                {
                    melvoLin.ValveConfigStore.Instance().ActTypeID = 0;
                    melvoLin.ValveConfigStore.Instance().ActFailPositionID = 0;
                    melvoLin.ValveConfigStore.Instance().ActModelID = 0;
                    melvoLin.ValveConfigStore.Instance().ActOperatorID = 0;
                }

                melvoLin.ValveConfigStore.Instance().IsAccessoryFilled = false;
                if (clsObjectClass.objfrmSizingSelection == null) clsObjectClass.frmSizingSelection_Instance();
                // Sizing is cleared and reloaded from user preferences so the first item starts
                // from preference defaults.
                clsObjectClass.objfrmSizingSelection.ClearSizing();
                clsObjectClass.objfrmSizingSelection.fnUserPreferencesLoad();
                clsObjectClass.objfrmItemInfo.checkiteminfo = false;
                SetDefaultImages();
                clsObjectClass.objfrmAccessories.ClearAccessory();
                // CurrentLineItem is set to 1 again after all the clearing and loading calls
                // above.
                melvoLin.ValveConfigStore.Instance().CurrentLineItem = 1;
            }

            // Shared tail for both branches: quantity defaults to 1 and the item settings panel is
            // enabled and expanded.
            txtQuatity.Text = "1";
            cpnl_itemsett.Enabled = true;
            cpnl_itemsett.Collapse = false;


            // Selection is set to the last child again, so both branches end on the new node.
            tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[tvw_ProjInfo.Nodes[0].Nodes.Count - 1];

            // for base and actuator Number 
            currentLineItem = melvoLin.ValveConfigStore.Instance().CurrentLineItem;
            BoldActLinkLable();



            picBrand.Image = MelvaRo.Properties.Resources.Flowtech_Logo;
            // Product is fixed to the triple offset product, matching the G_iProductType set above
            // and the brand logo.
            melvoLin.ValveConfigStore.Instance().ProductID = 103;// Triple_Offset = 103
            CustomActuatorLinkLables();
            DisableBrandCombo();
            EnableItemControls();
            // The tree is refreshed after the new node, its images and the product settings are in
            // place.
            RefreshTree();
            // Change flags are cleared last, so the clearing and loading calls above do not leave
            // the new item marked as edited.
            melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
            melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged = false;
            melvoLin.ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
            melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = false;
            melvoLin.ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;

            // Marks the item as new so the next save writes it even though no change flag is set.
            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem = true;
        }

        #region "Tool Strip events"

        /// <summary>
        /// Saves the current line item. Every table of GlobalDataSet is rebuilt and its rows are
        /// inserted inside one transaction on the project or library connection. An early return
        /// skips FillRevisionGrid and the G_bNewLineItem reset at the end.
        /// </summary>
        private void saveToolStripMenuItem_Click()
        {
            try
            {
                lblFlowChar oFlow = new lblFlowChar();
                OleDbConnection oleConn;

                // bIsCopyToLib picks the default temp connection string instead of the project's.
                if (bIsCopyToLib == false)
                    oleConn = new OleDbConnection(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                else
                    oleConn = new OleDbConnection(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sDefaultTempConnString);

                if (!(oleConn.State == ConnectionState.Open))
                {
                    oleConn.Open();
                }

                // All inserts below run in this transaction; commit happens only after every table
                // is written.
                OleDbTransaction oTrans = oleConn.BeginTransaction();

                try
                {
                    // A failing CheckBeforeSaving2 aborts the save, except when it comes from the
                    // brand combo; CheckBeforeSaving is then called for its own effect and its
                    // result is ignored.
                    if (CheckBeforeSaving2() == false && !bIsFromBrandCombo)
                    {
                        CheckBeforeSaving();
                        oTrans.Rollback();
                        oleConn.Close();
                        return;
                    }

                    // Differs from the check in fnAddCustomActuator: preference changes count here
                    // only when both the user- and project-preference flags are set.
                    // G_bNewLineItem alone still enters the save.
                    if (((melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged == true
                        || melvoLin.ValveConfigStore.Instance().IsItemFactoryNoteChanged == true
                        || melvoLin.ValveConfigStore.Instance().IsMaterialValuesChanged == true
                        || melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged == true
                        || melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged == true
                        || melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged == true
                        || (clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData == true && clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData == true))
                        && CheckBeforeSaving() == true) || melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem)
                    {
                        // A saved item with no preference changes goes through RevisionSave; this
                        // method then inserts nothing itself.
                        if (GetLineItemStatus() == true && (clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData == false && clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData == false))
                        {
                            RevisionSave();
                            if (msgRevisionResult == DialogResult.Yes)
                            {
                                if (cboCalculationType.DataSource != null)
                                {
                                    if (cboCalculationType.SelectedIndex != 0)
                                    {
                                        // Calculation type : 0 = Pressure Drop, 1 = Flow-Rate 
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An item not saved yet starts at revision 0, whatever item was open before.
                            if (!GetLineItemStatus()) melvoLin.ValveConfigStore.Instance().Revision = 0;
                            // ChangeLineItemName runs only for a real item and not when the save
                            // comes from the brand combo.
                            if (melvoLin.ValveConfigStore.Instance().CurrentLineItem != 0 && !bIsFromBrandCombo)
                            {
                               // for changing LineItemDescription i.e. Item# while click on save
                                ChangeLineItemName();

                            }

                            // Each table is emptied and refilled by InsertData from the current
                            // form state, so the rows written are always a fresh snapshot.
                            foreach (DataTable dataTbl in melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables)
                            {
                                OleDbCommand cmdDelete = new OleDbCommand();

                                dataTbl.Rows.Clear();
                                //Insert records one after another
                                InsertData(dataTbl);

                                if (dataTbl.Rows.Count > 0)
                                {
                                    // The column list is built once per table and reused for each
                                    // row's INSERT.
                                    string sField = GetFields(dataTbl);
                                    /* for copy values to record set*/
                                    foreach (DataRow row in dataTbl.Rows)
                                    {
                                        // Each row is copied into a one-row clone so getValues
                                        // formats exactly one row, together with CurrentLineItem.
                                        DataTable table = new DataTable();
                                        table = dataTbl.Clone();

                                        DataRow newrow = table.NewRow();

                                        for (int i = 0; i < table.Columns.Count; i++)
                                        {
                                            newrow[i] = row[i];
                                        }

                                        table.Rows.Add(newrow);
                                        string sValues = getValues(table, melvoLin.ValveConfigStore.Instance().CurrentLineItem);
                                        // Builds the INSERT by string concatenation; it runs on
                                        // the same connection and transaction as the other
                                        // inserts.
                                        string sQry = "Insert into " + table.TableName + " ( " + sField + ") Values (" + sValues + " )";

                                        clsObjectClass.objclsCommon.ExecuteQuery(sQry, oleConn, oTrans);
                                    }


                                    // For the CalrivanOil brand, Graph_L rows of this item are
                                    // deleted when there is no valve series or the flow
                                    // characteristic is not Linear.
                                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.CalrivanOil))
                                    {
                                        if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 0 || melvoLin.ValveConfigStore.Instance().FlowCharacteristicID != Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_FlowCharacteristic.Linear))
                                        {
                                            // Runs on its own connection string, outside the
                                            // transaction, and once for each table that had rows,
                                            // since it sits inside the table loop.
                                            string sSql = " Delete  From Graph_L Where LineItemID = " + melvoLin.ValveConfigStore.Instance().CurrentLineItem.ToString();
                                            clsObjectClass.objclsCommon.ExecuteQuery(sSql, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                                        }
                                    }
                                }
                            }
                            // Commit follows only after all tables are written; lblFlowChar then
                            // saves separately.
                            oTrans.Commit();
                            oFlow.Save();


                            // Refreshing the custom items, if the custom item has changed, while adding new line items or while doing revisions
                            for (int iRow = 0; iRow < melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].Rows.Count; iRow++)
                            {
                                // Factory notes with an ID above 131 are flagged as custom in the
                                // project database, outside the committed transaction.
                                if (Convert.ToInt32(melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].Rows[iRow]["FactNotesID"]) > 131)
                                {
                                    string sSql = "UPDATE ItemFactoryNotes SET IsCustomFactory=true   WHERE FactNotesID=" + Convert.ToInt32(melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].Rows[iRow]["FactNotesID"]).ToString() + " ";
                                    clsObjectClass.objclsCommon.ExecuteQuery(sSql, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectConnString);
                                }
                            }

                            // After a successful insert save every change flag is cleared, so an
                            // unchanged item is not saved again.
                            melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
                            melvoLin.ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                            melvoLin.ValveConfigStore.Instance().IsMaterialValuesChanged = false;
                            melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                            melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = false;
                            melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged = false;
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.bIsLibRivision = true;

                        }
                    }
                    else
                    {
                        // An unsaved current item with no changes falls through without writing;
                        // otherwise CheckBeforeSaving2 must pass or the transaction is rolled
                        // back.
                        if (melvoLin.ValveConfigStore.Instance().CurrentLineItem != 0 && GetLineItemStatus() == false)
                        {

                        }
                        else if (CheckBeforeSaving2() == false)
                        {
                            oTrans.Rollback();
                            oleConn.Close();
                            return;
                        }
                        
                    }

                    // Reached after every path that did not return early: the status is stored and
                    // SetCopyToLib(1) runs.
                    melvoLin.ValveConfigStore.Instance().LineItemStatus = dtLineItemStatus;
                    checkmaterial = true;

                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.bIsLibRivision = true;
                    SetCopyToLib(1);
                }
                catch (Exception ex)
                {
                    // Any failure inside the transaction rolls it back; "(1)" in the message tells
                    // this catch apart from the outer one.
                    oTrans.Rollback();
                    MelvaRo.Forms.frmMsgBox.Show("frmMDIMain : SaveToolStripMenuItem_Click(1) -" + ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Error);
                }
                // The connection is closed whether the inner block succeeded or failed.
                oleConn.Close();
            }
            catch (Exception ex)
            {
                // Catches failures outside the transaction, such as opening the connection or
                // BeginTransaction.
                MelvaRo.Forms.frmMsgBox.Show("frmMDIMain : SaveToolStripMenuItem_Click -" + ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Error);
            }

            // Runs even after an exception, but not after any early return above.
            clsObjectClass.objfrmItemInfo.FillRevisionGrid();

            // Clears the new-item flag so a later save needs a real change flag to write again.
            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem = false;
        }


        #endregion

        #region "TreeView Events"
        /// <summary>
        /// Saves project data, then preferences or the current line item depending on the open
        /// form.
        /// </summary>
        private void save_Project_Info_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                
                // Project-info form is created on demand so its validation can run even if it was
                // never shown.
                if (clsObjectClass.objfrmProjectInfo == null) clsObjectClass.frmProjectInfo_Instance();

                // Invalid project data stops everything here; nothing is saved.
                if (clsObjectClass.objfrmProjectInfo.ValidateProjectInfoData() == false) return;

                    if (clsObjectClass.objfrmProjectInfo.ValidateProjectInfoData() == true)
                    {
                        clsObjectClass.objclsProjectInfo.SaveProjectData();
                    }
                // On the preferences form, IsPref chooses whether the user- or project-preference
                // flag counts as changed.
                if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmUserPreferences")
                {
                    if (clsObjectClass.objclmelvoLinVeriables.IsPref ? clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData : clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData)
                    {
                        clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                    }
                }
                // The line item is saved only when an item form is open, not the preferences or
                // project-info form.
                if (melvoLin.ValveConfigStore.Instance().CurrentFormName != "frmUserPreferences" && melvoLin.ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo")
                    saveToolStripMenuItem_Click();
            }
            catch (Exception ex)
            {
                MelvaRo.Forms.frmMsgBox.Show("frmMDIMain : save_Project_Info_ToolStripMenuItem_Click-" + ex.Message, MelvaRo.Forms.frmMsgBox.Buttons.OK, MelvaRo.Forms.frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Returns the chosen .ssp path, or an empty string on cancel or on any exception, which is
        /// swallowed.
        /// </summary>
        public string getSelectedFile()
        {
            string getSelected = string.Empty;
            try
            {
                System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();

                // Only .ssp files are listed, under the application title.
                openFileDialog1.DefaultExt = ".ssp";
                openFileDialog1.Filter = clsObjectClass.objclmelvoLinVeriables.G_sAppTitle + " (.ssp) |*.ssp";
                openFileDialog1.Title = clsObjectClass.objclmelvoLinVeriables.G_sAppTitle + " Open Project";
                openFileDialog1.Multiselect = false;


                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    getSelected = openFileDialog1.FileName;
                    // Choosing a file repoints sTempConnString at it through the Jet OLE DB
                    // provider, so later adds and saves in this class use that file.
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString = " Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + getSelected + ";User Id=;Password=;";
                }
                else
                {
                    getSelected = string.Empty;
                }
                // The dialog is disposed only when no exception occurs before this line.
                openFileDialog1.Dispose();
            }
            catch (Exception)
            {

            }

            // Callers must treat an empty string as no file chosen.
            return getSelected;
        }

        #endregion

        #endregion
    }
}
