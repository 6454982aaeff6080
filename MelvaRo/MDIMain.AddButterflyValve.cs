/*
 * Adds a new line item to the project tree and opens the sizing and selection form for it, with
 * product type and brand set to 102. It may first save changed project info. When line items
 * already exist and something has changed, it asks whether to save user preferences, a revision or
 * the current line item, and may discard an unsaved item with its Graph_L rows. The new item's id
 * and rank come from the largest LineItemID and Rank in LineIndex. In an empty tree the item is
 * simply "#1-[0]". Both paths reset the shared ValveConfigStore fields, clear the item forms and
 * enable the item controls.
 */
using C1.Win.C1Ribbon;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO.Compression;
using System.Resources;
using System.Windows.Forms;
using MelvaRo.Classes;
using MelvaRo.Forms;
using MelvaRo.Properties;
using Microsoft.Reporting.WinForms;
using Microsoft.Win32;
using OleDb = System.Data.OleDb;
using OfficeExcel = Microsoft.Office.Interop.Excel;
using melvoLin;

namespace MelvaRo
{
    /// <summary>
    /// Summary description for MDIMain.
    /// </summary>
    public partial class MDIMain : System.Windows.Forms.Form
    {
        public SplitContainer splitContainer_MDI;
        public TreeView tvw_ProjInfo;
        private PictureBox picBrand;
        public ComboBox cboBrand;
        private System.Windows.Forms.TextBox txtQuatity;
        public ComboBox cboCalculationType;
        public OVT.CustomControls.CollapsiblePanel cpnl_itemsett;
        private ToolStripMenuItem materialSelectionGuideToolStripMenuItem;
        public ContextMenuStrip ctxtLineItem;
        /// <summary>
        /// Scratch SQL text, overwritten before each query this method runs.
        /// </summary>
        public string sQuery;
        /// <summary>
        /// Answer read right after RevisionSave returns; Cancel stops the add and Yes with an
        /// uncalculated calculation type stops it silently.
        /// </summary>
        public DialogResult msgRevisionResult;
        /// <summary>
        /// Answer read right after Saveprojectinfo returns; Cancel stops the add before any tree or
        /// store change.
        /// </summary>
        public DialogResult msgSaveProjInfoResult;

        /// <summary>
        /// Key of the line item node this method last added, such as "#3-[0]".
        /// </summary>
        public string sPriviousNode;

