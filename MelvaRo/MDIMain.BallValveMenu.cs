/*
 * Starts a new ball valve line item from the menu, after giving the user a chance to save or
 * abandon pending work. It first writes today's revision date into the ValveConfigStore singleton,
 * then may prompt for unsaved project info, user preferences or the current line item, and a
 * Cancel or an uncalculated calculation type ends the call early. If the project tree already
 * holds line items, the new item's id and rank come from MAX(LineItemID) and MAX(Rank) in the temp
 * database's LineIndex table plus one; with an empty tree the item is numbered 1 without a query.
 * Both paths reset the store's previous-selection values and change flags, clear the child forms
 * and show the sizing selection form at the top-left of the panel. Shared closing steps set
 * quantity, product 101, links and controls, and set G_bNewLineItem to true, which makes the next
 * call treat this item as pending and offer to save it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using MelvaRo.Classes;
using MelvaRo.Forms;
using melvoLin;

namespace MelvaRo
{

    public partial class MDIMain : System.Windows.Forms.Form
    {
        #region "Global Toolbar Events Ribbon controls"

        /// <summary>
        /// The whole flow sits in one try block, so an exception at any step is only shown in an
        /// error box, and whatever tree nodes and store values were already changed stay as they
        /// are.
        /// </summary>
        private void ballValveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            /*
             This method is for new item creation, get executed only for the 1st time there will be no database row for the project instance.
             
             */
            try
            {
                //Defaulting revision creation date to todays date
                DateTime dCurrentDate = DateTime.Today;
                // The date goes into the picker first and is read back from it, so the store and
                // the screen hold the same value.
                clsObjectClass.objfrmItemInfo.dtpRevisionDate.Value = dCurrentDate;
                DateTime dRevDate = clsObjectClass.objfrmItemInfo.dtpRevisionDate.Value;
                // The invariant culture keeps the month abbreviation the same whatever the
                // machine's regional settings are.
                ValveConfigStore.Instance().RevisionDate = dRevDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                // To refresh Project Info Screen while closing.
                if (ValveConfigStore.Instance().CurrentFormName == "frmProjectInfo")
                {
                    // The save offer is made only when the Project Info screen is current and its
                    // change flag is set. Saveprojectinfo leaves its answer in
                    // msgSaveProjInfoResult, and Cancel stops creation before any tree or store
                    // value is touched.
                    if (clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged == true)
                    {
                        Saveprojectinfo();
                        //To check the result of save changes msgbox buttons yes or no.
                        if (msgSaveProjInfoResult == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }

                //' Create a Temp connection to Temp.mdb in Startup path
                OleDbConnection objTempConn = new OleDbConnection
                   (clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);

                // Both are filled from LineIndex only in the branch with existing items, and the
                // new item takes each value plus one.
                int iCurLineItemID;
                int iCurLineItemRank;

                // Nodes[0] is the project root and its children are the line items, so the branch
                // depends on what the tree shows, not on the database. Inside, the save prompt is
                // considered only when any store change flag, the change flag of the active
                // preference mode, or G_bNewLineItem is set and CheckBeforeSaving returns true;
                // otherwise CheckBeforeSaving2 alone decides whether creation goes on.
                if (tvw_ProjInfo.Nodes[0].Nodes.Count > 0)
                {
                    /*
                     Here Check if there is any valves listed in the Project Details hierarchy and if yes proceed to refresh the treeview
                     */
                    //checks if anything is filled or changed
                    //msgbox to confirm saving or not
                    if ((ValveConfigStore.Instance().IsAccessoryValuesChanged || ValveConfigStore.Instance().IsItemFactoryNoteChanged || ValveConfigStore.Instance().IsMaterialValuesChanged ||
                   ValveConfigStore.Instance().IsSizingSelectionValuesChanged || ValveConfigStore.Instance().IsItemInfoValueChanged || ValveConfigStore.Instance().IsActuatorValuesChanged ||
                   (clsObjectClass.objclmelvoLinVeriables.IsPref ? clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData : clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData) ||
                   (clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem == true)) && CheckBeforeSaving() == true)
                    {
                        // On the User Preferences screen, a save is offered when the change
                        // flag of its mode is set (UP_IsChangedData for user preferences,
                        // PP_IsChangedData for project preferences).
                        if (ValveConfigStore.Instance().CurrentFormName == "frmUserPreferences")
                        {
                            if (clsObjectClass.objclmelvoLinVeriables.IsPref ? clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData : clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData)
                            {
                                if (ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo")
                                {
                                    // On Yes, the preferences are written only if the calculation
                                    // type check passes. On No, they stay unsaved and creation
                                    // continues.
                                    if (frmMsgBox.Show("Do you want to save the changes....?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question) == DialogResult.Yes)
                                    {
                                        //for Tube and fitting proj calculation type

                                        if (cboCalculationType.DataSource != null)
                                        {
                                            // Index 0 is the only calculation type that can be
                                            // saved without a calculation. Any other selection
                                            // shows a message and leaves the method with no new
                                            // item created.
                                            if (cboCalculationType.SelectedIndex != 0)
                                            {
                                                frmMsgBox.Show("Please calculate before saving or Change calculation type. ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                                return;
                                            }
                                        }
                                        //To Save the User Prefrences Seeting values
                                        clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                                    }
                                }
                            }
                        }
                        else
                        {
                            //To handle if new lineitem is created but not saved and navigating away or closing the application

                            #region "for unsaved line item delete line details later"

                            if (GetLineItemStatus() == true)
                            {
                                //To Save the new item if any details are available

                                RevisionSave();

                                //' THis code IS used for tube and fitting
                                if (msgRevisionResult == DialogResult.Yes)
                                {
                                    // After a Yes inside RevisionSave, a nonzero calculation type
                                    // ends creation here without a message, unlike the other two
                                    // prompts in this method.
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
                                // Only Cancel stops creation. Yes and No both fall through to the
                                // flag reset below.
                                if (msgRevisionResult == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                // On the Project Info screen this prompt is skipped, because its
                                // own save was handled at the top of the method.
                                if (ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo")
                                {
                                    // A CurrentLineItem of 0 means no line item is active, so
                                    // there is nothing to offer and creation proceeds.
                                    if (ValveConfigStore.Instance().CurrentLineItem != 0)
                                    {
                                        // The node is found by its key, which is the trimmed
                                        // LineItemDescription given as the node Name when it was
                                        // created, for example "#3-[0]". A key with no match makes
                                        // the indexer return null, and reading Text then throws
                                        // into the outer catch.
                                        string strCaption = "Do you want to save '" + tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].Text + "' ?";
                                        DialogResult drMessage = frmMsgBox.Show(strCaption, frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question);
                                        // On Yes, the same calculation type check applies as in
                                        // the preference path before the current item is saved
                                        // through the save menu handler.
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
                                            // Save the Line item data.
                                            saveToolStripMenuItem_Click();
                                        }
                                        else if (drMessage == DialogResult.No)
                                        {
                                            //' To chk for Lineitem ID is there are to delete the LineItem which in not stored in DB
                                            if (ValveConfigStore.Instance().CurrentLineItem != 0 && GetLineItemStatus() == false)
                                            {
                                                //'To Remove the Line items from the tree that is not stored in the Database.
                                                if (tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()] != null)
                                                    tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].Remove();

                                                //'checking for Is Line Item exixsted.
                                                if (GetLineItemStatus() == true)
                                                {
                                                    //For Graph_L wrong records clearing
                                                    sQuery = "Select FlowCharacteristicsID From Selection Where " +
                                                             "LineItemID =" + ValveConfigStore.Instance().CurrentLineItem.ToString();
                                                    // FlowCharacteristicsID is compared as text. Any
                                                    // value other than "100" clears the item's Graph_L
                                                    // rows, so a stored item keeps them only when that
                                                    // value is exactly "100".
                                                    if (clsObjectClass.objclsCommon.GetQueryValue(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString).ToString() != "100")
                                                    {
                                                        // The id is joined into the SQL text as an integer
                                                        // string, for example "Delete From Graph_L Where
                                                        // LineItemID = 7", and runs against the temp
                                                        // database.
                                                        sQuery = " Delete  From Graph_L Where LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString();
                                                        clsObjectClass.objclsCommon.ExecuteQuery(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                                                    }
                                                }
                                                else
                                                {
                                                    // When the item has no stored line, all of its
                                                    // Graph_L rows are removed from the temp database
                                                    // with no further check.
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
                            }

                            #endregion

                        }

                        //To change the status of globalValue to false if saved
                        ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
                        // These flags are cleared after every answer except Cancel and the blocked
                        // calculation returns, including No, so the same edits are not offered for
                        // saving again.
                        ValveConfigStore.Instance().IsActuatorValuesChanged = false;
                        ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                        ValveConfigStore.Instance().IsItemInfoValueChanged = false;
                        ValveConfigStore.Instance().IsMaterialValuesChanged = false;
                        ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                        clsObjectClass.objclmelvoLinVeriables.bCheckActuatorForm = false;
                    }
                    else
                    {
                        // When no save prompt was due, a false result here still stops creation
                        // before the database is read.
                        if (CheckBeforeSaving2() == false)
                        {
                            return;
                        }
                    }

                    try
                    {
                    // The connection is opened only if it is not already open, and the finally
                    // block closes it even when a query throws; the outer catch then reports the
                    // exception.
                    if (!(objTempConn.State == ConnectionState.Open))
                    {
                        //Make sure connection is open.
                        objTempConn.Open();
                    }
                    //Take Max Lineitem and Rank from Lineitem For Ranking Purpose

                    sQuery = "Select MAX(LineItemID) FROM LineIndex";
                    // MAX over an empty LineIndex table returns DBNull, which is mapped to 0, so
                    // an empty table gives the new item id 1 and rank 1. With MAX(LineItemID) = 12
                    // and MAX(Rank) = 5, the new item gets CurrentLineItem 13, Rank 6 and the node
                    // "#6-[0]".
                    iCurLineItemID = Convert.ToInt32((clsObjectClass.objclsCommon.GetQueryValue(sQuery, objTempConn)) == DBNull.Value ? 0 : (clsObjectClass.objclsCommon.GetQueryValue(sQuery, objTempConn)));
                    sQuery = "Select MAX(Rank) FROM LineIndex";
                    iCurLineItemRank = Convert.ToInt32((clsObjectClass.objclsCommon.GetQueryValue(sQuery, objTempConn)) == DBNull.Value ? 0 : (clsObjectClass.objclsCommon.GetQueryValue(sQuery, objTempConn)));

                    // Rank is written here before the tree is refreshed, and written again with
                    // the same value once the node exists.
                    ValveConfigStore.Instance().Rank = (iCurLineItemRank + 1);

                    }
                    finally
                    {
                        //' SP : Do not Open and close connection in a loop ( Add New)
                        objTempConn.Close();
                    }

                    // The new node is appended after RefreshTree, so it is the last child of the
                    // root, which the selection at the end of this branch relies on.
                    RefreshTree();

                    string sTempItemBodyNo;
                    // The key comes from the rank, not the id. This one string becomes the node
                    // Name, the node Text and LineItemDescription, and later lookups by key depend
                    // on all three matching.
                    sTempItemBodyNo = "#" + (iCurLineItemRank + 1).ToString() + "-[0]";

                    TreeNode childNode = new TreeNode();

                    childNode.Text = sTempItemBodyNo;
                    childNode.Name = sTempItemBodyNo;
                    // sPriviousNode is set to the new key so the new item counts as the previously
                    // selected node.
                    sPriviousNode = sTempItemBodyNo;

                    tvw_ProjInfo.Nodes[0].Nodes.Add(childNode);
                    tvw_ProjInfo.Nodes[0].Nodes[sTempItemBodyNo].ContextMenuStrip = ctxtLineItem;

                    // Id and rank are each advanced from their own maximum, so they differ
                    // whenever LineIndex ids and ranks have drifted apart.
                    ValveConfigStore.Instance().CurrentLineItem = iCurLineItemID + 1;
                    ValveConfigStore.Instance().Rank = iCurLineItemRank + 1;
                    ValveConfigStore.Instance().LineItemDescription = sTempItemBodyNo.Trim();
                    //When we click on new item we automaticaly set procuct type as 101
                    //means cydetra and enable other product field and also set current product type.
                    clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType = 101;
                    // G_bIsNavigating is true only while the brand combo is set to 101, the same
                    // product value held in G_iProductType and later in ProductID.
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                    cboBrand.SelectedValue = 101;
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;
                    // Each new item gets a fresh GUID, even when an earlier unsaved item was
                    // abandoned.
                    ValveConfigStore.Instance().LineItemGUID = Guid.NewGuid().ToString();

                    //All Selected Values should be Nil
                    ValveConfigStore.Instance().PrevMCU = 0;
                    // All Prev selection ids are zeroed and both torque strings emptied, so no
                    // choice from the previously active item carries over to the new one.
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
                    //chkbox for actuator clicked of reset to false.
                    clsObjectClass.objfrmActuator.bIsPrevCalculated = false;

                    // The Previous material and series ids are reset as well, alongside the Prev
                    // values above.
                    ValveConfigStore.Instance().PreviousBodyMaterialID = 0;
                    ValveConfigStore.Instance().PreviousSeatMaterialID = 0;
                    ValveConfigStore.Instance().PreviousMValveSeriesID = 0;

                    // The same status string is assigned in the empty-tree branch and again near
                    // its end.
                    clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";


                    // ConfigStatus takes the result of InvalidateLineItem, and the node shows
                    // image 1 in both selected and unselected states.
                    ValveConfigStore.Instance().ConfigStatus = InvalidateLineItem();
                    tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].SelectedImageIndex = 1;
                    tvw_ProjInfo.Nodes[0].Nodes[ValveConfigStore.Instance().LineItemDescription.Trim()].ImageIndex = 1;

                    //clearing accessory
                    clsObjectClass.objfrmAccessories.ClearAccessory();

                    //Clear sizing Selection
                    clsObjectClass.objfrmSizingSelection.Add_NewLineItem();

                    // Material is reinitialised after the accessories and sizing selection are
                    // cleared, and all of this happens before the forms are hidden.
                    clsObjectClass.objfrmMaterial.InitializeForm();

                    //'Hide the Currently displaying form
                    clsObjectClass.objfrmItemInfo.Hide();
                    // Every other item form is hidden so that only the sizing selection form
                    // remains visible in the panel.
                    clsObjectClass.objfrmProjectInfo.Hide();
                    clsObjectClass.objfrmActuator.Hide();
                    clsObjectClass.objfrmAccessories.Hide();
                    clsObjectClass.objfrmMaterial.Hide();

                    //'Display the Selection Form for the New Item
                    clsObjectClass.objfrmSizingSelection.Show();

                    //'This code is to remove the existing scrollbars and set it to the desired position
                    splitContainer_MDI.Panel2.AutoScrollMargin = new Size(0, 0);
                    // With the scroll margin zeroed and the location set to (0,0), the form sits
                    // at the panel's top-left corner, and BringToFront puts it above the hidden
                    // forms.
                    clsObjectClass.objfrmSizingSelection.Location = new System.Drawing.Point(0, 0);
                    clsObjectClass.objfrmSizingSelection.BringToFront();

                    clsObjectClass.objfrmItemFactoryNotes.Hide();
                    // This string is what the form-name checks at the top of the method compare
                    // against on the next call.
                    ValveConfigStore.Instance().CurrentFormName = "frmSizingSelection";
                    //Added to clear the Actuator field values
                    clsObjectClass.objfrmActuator.ClearActuator();
                    // The actuator fields are cleared first, and then SetStoreValues runs for the
                    // actuator with true.
                    SetStoreValues(true, "Actuator");

                    // The last child of the root is the node appended above, so the new item
                    // becomes the selected node.
                    tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[tvw_ProjInfo.Nodes[0].Nodes.Count - 1];

                    // The sizing form's activation routine runs after the node is selected, so it
                    // works against the new item's store values.
                    clsObjectClass.objfrmSizingSelection.frmSizingSelection_Activated();


                    //'Clears all the selected values in the iteminfo screen
                    clsObjectClass.objfrmItemInfo.ClearItemInfo();

                    // Actuator type, fail position, model and operator ids are zeroed only when no
                    // valve series is set in the store.
                    if (ValveConfigStore.Instance().ValveSeriesID == 0)
                    {
                        ValveConfigStore.Instance().ActTypeID = 0;
                        ValveConfigStore.Instance().ActFailPositionID = 0;
                        ValveConfigStore.Instance().ActModelID = 0;
                        ValveConfigStore.Instance().ActOperatorID = 0;
                    }

                    // The accessory filled flag is reset so the new item starts without accessory
                    // data marked as entered.
                    ValveConfigStore.Instance().IsAccessoryFilled = false;

                    if (clsObjectClass.objfrmSizingSelection == null)
                        clsObjectClass.frmSizingSelection_Instance();

                    //To intimate the Graph form on LineItem Change
                    clsObjectClass.objfrmItemInfo.checkiteminfo = false;

                    //'Changes for Graph Image

                    SetDefaultImages();
                    //'Changes ends

                    //'To clear Item FactoryNotes
                    clsObjectClass.objfrmItemFactoryNotes.FillGridView();

                    //to bind with tabcontrol header label
                    clsObjectClass.objfrmItemFactoryNotes.setItemfactoryNotes();
                    // The factory note change flag is cleared last, after the notes grid is
                    // refilled and the tab header is set.
                    ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                }
                else if (tvw_ProjInfo.Nodes[0].Nodes.Count == 0)
                {
                    /*
                     For every New Item created this block will be executed, if a first Time user is running the application then the lineitems count for the project will be zero
                     in such a case this new item block will be eithoptional or mandatory for user to preform.
                     
                     */
                    if (ValveConfigStore.Instance().CurrentFormName == "frmUserPreferences")
                    {
                        // This repeats the preference save prompt from the other branch, but
                        // without CheckBeforeSaving or a line-item prompt, because the tree holds
                        // no item to save.
                        if (clsObjectClass.objclmelvoLinVeriables.IsPref ? clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData : clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData)
                        {
                            if (ValveConfigStore.Instance().CurrentFormName != "frmProjectInfo")
                            {
                                if (frmMsgBox.Show("Do you want to save the changes....?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Question) == DialogResult.Yes)
                                {
                                    //for Tube and fitting proj calculation type

                                    if (cboCalculationType.DataSource != null)
                                    {
                                        // A nonzero calculation type blocks the preference save
                                        // here too, and the call ends with no node added.
                                        if (cboCalculationType.SelectedIndex != 0)
                                        {
                                            frmMsgBox.Show("Please calculate before saving or Change calculation type. ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                            return;
                                        }
                                    }

                                    //To Save the User Prefrences Seeting values
                                    clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                                }
                            }
                        }
                    }
                    // The first item always gets the key "#1-[0]" with id 1 and rank 1, and no
                    // LineIndex query is made.
                    string sTempItemBodyNo = "#1" + "-[0]";

                    TreeNode childNode = new TreeNode();

                    childNode.Name = sTempItemBodyNo;
                    childNode.Text = sTempItemBodyNo;

                    // The node key and label are the same string, so the key lookups just below
                    // find the node just added.
                    tvw_ProjInfo.Nodes[0].Nodes.Add(childNode);
                    tvw_ProjInfo.Nodes[0].Nodes[sTempItemBodyNo].ContextMenuStrip = ctxtLineItem;

                    //To initialize the Product type to flow tech
                    clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType = 101;
                    // As in the other branch, the navigating flag is raised only while the brand
                    // combo takes product 101.
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                    cboBrand.SelectedValue = 101;
                    clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;
                    // These values are fixed rather than derived, because this branch runs only
                    // when the tree shows no line item.
                    ValveConfigStore.Instance().CurrentLineItem = 1;
                    ValveConfigStore.Instance().Rank = 1;
                    ValveConfigStore.Instance().LineItemDescription = sTempItemBodyNo.Trim();
                    sPriviousNode = sTempItemBodyNo;
                    //To Assign LineItemGUID
                    ValveConfigStore.Instance().LineItemGUID = Guid.NewGuid().ToString();
                    // The Prev selection values are zeroed here too, so the first item starts with
                    // no carried-over choices.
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
                    ValveConfigStore.Instance().PrevRatingID = 0;

                    //chkbox for actuator clicked of reset to false.
                    clsObjectClass.objfrmActuator.bIsPrevCalculated = false;

                    // This is the same status string used in the other branch, assigned before the
                    // node images are set.
                    clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";

                    // The image indexes are set through the literal key, since LineItemDescription
                    // already holds that same string.
                    tvw_ProjInfo.Nodes[0].Nodes[sTempItemBodyNo].SelectedImageIndex = 1;
                    tvw_ProjInfo.Nodes[0].Nodes[sTempItemBodyNo].ImageIndex = 1;

                    // In this branch the form clears run after ConfigStatus is set; the other
                    // branch clears accessories and sizing earlier.
                    ValveConfigStore.Instance().ConfigStatus = InvalidateLineItem();
                    //'Hide the Currently displaying form
                    clsObjectClass.objfrmItemInfo.Hide();
                    clsObjectClass.objfrmProjectInfo.Hide();
                    clsObjectClass.objfrmActuator.Hide();
                    clsObjectClass.objfrmAccessories.Hide();
                    clsObjectClass.objfrmMaterial.Hide();
                    // Sizing is prepared for a new item before the form is shown, which differs
                    // from the other branch where it runs before the material form is initialised.
                    clsObjectClass.objfrmSizingSelection.Add_NewLineItem();

                    clsObjectClass.objfrmSizingSelection.Show();

                    //'This code is to remove the existing scrollbars and set it to the desired position
                    splitContainer_MDI.Panel2.AutoScrollMargin = new Size(0, 0);
                    // The form is placed at the panel origin and brought to the front, as in the
                    // other branch.
                    clsObjectClass.objfrmSizingSelection.Location = new System.Drawing.Point(0, 0);
                    clsObjectClass.objfrmSizingSelection.BringToFront();

                    clsObjectClass.objfrmItemFactoryNotes.Hide();
                    // CurrentFormName now points to the sizing selection form for the next call's
                    // screen checks.
                    ValveConfigStore.Instance().CurrentFormName = "frmSizingSelection";

                    //' To stop trigering the event for the combo selection.

                    IsToBeSaved = false;
                    tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[tvw_ProjInfo.Nodes[0].Nodes.Count - 1];
                    IsToBeSaved = true;

                    // The sizing form's activation routine runs after the new node is selected.
                    clsObjectClass.objfrmSizingSelection.frmSizingSelection_Activated();

                    //'Clears all the selected values in the iteminfo screen
                    clsObjectClass.objfrmItemInfo.ClearItemInfo();

                    //'To clear Item factoryNotes in case of New Item Created
                    if (clsObjectClass.objfrmItemFactoryNotes == null)
                        clsObjectClass.frmItemFactoryNotes_Instance();

                    //To clear Dataset Also
                    clsObjectClass.objfrmItemFactoryNotes.clearItemFactoryNotes();
                    // Factory notes are cleared both in the store's own DataTable and in the
                    // "ItemFactoryNotes" table of GlobalDataSet. A missing table name makes Tables
                    // return null, and Clear then throws into the outer catch.
                    ValveConfigStore.Instance().dtFactoryNotes.Clear();
                    ValveConfigStore.Instance().GlobalDataSet.Tables["ItemFactoryNotes"].Clear();

                    clsObjectClass.objfrmItemFactoryNotes.setItemfactoryNotes();

                    // Actuator ids are zeroed only when no valve series is set, matching the other
                    // branch.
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

                    //For removing Sizing data for the new lineitem
                    clsObjectClass.objfrmSizingSelection.ClearSizing();
                    //Bindcombo
                    clsObjectClass.objfrmSizingSelection.fnUserPreferencesLoad();
                    // The same item info marker is cleared in the other branch, so both branches
                    // leave it false for a new item.
                    clsObjectClass.objfrmItemInfo.checkiteminfo = false;



                    //'To set default image on New ITem Creation
                    SetDefaultImages();
                    //'Changes ends

                    clsObjectClass.objfrmAccessories.ClearAccessory();

                    //To set currentlineitem to one instead of checking with project existed or not.
                    ValveConfigStore.Instance().CurrentLineItem = 1;

                    // The change flags are reset unconditionally here, because this branch offers
                    // no line-item save.
                    ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
                    ValveConfigStore.Instance().IsActuatorValuesChanged = false;
                    ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                    ValveConfigStore.Instance().IsItemInfoValueChanged = false;
                    ValveConfigStore.Instance().IsMaterialValuesChanged = false;
                    ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                    clsObjectClass.objclmelvoLinVeriables.bCheckActuatorForm = false;
                    // The status string is assigned again after the form clears, with the same
                    // value as before.
                    clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";

                }

                // Every new item starts with a quantity of 1.
                txtQuatity.Text = "1";


                // The item settings panel is enabled and expanded for the new item.
                cpnl_itemsett.Enabled = true;
                cpnl_itemsett.Collapse = false;

                //to make treeview default selection to the last node
                tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0].Nodes[tvw_ProjInfo.Nodes[0].Nodes.Count - 1];
                iCurLineItemID = ValveConfigStore.Instance().CurrentLineItem;
                BoldSSLinkLable();

                // The logo shown matches product 101, which is also written to ProductID.
                picBrand.Image = (System.Drawing.Image)global::MelvaRo.Properties.Resources.Cydetra_Logo;
                ValveConfigStore.Instance().ProductID = 101;

                //' To enable the Links
                EnableLinkLables();
                // The links and item controls are enabled for the new item.
                EnableItemControls();

                // In the existing-items path this is the second RefreshTree call, and it now runs
                // with the new node in the tree.
                RefreshTree();

                // The flags are cleared again after all the form clears above, so only edits made
                // after this point count as changes.
                ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
                ValveConfigStore.Instance().IsActuatorValuesChanged = false;
                ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                ValveConfigStore.Instance().IsItemInfoValueChanged = false;
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                // Setting G_bNewLineItem marks the item as unsaved. That alone is enough for the
                // next call to consider the save prompt in the existing-items branch.
                clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem = true;
                clsObjectClass.objclmelvoLinVeriables.bCheckActuatorForm = false;
                cboBrand.Enabled = true;
                // The material selection guide menu is turned off for a new item, while the brand
                // combo is turned on.
                materialSelectionGuideToolStripMenuItem.Enabled = false;

                //Initializing the custom graph data table table
                InitialiseCustomGraphTable();
            }
            catch (Exception ex)
            {
                // The message starts with the form and method name so the report shows where the
                // exception was caught.
                frmMsgBox.Show("frmMDIMain : ballValveToolStripMenuItem_Click -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion
    }
}
