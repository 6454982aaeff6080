/*
 * Handles brand changes and two menu actions in the main MDI window. DisableBrandCombo selects the
 * saved brand with the shared navigating flag raised, so the brand handler applies it silently,
 * and then locks the combo. The brand handler applies a brand silently while that flag is set.
 * Otherwise it may ask for confirmation, and on Yes it resets the current line item, deletes its
 * temp rows, clears the child forms and switches to sizing selection. fileMenu_Click runs the
 * current form's leave logic, and ProjectPreferences_Click offers to save before opening
 * preferences in project mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using C1.Win.C1Command;
using C1.Win.C1Input;
using SSizing;
using MelvaRo.Classes;

namespace MelvaRo
{
    public partial class MDIMain : System.Windows.Forms.Form
    {
        #region Brand Combo
        /// <summary>
        /// Selects the brand stored in UserPreferences, then disables the combo so the brand cannot
        /// be changed from this window. Any exception, such as a failed query or conversion, is
        /// shown in an error box and not rethrown.
        /// </summary>
        public void DisableBrandCombo()
        {
            try
            {
                sQuery = "Select UP_Brand From UserPreferences ";

                // The query result goes through Convert.ToInt32, so a non-numeric value throws and
                // ends in the catch below.
                int BranID = Convert.ToInt32(clsObjectClass.objclsCommon.GetQueryValue(
                    sQuery, clsObjectClass.objclmelvoLinVeriables.sMydocConnString));

                // With G_bIsNavigating raised before SelectedValue is set,
                // cboBrand_SelectedIndexChanged takes its silent branch. The logo and brand ID are
                // updated without the unsaved-changes prompt or the line item reset.
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;

                cboBrand.SelectedValue = BranID;

                // Lowered straight after, so later user changes go through the confirmation path
                // again.
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;

                cboBrand.Enabled = false;
            }
            catch (Exception ex)
            {
                Forms.frmMsgBox.Show("frmMDIMain : DisableBrandCombo -" + ex.Message, Forms.frmMsgBox.Buttons.OK,
                    Forms.frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Runs on every brand change, and G_bIsNavigating picks the path. When it is set, the
        /// brand is applied silently. Otherwise the user may be asked to confirm: Yes resets the
        /// line item and clears all child forms, while No puts the combo back to spreviousbrand.
        /// </summary>
        private void cboBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // this is to avoid multiple event calling of cboBrand_SelectedIndexChanged
                if (cboBrand.SelectedIndex > -1)
                {
                    // spreviousbrand holds the last applied brand as a string. If the combo shows
                    // that same value, the event is a repeat, for example from the combo being
                    // reset after a declined change, and nothing is done.
                    if (spreviousbrand == cboBrand.SelectedValue.ToString())
                    {
                        return;
                    }
                }

                if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating)
                {
                    // On the preferences or project info screens with no line items under the
                    // project root, the flag is raised so the change is applied without a prompt.
                    // Nodes[0] needs a root node, or it throws into the catch.
                    if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmUserPreferences" ||
                        melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmProjectInfo")
                    {
                        if (tvw_ProjInfo.Nodes[0].Nodes.Count == 0)
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                    }
                }

                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating)
                {
                    if (cboBrand.SelectedIndex > -1)
                    {
                        // The brand is written as a string to the globals object and as an int to
                        // the store; Convert.ToInt32 throws if the value is not numeric.
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sBrandId = cboBrand.SelectedValue.ToString();
                        melvoLin.ValveConfigStore.Instance().BrandID = Convert.ToInt32(cboBrand.SelectedValue);
                        clsObjectClass.objfrmSizingSelection.isFromTemperaturePressure = true;
                        clsObjectClass.objfrmSizingSelection.isFromTemperaturePressure = false;

                        // Brand 101 shows its logo and the "Ball Valves" label and sets
                        // G_iProductType to 101; brand 102 does the same for "Butterfly Valves".
                        // Any other ID leaves logo, label and product type as they were.
                        if (melvoLin.ValveConfigStore.Instance().BrandID == 101)
                        {
                            picBrand.Image = Properties.Resources.Cydetra_Logo;
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType = 101;
                            lblValveName.Text = "Ball Valves";
                        }
                        else if (melvoLin.ValveConfigStore.Instance().BrandID == 102)
                        {
                            picBrand.Image = Properties.Resources.calrivan_logo;
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType = 102;
                            lblValveName.Text = "Butterfly Valves";
                        }

                        // While IsChangeCancel is still true from a declined change, this path
                        // does not re-show the sizing form. The flag is cleared only at the end of
                        // a confirmed change.
                        if (!IsChangeCancel)
                        {
                            if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmSizingSelection")
                            {
                                clsObjectClass.objfrmSizingSelection.Show();
                                clsObjectClass.objfrmSizingSelection.frmSizingSelection_Activated();
                            }
                        }

                        // setting previous value in case of cross calling of cboBrand_SelectedIndexChanged event
                        spreviousbrand = cboBrand.SelectedValue.ToString();
                    }
                    // Lowered here only when the project has no line items, the case in which this
                    // handler raised the flag itself. When line items exist, the flag stays as the
                    // caller set it.
                    if (tvw_ProjInfo.Nodes[0].Nodes.Count == 0)
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;

                    return;
                }

                // dresult starts as Yes, so when nothing has changed the new brand is applied
                // without asking.
                DialogResult dresult = System.Windows.Forms.DialogResult.Yes;

                // Any child-form change flag, both preference flags together, or GetLineItemStatus
                // triggers the prompt. So does a series combo not on "Initial Calculation".
                // BrandID still holds the outgoing brand here, because it is updated only after
                // confirmation, so the series check uses the old brand's combo.
                if (melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged || melvoLin.ValveConfigStore.Instance().IsItemFactoryNoteChanged
                    || melvoLin.ValveConfigStore.Instance().IsMaterialValuesChanged || (clsObjectClass.objfrmSizingSelection.cboCalrivanValveSeries.Text != "Initial Calculation" && melvoLin.ValveConfigStore.Instance().BrandID == 102) ||
                    (clsObjectClass.objfrmSizingSelection.cboValveSeries.Text != "Initial Calculation" && melvoLin.ValveConfigStore.Instance().BrandID == 101) ||
                    melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged || melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged || (clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData && clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData) ||
                    GetLineItemStatus())
                {
                    dresult = Forms.frmMsgBox.Show("Your current valve selection and all previous revisions will be lost. Do you want to continue?", Forms.frmMsgBox.Buttons.YesNo, Forms.frmMsgBox.Icons.Question);
                }
                else
                    dresult = System.Windows.Forms.DialogResult.Yes;

                if (dresult == System.Windows.Forms.DialogResult.Yes)
                {
                    // Set to true before the reset; this method never sets it back to false.
                    bIsFromBrandCombo = true;
                    if (cboBrand.SelectedIndex > -1)
                    {
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sBrandId = cboBrand.SelectedValue.ToString();
                        melvoLin.ValveConfigStore.Instance().BrandID = Convert.ToInt32(cboBrand.SelectedValue);

                        if (melvoLin.ValveConfigStore.Instance().BrandID == 101)
                        {
                            picBrand.Image = Properties.Resources.Cydetra_Logo;
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType = 101;
                            lblValveName.Text = "Ball Valves";
                        }
                        else if (melvoLin.ValveConfigStore.Instance().BrandID == 102)
                        {
                            picBrand.Image = Properties.Resources.calrivan_logo;
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType = 102;
                            lblValveName.Text = "Butterfly Valves";
                        }
                        // ProductID copies G_iProductType, so for a brand other than 101 or 102 it
                        // keeps the previous brand's product type.
                        melvoLin.ValveConfigStore.Instance().ProductID = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType;

                        if (!IsNewProjectCreated)   //To avoid delete lineitem during new project creation.
                        {
                            string linedesc = melvoLin.ValveConfigStore.Instance().LineItemDescription.Trim();
                            string[] linedescArry;
                            string Revsionlineitem;
                            // The description is cut at its first '-' and "-[0]" is appended. For
                            // example, "Item 3-[2]" becomes "Item 3-[0]". A description without
                            // '-' keeps its whole trimmed text before "-[0]".
                            linedescArry = linedesc.Split('-');
                            Revsionlineitem = linedescArry[0];

                            melvoLin.ValveConfigStore.Instance().LineItemDescription = Revsionlineitem + "-[0]";
                            if (tvw_ProjInfo.SelectedNode != null)
                            {
                                // Text and Name are both set to the new description.
                                // ProjectPreferences_Click later finds this node by name using the
                                // trimmed description.
                                tvw_ProjInfo.SelectedNode.Text = melvoLin.ValveConfigStore.Instance().LineItemDescription.Trim();
                                tvw_ProjInfo.SelectedNode.Name = melvoLin.ValveConfigStore.Instance().LineItemDescription.Trim();

                                // For every GlobalDataSet table except ServiceCondition, the
                                // current line item's rows are deleted from the temp database, so
                                // service conditions are kept. Each table name is used as the SQL
                                // table, which needs a LineItemID column.
                                foreach (DataTable dt in melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables)
                                {
                                    sQuery = string.Empty;
                                    if (dt.TableName != "ServiceCondition")
                                    {
                                        sQuery = "DELETE FROM " + dt.TableName + " WHERE  LineItemID = " + melvoLin.ValveConfigStore.Instance().CurrentLineItem;
                                        clsObjectClass.objclsCommon.ExecuteQuery(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                                    }
                                }

                                // After its stored rows are deleted, the line item is flagged as
                                // new.
                                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bNewLineItem = true;
                            }
                        }

                        // If sizing selection is already current, it is only re-shown and
                        // reactivated. Otherwise the next block hides the other child forms and
                        // switches to it. A null CurrentFormName skips both blocks.
                        if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmSizingSelection")
                        {
                            clsObjectClass.objfrmSizingSelection.Show();
                            clsObjectClass.objfrmSizingSelection.frmSizingSelection_Activated();
                        }

                        if (melvoLin.ValveConfigStore.Instance().CurrentFormName != "frmSizingSelection" && melvoLin.ValveConfigStore.Instance().CurrentFormName != null)
                        {
                            clsObjectClass.objfrmItemInfo.Hide();
                            clsObjectClass.objfrmProjectInfo.Hide();
                            clsObjectClass.objfrmActuator.Hide();
                            clsObjectClass.objfrmAccessories.Hide();
                            clsObjectClass.objfrmMaterial.Hide();
                            clsObjectClass.objfrmSizingSelection.Show();
                            clsObjectClass.objfrmSizingSelection.frmSizingSelection_Activated();
                            BoldSSLinkLable();

                            // A zero scroll margin and location (0,0) place the sizing form at the
                            // top left of the right panel. CurrentFormName is then updated so
                            // later handlers treat sizing as active.
                            splitContainer_MDI.Panel2.AutoScrollMargin = new Size(0, 0);
                            clsObjectClass.objfrmSizingSelection.Location = new Point(0, 0);
                            clsObjectClass.objfrmSizingSelection.BringToFront();
                            clsObjectClass.objfrmItemFactoryNotes.Hide();
                            melvoLin.ValveConfigStore.Instance().CurrentFormName = "frmSizingSelection";
                            EnableItemControls();
                        }

                        // Each child form is cleared, and every Prev* value in the store is reset
                        // to zero or empty, so stored earlier selections start fresh for the new
                        // brand.
                        clsObjectClass.objfrmAccessories.ClearAccessory();
                        clsObjectClass.objfrmActuator.ClearActuator();
                        clsObjectClass.objfrmSizingSelection.ClearSelection();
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
                        clsObjectClass.objfrmItemInfo.ClearItemInfo();
                        melvoLin.ValveConfigStore.Instance().OrderCode = "";
                        clsObjectClass.objfrmSizingSelection.txtCalrivanCode.Clear();
                        melvoLin.ValveConfigStore.Instance().RevisionComments = "";

                        clsObjectClass.objfrmMaterial.clearCalrivanMaterialForm();
                        clsObjectClass.objfrmItemFactoryNotes.clearItemFactoryNotes();
                        melvoLin.ValveConfigStore.Instance().dtFactoryNotes.Clear();
                        SetDefaultImages();

                        // The same status string goes into the first Lineindex row and into
                        // StatusChar so both hold the same value. The row count check avoids
                        // indexing an empty table.
                        if(melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["Lineindex"].Rows.Count > 0)
                            melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["Lineindex"].Rows[0]["StatusChars"] = "0 1 1 1 1 1";
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.StatusChar = "0 1 1 1 1 1";

                        //Set the accessory ribbon button as the current brand, upon brand change.
                        if (melvoLin.ValveConfigStore.Instance().BrandID == 101)
                        {
                            // Brand IDs other than 101 and 102 leave the accessory controls as
                            // they were.
                            clsObjectClass.objfrmAccessories.ShowControlsForElsaTo();
                        }
                        else if (melvoLin.ValveConfigStore.Instance().BrandID == 102)
                        {
                            clsObjectClass.objfrmAccessories.ShowControlsForCalrivan();
                        }
                        melvoLin.ValveConfigStore.Instance().IsAccessoryFilled = false;

                    }
                }
                // On No, the combo is set back to spreviousbrand with the navigating flag raised.
                // The re-entered handler sees the value equal to spreviousbrand and returns at
                // once, so nothing is reset.
                if (dresult == System.Windows.Forms.DialogResult.No)
                {
                    IsChangeCancel = true;
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                    cboBrand.SelectedValue = Convert.ToInt32(spreviousbrand);
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;

                    return;
                }
                // Cancel is handled exactly like No: the previous brand is restored and the method
                // returns.
                if (dresult == System.Windows.Forms.DialogResult.Cancel)
                {
                    IsChangeCancel = true;
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = true;
                    cboBrand.SelectedValue = Convert.ToInt32(spreviousbrand);
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsNavigating = false;

                    return;
                }

                // Reached only when dresult is Yes. The new brand becomes spreviousbrand and all
                // change flags are cleared, so the next change prompts only if something is edited
                // again, GetLineItemStatus is true or a series combo is not on "Initial
                // Calculation".
                spreviousbrand = Convert.ToString(cboBrand.SelectedValue);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.IsCurrentNodeChange = false;
                IsChangeCancel = false;
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = false;
                melvoLin.ValveConfigStore.Instance().IsItemFactoryNoteChanged = false;
                melvoLin.ValveConfigStore.Instance().IsMaterialValuesChanged = false;
                melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged = false;
                melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged = false;
                melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData = false;
                clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData = false;
            }
            catch (Exception ex)
            {
                Forms.frmMsgBox.Show("frmMDIMain : cboBrand_SelectedIndexChanged -" + ex.Message, Forms.frmMsgBox.Buttons.OK,
                    Forms.frmMsgBox.Icons.Error);
            }
        }
        #endregion Brand Combo
	
		#region Menu Strip Item Click

        /// <summary>
        /// Marks "Project" as the clicked menu item, checks the other forms, then calls the leave
        /// handler of the current child form. A CurrentFormName matching none of the six names does
        /// nothing more.
        /// </summary>
        private void fileMenu_Click(object sender, EventArgs e)
        {
            try
            {
                MenuStripItem = "Project";
                // When another form fails validation, no leave handler runs.
                if (!IsOtherFormsValid())
                    return;
                
                if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmAccessories")
                {
                    clsObjectClass.objfrmAccessories.tabAccessory_Leave(sender, e);
                }
                else if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmSizingSelection")
                {
                    clsObjectClass.objfrmSizingSelection.tabSizing_Leave(sender, e);
                }
                else if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmProjectInfo")
                {
                    clsObjectClass.objfrmProjectInfo.tabProjectInformation_Leave(sender, e);
                }
                else if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmItemInfo")
                {
                    clsObjectClass.objfrmItemInfo.frmItemInfo_Leave(sender, e);                    
                }
                else if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmActuator")
                {
                    clsObjectClass.objfrmActuator.docTabActPage_Leave(sender, e);
                    
                }
                else if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmMaterial")
                {
                    clsObjectClass.objfrmMaterial.frmMaterial_Leave(sender, e);                    
                }
            }
            catch (Exception ex)
            {
                Forms.frmMsgBox.Show("frmMDIMain : fileMenu_Click-" + ex.Message, Forms.frmMsgBox.Buttons.OK,
                    Forms.frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Offers to save pending changes, then hides every child form and opens the shared
        /// preferences form in project mode. Cancel, failed validation or a calculation type other
        /// than the first one stops before preferences open.
        /// </summary>
        private void ProjectPreferences_Click(object sender, EventArgs e)
        {
            try
            {
                // The current form name is kept as PreviousFromName before it is replaced with
                // "frmUserPreferences" below.
                melvoLin.ValveConfigStore.Instance().PreviousFromName = melvoLin.ValveConfigStore.Instance().CurrentFormName;
                
                bool proceedSave = false;
                // Saving is offered only when a change flag is set and CheckBeforeSaving passes.
                // Unlike the brand handler, sizing and project info changes count here. If either
                // condition fails, CheckBeforeSaving2 must pass instead.
                if ((melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged || melvoLin.ValveConfigStore.Instance().IsItemFactoryNoteChanged
                    || melvoLin.ValveConfigStore.Instance().IsMaterialValuesChanged
                    || melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged || melvoLin.ValveConfigStore.Instance().IsItemInfoValueChanged || melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged || melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged
                    || clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData) &&
                    CheckBeforeSaving())
                {
                    proceedSave = true;
                }
                if (proceedSave)
                {

                    if (GetLineItemStatus())
                    {
                        // RevisionSave asks the question and sets msgRevisionResult. Yes goes on
                        // to project info and preferences, No reloads project info and clears its
                        // change flag, and Cancel stops.
                        RevisionSave();
                        if (msgRevisionResult == System.Windows.Forms.DialogResult.Yes)
                        {
                            if (cboCalculationType.DataSource != null)
                            {
                                // Any calculation type other than the first entry stops here
                                // without opening preferences.
                                if (cboCalculationType.SelectedIndex != 0)
                                {
                                    return;
                                }
                            }

                            if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged)
                            {
                                // Project info is saved only if it validates; a failed validation
                                // stops before preferences open.
                                if (!clsObjectClass.objfrmProjectInfo.ValidateProjectInfoData())
                                    return;
                                clsObjectClass.objclsProjectInfo.SaveProjectData();
                            }
                            // checkFlagUserPrefrences runs only when neither preference change
                            // flag is set.
                            if (!clsObjectClass.objclmelvoLinVeriables.UP_IsChangedData && !clsObjectClass.objclmelvoLinVeriables.PP_IsChangedData)
                            clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                        }
                        else if (msgRevisionResult == System.Windows.Forms.DialogResult.No)
                        {
                            clsObjectClass.objfrmProjectInfo.SetData();
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = false;
                        }
                        else if (msgRevisionResult == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // Without line-item status, a plain Yes/No save prompt is used instead of
                        // the revision dialog.
                        DialogResult dr = Forms.frmMsgBox.Show("Do you want to save the Changes ...?",Forms.frmMsgBox.Buttons.YesNo, Forms.frmMsgBox.Icons.Question);
                                                            
                        if (dr == System.Windows.Forms.DialogResult.Yes)
                        {
                            if (cboCalculationType.DataSource !=null )
                            {
                                // With a calculation type other than the first, the user is told
                                // to calculate or change the type, and preferences are not opened.
                                if (cboCalculationType.SelectedIndex != 0)
                                {
                                    Forms.frmMsgBox.Show("Please calculate before saving or Change calculation type. ",Forms.frmMsgBox.Buttons.OK, Forms.frmMsgBox.Icons.Info);
                                    return;
                                }
                            }
                            // The line item is saved only if the project has line items and one is
                            // current (ID not 0).
                            if (tvw_ProjInfo.Nodes[0].Nodes.Count > 0 && melvoLin.ValveConfigStore.Instance().CurrentLineItem!=0)
                            {
                                saveToolStripMenuItem_Click();
                            }
                            if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged)
                            {
                                if (!clsObjectClass.objfrmProjectInfo.ValidateProjectInfoData())
                                    return;
                                clsObjectClass.objclsProjectInfo.SaveProjectData();
                            }
                            clsObjectClass.objfrmUserPreferences.checkFlagUserPrefrences();
                        }
                        else if (dr == System.Windows.Forms.DialogResult.No)
                        {
                            try
                            {
                                int currentLineItemID = melvoLin.ValveConfigStore.Instance().CurrentLineItem;
                                // On No, an unsaved current line item is removed from the tree by
                                // the node named with its trimmed description. CurrentLineItem
                                // becomes 0 and the project root is selected. If no node has that
                                // name, the indexer returns null and Remove throws into the inner
                                // catch.
                                if (tvw_ProjInfo.Nodes[0].Nodes.Count > 0 && !GetLineItemStatus() && currentLineItemID != 0)
                                {
                                    tvw_ProjInfo.Nodes[0].Nodes[melvoLin.ValveConfigStore.Instance().LineItemDescription.Trim()].Remove();  //Added for configurator doesn't delete the sizing node

                                    melvoLin.ValveConfigStore.Instance().CurrentLineItem = 0;
                                    tvw_ProjInfo.SelectedNode = tvw_ProjInfo.Nodes[0];                                        
                                }

                                 clsObjectClass.objfrmProjectInfo.SetData();
                                 melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bProjectInfoChanged = false;                                 
                            }
                            catch (Exception ex)
                            {
                                // Errors here are reported by the inner catch, so the method still
                                // goes on to open preferences.
                                Forms.frmMsgBox.Show("frmMDIMain : preferenceuserToolStripMenuItem_Click -" + ex.Message, Forms.frmMsgBox.Buttons.OK,
                                    Forms.frmMsgBox.Icons.Error);
                            }
                        }
                        else if (dr == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                    }


                } 
                else
                {
                    if (!CheckBeforeSaving2())
                        return;
                }
                // Reached after a save path that did not return, or when CheckBeforeSaving2
                // passes. Link labels and item menus are disabled and all child forms are hidden
                // first.
                DisableLinkLables();
                DisableItemMenus();
                splitContainer_MDI.Panel2.AutoScrollMargin = new Size(0, 0);
                clsObjectClass.objfrmItemFactoryNotes.Hide();
                clsObjectClass.objfrmFactoryNote.Hide();
                clsObjectClass.objfrmSizingSelection.Hide();
                clsObjectClass.objfrmProjectInfo.Hide();
                clsObjectClass.objfrmAccessories.Hide();
                clsObjectClass.objfrmItemInfo.Hide();
                clsObjectClass.objfrmMaterial.Hide();
                clsObjectClass.objfrmActuator.Hide();

                // The shared preferences form is switched to project mode: new tab text,
                // collapsiblePanel2 hidden, IsPref false and IsProjectPrefrences true.
                // ProjectPrefrencesLoad_data then loads its data after Show and Refresh.
                clsObjectClass.objfrmUserPreferences.docTabActPage.Text = "Project Preferences";
                clsObjectClass.objfrmUserPreferences.collapsiblePanel2.Visible = false;
                clsObjectClass.objclmelvoLinVeriables.IsPref = false;
                clsObjectClass.objclmelvoLinVeriables.IsProjectPrefrences = true;
                clsObjectClass.objfrmUserPreferences.Show();
                melvoLin.ValveConfigStore.Instance().CurrentFormName = "frmUserPreferences";
                clsObjectClass.objfrmUserPreferences.Refresh();
                clsObjectClass.objfrmUserPreferences.ProjectPrefrencesLoad_data();
                clsObjectClass.objfrmUserPreferences.Location = new Point(0, 0);
                clsObjectClass.objfrmUserPreferences.BringToFront();
            }
            catch (Exception ex)
            {
                Forms.frmMsgBox.Show("frmMDIMain : ProjectPreferences_Click-" + ex.Message, Forms.frmMsgBox.Buttons.OK,
                    Forms.frmMsgBox.Icons.Error);
            }
        }

		#endregion Menu Strip Item Click
    }
}