        /// <summary>
        /// Any exception thrown in the body goes to the catch at the end, which shows it in a
        /// message box. Steps already done, such as adding the tree node, are not undone.
        /// </summary>
        public void fnAddButterflyValve()
        {
            try
            {
                // The brand combo is enabled before the first early return, so it stays enabled
                // even when the add is refused.
                cboBrand.Enabled = true;
                // If the project info form reports invalid custom values, the method stops here
                // and nothing else changes.
                if (!clsObjectClass.objfrmProjectInfo.checkCustomValues())  return;

                // Project info is saved only when that form is the current one and its global
                // changed flag is set.
                if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmProjectInfo")
                {
                    if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged == true)
                    {
                        Saveprojectinfo();
                        if (msgSaveProjInfoResult == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }
                // The connection is opened only in the branch for a non-empty tree, and the
                // finally block there closes it. The empty-tree branch never opens it.
                OleDb.OleDbConnection cnn = new OleDbConnection(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);

                // Nodes[0] is the project root and its children are the line items. This branch
                // creates the next item after the existing ones.
                if (tvw_ProjInfo.Nodes[0].Nodes.Count > 0)
                {
                    if ((ValveConfigStore.Instance().IsAccessoryValuesChanged || ValveConfigStore.Instance().IsItemFactoryNoteChanged || ValveConfigStore.Instance().IsMaterialValuesChanged || ValveConfigStore.Instance().IsSizingSelectionValuesChanged || ValveConfigStore.Instance().IsItemInfoValueChanged || ValveConfigStore.Instance().IsActuatorValuesChanged
                        || clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData || clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData) && CheckBeforeSaving())
                    {

                        // On the user preferences form, the prompt appears only if user or project
                        // preference data changed. A Yes with any calculation type other than
                        // index 0 stops the add.
                        if (ValveConfigStore.Instance().CurrentFormName == "frmUserPreferences")

                        {
                            if (clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData || clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData)
                            {

                                if (ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo" && frmMsgBox.Show("Do you want to save the changes....?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question) == DialogResult.Yes)
                                {
                                    if (cboCalculationType.DataSource != null)
                                    {
                                        if (cboCalculationType.SelectedIndex != 0)
                                        {
                                            frmMsgBox.Show("Please calculate before saving or Change calculation type. ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                            return;
                                        }
                                    }
                                    clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                                }

                            }

                        }
                        else if (GetLineItemStatus())
                        {
                            RevisionSave();

                            // A Yes with a non-zero calculation type index returns without the
                            // "Please calculate" message that the other branches show.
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

                            // The save question appears only when a line item is current (id not
                            // 0). The item's name is looked up in the tree by its trimmed
                            // LineItemDescription key.
                            if (ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo" && ValveConfigStore.Instance().CurrentLineItem != 0)
                            {

                                DialogResult drMessage = frmMsgBox.Show("Do you want to save " + "'" + tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].Text + "' ?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question);

                                if (drMessage == DialogResult.Yes)
                                {

                                    if (cboCalculationType.DataSource != null)
                                    {
                                        if (cboCalculationType.SelectedIndex != 0)
                                        {
                                            frmMsgBox.Show("Please calculate before saving or Change calculation type. ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                            return;
                                        }
                                    }
                                    // Yes saves through the same handler the Save menu item uses,
                                    // after the calculation type check passes.
                                    saveToolStripMenuItem_Click();

                                }
                                else if (drMessage == DialogResult.No)
                                {
                                    // No discards the current item when GetLineItemStatus returns
                                    // false. Its Graph_L rows are deleted and its tree node is
                                    // removed, so the new item replaces it.
                                    if (ValveConfigStore.Instance().CurrentLineItem != 0 && GetLineItemStatus() == false)
                                    {
                                        if (GetLineItemStatus())
                                        {
                                            // In this inner branch, Graph_L rows are kept when the
                                            // item's FlowCharacteristicsID reads "100".
                                            sQuery = "Select FlowCharacteristicsID From Selection Where LineItemID =" + ValveConfigStore.Instance().CurrentLineItem;
                                            if (clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString).ToString() != "100")
                                            {
                                                sQuery = " Delete  From Graph_L Where LineItemID = " + ValveConfigStore.Instance().CurrentLineItem;
                                                clsObjectClass.objclsCommon.ExecuteQuery(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                                            }
                                        }
                                        else
                                        {
                                            sQuery = " Delete  From Graph_L Where LineItemID = " + ValveConfigStore.Instance().CurrentLineItem;
                                            clsObjectClass.objclsCommon.ExecuteQuery(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                                        }
                                        // The null check keeps Remove from failing when no node
                                        // has the description key.
                                        if (tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()] != null)
                                            tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].Remove();
                                    }
                                }
                                else if (drMessage == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }

                        // The item change flags are cleared so later navigation does not ask again
                        // about changes already answered. UP_IsChangedData and PP_IsChangedData
                        // are not reset here.
                        ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
                        ValveConfigStore.Instance().IsActuatorValuesChanged = false;
                        ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                        ValveConfigStore.Instance().IsItemInfoValueChanged = false;
                        ValveConfigStore.Instance().IsMaterialValuesChanged = false;
                        ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                        // bCheckActuatorForm is cleared along with the change flags.
                        clsObjectClass.objclmelvoLinVeriables.bCheckActuatorForm = false;
                    }

                    else if (ValveConfigStore.Instance().CurrentLineItem != 0 && GetLineItemStatus() == false)
                    {
                        tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].Remove();
                        ValveConfigStore.Instance().CurrentLineItem = 0; 
                        tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0];
                    }
                    else
                    {
                        // With no current item to drop, CheckBeforeSaving2 must still pass, or the
                        // add stops.
                        if (!CheckBeforeSaving2()) return;
                    }
                    // Both values are assigned inside the try. If a query throws, the finally
                    // closes the connection and the exception goes to the outer catch, so the code
                    // after the try never sees them unset.
                    int iMax, iMaxRank;
                    try
                    {
                    if (cnn.State != ConnectionState.Open)
                    {
                        cnn.Open();
                    }
                    sQuery = "Select MAX(LineItemID) FROM LineIndex";
                    // MAX over an empty LineIndex returns DBNull, which becomes 0. GetQueryValue
                    // runs twice here, once for the test and once for the value.
                    iMax = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, cnn) == DBNull.Value ? 0 : clsObjectClass.objclsCommon.GetQueryValue(sQuery, cnn));
                    sQuery = "Select MAX(Rank) FROM LineIndex";
                    iMaxRank = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(sQuery, cnn) == DBNull.Value ? 0 : clsObjectClass.objclsCommon.GetQueryValue(sQuery, cnn));
                    // Example: LineItemIDs 3 and 7 with ranks 1 and 2 give iMax 7 and iMaxRank 2.
                    // The new item then gets id 8, rank 3 and key "#3-[0]".
                    ValveConfigStore.Instance().Rank = iMaxRank + 1;
                    }
                    finally
                    {
                        cnn.Close();
                    }
                    // The key is built from the rank, not the id, and is used as both Text and
                    // Name so that Nodes[key] finds the node. If a node with the same name already
                    // exists, the indexer returns the first match.
                    string Lineitemkey = "#" + (iMaxRank + 1) + "-[0]";
                    var tn = new TreeNode();
                    tn.Text = (Lineitemkey);
                    tn.Name = (Lineitemkey);
                    sPriviousNode = (Lineitemkey);
                    tvw_ProjInfo.Nodes[0].Nodes.Add(tn);
                    tvw_ProjInfo.Nodes[0].Nodes[Lineitemkey].ContextMenuStrip = ctxtLineItem;
                    // The new id is one past the largest stored LineItemID, so removed items leave
                    // gaps in the id sequence but not in the ranks.
                    ValveConfigStore.Instance().CurrentLineItem = iMax + 1;
                    ValveConfigStore.Instance().Rank = iMaxRank + 1;
                    ValveConfigStore.Instance().LineItemDescription = (Lineitemkey).Trim();
                    // G_iProductType and the brand combo get the same value 102. G_bIsNavigating
                    // is true only while the combo selection is set.
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType = 102;
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                    cboBrand.SelectedValue = 102;
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;
                    // Each new line item gets a fresh GUID string.
                    ValveConfigStore.Instance().LineItemGUID = Guid.NewGuid().ToString();
                    // The Prev* values are reset to 0 or empty so that selections from the item
                    // shown before do not carry over to the new one.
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
                    ValveConfigStore.Instance().PrevStemMaterialID = 0;
                    ValveConfigStore.Instance().PrevStemPostID = 0;
                    ValveConfigStore.Instance().PrevSteamPackingID = 0;
                    clsObjectClass.objfrmActuator.bIsPrevCalculated = false;
                    // PreviousBodyMaterialID and PreviousSeatMaterialID are reset only in this
                    // branch; the empty-tree branch leaves them.
                    ValveConfigStore.Instance().PreviousBodyMaterialID = 0;
                    ValveConfigStore.Instance().PreviousSeatMaterialID = 0;
                    // ConfigStatus takes whatever InvalidateLineItem returns for the new item.
                    ValveConfigStore.Instance().ConfigStatus = InvalidateLineItem();
                    // The new node gets image index 1 in both the selected and unselected states.
                    tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].SelectedImageIndex = 1;
                    tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].ImageIndex = 1;

