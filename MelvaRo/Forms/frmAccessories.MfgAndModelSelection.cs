/*
 * Keeps the shared ValveConfigStore singleton in step with frmAccessories when a section's
 * manufacturer-and-model combo changes. Most handlers follow the same path. They flag the store as
 * changed and copy the selected model ID into it, or 0 when nothing is selected. They show a
 * free-text model box when the value is 100. They then either clear and lock the section's
 * dependent fields or unlock them, pick each list's first item and default the quantity. Most then
 * pass IDs derived from the combo's Name to OnSelectedIndexChanged and ask the parent MDIMain to
 * refresh its Accessories status image from InvalidateAccessory(). Exceptions inside a handler are
 * shown through frmMsgBox rather than propagated.
 */
using System;
using System.Windows.Forms;

namespace MelvaRo.Forms
{
    public partial class frmAccessories : Form
    {
        /// <summary>
        /// WinForms raises SelectedIndexChanged for code-driven changes as well as user picks, so
        /// this handler must cope with SelectedIndex -1 and a null SelectedValue.
        /// </summary>
        private void cboMfgandModel_Slnd_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Set before anything else, so the store records a pending change even when a
                // later step throws into the catch below.
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;

                // SelectedIndex -1 means no item is selected. The stored ID then falls back to 0
                // and the quantity box is emptied in the same step.
                if (cboMfgandModel_Slnd.SelectedIndex != -1)
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_Slnd = Convert.ToInt32(cboMfgandModel_Slnd.SelectedValue);
                else
                {
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_Slnd = 0;
                    txtQty__Slnd.Clear();
                }

                // Convert.ToInt32 of a null SelectedValue gives 0, so an empty selection goes to
                // the else branch. For example, value 100 shows txtMfgandModel_Slnd and moves
                // focus to it, while value 7 hides it and discards its text so old custom text is
                // not kept.
                if (Convert.ToInt32(cboMfgandModel_Slnd.SelectedValue) == 100)
                {
                    txtMfgandModel_Slnd.Visible = true;
                    txtMfgandModel_Slnd.Focus();
                }
                else
                {
                    txtMfgandModel_Slnd.Visible = false;
                    txtMfgandModel_Slnd.Clear();
                }

