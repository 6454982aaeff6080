/*
 * Keeps the shared melvoLin.ValveConfigStore in step with the accessory controls of
 * frmAccessories. Each handler copies a combo id, a custom text or a quantity into the store
 * returned by Instance(), and most also set its IsAccessoryValuesChanged flag. Choosing id 100 in
 * a model or enclosure combo shows the matching free-text box; any other id hides and clears it.
 * Quantity boxes go through ValidateForDigitsKeys on each key and are reconciled on TextChanged,
 * where writing back to the same box re-enters the handler. Several combo handlers then ask the
 * MDIMain parent to refresh the accessory status image.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using C1.Win.C1Command;


namespace MelvaRo.Forms
{
    public partial class frmAccessories : System.Windows.Forms.Form
    {
        #region "Events"
        /// <summary>
        /// Records the heater selection, toggles its custom text box and sets up the heater
        /// quantity. The quantity box is blanked and disabled when the combo reads "None", when
        /// ActTypeId is 101 or 102, or when cboMfgandModel_ServoCtrl has no selection. So the
        /// heater quantity depends on the servo control combo as well as this one. In every other
        /// case the quantity is reset to "1" on each change.
        /// </summary>
        private void cboMfgandModel_Heater_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The flag is raised first, so it stays set even if a later step throws and
                // control lands in the catch.
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // A cleared combo (index -1) stores 0 instead of a converted value.
                if ((cboMfgandModel_Heater.SelectedIndex != -1))
                {

                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_Heater = Convert.ToInt32(cboMfgandModel_Heater.SelectedValue);
                }
                else
                {
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_Heater = 0;
                }

                // At index -1, SelectedValue is null and Convert.ToInt32 turns it into 0, so the
                // custom box is hidden just as for any id other than 100.
                if (Convert.ToInt32(cboMfgandModel_Heater.SelectedValue) == 100) // custom
                {
                    txtMfgandModel_Heater.Visible = true;
                }
                else
                {
                    txtMfgandModel_Heater.Visible = false;
                    // Clear empties the custom text as well as hiding the box. If the box held
                    // text this raises its TextChanged, so txtMfgandModel_Heater_TextChanged, when
                    // wired to it, writes the empty string into MfgAndModelCustom_Heater.
                    txtMfgandModel_Heater.Clear();
                }
                // Example: with "None" shown, or ActTypeId 102, or cboMfgandModel_ServoCtrl at
                // index -1, the heater quantity is blanked and locked. A real heater, with a servo
                // control chosen and any other ActTypeId, gets "1".
                if (cboMfgandModel_Heater.Text == "None" || ActTypeId == 101 || ActTypeId == 102 || cboMfgandModel_ServoCtrl.SelectedIndex == -1)
                {
                    txtQty_Heater.Text = "";
                    txtQty_Heater.Enabled = false;
                }
                else
                {
                    txtQty_Heater.Enabled = true;
                    // A quantity the user typed earlier is overwritten with "1" on every selection
                    // change of this combo.
                    txtQty_Heater.Text = "1";
                    // The inner try keeps a failure in the dependency lookup from skipping the
                    // status-image refresh below; the error is still shown to the user.
                    try
                    {
                        // The sender's control name is the key that GetAccID and GetAttributeID
                        // use to find the ids passed to OnSelectedIndexChanged. The cast throws if
                        // the sender is not a ComboBox, and the inner catch reports it.
                        string cboName = ((System.Windows.Forms.ComboBox)(sender)).Name;
                        OnSelectedIndexChanged(GetAccID(cboName), GetAttributeID(cboName));
                    }
                    catch (Exception ex)
                    {
                        frmMsgBox.Show("frmAccessories : cboMfgandModel_Heater_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                    }
                }
                // ParentForm must be an MDIMain. With another parent the cast throws, and with no
                // parent the next call throws; both end in the outer catch.
                MDIMain ptrMain = (MDIMain)this.ParentForm;
                // InvalidateAccessory runs only after the store and the controls have been
                // updated, so whatever it checks sees the new selection. Its result is what
                // SetImageStatus receives for the Accessories image.
                ptrMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboMfgandModel_Heater_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Control-station counterpart of the heater handler, without the quantity step. It stores
        /// the id (0 when cleared), shows the custom box only for id 100, then refreshes the
        /// parent's accessory image.
        /// </summary>
        private void cboMfgandModel_CtrlStn_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                if ((cboMfgandModel_CtrlStn.SelectedIndex != -1))
                {

                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_CtrlStn = Convert.ToInt32(cboMfgandModel_CtrlStn.SelectedValue);

                }
                else
                {
                    melvoLin.ValveConfigStore.Instance().MfgAndModelID_CtrlStn = 0;
                }

                if (Convert.ToInt32(cboMfgandModel_CtrlStn.SelectedValue) == 100) // custom
                {
                    txtMfgandModel_CtrlStn.Visible = true;
                }
                else
                {
                    txtMfgandModel_CtrlStn.Visible = false;
                    // As with the heater box, clearing raises TextChanged when text was present,
                    // so any handler on the box sees the empty value.
                    txtMfgandModel_CtrlStn.Clear();
                }

                MDIMain ptrMain = (MDIMain)this.ParentForm;
                ptrMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboMfgandModel_CtrlStn_SelectedIndexChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Stores the positioner action id, or 0 when nothing is selected. Unlike the model combos,
        /// it neither toggles a custom box nor refreshes the status image.
        /// </summary>
        private void cboAction_Pstnr_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                if (cboAction_Pstnr.SelectedIndex > -1)
                    melvoLin.ValveConfigStore.Instance().Action_Pstnr = Convert.ToInt32(cboAction_Pstnr.SelectedValue);
                else
                    melvoLin.ValveConfigStore.Instance().Action_Pstnr = 0;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboOnIncOp_Pstnr_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Each KeyPress handler below passes its event straight to the shared
        /// ValveConfigStore-independent helper ValidateForDigitsKeys, so all quantity boxes get the
        /// same key handling. Any exception the helper throws is shown instead of leaving the
        /// event.
        /// </summary>
        private void txtQty__Pstnr_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                ValidateForDigitsKeys(sender, e);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty__Pstnr_KeyPress-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Same delegation for the DCS quantity box; only the message text differs.
        /// </summary>
        private void txtQty__DCS_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                ValidateForDigitsKeys(sender, e);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty__DCS_KeyPress-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Same delegation for the solenoid quantity box.
        /// </summary>
        private void txtQty__Slnd_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                ValidateForDigitsKeys(sender, e);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty__Slnd_KeyPress-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Same delegation for the position indicator quantity box.
        /// </summary>
        private void txtQty__PosInd_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                ValidateForDigitsKeys(sender, e);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty__PosInd_KeyPress-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Same delegation for the lock-up valve quantity box.
        /// </summary>
        private void txtQty_LkUpValve_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                ValidateForDigitsKeys(sender, e);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty_LkUpValve_KeyPress-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        private void txtQty__Airset_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                ValidateForDigitsKeys(sender, e);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty__Airset_KeyPress-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        private void txtQty__LmtSw_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                ValidateForDigitsKeys(sender, e);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty__LmtSw_KeyPress-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Same delegation for the volume booster quantity box, whose TextChanged handler below
        /// also depends on cboVolumeBooster_Pstnr.
        /// </summary>
        private void txtQty_VolBstr_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                ValidateForDigitsKeys(sender, e);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty_VolBstr_KeyPress-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        private void txtQty_VolTank_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                ValidateForDigitsKeys(sender, e);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty_VolTank_KeyPress-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        private void txtQty__ServoCtrl_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                ValidateForDigitsKeys(sender, e);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty__ServoCtrl_KeyPress-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Same delegation for the heater quantity box, which the heater combo handler enables,
        /// disables and presets.
        /// </summary>
        private void txtQty_Heater_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                ValidateForDigitsKeys(sender, e);
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty_Heater_KeyPress-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Each change copies the whole box text into MfgAndModelCustom_DCS. The store therefore
        /// always holds the current custom text, including the empty string after the box is
        /// cleared.
        /// </summary>
        private void txtMfgandModel_DCS_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_DCS = txtMfgandModel_DCS.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtMfgandModel_Airset_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Stores the booster id from cboVolumeBooster_Pstnr without an index check, so a cleared
        /// combo stores 0 through Convert of null. The status image is refreshed before
        /// PopulateDepSelCombo rebuilds the dependent VolBstr model list. The booster quantity box
        /// is then blanked and locked when the stored id is 101.
        /// </summary>
        private void cboVolumeBooster_Pstnr_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().VolumeBoosterID_Pstnr = Convert.ToInt32(cboVolumeBooster_Pstnr.SelectedValue);
                MDIMain ptrMain = (MDIMain)this.ParentForm;
                ptrMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());
                // The dependent list is rebuilt after the new id is already in the store.
                // dtAccDependency is passed by ref, so the helper can reassign the table the form
                // holds.
                PopulateDepSelCombo(ref dtAccDependency,"210", "108", "MfgandModel", "VolBstr", dtAttribute); 
                if (melvoLin.ValveConfigStore.Instance().VolumeBoosterID_Pstnr == 101)                
                {
                    // If the box had text, blanking it raises txtQty_VolBstr_TextChanged. That
                    // handler keeps the box empty and zeroes Quantity_VolBstr only when the model
                    // combo reads "Integral with Positioner" and this combo's value is 101, which
                    // holds here because the stored id came from that value.
                    txtQty_VolBstr.Text = string.Empty;
                    txtQty_VolBstr.Enabled = false;
                }
                else
                {
                    // Any other id only re-enables the box; its text is left for the quantity
                    // handler to reconcile.
                    txtQty_VolBstr.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboVolumeBooster_Pstnr_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Passes the combo by ref to ShowToolTip on hover. Unlike the other handlers here, it has
        /// no try/catch.
        /// </summary>
        private void cboVolumeBooster_Pstnr_MouseHover(System.Object sender, System.EventArgs e)
        {
            ShowToolTip(ref cboVolumeBooster_Pstnr);
        }
        /// <summary>
        /// Copies the custom air-set filter text into FilterCustom_Airset on every change, with no
        /// trimming or checks.
        /// </summary>
        private void txtFilter_Airset_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().FilterCustom_Airset = txtFilter_Airset.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtRange_Airset_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        private void txtEnclosure_LmtSw_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().EnclosureCustom_LmtSw = txtEnclosure_LmtSw.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtRating_LmtSw_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Stores the limit-switch enclosure id without checking the index, so a cleared combo
        /// stores 0. Id 100 shows the custom enclosure box, while any other id hides and clears it.
        /// The parent's image is refreshed last.
        /// </summary>
        private void cboEnclosure_LmtSw_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().EnclosureID_LmtSw = Convert.ToInt32(cboEnclosure_LmtSw.SelectedValue);

                if (Convert.ToInt32(cboEnclosure_LmtSw.SelectedValue) == 100) // custom
                {
                    txtEnclosure_LmtSw.Visible = true;
                }
                else
                {
                    txtEnclosure_LmtSw.Visible = false;
                    // Clearing raises TextChanged if the box had text, so EnclosureCustom_LmtSw is
                    // emptied through txtEnclosure_LmtSw_TextChanged when that handler is wired to
                    // the box.
                    txtEnclosure_LmtSw.Clear();
                }

                MDIMain ptrMain = (MDIMain)this.ParentForm;
                ptrMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboRating_LmtSw_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// The torque-limit-switch text handlers store the text before raising the flag. If the
        /// store setter throws, the flag is left as it was.
        /// </summary>
        private void txtMfgandModel_TorqueLmtSw_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_TorqueLmtSw = txtMfgandModel_TorqueLmtSw.Text;
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtMfgandModel_TorqueLmtSw_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Switch text for the torque limit switch is kept as the raw string, empty included.
        /// </summary>
        private void txtSwitches_TorqueLmtSw_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().SwitchesCustom_TorqueLmtSw = txtSwitches_TorqueLmtSw.Text;
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtSwitches_TorqueLmtSw_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        private void txtRating_TorqueLmtSw_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().RatingCustom_TorqueLmtSw = txtRating_TorqueLmtSw.Text;
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtRating_TorqueLmtSw_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// This torque handler raises the flag before storing, the reverse of its neighbours, so a
        /// failing setter still leaves the flag set.
        /// </summary>
        private void txtEnclosure_TorqueLmtSw_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().EnclosureCustom_TorqueLmtSw = txtEnclosure_TorqueLmtSw.Text;

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtEnclosure_TorqueLmtSw_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Keeps MfgAndModelCustom_Heater equal to the custom box. When this handler is wired to
        /// the box, the Clear in the heater combo handler also empties the store.
        /// </summary>
        private void txtMfgandModel_Heater_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_Heater = txtMfgandModel_Heater.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtMfgandModel_Heater_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Mirrors the heater text handler for the control station custom box.
        /// </summary>
        private void txtMfgandModel_CtrlStn_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_CtrlStn = txtMfgandModel_CtrlStn.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtMfgandModel_CtrlStn_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Stores the custom positioner model text on every change.
        /// </summary>
        private void txtMfgandModel_Pstnr_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_Pstnr = txtMfgandModel_Pstnr.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtMfgandModel_Pstnr_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Stores the custom positioner input signal as entered; it is not parsed or validated
        /// here.
        /// </summary>
        private void txtInputCtrlSgnl_Pstnr_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().InputCtrlSgnlCustom_Pstnr = txtInputCtrlSgnl_Pstnr.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtInputCtrlSgnl_Pstnr_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        private void txtCharacteristic_Pstnr_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().CharacteristicCustom_Pstnr = txtCharacteristic_Pstnr.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtCharacteristic_Pstnr_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        private void txtEnclosure_Pstnr_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().EnclosureCustom_Pstnr = txtEnclosure_Pstnr.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtEnclosure_Pstnr_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Reconciles the booster quantity with the model combo. A value other than "" or "0" is
        /// parsed into Quantity_VolBstr and marks the store changed. An empty or "0" box is set to
        /// "1" when a model is chosen, but is kept empty with the quantity zeroed for an integral
        /// booster when cboVolumeBooster_Pstnr holds 101. A "None" model blanks the box and zeroes
        /// the quantity. With an empty model combo, nothing is stored.
        /// </summary>
        private void txtQty_VolBstr_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Example: typing "3" stores 3, while "0" or "" falls through to the model checks.
                // "00" is neither of those, so it passes and stores 0.
                if (txtQty_VolBstr.Text != "" && txtQty_VolBstr.Text != "0")
                {
                    melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                    // Convert.ToInt32 throws on text that is not a whole Int32, such as
                    // "99999999999". The catch reports it, and the store keeps its previous value.
                    melvoLin.ValveConfigStore.Instance().Quantity_VolBstr = Convert.ToInt32(txtQty_VolBstr.Text);
                }
                else if (cboMfgandModel_VolBstr.Text != "None" && cboMfgandModel_VolBstr.Text != "")
                {
                    if (cboMfgandModel_VolBstr.Text == "Integral with Positioner" && Convert.ToInt32(cboVolumeBooster_Pstnr.SelectedValue) == 101)
                    {
                        txtQty_VolBstr.Text = string.Empty;
                        melvoLin.ValveConfigStore.Instance().Quantity_VolBstr = 0;
                    }
                    else
                    {
                        // Writing "1" re-raises this handler, which then takes the first branch
                        // and stores 1. Outside the integral case, a chosen model therefore never
                        // ends with an empty or zero quantity.
                        txtQty_VolBstr.Text = "1";
                    }
                }
                else if (cboMfgandModel_VolBstr.Text == "None")
                {
                    // If the box held "0", setting "" re-enters once and lands in this branch
                    // again. The unchanged text then raises no further event.
                    txtQty_VolBstr.Text = "";
                    melvoLin.ValveConfigStore.Instance().Quantity_VolBstr = 0;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty_VolBstr_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Same reconciliation as the booster quantity, without the integral case. Any model other
        /// than "None" turns an empty or "0" box into "1", which re-enters and stores 1.
        /// </summary>
        private void txtQty__DCS_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (txtQty__DCS.Text != "" && txtQty__DCS.Text != "0")
                {
                    melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                    melvoLin.ValveConfigStore.Instance().Quantity_DCS = Convert.ToInt32(txtQty__DCS.Text);
                }
                else if (cboMfgandModel_DCS.Text != "None" && cboMfgandModel_DCS.Text != "")
                {
                    txtQty__DCS.Text = "1";
                }
                else if (cboMfgandModel_DCS.Text == "None")
                {
                    txtQty__DCS.Text = "";
                    melvoLin.ValveConfigStore.Instance().Quantity_DCS = 0;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty__DCS_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Positioner quantity follows the DCS pattern. A "None" model blanks the box and stores 0,
        /// and an empty model combo leaves the stored quantity as it was.
        /// </summary>
        private void txtQty__Pstnr_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (txtQty__Pstnr.Text != "" && txtQty__Pstnr.Text != "0")
                {
                    melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                    melvoLin.ValveConfigStore.Instance().Quantity_Pstnr = Convert.ToInt32(txtQty__Pstnr.Text);
                }
                else if (cboMfgandModel_Pstnr.Text != "None" && cboMfgandModel_Pstnr.Text != "")
                {
                    txtQty__Pstnr.Text = "1";
                }
                else if (cboMfgandModel_Pstnr.Text == "None")
                {
                    txtQty__Pstnr.Text = "";
                    melvoLin.ValveConfigStore.Instance().Quantity_Pstnr = 0;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty__Pstnr_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Stores the custom DCS voltage as a string exactly as typed; no number is parsed from it
        /// here.
        /// </summary>
        private void txtVoltage_DCS_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().VoltageCustom_DCS = txtVoltage_DCS.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtVoltage_DCS_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        private void txtMfgandModel_Slnd_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_Slnd = txtMfgandModel_Slnd.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtMfgandModel_Slnd_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Stores the custom solenoid enclosure text on every change.
        /// </summary>
        private void txtEnclosure_Slnd_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().EnclosureCustom_Slnd = txtEnclosure_Slnd.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtEnclosure_Slnd_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Unlike the other quantity handlers, the fallback branch also writes 1 to Quantity_Slnd
        /// directly. Setting "1" always changes the text from "" or "0", so the re-entry stores 1
        /// again and raises the flag.
        /// </summary>
        private void txtQty__Slnd_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (txtQty__Slnd.Text != "" && txtQty__Slnd.Text != "0")
                {
                    melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                    melvoLin.ValveConfigStore.Instance().Quantity_Slnd = Convert.ToInt32(txtQty__Slnd.Text);
                }
                else if (cboMfgandModel_Slnd.Text != "None" && cboMfgandModel_Slnd.Text != "")
                {
                    txtQty__Slnd.Text = "1";
                    melvoLin.ValveConfigStore.Instance().Quantity_Slnd = 1;
                }
                else if (cboMfgandModel_Slnd.Text == "None")
                {
                    txtQty__Slnd.Text = "";
                    melvoLin.ValveConfigStore.Instance().Quantity_Slnd = 0;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty__Slnd_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Position-indicator custom text is stored before the flag is raised, like the
        /// torque-limit-switch handlers.
        /// </summary>
        private void txtMfgandModel_PosInd_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_PosInd = txtMfgandModel_PosInd.Text;
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtMfgandModel_PosInd_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        private void txtSwitchType_PosInd_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().SwitchTypeCustom_PosInd = txtSwitchType_PosInd.Text;
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtSwitchType_PosInd_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// The position-indicator quantity follows the booster pattern. Its integral case checks
        /// cboPstnFb_Pstnr for 101 instead of the booster combo, which ties this quantity to the
        /// positioner feedback selection.
        /// </summary>
        private void txtQty__PosInd_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (txtQty__PosInd.Text != "" && txtQty__PosInd.Text != "0")
                {
                    melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                    melvoLin.ValveConfigStore.Instance().Quantity_PosInd = Convert.ToInt32(txtQty__PosInd.Text);
                }
                else if (cboMfgandModel_PosInd.Text != "None" && cboMfgandModel_PosInd.Text != "")
                {
                    // Example: with model "Integral with Positioner" and cboPstnFb_Pstnr at 101,
                    // the box stays empty and Quantity_PosInd is 0. The same model with any other
                    // feedback value gets "1".
                    if (cboMfgandModel_PosInd.Text == "Integral with Positioner" && Convert.ToInt32(cboPstnFb_Pstnr.SelectedValue) == 101)
                    {
                        txtQty__PosInd.Text = string.Empty;
                        melvoLin.ValveConfigStore.Instance().Quantity_PosInd = 0;
                    }
                    else
                    {
                        txtQty__PosInd.Text = "1";
                    }
                }
                else if (cboMfgandModel_PosInd.Text == "None")
                {
                    txtQty__PosInd.Text = "";
                    melvoLin.ValveConfigStore.Instance().Quantity_PosInd = 0;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty__PosInd_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Stores the custom lock-up valve model text before raising the flag.
        /// </summary>
        private void txtMfgandModel_LkupValve_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_LkupValve = txtMfgandModel_LkupValve.Text;
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtMfgandModel_LkupValve_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// The lock-up valve quantity follows the DCS pattern: a chosen model forces at least "1",
        /// and "None" blanks the box and stores 0.
        /// </summary>
        private void txtQty_LkUpValve_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (txtQty_LkUpValve.Text != "" && txtQty_LkUpValve.Text != "0")
                {
                    melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                    melvoLin.ValveConfigStore.Instance().Quantity_LkupValve = Convert.ToInt32(txtQty_LkUpValve.Text);
                }
                else if (cboMfgandModel_LkupValve.Text != "None" && cboMfgandModel_LkupValve.Text != "")
                {
                    txtQty_LkUpValve.Text = "1";
                }
                else if (cboMfgandModel_LkupValve.Text == "None")
                {
                    txtQty_LkUpValve.Text = "";
                    melvoLin.ValveConfigStore.Instance().Quantity_LkupValve = 0;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty_LkUpValve_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Stores the custom air-set model text on every change.
        /// </summary>
        private void txtMfgandModel_Airset_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_Airset = txtMfgandModel_Airset.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtMfgandModel_Airset_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Stores the custom air-set range as free text; no range format is enforced here.
        /// </summary>
        private void txtRange_Airset_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().RangeCustom_Airset = txtRange_Airset.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtRange_Airset_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Stores the custom limit-switch model text on every change.
        /// </summary>
        private void txtMfgandModel_LmtSw_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().MfgAndModelCustom_LmtSw = txtMfgandModel_LmtSw.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtMfgandModel_LmtSw_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Stores the custom limit-switch contacts text as typed.
        /// </summary>
        private void txtContacts_LmtSw_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().ContactsCustom_LmtSw = txtContacts_LmtSw.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtContacts_LmtSw_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Stores the custom limit-switch rating text as typed.
        /// </summary>
        private void txtRating_LmtSw_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().RatingCustom_LmtSw = txtRating_LmtSw.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtRating_LmtSw_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// The last of the limit-switch custom fields. Like the others, it stores the raw text,
        /// empty included, with no trimming or validation.
        /// </summary>
        private void txtType_LmtSw_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                melvoLin.ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                melvoLin.ValveConfigStore.Instance().TypeCustom_LmtSw = txtType_LmtSw.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtType_LmtSw_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

    }
}