                    // The actuator form is cleared before SetStoreValues(true, "Actuator") runs,
                    // then the accessories are cleared and the sizing form prepares the new item.
                    clsObjectClass.objfrmActuator.ClearActuator();
                    SetStoreValues(true, "Actuator");
                    clsObjectClass.objfrmAccessories.ClearAccessory();
                    clsObjectClass.objfrmSizingSelection.Add_NewLineItem();

                    // The other item forms are hidden so that only the sizing form shows, anchored
                    // at the top-left of the panel.
                    clsObjectClass.objfrmItemInfo.Hide();
                    clsObjectClass.objfrmProjectInfo.Hide();
                    clsObjectClass.objfrmActuator.Hide();
                    clsObjectClass.objfrmAccessories.Hide();
                    clsObjectClass.objfrmMaterial.Hide();
                    clsObjectClass.objfrmSizingSelection.Show();

                    splitContainer_MDI.Panel2.AutoScrollMargin = new System.Drawing.Size(0, 0);
                    clsObjectClass.objfrmSizingSelection.Location = new Point(0, 0);
                    clsObjectClass.objfrmSizingSelection.BringToFront();
                    clsObjectClass.objfrmItemFactoryNotes.Hide();
                    // CurrentFormName is updated before the activation call, so code that checks
                    // it during activation sees the sizing form.
                    ValveConfigStore.Instance().CurrentFormName = "frmSizingSelection";
                    clsObjectClass.objfrmSizingSelection.frmSizingSelection_Activated();
                    // StatusChar is set to six space-separated flags; it is set to the same value
                    // in the empty-tree branch.
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";

                    // Nodes.Add appends, so the last child is the node just created.
                    tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[tvw_ProjInfo.Nodes[0].Nodes.Count - 1];

                    clsObjectClass.objfrmItemInfo.ClearItemInfo();

                    // The actuator selections are cleared only when no valve series is set.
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

