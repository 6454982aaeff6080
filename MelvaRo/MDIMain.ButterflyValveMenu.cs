/*
 * Handles the menu command that starts a new butterfly valve line item in the open project. First
 * it settles unsaved work. Pending project info, user preference changes or edits to the current
 * line item are offered for saving, and a Cancel or an uncalculated calculation type stops the
 * command. It then adds a tree node under the project root and takes the next line item ID and
 * rank from the LineIndex table, or 1 when the tree is empty. Finally it resets the shared
 * ValveConfigStore state to product type 102 and shows the sizing selection form. State is shared
 * through ValveConfigStore, clmelvoLinVeriables and the form instances held by clsObjectClass, so
 * the order of resets and form calls matters.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Office.Interop;
using System.Data.OleDb;
using System.Web;
using System.Xml.Serialization;
using System.Timers;
using System.Data.SqlClient;
using System.Data.Odbc;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1Command;
using System.Runtime.InteropServices;
using C1.Win.C1SuperTooltip;
using MelvaRo.Classes;
using MelvaRo.Forms;
using melvoLin;
using System.Net.Mail;
using SPLPDFMerger;
using System.Net.NetworkInformation;

#endregion

namespace MelvaRo
{
    public partial class MDIMain : Form
    {
        #region Events
        /// <summary>
        /// Any exception raised along the way is caught and shown in a message box that names this
        /// handler. Nothing is rolled back, so a failure part way can leave the tree and the store
        /// partly updated.
        /// </summary>
        private void butterflyValveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Project info edits are handled before anything else. Saveprojectinfo leaves its
                // answer in msgSaveProjInfoResult, and a Cancel there ends the command before any
                // line item is touched.
                if (ValveConfigStore.Instance().CurrentFormName == "frmProjectInfo")
                {
                    if (clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged)
                    {
                        Saveprojectinfo();
                        if (msgSaveProjInfoResult == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }
                // The connection is created here but opened only in the non-empty-tree branch, for
                // the MAX queries, and that block's finally closes it again.
                OleDbConnection conn = new OleDbConnection(clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);

                // Node 0 is the project root and its children are the line items. A non-empty root
                // means the current item may hold unsaved edits and that new IDs must follow those
                // already stored.
                if (tvw_ProjInfo.Nodes[0].Nodes.Count > 0)
                {

                    // Any dirty flag from the item forms, the preference flags or G_bNewLineItem
                    // leads to the save dialogue, but only when CheckBeforeSaving also returns
                    // true. Otherwise the else branch further down decides through
                    // CheckBeforeSaving2.
                    if ((ValveConfigStore.Instance().IsAccessoryValuesChanged ||
                          ValveConfigStore.Instance().IsItemFactoryNoteChanged ||
                          ValveConfigStore.Instance().IsMaterialValuesChanged ||
                          ValveConfigStore.Instance().IsSizingSelectionValuesChanged ||
                          ValveConfigStore.Instance().IsItemInfoValueChanged ||
                          ValveConfigStore.Instance().IsActuatorValuesChanged ||
                          clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData ||
                          clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData ||
                          clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem) && CheckBeforeSaving())
                    {
                        if (ValveConfigStore.Instance().CurrentFormName == "frmUserPreferences")
                        {
                            if (clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData ||
                                clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData)
                            {
                                if (ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo")
                                {
                                    // Yes with a calculation type other than the first stops the
                                    // command so the user can calculate first. No leaves the
                                    // preference changes unsaved and carries on to create the
                                    // item.
                                    if (frmMsgBox.Show("Do you want to save the changes....?", frmMsgBox.Buttons.YesNo,
                                                       frmMsgBox.Icons.Question) == DialogResult.Yes)
                                    {
                                        if (cboCalculationType.DataSource != null)
                                        {
                                            if (cboCalculationType.SelectedIndex != 0)
                                            {
                                                frmMsgBox.Show(
                                                    "Please calculate before saving or Change calculation type. "
                                                  , frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                                return;
                                            }
                                        }
                                        clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                                    }
                                }
                            }
                        }

                        else if (GetLineItemStatus())
                        {
                            // When GetLineItemStatus returns true, saving goes through
                            // RevisionSave, which leaves the user's answer in msgRevisionResult.
                            RevisionSave();

                            // Unlike the other prompts, a Yes with a calculation type other than
                            // the first returns here without showing any message.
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
                            if (msgRevisionResult == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo")
                            {

                                // The prompt shows the text of the current item's node, looked up
                                // by the key LineItemDescription. If no node has that name, the
                                // string indexer gives null and the Text access throws into the
                                // catch below.
                                DialogResult dr = frmMsgBox.Show("Do you want to save '" + tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].Text + "' ?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question);

                                if (dr == DialogResult.Yes)
                                {
                                    if (cboCalculationType.DataSource != null)
                                    {
                                        if (cboCalculationType.SelectedIndex != 0)
                                        {
                                            frmMsgBox.Show("Please calculate before saving or Change calculation type. ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                            return;
                                        }
                                    }

                                    // saveToolStripMenuItem_Click stores the current item before
                                    // the new one is created.
                                    saveToolStripMenuItem_Click();
                                }
                                else if (dr == DialogResult.No)
                                {
                                    // Declining to save discards the current item: its Graph_L
                                    // rows are deleted and its tree node is removed. This step is
                                    // skipped when CurrentLineItem is 0.
                                    if (ValveConfigStore.Instance().CurrentLineItem != 0 && !GetLineItemStatus())
                                    {
                                        if (GetLineItemStatus())
                                        {
                                            sQuery = "Select FlowCharacteristicsID From Selection Where LineItemID =" + ValveConfigStore.Instance().CurrentLineItem.ToString();
                                            if (clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString).ToString() != "100")
                                            {
                                                sQuery = " Delete  From Graph_L Where LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString();
                                                clsObjectClass.objclsCommon.ExecuteQuery(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                                            }
                                        }
                                        else
                                        {
                                            // Deletes every stored graph row for the discarded
                                            // line item ID.
                                            sQuery = " Delete  From Graph_L Where LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString();
                                            clsObjectClass.objclsCommon.ExecuteQuery(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                                        }

                                        // The null check keeps Remove from running when no node
                                        // carries the description key.
                                        if (tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()] != null)
                                            tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].Remove();
                                    }
                                }
                                else if (dr == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }
                        // Once the prompt is settled, the item dirty flags and the actuator form
                        // flag are cleared before the new item is built.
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
                        // With nothing dirty, the command continues only when CheckBeforeSaving2
                        // returns true, and the empty first branch just lets that case fall
                        // through. When the first two conditions hold but the check fails,
                        // CheckBeforeSaving2 runs a second time in the else if.
                        if (ValveConfigStore.Instance().CurrentLineItem != 0 && !GetLineItemStatus() && CheckBeforeSaving2())
                        {
                        }
                        else if (!CheckBeforeSaving2())
                            return;
                    }

                    // Both values are assigned inside the try. If a query throws, the finally
                    // still closes the connection and the outer catch reports the error.
                    int iLineItemID, iRank;
                    try
                    {
                    if (!(conn.State == ConnectionState.Open))
                    {
                        conn.Open();
                    }

                    sQuery = "Select MAX(LineItemID) FROM LineIndex";
                    // On an empty LineIndex table MAX returns DBNull, which maps to 0, so the
                    // first stored item leads to ID 1. GetQueryValue runs twice for each value:
                    // once for the DBNull test and once for the conversion.
                    iLineItemID = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, conn) == DBNull.Value ? 0 : clsObjectClass.objclsCommon.GetQueryValue(sQuery, conn));

                    sQuery = "Select MAX(Rank) FROM LineIndex";
                    iRank = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, conn) == DBNull.Value ? 0 : clsObjectClass.objclsCommon.GetQueryValue(sQuery, conn));
                    // Rank is also written after the node is built, and both writes give the same
                    // value.
                    ValveConfigStore.Instance().Rank = iRank + 1;
                    }
                    finally
                    {
                        conn.Close();
                    }

                    // The node text also serves as its key. For example, a highest rank of 4 gives
                    // '#5-[0]'. Later lookups through LineItemDescription find the node by this
                    // Name.
                    string sNodeText = "#" + (iRank + 1).ToString() + "-" + "[0]";
                    TreeNode tvwChild = new TreeNode();
                    tvwChild.Text = sNodeText;
                    tvwChild.Name = sNodeText;
                    sPriviousNode = sNodeText;

                    tvw_ProjInfo.Nodes[0].Nodes.Add(tvwChild);
                    tvw_ProjInfo.Nodes[0].Nodes[sNodeText].ContextMenuStrip = ctxtLineItem;

                    // The new ID is one past the largest stored LineItemID and does not depend on
                    // rank. For example, a highest ID of 12 makes the new item 13 even if its rank
                    // is 5.
                    ValveConfigStore.Instance().CurrentLineItem = iLineItemID + 1;
                    ValveConfigStore.Instance().Rank = iRank + 1;
                    ValveConfigStore.Instance().LineItemDescription = sNodeText.Trim();

                    // added to Set Product Type to next Line Item
                    clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType = 102;
                    // G_bIsNavigating is true only while cboBrand is set to 102 and is cleared
                    // right after, so it does not stay on for later changes to the combo.
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                    cboBrand.SelectedValue = 102;
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;

                    // Each new item gets a fresh GUID alongside its numeric ID.
                    ValveConfigStore.Instance().LineItemGUID = Guid.NewGuid().ToString();

                    // Zeroing the Prev values and emptying the two torque strings keeps the new
                    // item from starting with selections remembered from the item shown before it.
                    // The sizing pressures and the actuator's calculated flag are reset for the
                    // same reason.
                    ValveConfigStore.Instance().PrevMCU = 0;
                    ValveConfigStore.Instance().PrevPortTypeID = 0;
                    ValveConfigStore.Instance().PrevSeatMaterialID = 0;
                    ValveConfigStore.Instance().PrevServiceID = 0;
                    ValveConfigStore.Instance().PrevShutoffPressure = 0;
                    ValveConfigStore.Instance().PrevTorque = "";
                    ValveConfigStore.Instance().PrevDynamicTorque = "";
                    ValveConfigStore.Instance().PrevValveSeriesID = 0;
                    ValveConfigStore.Instance().PrevValveSizeID = 0;
                    ValveConfigStore.Instance().PrevSeatTypeID = 0;
                    ValveConfigStore.Instance().PrevFireSafeID = 0;
                    ValveConfigStore.Instance().PrevFlowDirectionID = 0;
                    ValveConfigStore.Instance().PrevPressureRatingID = 0;
                    ValveConfigStore.Instance().PrevRatingID = 0;
                    ValveConfigStore.Instance().PrevStemMaterialID = 0;
                    ValveConfigStore.Instance().PrevStemPostID = 0;
                    ValveConfigStore.Instance().PrevSteamPackingID = 0;
                    clsObjectClass.objfrmSizingSelection.prevDesinpress = 0;
                    clsObjectClass.objfrmSizingSelection.currDesignpress = 0;
                    clsObjectClass.objfrmActuator.bIsPrevCalculated = false;   

                    // for limtation of iso Class
                    // for update the prev service, servie type,mca
                    // while change the service
                    ValveConfigStore.Instance().PreviousBodyMaterialID = 0;
                    ValveConfigStore.Instance().PreviousSeatMaterialID = 0 ;

                    // InvalidateLineItem supplies the starting configuration status, and it is
                    // stored before the forms are reset.
                    ValveConfigStore.Instance().ConfigStatus = InvalidateLineItem();

                    // The node is found again through LineItemDescription, which was just set to
                    // its key, and given image 1.
                    tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].SelectedImageIndex = 1;
                    tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].ImageIndex = 1;
                    // Actuator data is cleared before SetStoreValues(true, "Actuator") runs, and
                    // the accessories are cleared after it.
                    clsObjectClass.objfrmActuator.ClearActuator();
                    SetStoreValues(true, "Actuator");
                    clsObjectClass.objfrmAccessories.ClearAccessory();

                    // The sizing form is prepared for the new item and is the only item form left
                    // shown. It is placed at the panel's top-left corner and brought to the front,
                    // and CurrentFormName records it for the form checks at the start of the next
                    // command.
                    clsObjectClass.objfrmSizingSelection.Add_NewLineItem();
                    clsObjectClass.objfrmMaterial.InitializeForm();
                    clsObjectClass.objfrmItemInfo.Hide();
                    clsObjectClass.objfrmProjectInfo.Hide();
                    clsObjectClass.objfrmActuator.Hide();
                    clsObjectClass.objfrmAccessories.Hide();
                    clsObjectClass.objfrmMaterial.Hide();
                    clsObjectClass.objfrmSizingSelection.Show();

                    splitContainer_MDI.Panel2.AutoScrollMargin = new Size(0, 0);
                    clsObjectClass.objfrmSizingSelection.Location = new System.Drawing.Point(0, 0);
                    clsObjectClass.objfrmSizingSelection.BringToFront();
                    clsObjectClass.objfrmItemFactoryNotes.Hide();
                    ValveConfigStore.Instance().CurrentFormName = "frmSizingSelection";

                    clsObjectClass.objfrmSizingSelection.frmSizingSelection_Activated();
                    clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";
                    // Add appends at the end, so the last child is the node just created.
                    tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[tvw_ProjInfo.Nodes[0].Nodes.Count - 1];
                    clsObjectClass.objfrmItemInfo.ClearItemInfo();
                    // Actuator selection IDs are cleared only when the store has no valve series
                    // chosen.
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
                    // Factory notes are reloaded for the new item, and their changed flag is
                    // cleared after setItemfactoryNotes.
                    clsObjectClass.objfrmItemFactoryNotes.FillGridView();
                    clsObjectClass.objfrmItemFactoryNotes.setItemfactoryNotes();
                    ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;

                }
                else if (tvw_ProjInfo.Nodes[0].Nodes.Count == 0)
                {

                    // With an empty tree there is no item to save, so only pending user or project
                    // preference changes are offered. The same calculation type check can still
                    // stop the command.
                    if (ValveConfigStore.Instance().CurrentFormName == "frmUserPreferences")
                    {
                        if (clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData ||
                            clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData)
                        {
                            if (ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo")
                            {
                                if (frmMsgBox.Show("Do you want to save the changes....?", frmMsgBox.Buttons.YesNo,
                                                   frmMsgBox.Icons.Question) == DialogResult.Yes)
                                {
                                    if (cboCalculationType.DataSource != null)
                                    {
                                        if (cboCalculationType.SelectedIndex != 0)
                                        {
                                            frmMsgBox.Show(
                                                "Please calculate before saving or Change calculation type. "
                                              , frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                            return;
                                        }
                                    }
                                    clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                                }
                            }
                        }
                    }

                    // The first item always gets the key '#1-[0]', and its ID and rank are set to
                    // 1 without reading LineIndex.
                    string sNodeText = "#1-" + "[0]"; // appending it with arbitary value of zero for differentiation purpose.
                    TreeNode tvwChild = new TreeNode();
                    tvwChild.Name = sNodeText;
                    tvwChild.Text = sNodeText;
                    sPriviousNode = sNodeText;

                    tvw_ProjInfo.Nodes[0].Nodes.Add(tvwChild);

                    tvw_ProjInfo.Nodes[0].Nodes[sNodeText].ContextMenuStrip = ctxtLineItem;

                    // added to Set Product Type to first Line Item
                    clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType = 102;
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                    cboBrand.SelectedValue = 102;
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;

                    ValveConfigStore.Instance().CurrentLineItem = 1;
                    ValveConfigStore.Instance().Rank = 1;

                    ValveConfigStore.Instance().LineItemDescription = sNodeText.Trim();

                    ValveConfigStore.Instance().LineItemGUID = Guid.NewGuid().ToString();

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
                    ValveConfigStore.Instance().PrevStemMaterialID = 0;
                    ValveConfigStore.Instance().PrevStemPostID = 0;
                    ValveConfigStore.Instance().PrevSteamPackingID = 0;
                    ValveConfigStore.Instance().PrevRatingID = 0;
                    clsObjectClass.objfrmActuator.bIsPrevCalculated = false;  

                    tvw_ProjInfo.Nodes[0].Nodes[sNodeText].SelectedImageIndex = 1;
                    tvw_ProjInfo.Nodes[0].Nodes[sNodeText].ImageIndex = 1;
                    ValveConfigStore.Instance().ConfigStatus = InvalidateLineItem();

                    clsObjectClass.objfrmSizingSelection.Add_NewLineItem();
                    clsObjectClass.objfrmItemInfo.Hide();
                    clsObjectClass.objfrmProjectInfo.Hide();
                    clsObjectClass.objfrmActuator.Hide();
                    clsObjectClass.objfrmAccessories.Hide();
                    clsObjectClass.objfrmMaterial.Hide();
                    clsObjectClass.objfrmSizingSelection.Show();
                    splitContainer_MDI.Panel2.AutoScrollMargin = new Size(0, 0);
                    clsObjectClass.objfrmSizingSelection.Location = new System.Drawing.Point(0, 0);
                    clsObjectClass.objfrmSizingSelection.BringToFront();
                    clsObjectClass.objfrmItemFactoryNotes.Hide();
                    ValveConfigStore.Instance().CurrentFormName = "frmSizingSelection";
                    IsToBeSaved = false;
                    IsToBeSaved = true;
                    clsObjectClass.objfrmSizingSelection.frmSizingSelection_Activated();
                    clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";
                    tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[tvw_ProjInfo.Nodes[0].Nodes.Count - 1];
                    clsObjectClass.objfrmItemInfo.ClearItemInfo();
                    if (clsObjectClass.objfrmItemFactoryNotes == null)
                        clsObjectClass.frmItemFactoryNotes_Instance();

                    // The store's factory notes table and the ItemFactoryNotes table of
                    // GlobalDataSet are both emptied, so the first item starts with no notes.
                    ValveConfigStore.Instance().dtFactoryNotes.Clear();
                    ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].Clear();
                    clsObjectClass.objfrmItemFactoryNotes.setItemfactoryNotes();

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
                    // Unlike the other branch, the first item also clears the sizing form and
                    // loads user preferences into it.
                    clsObjectClass.objfrmSizingSelection.ClearSizing();
                    clsObjectClass.objfrmSizingSelection.fnUserPreferencesLoad();
                    clsObjectClass.objfrmItemInfo.checkiteminfo = false;
                    SetDefaultImages();
                    clsObjectClass.objfrmAccessories.ClearAccessory();
                }
                // Both branches join here. The quantity defaults to 1, the item settings panel is
                // enabled and expanded, and the last node is selected again.
                txtQuatity.Text = "1";
                cpnl_itemsett.Enabled = true;
                cpnl_itemsett.Collapse = false;
                tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[tvw_ProjInfo.Nodes[0].Nodes.Count - 1];
                BoldSSLinkLable();
                // The brand image and ProductID 102 match the product type set in both branches.
                picBrand.Image = Properties.Resources.calrivan_logo;
                ValveConfigStore.Instance().ProductID = 102;
                // Item menus, link labels and controls are enabled before the tree is refreshed.
                EnableItemMenus();
                EnableLinkLables();
                EnableItemControls();
                RefreshTree();

                // The dirty flags are cleared after all the setup above, so the new item does not
                // start marked as edited. G_bNewLineItem is set to true, and that flag alone is
                // enough to bring up the save check the next time this command runs.
                ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
                ValveConfigStore.Instance().IsActuatorValuesChanged = false;
                ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                ValveConfigStore.Instance().IsItemInfoValueChanged = false;
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem = true;

                materialSelectionGuideToolStripMenuItem.Enabled = true;
                cboBrand.Enabled = true;
                InitialiseCustomGraphTable();
            }
            catch (Exception ex)
            {
                // The message joins the form and handler name with the exception text.
                frmMsgBox.Show("frmMDIMain : butterflyValveToolStripMenuItem_Click -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion
    }
}