                // The section is cleared and locked when the model text is "None", when ActTypeId
                // is 101 or 102, or when nothing is selected. Otherwise it is unlocked and
                // defaulted. The store IDs are reset alongside the controls so the form and the
                // store agree.
                if (cboMfgandModel_Slnd.Text == "None" || ActTypeId == 101 || ActTypeId == 102 || cboMfgandModel_Slnd.SelectedIndex == -1)
                {
                    // Each assignment that actually changes the index raises that combo's own
                    // SelectedIndexChanged before the store values below are zeroed. The explicit
                    // zeroing afterwards therefore leaves 0 in the store whatever those handlers
                    // wrote.
                    cboType_Slnd.SelectedIndex = -1;
                    cboEnclosure_Slnd.SelectedIndex = -1;
                    cboVoltage_Slnd.SelectedIndex = -1;

                    txtEnclosure_Slnd.Clear();
                    txtVoltage_Slnd.Clear();

                    txtQty__Slnd.Text = "";

                    // The enclosure and voltage each have an ID and a custom string in the store,
                    // and both are reset so no custom text survives a cleared model.
                    melvoLin.ValveConfigStore.Instance().TypeID_Slnd = 0;
                    melvoLin.ValveConfigStore.Instance().EnclosureID_Slnd = 0;
                    melvoLin.ValveConfigStore.Instance().EnclosureCustom_Slnd = "";
                    melvoLin.ValveConfigStore.Instance().VoltageID_Slnd = 0;
                    melvoLin.ValveConfigStore.Instance().VoltageCustom_Slnd = "";

                    // Locking the controls after clearing them keeps the user from filling in a
                    // section whose model is absent or not allowed for the current ActTypeId.
                    cboType_Slnd.Enabled = false;
                    cboEnclosure_Slnd.Enabled = false;
                    cboVoltage_Slnd.Enabled = false;
                    txtEnclosure_Slnd.Enabled = false;
                    txtVoltage_Slnd.Enabled = false;
                    txtQty__Slnd.Enabled = false;
                }
                else
                {
                    cboType_Slnd.Enabled = true;
                    cboEnclosure_Slnd.Enabled = true;
                    cboVoltage_Slnd.Enabled = true;
                    txtEnclosure_Slnd.Enabled = true;
                    txtVoltage_Slnd.Enabled = true;
                    txtQty__Slnd.Enabled = true;

                    // A list is defaulted to its first item only when it has items. An empty list
                    // leaves the store holding whatever ID it had before.
                    if (cboType_Slnd.Items.Count > 0)
                    {
                        cboType_Slnd.SelectedIndex = 0;
                        // SelectedValue is read after the index is set, so the store gets the
                        // value of the item now at index 0, not the previous selection.
                        melvoLin.ValveConfigStore.Instance().TypeID_Slnd = Convert.ToInt32(cboType_Slnd.SelectedValue);
                    }
                    if (cboEnclosure_Slnd.Items.Count > 0)
                    {
                        cboEnclosure_Slnd.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().EnclosureID_Slnd = Convert.ToInt32(cboEnclosure_Slnd.SelectedValue);
                    }
                    if (cboVoltage_Slnd.Items.Count > 0)
                    {
                        cboVoltage_Slnd.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().VoltageID_Slnd = Convert.ToInt32(cboVoltage_Slnd.SelectedValue);
                    }

                    // A chosen model starts with a quantity of 1. The cleared branch leaves the
                    // box empty instead.
                    txtQty__Slnd.Text = "1";

                    // Nested try: a failure in the dependency refresh is reported here but does
                    // not skip the status-image update that follows.
                    try
                    {
                        // sender is cast to ComboBox, and its Name is the key from which GetAccID
                        // and GetAttributeID derive the IDs passed on.
                        string lcCboName = ((System.Windows.Forms.ComboBox)(sender)).Name;
                        OnSelectedIndexChanged(GetAccID(lcCboName), GetAttributeID(lcCboName));
                    }
                    catch (Exception ex) { frmMsgBox.Show("frmAccessories : cboMfgandModel_Slnd_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
                }
                // If the form has no parent, the cast yields null and the call on the next line
                // throws into the outer catch. A parent of another type throws on the cast itself.
                MDIMain objMDIMain = (MDIMain)(this.ParentForm);
                // InvalidateAccessory() is evaluated on every model change and its result is
                // passed as the Accessories image status.
                objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());
            }
            catch (Exception ex)
            {
                // The message names the form and the handler so the error source shows in the
                // dialog.
                frmMsgBox.Show("frmAccessories : cboMfgandModel_Slnd_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Same flow as the _Slnd handler for the _LkupValve section, with Range and Connection as
        /// the dependent lists.
        /// </summary>
        private void cboMfgandModel_LkupValve_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;

                // With no selection the stored ID becomes 0 and txtQty_LkUpValve is emptied before
                // the branch below runs.
                if (cboMfgandModel_LkupValve.SelectedIndex != -1)
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_LkupValve = Convert.ToInt32(cboMfgandModel_LkupValve.SelectedValue);
                else
                {
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_LkupValve = 0;
                    txtQty_LkUpValve.Clear();
                }

                // The custom model box is shown for value 100, but unlike _Slnd focus is not moved
                // to it.
                if (Convert.ToInt32(cboMfgandModel_LkupValve.SelectedValue) == 100)
                {
                    txtMfgandModel_LkupValve.Visible = true;
                }
                else
                {
                    txtMfgandModel_LkupValve.Visible = false;
                    txtMfgandModel_LkupValve.Clear();
                }

                // Same lock rule as the other sections: text "None", ActTypeId 101 or 102, or no
                // selection.
                if (cboMfgandModel_LkupValve.Text == "None" || ActTypeId == 101 || ActTypeId == 102 || cboMfgandModel_LkupValve.SelectedIndex == -1)
                {
                    // Clearing the two lists may raise their own change handlers; the store IDs
                    // are zeroed afterwards so they end at 0.
                    cboRange_LkupValve.SelectedIndex = -1;
                    cboConnection_LkupValve.SelectedIndex = -1;

                    txtQty_LkUpValve.Text = "";

                    melvoLin.ValveConfigStore.Instance().RangeID_LkupValve = 0;
                    melvoLin.ValveConfigStore.Instance().ConnectionID_LkupValve = 0;

                    cboRange_LkupValve.Enabled = false;
                    cboConnection_LkupValve.Enabled = false;
                    txtQty_LkUpValve.Enabled = false;
                }
                else
                {
                    // The quantity box is not unlocked with the combos; it is unlocked further
                    // down, after its text is set.
                    cboRange_LkupValve.Enabled = true;
                    cboConnection_LkupValve.Enabled = true;

                    // An empty Range or Connection list leaves its stored ID as it was.
                    if (cboRange_LkupValve.Items.Count > 0)
                    {
                        cboRange_LkupValve.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().RangeID_LkupValve = Convert.ToInt32(cboRange_LkupValve.SelectedValue);
                    }
                    if (cboConnection_LkupValve.Items.Count > 0)
                    {
                        cboConnection_LkupValve.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().ConnectionID_LkupValve = Convert.ToInt32(cboConnection_LkupValve.SelectedValue);
                    }

                    // The quantity is set to 1 and then unlocked, so both end in the same state as
                    // in the _Slnd handler.
                    txtQty_LkUpValve.Text = "1";
                    txtQty_LkUpValve.Enabled = true;

                    // A failed dependency refresh is reported without stopping the status-image
                    // update below.
                    try
                    {
                        string lcCboName = ((System.Windows.Forms.ComboBox)(sender)).Name;
                        OnSelectedIndexChanged(GetAccID(lcCboName), GetAttributeID(lcCboName));
                    }
                    catch (Exception ex) { frmMsgBox.Show("frmAccessories : cboMfgandModel_LkupValve_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
                }
                // Same parent cast and status refresh as the other handlers; a missing parent ends
                // in the outer catch.
                MDIMain objMDIMain = (MDIMain)(this.ParentForm);
                objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboMfgandModel_LkupValve_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Handles the _DCS section. Unlike _Slnd, it does not empty the quantity on an empty
        /// selection and makes no OnSelectedIndexChanged call, so no dependency refresh follows a
        /// change here.
        /// </summary>
        private void cboMfgandModel_DCS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;

                // No selection stores 0. The quantity is still emptied by the lock branch below,
                // since SelectedIndex -1 is part of its condition.
                if (cboMfgandModel_DCS.SelectedIndex != -1)
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_DCS = Convert.ToInt32(cboMfgandModel_DCS.SelectedValue);
                else
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_DCS = 0;

                // Null SelectedValue converts to 0, so an empty combo hides and clears
                // txtMfgandModel_DCS.
                if (Convert.ToInt32(cboMfgandModel_DCS.SelectedValue) == 100)
                {
                    txtMfgandModel_DCS.Visible = true;
                }
                else
                {
                    txtMfgandModel_DCS.Visible = false;
                    txtMfgandModel_DCS.Clear();
                }

                // Solenoid type, voltage and enclosure are cleared and locked together, together
                // with the voltage text box.
                if (cboMfgandModel_DCS.Text == "None" || ActTypeId == 101 || ActTypeId == 102 || cboMfgandModel_DCS.SelectedIndex == -1)
                {
                    cboSolenoidType_DCS.SelectedIndex = -1;
                    cboVoltage_DCS.SelectedIndex = -1;
                    // Only the voltage has a free-text box in this section; it is emptied so old
                    // custom text does not carry over.
                    txtVoltage_DCS.Clear();
                    cboEnclosure_DCS.SelectedIndex = -1;

                    txtQty__DCS.Text = "";

                    // Zeroed after the combos are cleared, so any values their change handlers
                    // wrote are overwritten with 0.
                    melvoLin.ValveConfigStore.Instance().SolenoidTypeID_DCS = 0;
                    melvoLin.ValveConfigStore.Instance().VoltageID_DCS = 0;
                    melvoLin.ValveConfigStore.Instance().EnclosureID_DCS = 0;

                    cboSolenoidType_DCS.Enabled = false;
                    cboVoltage_DCS.Enabled = false;
                    txtVoltage_DCS.Enabled = false;
                    cboEnclosure_DCS.Enabled = false;
                    txtQty__DCS.Enabled = false;
                }
                else
                {
                    // The quantity box's Enabled state is not changed in this branch.
                    cboSolenoidType_DCS.Enabled = true;
                    cboVoltage_DCS.Enabled = true;
                    txtVoltage_DCS.Enabled = true;
                    cboEnclosure_DCS.Enabled = true;

                    // Each list takes its first item and stores that item's value. An empty list
                    // keeps its previous stored ID.
                    if (cboSolenoidType_DCS.Items.Count > 0)
                    {
                        cboSolenoidType_DCS.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().SolenoidTypeID_DCS = Convert.ToInt32(cboSolenoidType_DCS.SelectedValue);
                    }
                    if (cboVoltage_DCS.Items.Count > 0)
                    {
                        cboVoltage_DCS.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().VoltageID_DCS = Convert.ToInt32(cboVoltage_DCS.SelectedValue);
                    }
                    if (cboEnclosure_DCS.Items.Count > 0)
                    {
                        cboEnclosure_DCS.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().EnclosureID_DCS = Convert.ToInt32(cboEnclosure_DCS.SelectedValue);
                    }

                    // A chosen model gets a default quantity of 1.
                    txtQty__DCS.Text = "1";
                }

                // The status image is refreshed whether the section was locked or unlocked.
                MDIMain objMDIMain = (MDIMain)(this.ParentForm);
                objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());

            }
            catch (Exception ex) { frmMsgBox.Show("frmAccessories : cboMfgandModel_DCS_SelectedIndexChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
        }

        /// <summary>
        /// The _VolBstr section has no dependent lists, so locking and unlocking affects only
        /// txtQty_VolBstr.
        /// </summary>
        private void cboMfgandModel_VolBstr_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;

                // No separate quantity clear is needed: SelectedIndex -1 also meets the lock
                // condition below, which empties txtQty_VolBstr.
                if (cboMfgandModel_VolBstr.SelectedIndex != -1)
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolBstr = Convert.ToInt32(cboMfgandModel_VolBstr.SelectedValue);
                else
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolBstr = 0;

                // Value 100 shows the custom model box; any other value, including 0 from a null
                // SelectedValue, hides and clears it.
                if (Convert.ToInt32(cboMfgandModel_VolBstr.SelectedValue) == 100)
                {
                    txtMfgandModel_VolBstr.Visible = true;
                }
                else
                {
                    txtMfgandModel_VolBstr.Visible = false;
                    txtMfgandModel_VolBstr.Clear();
                }

                // A "None" model, ActTypeId 101 or 102, or no selection leaves the quantity empty
                // and locked.
                if (cboMfgandModel_VolBstr.Text == "None" || ActTypeId == 101 || ActTypeId == 102 || cboMfgandModel_VolBstr.SelectedIndex == -1)
                {
                    txtQty_VolBstr.Text = "";

                    txtQty_VolBstr.Enabled = false;
                }
                else
                {
                    // Unlocked before the default is written, so the box shows 1 and can be edited
                    // at once.
                    txtQty_VolBstr.Enabled = true;

                    txtQty_VolBstr.Text = "1";

                    // The dependency refresh runs only when a real model is chosen, and its
                    // failure does not block the status update.
                    try
                    {
                        string lcCboName = ((System.Windows.Forms.ComboBox)(sender)).Name;
                        OnSelectedIndexChanged(GetAccID(lcCboName), GetAttributeID(lcCboName));
                    }
                    catch (Exception ex) { frmMsgBox.Show("frmAccessories : cboMfgandModel_VolBstr_SelectedIndexChanged - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
                }

                // The Accessories status image is recomputed from InvalidateAccessory() after
                // every change.
                MDIMain objMDIMain = (MDIMain)(this.ParentForm);
                objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());

            }
            catch (Exception ex) { frmMsgBox.Show("frmAccessories : cboMfgandModel_VolBstr_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
        }

        /// <summary>
        /// Handles the _VolTank section with the same flow as _VolBstr: store flag, model ID,
        /// custom box at 100, quantity box only, dependency refresh and status image.
        /// </summary>
        private void cboMfgandModel_VolTank_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;

                // An empty selection stores 0; the quantity is emptied by the lock branch below.
                if (cboMfgandModel_VolTank.SelectedIndex != -1)
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolTank = Convert.ToInt32(cboMfgandModel_VolTank.SelectedValue);
                else
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_VolTank = 0;

                // The custom box is visible only for value 100; otherwise its text is discarded.
                if (Convert.ToInt32(cboMfgandModel_VolTank.SelectedValue) == 100)
                {
                    txtMfgandModel_VolTank.Visible = true;
                }
                else
                {
                    txtMfgandModel_VolTank.Visible = false;
                    txtMfgandModel_VolTank.Clear();
                }

                // Locks the quantity for a "None" model, ActTypeId 101 or 102, or no selection.
                if (cboMfgandModel_VolTank.Text == "None" || ActTypeId == 101 || ActTypeId == 102 || cboMfgandModel_VolTank.SelectedIndex == -1)
                {
                    txtQty_VolTank.Text = "";

                    txtQty_VolTank.Enabled = false;
                }
                else
                {
                    // A chosen model unlocks the quantity and defaults it to 1.
                    txtQty_VolTank.Enabled = true;

                    txtQty_VolTank.Text = "1";

                    // Errors from the dependency refresh are shown but do not skip the status
                    // update.
                    try
                    {
                        string lcCboName = ((System.Windows.Forms.ComboBox)(sender)).Name;
                        OnSelectedIndexChanged(GetAccID(lcCboName), GetAttributeID(lcCboName));
                    }
                    catch (Exception ex) { frmMsgBox.Show("frmAccessories : cboMfgandModel_VolTank_SelectedIndexChanged - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
                }

                // A missing or wrong-typed parent form throws here and is reported by the outer
                // catch.
                MDIMain objMDIMain = (MDIMain)(this.ParentForm);
                objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());

            }
            catch (Exception ex) { frmMsgBox.Show("frmAccessories : cboMfgandModel_VolTank_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
        }

        /// <summary>
        /// Handles the _PosInd section, which has the most dependent fields and one extra lock
        /// case, for model ID 114.
        /// </summary>
        private void cboMfgandModel_PosInd_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;

                // No selection stores 0 and empties the quantity box before the branches below.
                if (cboMfgandModel_PosInd.SelectedIndex != -1)
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_PosInd = Convert.ToInt32(cboMfgandModel_PosInd.SelectedValue);
                else
                {
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_PosInd = 0;
                    txtQty__PosInd.Clear();
                }


                // Value 100 also locks cboAdjPosTarget_PosInd at this point. The unlock branch
                // below leaves its Enabled state unchanged.
                if (Convert.ToInt32(cboMfgandModel_PosInd.SelectedValue) == 100)
                {
                    txtMfgandModel_PosInd.Visible = true;
                    cboAdjPosTarget_PosInd.Enabled = false;
                }
                else
                {
                    txtMfgandModel_PosInd.Visible = false;
                    txtMfgandModel_PosInd.Clear();
                }

                // The negated test is the same rule as in the other handlers, plus one case: a
                // stored model ID of 114 also locks the section. For example, picking the item
                // with value 114 stores 114 above, hides the custom box because 114 is not 100,
                // and then lands here with every _PosInd field emptied.
                if (!(cboMfgandModel_PosInd.Text != "None" && ActTypeId != 101 && ActTypeId != 102 && cboMfgandModel_PosInd.SelectedIndex != -1)
                    || melvoLin.ValveConfigStore.Instance().MfgAndModelID_PosInd == 114)
                {
                    // Clearing these combos can raise their own change handlers. The store fields
                    // are zeroed afterwards so they end at 0.
                    cboType_PosInd.SelectedIndex = -1;
                    cboHVDisplay_PosInd.SelectedIndex = -1;
                    cboSwitchType_PosInd.SelectedIndex = -1;
                    txtSwitchType_PosInd.Clear();

                    cboAdjPosTarget_PosInd.SelectedIndex = -1;
                    cboEnclosure_PosInd.SelectedIndex = -1;

                    txtQty__PosInd.Text = "";

                    melvoLin.ValveConfigStore.Instance().TypeID_PosInd = 0;
                    melvoLin.ValveConfigStore.Instance().HVDisplayID_PosInd = 0;

                    // The switch type has both an ID and a custom string in the store, and both
                    // are reset.
                    melvoLin.ValveConfigStore.Instance().SwitchTypeID_PosInd = 0;
                    melvoLin.ValveConfigStore.Instance().SwitchTypeCustom_PosInd = "";

                    melvoLin.ValveConfigStore.Instance().AdjPosTargetID_PosInd = 0;
                    melvoLin.ValveConfigStore.Instance().EnclosureID_PosInd = 0;

                    cboType_PosInd.Enabled = false;
                    cboHVDisplay_PosInd.Enabled = false;
                    cboSwitchType_PosInd.Enabled = false;
                    txtSwitchType_PosInd.Enabled = false;
                    cboAdjPosTarget_PosInd.Enabled = false;
                    cboEnclosure_PosInd.Enabled = false;
                    txtQty__PosInd.Enabled = false;
                }
                else
                {
                    // cboAdjPosTarget_PosInd is not unlocked here, so it keeps whatever Enabled
                    // state it already had.
                    cboType_PosInd.Enabled = true;
                    cboHVDisplay_PosInd.Enabled = true;
                    txtSwitchType_PosInd.Enabled = true;
                    cboSwitchType_PosInd.Enabled = true;
                    cboEnclosure_PosInd.Enabled = true;
                    txtQty__PosInd.Enabled = true;

                    // The HVDisplay and Enclosure lists are refilled from dtAccDependency before
                    // the defaults below are picked, so index 0 comes from the refreshed lists.
                    // The table is passed by ref, so the method can reassign the form's field.
                    PopulateNonDepSelCombo(ref dtAccDependency, "223", "104", "HVDisplay", "PosInd");
                    PopulateNonDepSelCombo(ref dtAccDependency, "205", "104", "Enclosure", "PosInd");

                    // Each non-empty list takes its first item and stores that value. Empty lists
                    // keep their previous stored IDs.
                    if (cboType_PosInd.Items.Count > 0)
                    {
                        cboType_PosInd.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().TypeID_PosInd = Convert.ToInt32(cboType_PosInd.SelectedValue);
                    }
                    if (cboHVDisplay_PosInd.Items.Count > 0)
                    {
                        cboHVDisplay_PosInd.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().HVDisplayID_PosInd = Convert.ToInt32(cboHVDisplay_PosInd.SelectedValue);
                    }
                    if (cboSwitchType_PosInd.Items.Count > 0)
                    {
                        cboSwitchType_PosInd.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().SwitchTypeID_PosInd = Convert.ToInt32(cboSwitchType_PosInd.SelectedValue);
                    }
                    // AdjPosTarget is defaulted and stored even when its combo is locked.
                    if (cboAdjPosTarget_PosInd.Items.Count > 0)
                    {
                        cboAdjPosTarget_PosInd.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().AdjPosTargetID_PosInd = Convert.ToInt32(cboAdjPosTarget_PosInd.SelectedValue);
                    }
                    if (cboEnclosure_PosInd.Items.Count > 0)
                    {
                        cboEnclosure_PosInd.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().EnclosureID_PosInd = Convert.ToInt32(cboEnclosure_PosInd.SelectedValue);
                    }

                    // A chosen model gets a default quantity of 1.
                    txtQty__PosInd.Text = "1";

                    try
                    {
                        // The combo's Name picks the IDs passed to the dependency refresh.
                        string lcCboName = ((System.Windows.Forms.ComboBox)(sender)).Name;
                        OnSelectedIndexChanged(GetAccID(lcCboName), GetAttributeID(lcCboName));
                    }
                    catch (Exception ex) { frmMsgBox.Show("frmAccessories : cboMfgandModel_PosInd_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
                }
                // The status image is refreshed after either branch.
                MDIMain objMDIMain = (MDIMain)(this.ParentForm);
                objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboMfgandModel_PosInd_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Handles the _Airset section. Range, Filter and Connection each have a paired free-text
        /// box, and Gauges has a list only.
        /// </summary>
        private void cboMfgandModel_Airset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;

                // An empty selection stores 0 and empties the quantity before the branches below.
                if (cboMfgandModel_Airset.SelectedIndex != -1)
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_Airset = Convert.ToInt32(cboMfgandModel_Airset.SelectedValue);
                else
                {
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_Airset = 0;
                    txtQty__Airset.Clear();
                }

                // The custom model box is shown only for value 100; an empty combo converts to 0
                // and hides it.
                if (Convert.ToInt32(cboMfgandModel_Airset.SelectedValue) == 100)
                {
                    txtMfgandModel_Airset.Visible = true;
                }
                else
                {
                    txtMfgandModel_Airset.Visible = false;
                    txtMfgandModel_Airset.Clear();
                }

                // Same lock rule as the other sections: text "None", ActTypeId 101 or 102, or no
                // selection.
                if (cboMfgandModel_Airset.Text == "None" || ActTypeId == 101 || ActTypeId == 102 || cboMfgandModel_Airset.SelectedIndex == -1)
                {
                    cboRange_Airset.SelectedIndex = -1;
                    // Each custom text box is emptied together with its list, so no free text
                    // survives a cleared model.
                    txtRange_Airset.Clear();

                    cboFilter_Airset.SelectedIndex = -1;
                    txtFilter_Airset.Clear();
                    
                    cboGauges_Airset.SelectedIndex = -1;
                    cboConnection_Airset.SelectedIndex = -1;

                    txtConnection_Airset.Clear();

                    txtQty__Airset.Text = "";

                    // Range and Filter each keep an ID and a custom string in the store, and both
                    // pairs are reset.
                    melvoLin.ValveConfigStore.Instance().RangeID_Airset = 0;
                    melvoLin.ValveConfigStore.Instance().RangeCustom_Airset = "";

                    melvoLin.ValveConfigStore.Instance().FilterCustom_Airset = string.Empty;
                    melvoLin.ValveConfigStore.Instance().FilterID_Airset = 0;

                    melvoLin.ValveConfigStore.Instance().GaugesID_Airset = 0;

                    cboRange_Airset.Enabled = false;
                    txtRange_Airset.Enabled = false;
                    txtFilter_Airset.Enabled = false;
                    cboFilter_Airset.Enabled = false;
                    cboGauges_Airset.Enabled = false;
                    cboConnection_Airset.Enabled = false;
                    txtQty__Airset.Enabled = false;
                }
                else
                {
                    // All four lists, their text boxes and the quantity are unlocked together.
                    cboRange_Airset.Enabled = true;
                    cboFilter_Airset.Enabled = true;
                    txtRange_Airset.Enabled = true;
                    txtFilter_Airset.Enabled = true;
                    cboGauges_Airset.Enabled = true;
                    cboConnection_Airset.Enabled = true;
                    txtQty__Airset.Enabled = true;

                    // Only the combo selections are defaulted in this block; no store IDs are
                    // assigned alongside them.
                    if (cboRange_Airset.Items.Count > 0) cboRange_Airset.SelectedIndex = 0;
                    
                    if (cboFilter_Airset.Items.Count > 0) cboFilter_Airset.SelectedIndex = 0;
                    
                    if (cboGauges_Airset.Items.Count > 0) cboGauges_Airset.SelectedIndex = 0;
                    if (cboConnection_Airset.Items.Count > 0) cboConnection_Airset.SelectedIndex = 0;

                    // The quantity defaults to 1 for a chosen model.
                    txtQty__Airset.Text = "1";
                }

                // This refresh sits outside the if/else, so it runs for both the locked and the
                // unlocked case, including an empty selection.
                try
                {
                    string lcCboName = ((System.Windows.Forms.ComboBox)(sender)).Name;
                    OnSelectedIndexChanged(GetAccID(lcCboName), GetAttributeID(lcCboName));
                }
                catch (Exception ex) { frmMsgBox.Show("frmAccessories :  cboMfgandModel_Airset_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }

                // The status image is refreshed after the dependency refresh, whatever its
                // outcome.
                MDIMain objMDIMain = (MDIMain)(this.ParentForm);
                objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());

            }
            catch (Exception ex) { frmMsgBox.Show("frmAccessories : cboMfgandModel_Airset_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
        }

        /// <summary>
        /// Handles the _TorqueLmtSw section, which has switches, rating and enclosure lists and no
        /// quantity box, so nothing is defaulted to 1.
        /// </summary>
        private void cboMfgandModel_TorqueLmtSw_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;

                // An empty selection stores 0 for the model ID.
                if (cboMfgandModel_TorqueLmtSw.SelectedIndex != -1)
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_TorqueLmtSw = Convert.ToInt32(cboMfgandModel_TorqueLmtSw.SelectedValue);
                else
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_TorqueLmtSw = 0;

                // Value 100 shows the custom model box; any other value hides it and drops its
                // text.
                if (Convert.ToInt32(cboMfgandModel_TorqueLmtSw.SelectedValue) == 100)
                {
                    txtMfgandModel_TorqueLmtSw.Visible = true;
                }
                else
                {
                    txtMfgandModel_TorqueLmtSw.Visible = false;
                    txtMfgandModel_TorqueLmtSw.Clear();
                }

                // A "None" model, ActTypeId 101 or 102, or no selection clears and locks the three
                // lists and their text boxes.
                if (cboMfgandModel_TorqueLmtSw.Text == "None" || ActTypeId == 101 || ActTypeId == 102 || cboMfgandModel_TorqueLmtSw.SelectedIndex == -1)
                {
                    cboSwitches_TorqueLmtSw.SelectedIndex = -1;
                    cboRating_TorqueLmtSw.SelectedIndex = -1;
                    cboEnclosure_TorqueLmtSw.SelectedIndex = -1;

                    // Switches and rating have free-text boxes; the enclosure has a list only.
                    txtSwitches_TorqueLmtSw.Clear();
                    txtRating_TorqueLmtSw.Clear();

                    // Zeroed after the combos are cleared, so the store ends at 0 whatever their
                    // handlers wrote.
                    melvoLin.ValveConfigStore.Instance().SwitchesID_TorqueLmtSw = 0;
                    melvoLin.ValveConfigStore.Instance().RatingID_TorqueLmtSw = 0;
                    melvoLin.ValveConfigStore.Instance().EnclosureID_TorqueLmtSw = 0;

                    cboSwitches_TorqueLmtSw.Enabled = false;
                    cboRating_TorqueLmtSw.Enabled = false;
                    cboEnclosure_TorqueLmtSw.Enabled = false;
                    txtSwitches_TorqueLmtSw.Enabled = false;
                    txtRating_TorqueLmtSw.Enabled = false;
                }
                else
                {
                    // The lists and their text boxes are unlocked together before the defaults are
                    // picked.
                    cboSwitches_TorqueLmtSw.Enabled = true;
                    cboRating_TorqueLmtSw.Enabled = true;
                    cboEnclosure_TorqueLmtSw.Enabled = true;
                    txtSwitches_TorqueLmtSw.Enabled = true;
                    txtRating_TorqueLmtSw.Enabled = true;


                    // Each non-empty list takes its first item and stores that value; an empty
                    // list keeps its previous stored ID.
                    if (cboSwitches_TorqueLmtSw.Items.Count > 0)
                    {
                        cboSwitches_TorqueLmtSw.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().SwitchesID_TorqueLmtSw = Convert.ToInt32(cboSwitches_TorqueLmtSw.SelectedValue);
                    }
                    if (cboRating_TorqueLmtSw.Items.Count > 0)
                    {
                        cboRating_TorqueLmtSw.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().RatingID_TorqueLmtSw = Convert.ToInt32(cboRating_TorqueLmtSw.SelectedValue);
                    }
                    if (cboEnclosure_TorqueLmtSw.Items.Count > 0)
                    {
                        cboEnclosure_TorqueLmtSw.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().EnclosureID_TorqueLmtSw = Convert.ToInt32(cboEnclosure_TorqueLmtSw.SelectedValue);
                    }

                    // A failed dependency refresh is reported without skipping the status update.
                    try
                    {
                        string lcCboName = ((System.Windows.Forms.ComboBox)(sender)).Name;
                        OnSelectedIndexChanged(GetAccID(lcCboName), GetAttributeID(lcCboName));
                    }
                    catch (Exception ex) { frmMsgBox.Show("frmAccessories : cboMfgandModel_TorqueLmtSw_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }

                }
                // The Accessories status image is recomputed from InvalidateAccessory() after
                // either branch.
                MDIMain objMDIMain = (MDIMain)(this.ParentForm);
                objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());
            }
            catch (Exception ex) { frmMsgBox.Show("frmAccessories : cboMfgandModel_TorqueLmtSw_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
        }

        /// <summary>
        /// Handles the _ServoCtrl section. No custom model box is shown for value 100, and the
        /// handler ends after the dependency refresh without updating the MDIMain status image.
        /// </summary>
        private void cboMfgandModel_ServoCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;

                // An empty selection stores 0 for the model ID.
                if (cboMfgandModel_ServoCtrl.SelectedIndex != -1)
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_ServoCtrl = Convert.ToInt32(cboMfgandModel_ServoCtrl.SelectedValue);
                else melvoLin.ValveConfigStore.Instance().MfgAndModelID_ServoCtrl = 0;

                // The type list and quantity are cleared and locked for a "None" model, ActTypeId
                // 101 or 102, or no selection.
                if (cboMfgandModel_ServoCtrl.Text == "None" || ActTypeId == 101 || ActTypeId == 102 || cboMfgandModel_ServoCtrl.SelectedIndex == -1)
                {
                    cboType_ServoCtrl.SelectedIndex = -1;

                    txtQty__ServoCtrl.Text = "";

                    // Set after the combo is cleared, so the store ends at 0 whatever its change
                    // handler wrote.
                    melvoLin.ValveConfigStore.Instance().TypeID_ServoCtrl = 0;

                    cboType_ServoCtrl.Enabled = false;
                    txtQty__ServoCtrl.Enabled = false;
                }
                else
                {
                    // Only the type combo is unlocked here; the quantity box's Enabled state is
                    // not changed in this branch.
                    cboType_ServoCtrl.Enabled = true;

                    // An empty type list leaves the stored type ID as it was.
                    if (cboType_ServoCtrl.Items.Count > 0)
                    {
                        cboType_ServoCtrl.SelectedIndex = 0;
                        melvoLin.ValveConfigStore.Instance().TypeID_ServoCtrl = Convert.ToInt32(cboType_ServoCtrl.SelectedValue);
                    }

                    // A chosen model gets a default quantity of 1.
                    txtQty__ServoCtrl.Text = "1";

                    // The dependency refresh runs only for a chosen model, and its errors are
                    // reported here.
                    try
                    {
                        string lcCboName = ((System.Windows.Forms.ComboBox)(sender)).Name;
                        OnSelectedIndexChanged(GetAccID(lcCboName), GetAttributeID(lcCboName));
                    }
                    catch (Exception ex) { frmMsgBox.Show("frmAccessories : cboMfgandModel_ServoCtrl_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }

                }
            }
            catch (Exception ex) { frmMsgBox.Show("frmAccessories : cboMfgandModel_ServoCtrl_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error); }
        }
    }
}