                    // The factory notes grid is reloaded for the new item, then its change flag is
                    // cleared so the new item starts unchanged.
                    clsObjectClass.objfrmItemFactoryNotes.FillGridView();
                    clsObjectClass.objfrmItemFactoryNotes.setItemfactoryNotes();
                    ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                    RefreshTree();
                }
                else if (tvw_ProjInfo.Nodes[0].Nodes.Count == 0)
                {
                    // The same preference prompt as above, but without the change-flag and
                    // CheckBeforeSaving gate.
                    if (ValveConfigStore.Instance().CurrentFormName == "frmUserPreferences")

                    {
                        if (clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData || clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData)
                        {

                            if (ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo" && frmMsgBox.Show("Do you want to save the changes....?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question) == DialogResult.Yes)
                            {
                                if (cboCalculationType.DataSource != null)
                                {
                                    if (cboCalculationType.SelectedIndex != 0)
                                    {
                                        frmMsgBox.Show("Please calculate before saving or Change calculation type. ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                        return;
                                    }
                                }
                                clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                            }

                        }

                    }
                    string keyname = "#1" + "-" + "[0]";
                    TreeNode tn = new TreeNode();
                    tn.Name = keyname;
                    tn.Text = keyname;
                    tvw_ProjInfo.Nodes[0].Nodes.Add(tn);
                    tvw_ProjInfo.Nodes[0].Nodes[keyname].ContextMenuStrip = ctxtLineItem;
                    // Same brand setup as the other branch: product 102 is selected while
                    // G_bIsNavigating is true.
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType = 102;
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                    cboBrand.SelectedValue = 102;
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;
                    sPriviousNode = keyname;
                    ValveConfigStore.Instance().CurrentLineItem = 1;
                    ValveConfigStore.Instance().Rank = 1;
                    ValveConfigStore.Instance().LineItemDescription = (keyname).Trim();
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
                    ValveConfigStore.Instance().PrevRatingID = 0;
                    ValveConfigStore.Instance().PrevStemMaterialID = 0;
                    ValveConfigStore.Instance().PrevStemPostID = 0;
                    ValveConfigStore.Instance().PrevSteamPackingID = 0;
                    clsObjectClass.objfrmActuator.bIsPrevCalculated = false;
                    // Here the image indices are set before InvalidateLineItem runs; the other
                    // branch does it in the opposite order.
                    tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].SelectedImageIndex = 1;
                    tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].ImageIndex = 1;
                    ValveConfigStore.Instance().ConfigStatus = InvalidateLineItem();
                    clsObjectClass.objfrmSizingSelection.Add_NewLineItem();

                    clsObjectClass.objfrmItemInfo.Hide();
                    clsObjectClass.objfrmProjectInfo.Hide();
                    clsObjectClass.objfrmActuator.Hide();
                    clsObjectClass.objfrmAccessories.Hide();
                    clsObjectClass.objfrmMaterial.Hide();
                    clsObjectClass.objfrmSizingSelection.Show();

                    splitContainer_MDI.Panel2.AutoScrollMargin = new System.Drawing.Size(0, 0);
                    clsObjectClass.objfrmSizingSelection.Location = new Point(0, 0);
                    clsObjectClass.objfrmSizingSelection.BringToFront();
                    clsObjectClass.objfrmItemFactoryNotes.Hide();
                    ValveConfigStore.Instance().CurrentFormName = "frmSizingSelection";
                    clsObjectClass.objfrmSizingSelection.frmSizingSelection_Activated();

                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";
                    clsObjectClass.objfrmItemInfo.ClearItemInfo();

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

                    // Only this branch clears the sizing form and reloads user preferences into
                    // it. It does not call ClearActuator, SetStoreValues, the factory notes
                    // refresh or RefreshTree.
                    clsObjectClass.objfrmSizingSelection.ClearSizing();
                    clsObjectClass.objfrmSizingSelection.fnUserPreferencesLoad();
                    clsObjectClass.objfrmItemInfo.checkiteminfo = false;
                    SetDefaultImages();
                    clsObjectClass.objfrmAccessories.ClearAccessory();
                }


                // From here on, both branches share the same steps. The quantity defaults to 1 and
                // the item settings panel is enabled and expanded.
                txtQuatity.Text = "1";
                cpnl_itemsett.Enabled = true;
                cpnl_itemsett.Collapse = false;
                // The newest node is selected again so both paths end with it as the selection.
                tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[tvw_ProjInfo.Nodes[0].Nodes.Count - 1];
                BoldSSLinkLable();
                picBrand.Image = MelvaRo.Properties.Resources.calrivan_logo;
                // ProductID is set to 102, matching the G_iProductType and combo values set
                // earlier.
                melvoLin.ValveConfigStore.Instance().ProductID = 102;
                EnableItemMenus();
                EnableLinkLables();
                EnableItemControls();
                // G_bNewLineItem marks the current item as new; the material selection guide menu
                // is disabled for it.
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem = true;
                materialSelectionGuideToolStripMenuItem.Enabled = false;

                // InitialiseCustomGraphTable is the last step and runs for both branches.
                InitialiseCustomGraphTable();

            }
            catch (Exception er)
            {
                // The error text names the menu handler rather than this method, followed by the
                // exception message.
                frmMsgBox.Show("frmMDIMain : butterflyValveToolStripMenuItem_Click -" + er.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
    }
}
