/*
 * Keeps the accessory screen and the shared ValveConfigStore singleton in step. Combo selection
 * handlers copy the chosen IDs into the store and set IsAccessoryValuesChanged. Leave and
 * tab-changing handlers run CheckPnuematicTab or CheckElectricTab on whichever of the first two
 * pages is current. LoadAccessory reads ActTypeID and BrandID from the store. From them it enables
 * or disables the two pages, fills the combos, replays the MfgandModel handlers and sets
 * IsPagedLoaded. IsFromLoading lets the next tab change skip validation once.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1Input;

using melvoLin;
using MelvaRo.Classes;

using System.Data;

using System.Drawing.Imaging;
using Microsoft.Win32;


namespace MelvaRo.Forms
{
    public partial class frmAccessories : System.Windows.Forms.Form
    {
    
	#region Controls Events 
		#region cboRange_LkupValve
        /// <summary>
        /// Stores the selected range ID in the shared store and marks accessory values as changed.
        /// Convert.ToInt32 on a null SelectedValue returns 0, so a cleared combo stores 0. The ID
        /// is written before the flag, so a failed conversion jumps to the catch and leaves the
        /// flag untouched.
        /// </summary>
        private void cboRange_LkupValve_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().RangeID_LkupValve = Convert.ToInt32(cboRange_LkupValve.SelectedValue);
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
            }
            catch (Exception ex)
            {
                // The error is only shown, not rethrown, so the store keeps whatever was assigned
                // before the failing step.
                frmMsgBox.Show("frmAccessories : cboRange_LkupValve_SelectedIndexChanged -" + ex.Message , 
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
		#endregion
		
		#region cboConnection_LkupValve
        /// <summary>
        /// Same pattern as the range handler, writing ConnectionID_LkupValve. A null SelectedValue
        /// stores 0, and a failed conversion leaves IsAccessoryValuesChanged as it was.
        /// </summary>
        private void cboConnection_LkupValve_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().ConnectionID_LkupValve = Convert.ToInt32(cboConnection_LkupValve.SelectedValue);
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboConnection_LkupValve_SelectedIndexChanged -" + ex.Message, 
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
		#endregion
		
		#region cboPosition_LmtSw
        /// <summary>
        /// Sets the changed flag before converting. A SelectedValue that cannot be converted still
        /// marks the values as changed, while PositionID_LmtSw keeps its previous value.
        /// </summary>
        private void cboPosition_LmtSw_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().PositionID_LmtSw = 
                                                     Convert.ToInt32(cboPosition_LmtSw.SelectedValue);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboPosition_LmtSw_SelectedIndexChanged -" + ex.Message , 
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
		#endregion
		
		#region cboSolenoidType_DCS
        /// <summary>
        /// Writes SolenoidTypeID_DCS and then the changed flag, so the flag is raised only after a
        /// successful conversion.
        /// </summary>
        private void cboSolenoidType_DCS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().SolenoidTypeID_DCS = 
                                                     Convert.ToInt32(cboSolenoidType_DCS.SelectedValue);
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboSolenoidType_DCS_SelectedIndexChanged -" + ex.Message, 
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
		#endregion

		#region cboEnclosure_DCS
        /// <summary>
        /// Writes EnclosureID_DCS first and the changed flag second. A cleared combo stores 0
        /// through Convert.ToInt32 on null.
        /// </summary>
        private void cboEnclosure_DCS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().EnclosureID_DCS = 
                                                    Convert.ToInt32(cboEnclosure_DCS.SelectedValue);

                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboEnclosure_DCS_SelectedIndexChanged -" + ex.Message,
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
		#endregion
		
		#region cboType_Slnd
        /// <summary>
        /// Flag first, ID second: a conversion failure still leaves IsAccessoryValuesChanged set to
        /// true.
        /// </summary>
        private void cboType_Slnd_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().TypeID_Slnd = Convert.ToInt32(cboType_Slnd.SelectedValue);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboType_Slnd_SelectedIndexChanged -" + ex.Message, 
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
		#endregion
		
		#region cboType_ServoCtrl
        /// <summary>
        /// Flag first, then TypeID_ServoCtrl. An empty selection stores 0.
        /// </summary>
        private void cboType_ServoCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().TypeID_ServoCtrl = Convert.ToInt32(cboType_ServoCtrl.SelectedValue);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboType_ServoCtrl_SelectedIndexChanged -" + ex.Message,
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
		#endregion
		
		#region cboHVDisplay_PosInd
        /// <summary>
        /// Stores HVDisplayID_PosInd and only then raises the changed flag.
        /// </summary>
        private void cboHVDisplay_PosInd_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().HVDisplayID_PosInd = 
                       Convert.ToInt32(cboHVDisplay_PosInd.SelectedValue);

                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboHVDisplay_PosInd_SelectedIndexChanged -" + ex.Message, 
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
		#endregion

		#region cboAdjPosTarget_PosInd
        /// <summary>
        /// Marks values changed, stores the target ID and then sets the combo's Enabled state from
        /// whether anything is selected.
        /// </summary>
        private void cboAdjPosTarget_PosInd_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().AdjPosTargetID_PosInd = 
                                                     Convert.ToInt32(cboAdjPosTarget_PosInd.SelectedValue);
                // A SelectedIndex of -1 disables the combo, so the user cannot pick from it again.
                // Only a later programmatic selection with index 0 or above, raising this handler
                // again, turns it back on.
                if (cboAdjPosTarget_PosInd.SelectedIndex < 0)
                    cboAdjPosTarget_PosInd.Enabled = false;
                else cboAdjPosTarget_PosInd.Enabled = true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboAdjPosTarget_PosInd_SelectedIndexChanged -" + ex.Message, 
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
		#endregion

		#region cboEnclosure_PosInd
        /// <summary>
        /// Flag first, then EnclosureID_PosInd. A null SelectedValue stores 0.
        /// </summary>
        private void cboEnclosure_PosInd_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().EnclosureID_PosInd = 
                                                 Convert.ToInt32(cboEnclosure_PosInd.SelectedValue);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboEnclosure_PosInd_SelectedIndexChanged -" + ex.Message,
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
		#endregion
		
		#region cboLimitSwitch_Pstnr
        /// <summary>
        /// Stores the limit switch ID and then rebuilds a dependent selection list from the
        /// dependency and attribute tables.
        /// </summary>
        private void cboLimitSwitch_Pstnr_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().LimitSwitchID_Pstnr = 
                                                 Convert.ToInt32(cboLimitSwitch_Pstnr.SelectedValue);

				 // Runs after the store update, so the rebuild sees the new LimitSwitchID_Pstnr.
				 // dtAccDependency is passed by ref, so the callee may replace the table the field
				 // points to. If the conversion above throws, this rebuild is skipped.
				 PopulateDepSelCombo(ref dtAccDependency, "210", "110", "MfgandModel", "LmtSw", dtAttribute);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboLimitSwitch_Pstnr_SelectedIndexChanged -" + ex.Message, 
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion
		
		#region tabAccessory_Leave
        /// <summary>
        /// Validates the page that is current when the tab control loses focus: index 0 with
        /// CheckPnuematicTab, index 1 with CheckElectricTab. Any other index is not checked.
        /// </summary>
        public void tabAccessory_Leave(object sender, EventArgs e)
        {
            try
            {
                if (tabAccessory.SelectedIndex == 0)
                {
                    if (!CheckPnuematicTab())
                    {
                        // A failed check only puts focus back on the page. It does not stop focus
                        // from leaving, unlike SelectedIndexChanging, which can cancel.
                        this.tabAccessory.TabPages[0].Focus();
                    }
                }
                else if (tabAccessory.SelectedIndex == 1)
                {
                    if (!CheckElectricTab())
                    {
                        this.tabAccessory.TabPages[1].Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : tabAccessory_Leave -" + ex.Message,
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
		#endregion

		#region frmAccessories_Leave
        /// <summary>
        /// Same validation as tabAccessory_Leave, run when the whole form loses focus. A failed
        /// check again only refocuses the current page.
        /// </summary>
        public void frmAccessories_Leave(object sender, EventArgs e)
        {
            try
            {
                if (tabAccessory.SelectedIndex == 0)
                {
                    if (!CheckPnuematicTab())
                    {
                        this.tabAccessory.TabPages[0].Focus();
                    }
                }
                else if (tabAccessory.SelectedIndex == 1)
                {
                    if (!CheckElectricTab())
                    {
                        this.tabAccessory.TabPages[1].Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : frmAccessories_Leave -" + ex.Message, 
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }  
		#endregion
		
        #region tabAccessory_SelectedIndexChanging
        /// <summary>
        /// Runs before the tab control switches pages and can veto the switch. Validation is
        /// skipped exactly once when IsFromLoading is set. That flag is then cleared, so every
        /// later change is checked.
        /// </summary>
        private void tabAccessory_SelectedIndexChanging(object sender, C1.Win.C1Command.SelectedIndexChangingEventArgs e)
        {
            try
            {
                // In the loading case the flag is reset in the else branch and the switch is
                // always allowed. In the normal case the current page, not the target page, is
                // checked.
                if (!melvoLin.ValveConfigStore.Instance().IsFromLoading)
                {
                    if (tabAccessory.SelectedIndex == 0)
                    {
                        if (!CheckPnuematicTab())
                        {
                            // Cancelling keeps the user on the pneumatic page until
                            // CheckPnuematicTab returns true. If a check throws, the catch runs
                            // and e.Cancel is not changed by this handler.
                            e.Cancel = true;
                        }
                    }
                    else if (tabAccessory.SelectedIndex == 1)
                    {
                        if (!CheckElectricTab())
                        {
                            e.Cancel = true;
                        }
                    }
                }
                else
                    melvoLin.ValveConfigStore.Instance().IsFromLoading = false;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : tabAccessory_SelectedIndexChanging -" + ex.Message, 
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion
		
		#region cboConnection_Airset
        /// <summary>
        /// Stores the airset connection ID and toggles the free-text box. It then asks the MDI
        /// parent to refresh the accessories status image from InvalidateAccessory().
        /// </summary>
        private void cboConnection_Airset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // An index of -1 stores 0 explicitly instead of converting SelectedValue.
                if (cboConnection_Airset.SelectedIndex != -1)

                    melvoLin.ValveConfigStore.Instance().ConnectionID_Airset = 
                                                         Convert.ToInt32(cboConnection_Airset.SelectedValue);
                else
                    melvoLin.ValveConfigStore.Instance().ConnectionID_Airset = 0;

                // With nothing selected, SelectedValue converts to 0 and takes the else branch.
                // For example, a value of 100 shows the text box, and a value of 5 hides it and
                // clears any typed text so stale input is not kept.
                if (Convert.ToInt32(cboConnection_Airset.SelectedValue) == 100)//for other
                {
                    txtConnection_Airset.Visible = true;
                    txtConnection_Airset.BringToFront();
                }
                else
                {
                    txtConnection_Airset.Visible = false;
                    txtConnection_Airset.Clear();
                }
                // The cast requires the form to be hosted in MDIMain. Any other parent throws
                // InvalidCastException, and a null parent makes the next call throw. Both end in
                // the catch, so the status image is not updated.
                MDIMain objMain = (MDIMain)this.ParentForm;
                // InvalidateAccessory() is evaluated first, and its result is passed as the state
                // for the Accessories image.
                objMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboConnection_Airset_SelectedIndexChanged -" + ex.Message,
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
		#endregion
		#endregion
		
		
        #region LoadAccessory
        /// <summary>
        /// Rebuilds the accessory screen for the current actuator type and brand. The switch
        /// selects pages and combos by ActTypeID, and the brand-specific block after it overrides
        /// part of that result. Each switch branch ends with IsPagedLoaded = true. An exception
        /// stops at the failing step, shows a message and leaves IsPagedLoaded unchanged.
        /// </summary>
        public void LoadAccessory(object sender, System.EventArgs e)
        {
            try
            {
                // The store's ActTypeID is copied into the form's ActTypeId field, and the switch
                // below works on that copy.
                ActTypeId = melvoLin.ValveConfigStore.Instance().ActTypeID;

                // Creates the shared variables object on first use only; later loads skip the call
                // because the instance is no longer null.
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables == null)
                    melvoLin.clmelvoLinVeriables.GetclmelvoLinVariablesInstance();

                // Types 103, 105/107 and 106/108 run the same steps, and 103 differs only by the
                // brand check that enables the tab control. Type 104 sets up only the four
                // non-MfgandModel-pneumatic combos. Type 100 sets up all thirteen. Any other value
                // clears everything.
                switch (ActTypeId)
                {

                    // Page 0 is enabled and page 1 disabled before selecting index 0, so the form
                    // opens on the enabled page.
                    case 103:
                        this.Enabled = true;
                        tabAccessory.TabPages[0].Enabled = true;
                        tabAccessory.TabPages[1].Enabled = false;
                        tabAccessory.SelectedIndex = 0;
                        // Only this branch enables the tab control itself for Control_Components.
                        // For the other branches, the brand block after the switch does this.
                        if(melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Control_Components))
                            tabAccessory.Enabled = true;

                        // Runs before the handler calls below, so each handler sees the combos in
                        // the state PopulateSelCombo leaves them.
                        PopulateSelCombo();

                        // The nine handlers are called directly to apply the current selection of
                        // each combo, as if the user had chosen it.
                        cboMfgandModel_Pstnr_SelectedIndexChanged(cboMfgandModel_Pstnr, e);
                        cboMfgandModel_LmtSw_SelectedIndexChanged(cboMfgandModel_LmtSw, e);
                        cboMfgandModel_Airset_SelectedIndexChanged(cboMfgandModel_Airset, e);
                        cboMfgandModel_DCS_SelectedIndexChanged(cboMfgandModel_DCS, e);
                        cboMfgandModel_LkupValve_SelectedIndexChanged(cboMfgandModel_LkupValve, e);
                        cboMfgandModel_PosInd_SelectedIndexChanged(cboMfgandModel_PosInd, e);
                        cboMfgandModel_Slnd_SelectedIndexChanged(cboMfgandModel_Slnd, e);
                        cboMfgandModel_VolBstr_SelectedIndexChanged(cboMfgandModel_VolBstr, e);
                        cboMfgandModel_VolTank_SelectedIndexChanged(cboMfgandModel_VolTank, e);

                        // The four combos served by page 1 are emptied, so they keep no selection
                        // while that page is disabled.
                        cboMfgandModel_TorqueLmtSw.SelectedIndex = -1;
                        cboMfgandModel_ServoCtrl.SelectedIndex = -1;
                        cboMfgandModel_Heater.SelectedIndex = -1;
                        cboMfgandModel_CtrlStn.SelectedIndex = -1;

                        // Marks the page as loaded. Code outside this method reads the field; here
                        // it is only set.
                        IsPagedLoaded = true;
                        break;

                    // Same steps as case 103 without the brand check on tabAccessory.Enabled.
                    case 105:
                    case 107:
                        this.Enabled = true;
                        tabAccessory.TabPages[0].Enabled = true;
                        tabAccessory.TabPages[1].Enabled = false;
                        tabAccessory.SelectedIndex = 0;

                        PopulateSelCombo();

                        cboMfgandModel_Pstnr_SelectedIndexChanged(cboMfgandModel_Pstnr, e);
                        cboMfgandModel_LmtSw_SelectedIndexChanged(cboMfgandModel_LmtSw, e);
                        cboMfgandModel_Airset_SelectedIndexChanged(cboMfgandModel_Airset, e);
                        cboMfgandModel_DCS_SelectedIndexChanged(cboMfgandModel_DCS, e);
                        cboMfgandModel_LkupValve_SelectedIndexChanged(cboMfgandModel_LkupValve, e);
                        cboMfgandModel_PosInd_SelectedIndexChanged(cboMfgandModel_PosInd, e);
                        cboMfgandModel_Slnd_SelectedIndexChanged(cboMfgandModel_Slnd, e);
                        cboMfgandModel_VolBstr_SelectedIndexChanged(cboMfgandModel_VolBstr, e);
                        cboMfgandModel_VolTank_SelectedIndexChanged(cboMfgandModel_VolTank, e);

                        cboMfgandModel_TorqueLmtSw.SelectedIndex = -1;
                        cboMfgandModel_ServoCtrl.SelectedIndex = -1;
                        cboMfgandModel_Heater.SelectedIndex = -1;
                        cboMfgandModel_CtrlStn.SelectedIndex = -1;

                        IsPagedLoaded = true;
                        break;

                    // Identical to the 105/107 branch; kept as a separate case label pair.
                    case 106:
                    case 108:
                        this.Enabled = true;
                        tabAccessory.TabPages[0].Enabled = true;
                        tabAccessory.TabPages[1].Enabled = false;
                        tabAccessory.SelectedIndex = 0;

                        PopulateSelCombo();

                        cboMfgandModel_Pstnr_SelectedIndexChanged(cboMfgandModel_Pstnr, e);
                        cboMfgandModel_LmtSw_SelectedIndexChanged(cboMfgandModel_LmtSw, e);
                        cboMfgandModel_Airset_SelectedIndexChanged(cboMfgandModel_Airset, e);
                        cboMfgandModel_DCS_SelectedIndexChanged(cboMfgandModel_DCS, e);
                        cboMfgandModel_LkupValve_SelectedIndexChanged(cboMfgandModel_LkupValve, e);
                        cboMfgandModel_PosInd_SelectedIndexChanged(cboMfgandModel_PosInd, e);
                        cboMfgandModel_Slnd_SelectedIndexChanged(cboMfgandModel_Slnd, e);
                        cboMfgandModel_VolBstr_SelectedIndexChanged(cboMfgandModel_VolBstr, e);
                        cboMfgandModel_VolTank_SelectedIndexChanged(cboMfgandModel_VolTank, e);

                        cboMfgandModel_TorqueLmtSw.SelectedIndex = -1;
                        cboMfgandModel_ServoCtrl.SelectedIndex = -1;
                        cboMfgandModel_Heater.SelectedIndex = -1;
                        cboMfgandModel_CtrlStn.SelectedIndex = -1;

                        IsPagedLoaded = true;
                        break;

                    // Fills the combos and then applies the four combos that are not cleared here.
                    // The nine combos handled in the other branches are emptied and disabled.
                    case 104://electric
                        this.Enabled = true;
                        PopulateSelCombo();

                        // The handler runs on the combo's current selection before the first item
                        // is selected. A combo with no items keeps its current index.
                        cboMfgandModel_TorqueLmtSw_SelectedIndexChanged(cboMfgandModel_TorqueLmtSw, e);
                        // Selecting index 0 only when Items.Count > 0 avoids an out-of-range index
                        // on an empty list.
                        if (cboMfgandModel_TorqueLmtSw.Items.Count > 0)
                            cboMfgandModel_TorqueLmtSw.SelectedIndex = 0;
                        cboMfgandModel_ServoCtrl_SelectedIndexChanged(cboMfgandModel_ServoCtrl, e);
                        cboMfgandModel_Heater_SelectedIndexChanged(cboMfgandModel_Heater, e);
                        cboMfgandModel_CtrlStn_SelectedIndexChanged(cboMfgandModel_CtrlStn, e);

                        // Clearing before disabling leaves these combos empty and locked for this
                        // actuator type.
                        cboMfgandModel_Pstnr.SelectedIndex = -1;
                        cboMfgandModel_LmtSw.SelectedIndex = -1;
                        cboMfgandModel_Airset.SelectedIndex = -1;
                        cboMfgandModel_DCS.SelectedIndex = -1;
                        cboMfgandModel_LkupValve.SelectedIndex = -1;
                        cboMfgandModel_PosInd.SelectedIndex = -1;
                        cboMfgandModel_Slnd.SelectedIndex = -1;
                        cboMfgandModel_VolBstr.SelectedIndex = -1;
                        cboMfgandModel_VolTank.SelectedIndex = -1;

                        // These nine combos are not re-enabled anywhere in this method. Any
                        // enabling for a later load has to happen elsewhere.
                        cboMfgandModel_Pstnr.Enabled = false;
                        cboMfgandModel_LmtSw.Enabled = false;
                        cboMfgandModel_Airset.Enabled = false;
                        cboMfgandModel_DCS.Enabled = false;
                        cboMfgandModel_LkupValve.Enabled = false;
                        cboMfgandModel_PosInd.Enabled = false;
                        cboMfgandModel_Slnd.Enabled = false;
                        cboMfgandModel_VolBstr.Enabled = false;
                        cboMfgandModel_VolTank.Enabled = false;
                        // For both known brands, both pages end disabled with page 0 selected and
                        // visible. For other brands, the page states are left as they were.
                        if(melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Control_Components))
                        {
                            tabAccessory.TabPages[1].Enabled = false;
                            tabAccessory.TabPages[0].Enabled = false;
                            tabAccessory.TabPages[0].Focus();
                            tabAccessory.SelectedIndex = 0;
                            tabAccessory.TabPages[0].Visible = true;
                        }
                        else if(melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Calrivan))
                        {
                            tabAccessory.SelectedIndex = 0;
                            tabAccessory.TabPages[1].Enabled = false;
                            tabAccessory.TabPages[0].Enabled = false;
                            tabAccessory.TabPages[0].Focus();
                            tabAccessory.TabPages[0].Visible = true;
                        }
                        IsPagedLoaded = true;
                        break;
                    // Both brand branches set the same page states. For any other brand, the pages
                    // keep their previous Enabled values.
                    case 100:
                        this.Enabled = true;
                        // Unlike the 10x pneumatic branches, case 100 does not clear any combo.
                        // All thirteen handlers run on the freshly filled lists.
                        if(melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Control_Components))
                        {
                            tabAccessory.TabPages[0].Enabled = true;
                            tabAccessory.TabPages[1].Enabled = false;
                        }
                        else if(melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Calrivan))
                        {
                            tabAccessory.TabPages[0].Enabled = true;
                            tabAccessory.TabPages[1].Enabled = false;
                        }
                        tabAccessory.SelectedIndex = 0;

                        PopulateSelCombo();

                        cboMfgandModel_Pstnr_SelectedIndexChanged(cboMfgandModel_Pstnr, e);
                        cboMfgandModel_LmtSw_SelectedIndexChanged(cboMfgandModel_LmtSw, e);
                        cboMfgandModel_Airset_SelectedIndexChanged(cboMfgandModel_Airset, e);
                        cboMfgandModel_DCS_SelectedIndexChanged(cboMfgandModel_DCS, e);
                        cboMfgandModel_LkupValve_SelectedIndexChanged(cboMfgandModel_LkupValve, e);
                        cboMfgandModel_PosInd_SelectedIndexChanged(cboMfgandModel_PosInd, e);
                        cboMfgandModel_Slnd_SelectedIndexChanged(cboMfgandModel_Slnd, e);
                        cboMfgandModel_VolBstr_SelectedIndexChanged(cboMfgandModel_VolBstr, e);
                        cboMfgandModel_VolTank_SelectedIndexChanged(cboMfgandModel_VolTank, e);
                        cboMfgandModel_TorqueLmtSw_SelectedIndexChanged(cboMfgandModel_TorqueLmtSw, e);
                        cboMfgandModel_ServoCtrl_SelectedIndexChanged(cboMfgandModel_ServoCtrl, e);
                        cboMfgandModel_Heater_SelectedIndexChanged(cboMfgandModel_Heater, e);
                        cboMfgandModel_CtrlStn_SelectedIndexChanged(cboMfgandModel_CtrlStn, e);

                        IsPagedLoaded = true;
                        break;
                    // For an unrecognised actuator type, every combo is emptied, the nine
                    // MfgandModel combos are disabled and the store is marked as not filled.
                    default:
                        this.Enabled = true;
                        // The thirteen selections are cleared before the handlers below run, so
                        // each handler sees an empty combo.
                        cboMfgandModel_Pstnr.SelectedIndex = -1;
                        cboMfgandModel_LmtSw.SelectedIndex = -1;
                        cboMfgandModel_Airset.SelectedIndex = -1;
                        cboMfgandModel_DCS.SelectedIndex = -1;
                        cboMfgandModel_LkupValve.SelectedIndex = -1;
                        cboMfgandModel_PosInd.SelectedIndex = -1;
                        cboMfgandModel_Slnd.SelectedIndex = -1;
                        cboMfgandModel_VolBstr.SelectedIndex = -1;
                        cboMfgandModel_VolTank.SelectedIndex = -1;
                        cboMfgandModel_TorqueLmtSw.SelectedIndex = -1;
                        cboMfgandModel_ServoCtrl.SelectedIndex = -1;
                        cboMfgandModel_Heater.SelectedIndex = -1;
                        cboMfgandModel_CtrlStn.SelectedIndex = -1;

                        cboMfgandModel_Pstnr.Enabled = false;
                        cboMfgandModel_LmtSw.Enabled = false;
                        cboMfgandModel_Airset.Enabled = false;
                        cboMfgandModel_DCS.Enabled = false;
                        cboMfgandModel_LkupValve.Enabled = false;
                        cboMfgandModel_PosInd.Enabled = false;
                        cboMfgandModel_Slnd.Enabled = false;
                        cboMfgandModel_VolBstr.Enabled = false;
                        cboMfgandModel_VolTank.Enabled = false;

                        // Replays all thirteen handlers on the cleared combos so the store
                        // reflects empty selections for every accessory.
                        cboMfgandModel_Pstnr_SelectedIndexChanged(cboMfgandModel_Pstnr, e);
                        cboMfgandModel_LmtSw_SelectedIndexChanged(cboMfgandModel_LmtSw, e);
                        cboMfgandModel_Airset_SelectedIndexChanged(cboMfgandModel_Airset, e);
                        cboMfgandModel_DCS_SelectedIndexChanged(cboMfgandModel_DCS, e);
                        cboMfgandModel_LkupValve_SelectedIndexChanged(cboMfgandModel_LkupValve, e);
                        cboMfgandModel_PosInd_SelectedIndexChanged(cboMfgandModel_PosInd, e);
                        cboMfgandModel_Slnd_SelectedIndexChanged(cboMfgandModel_Slnd, e);
                        cboMfgandModel_VolBstr_SelectedIndexChanged(cboMfgandModel_VolBstr, e);
                        cboMfgandModel_VolTank_SelectedIndexChanged(cboMfgandModel_VolTank, e);
                        cboMfgandModel_TorqueLmtSw_SelectedIndexChanged(cboMfgandModel_TorqueLmtSw, e);
                        cboMfgandModel_ServoCtrl_SelectedIndexChanged(cboMfgandModel_ServoCtrl, e);
                        cboMfgandModel_Heater_SelectedIndexChanged(cboMfgandModel_Heater, e);
                        cboMfgandModel_CtrlStn_SelectedIndexChanged(cboMfgandModel_CtrlStn, e);

                        // IsAccessoryFilled is set to false only in this branch.
                        melvoLin.ValveConfigStore.Instance().IsAccessoryFilled = false;

                        // Both pages are enabled while SelectedIndex is set to 0 and disabled
                        // again right after. The form therefore ends on page 0 with both pages
                        // locked.
                        tabAccessory.TabPages[1].Enabled = true;
                        tabAccessory.TabPages[0].Enabled = true;
                        tabAccessory.SelectedIndex = 0;

                        // After this, no page of the tab control is enabled for an unknown
                        // actuator type, apart from the brand block below.
                        tabAccessory.TabPages[1].Enabled = false;
                        tabAccessory.TabPages[0].Enabled = false;
                        IsPagedLoaded = true;
                        break;
                }
                // This brand block runs after any switch branch and overrides its page and combo
                // state. For ActTypeID 104 it clears the torque combo selection made above.
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Calrivan))
                {
                    cboMfgandModel_TorqueLmtSw.SelectedIndex = -1;
                    cboMfgandModel_ServoCtrl.SelectedIndex = -1;
                    cboMfgandModel_Heater.SelectedIndex = -1;
                    cboMfgandModel_CtrlStn.SelectedIndex = -1;
                    tabAccessory.TabPages[1].Enabled = false;
                    // An empty caption is shown on page 1 while it is disabled for this brand.
                    tabAccessory.TabPages[1].Text = "";
                    tabAccessory.SelectedIndex = 0;
                    tabAccessory.TabPages[0].Focus();
                    tabAccessory.TabPages[0].Visible = true;
                }
                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Control_Components))
                {
                    // Goes through the shared objfrmAccessories reference rather than this, so it
                    // affects whichever instance that reference holds. The same assignment is
                    // repeated below.
                    MelvaRo.Classes.clsObjectClass.objfrmAccessories.tabAccessory.Enabled = true;
                    tabAccessory.TabPages[1].Text = "";
                    cboMfgandModel_TorqueLmtSw.SelectedIndex = -1;
                    cboMfgandModel_ServoCtrl.SelectedIndex = -1;
                    cboMfgandModel_Heater.SelectedIndex = -1;
                    cboMfgandModel_CtrlStn.SelectedIndex = -1;
                    tabAccessory.TabPages[1].Enabled = false;
                    tabAccessory.TabPages[1].Text = "";
                    tabAccessory.SelectedIndex = 0;
                    tabAccessory.TabPages[0].Focus();
                    tabAccessory.TabPages[0].Visible = true;
                    // Page 0 is re-enabled at the end. For ActTypeID 104 this reverses the
                    // disabling done in that branch, and for the default branch it unlocks page 0
                    // again.
                    MelvaRo.Classes.clsObjectClass.objfrmAccessories.tabAccessory.Enabled = true;
                    tabAccessory.TabPages[0].Enabled = true;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : LoadAccessory -" + ex.Message, 
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        } 
		#endregion
    }
	}
