/*
 * Event handlers for the accessories form copy what the user types or picks into the shared
 * ValveConfigStore singleton, and most of them set its IsAccessoryValuesChanged flag. Quantity
 * boxes keep a simple rule: a real number is stored; a blank or "0" becomes "1" while a model is
 * picked in the matching combo, and is cleared to 0 when that combo reads "None". Many combos show
 * a companion free-text box only while their selected value is 100. Several combos pass their own
 * control name to GetAccID and GetAttributeID and hand the results to OnSelectedIndexChanged, and
 * many refresh the main window's accessory status image with the result of InvalidateAccessory.
 * Every handler catches its own exceptions and reports them in an frmMsgBox error box that names
 * the form and the handler.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using C1.Win.C1Input;
using melvoLin;
using C1.Win.C1FlexGrid;
namespace MelvaRo.Forms
{
    /// <summary>
    /// Summary description for frmAccessories.
    /// </summary>
	public partial class frmAccessories : System.Windows.Forms.Form
	{
        #region LimitSwitch (TextEvents)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void txtQty__LmtSw_TextChanged(object sender, System.EventArgs e)
        {
            // Setting the Text of this box from inside the handler raises TextChanged again, so
            // this method re-enters itself once per text change it makes; the try block covers
            // both passes.
            try
            {
                // A blank box and a literal "0" are both treated as no quantity; any other text,
                // such as "3", goes down the parse path.
                if (txtQty__LmtSw.Text != "" && txtQty__LmtSw.Text != "0")
                {
                    // The changed flag is raised only on this path, so the "None" path below can
                    // set the quantity to 0 without marking the accessory values as changed.
                    ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                    // Convert.ToInt32 throws a FormatException on text such as "abc" and an
                    // OverflowException on values outside the Int32 range; both land in the catch
                    // and leave the stored quantity unchanged. Negative text such as "-2" parses
                    // and is stored as it stands.
                    ValveConfigStore.Instance().Quantity_LmtSw = (System.Convert.ToInt32(txtQty__LmtSw.Text));
                }
                else
                {
                    // A model is picked when the combo text is neither "None" nor empty; in that
                    // case a missing quantity defaults to one unit.
                    if (cboMfgandModel_LmtSw.Text != "None" && cboMfgandModel_LmtSw.Text != "")
                    {
                        // This assignment raises TextChanged again, and the second pass takes the
                        // first branch with "1", so the store ends up with Quantity_LmtSw = 1 and
                        // the flag set.
                        txtQty__LmtSw.Text = "1";
                    }
                    else
                    {
                        // When the combo text is empty, neither branch runs, so the box keeps its
                        // blank or "0" and the stored quantity keeps whatever value it had.
                        if (cboMfgandModel_LmtSw.Text == "None")
                        {
                            // Clearing a box that held "0" raises TextChanged once more; that pass
                            // sees "" with the combo still "None", sets "" again with no further
                            // change, and stops.
                            txtQty__LmtSw.Text = "";
                            // Zero is written directly because the box is now blank and would
                            // never reach the parse path.
                            ValveConfigStore.Instance().Quantity_LmtSw = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message combines the form name, the handler name and the exception text, so
                // the user sees which field failed.
                frmMsgBox.Show("frmAccessories : txtQty__LmtSw_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Bubblertube  (TextChangedEvents)

        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void txtMfgandModel_VolBstr_TextChanged(object sender, System.EventArgs e)
        {
            // Runs on every keystroke, so the store always holds the box's current text, including
            // an empty string when the box is cleared.
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // The text is stored verbatim, with no trimming or validation.
                ValveConfigStore.Instance().MfgAndModelCustom_VolBstr = txtMfgandModel_VolBstr.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtMfgandModel_VolBstr_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        #endregion

        #region VolumeTank (TextEvents)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void txtMfgandModel_VolTank_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // As with the bubbler-tube model text, each edit overwrites the stored custom
                // model with the full current text.
                ValveConfigStore.Instance().MfgAndModelCustom_VolTank = txtMfgandModel_VolTank.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtMfgandModel_VolTank_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void txtQty_VolTank_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Same quantity rule as the limit switch box: for example "0" typed while
                // cboMfgandModel_VolTank shows a model becomes "1", and the re-entered handler
                // stores Quantity_VolTank = 1.
                if (txtQty_VolTank.Text != "" && txtQty_VolTank.Text != "0")
                {
                    ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                    ValveConfigStore.Instance().Quantity_VolTank = (System.Convert.ToInt32(txtQty_VolTank.Text));
                }
                else
                {
                    // The model test reads the combo's visible text, not its selected value, so
                    // the "None" check relies on that exact display string.
                    if (cboMfgandModel_VolTank.Text != "None" && cboMfgandModel_VolTank.Text != "")
                    {
                        txtQty_VolTank.Text = "1";
                    }
                    else
                    {
                        // An empty combo text leaves both the box and Quantity_VolTank untouched.
                        if (cboMfgandModel_VolTank.Text == "None")
                        {
                            txtQty_VolTank.Text = "";
                            // Written directly because the blank box would not pass through the
                            // parse branch.
                            ValveConfigStore.Instance().Quantity_VolTank = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures from the first branch end here, and the previous Quantity_VolTank
                // value stays in the store.
                frmMsgBox.Show("frmAccessories : txtQty_VolTank_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            
        }
        #endregion

        #region Heater (TextEvents)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void txtQty_Heater_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Heater quantity follows the same three-way rule; typing "12" stores 12, clearing
                // the box while the heater combo reads "None" stores 0 and leaves the box blank.
                if (txtQty_Heater.Text != "" && txtQty_Heater.Text != "0")
                {
                    ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                    // Text too large for Int32, such as "9999999999", throws here and is reported
                    // by the catch instead of being stored.
                    ValveConfigStore.Instance().Quantity_Heater = (System.Convert.ToInt32(txtQty_Heater.Text));
                }
                else
                {
                    if (cboMfgandModel_Heater.Text != "None" && cboMfgandModel_Heater.Text != "")
                    {
                        // Re-enters this handler, which then stores 1 through the parse branch.
                        txtQty_Heater.Text = "1";
                    }
                    else
                    {
                        if (cboMfgandModel_Heater.Text == "None")
                        {
                            txtQty_Heater.Text = "";
                            // The changed flag is not touched on this branch; only the quantity is
                            // reset.
                            ValveConfigStore.Instance().Quantity_Heater = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty_Heater_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region ServoActuator (TextEvents)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void txtQty__ServoCtrl_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Servo control quantity uses the same rule keyed on cboMfgandModel_ServoCtrl.
                if (txtQty__ServoCtrl.Text != "" && txtQty__ServoCtrl.Text != "0")
                {
                    ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                    ValveConfigStore.Instance().Quantity_ServoCtrl = (System.Convert.ToInt32(txtQty__ServoCtrl.Text));
                }
                else
                {
                    if (cboMfgandModel_ServoCtrl.Text != "None" && cboMfgandModel_ServoCtrl.Text != "")
                    {
                        // The re-entered call stores Quantity_ServoCtrl = 1.
                        txtQty__ServoCtrl.Text = "1";
                    }
                    else
                    {
                        if (cboMfgandModel_ServoCtrl.Text == "None")
                        {
                            txtQty__ServoCtrl.Text = "";
                            // Zero is stored directly while the box is left blank.
                            ValveConfigStore.Instance().Quantity_ServoCtrl = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty__ServoCtrl_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Airset(TextEvents)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void txtQty__Airset_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Air set quantity uses the same rule keyed on cboMfgandModel_Airset.
                if (txtQty__Airset.Text != "" && txtQty__Airset.Text != "0")
                {
                    ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                    ValveConfigStore.Instance().Quantity_Airset = (System.Convert.ToInt32(txtQty__Airset.Text));
                }
                else
                {
                    if (cboMfgandModel_Airset.Text != "None" && cboMfgandModel_Airset.Text != "")
                    {
                        // Re-enters the handler, which then stores Quantity_Airset = 1 and raises
                        // the flag.
                        txtQty__Airset.Text = "1";
                    }
                    else
                    {
                        if (cboMfgandModel_Airset.Text == "None")
                        {
                            txtQty__Airset.Text = "";
                            // Zero is stored directly; the flag is not raised on this branch.
                            ValveConfigStore.Instance().Quantity_Airset = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtQty__Airset_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Solenoid (TextEvents)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void txtVoltage_Snld_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The flag is raised before the copy, so it is set even if the copy throws.
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // The value copied comes from txtVoltage_Slnd, the free-text box that
                // cboVoltage_Slnd shows when its selected value is 100.
                ValveConfigStore.Instance().VoltageCustom_Slnd = txtVoltage_Slnd.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtVoltage_Snld_TextChanged-" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Air Set Regulator (TextEvents)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void txtConnection_Airset_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // The custom connection text is stored verbatim on every edit, including an empty
                // string.
                ValveConfigStore.Instance().ConnectionCustom_Airset = txtConnection_Airset.Text;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : txtConnection_Airset_TextChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region positioner (Selectedindexchanged Events)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboType_Pstnr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The flag is raised first, so it stays set even if the conversion below throws.
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Convert.ToInt32 on a null SelectedValue returns 0, so a combo with no selection
                // stores 0 rather than throwing.
                ValveConfigStore.Instance().TypeID_Pstnr = (System.Convert.ToInt32(cboType_Pstnr.SelectedValue));
                // The cast assumes the event comes from a standard ComboBox; the control's Name is
                // what drives the lookups below, so renaming the control changes what they
                // receive.
                string CBOBoxName = ((System.Windows.Forms.ComboBox)sender).Name;

                // The accessory ID and attribute ID are both derived from the same control name
                // and passed together to OnSelectedIndexChanged, which runs after the store
                // already holds the new type.
                OnSelectedIndexChanged(GetAccID(CBOBoxName), GetAttributeID(CBOBoxName));
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboType_Pstnr_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }


        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboSignalType_Pstnr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Stores the signal type before OnSelectedIndexChanged runs, so any code reached
                // from there sees the updated value.
                ValveConfigStore.Instance().SignalTypeID_Pstnr = (System.Convert.ToInt32(cboSignalType_Pstnr.SelectedValue));
                string CBOBoxName = ((System.Windows.Forms.ComboBox)sender).Name;

                // Uses the same name-keyed lookup as the positioner type combo, so each combo
                // reaches OnSelectedIndexChanged with its own IDs.
                OnSelectedIndexChanged(GetAccID(CBOBoxName), GetAttributeID(CBOBoxName));
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboSignalType_Pstnr_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Solenoid (SelectchangedEvents)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboEnclosure_Slnd_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Here the ID is stored before the flag is raised, so a failed conversion leaves
                // the flag as it was.
                ValveConfigStore.Instance().EnclosureID_Slnd = (System.Convert.ToInt32(cboEnclosure_Slnd.SelectedValue));
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // SelectedValue is converted a second time for the visibility test; a value of 100
                // shows the enclosure text box.
                if (Convert.ToInt32(cboEnclosure_Slnd.SelectedValue) == 100)
                {
                    // The box is shown but its existing text is kept.
                    txtEnclosure_Slnd.Visible = true;
                }
                else
                {
                    txtEnclosure_Slnd.Visible = false;
                    // Clearing on hide means no custom enclosure text survives once another value
                    // is chosen.
                    txtEnclosure_Slnd.Clear();
                }
                // The sender's Name again feeds GetAccID and GetAttributeID for the
                // OnSelectedIndexChanged call.
                string CBOBoxName = ((System.Windows.Forms.ComboBox)sender).Name;

                OnSelectedIndexChanged(GetAccID(CBOBoxName), GetAttributeID(CBOBoxName));
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboEnclosure_Slnd_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // This code sits after the try block, so it runs even when the store update failed,
            // and any exception it raises is not caught by this handler.
            MDIMain oMDIMain = (MDIMain)this.ParentForm;

            // InvalidateAccessory is evaluated first and its result is passed to SetImageStatus
            // for the Accessories image on the parent MDIMain.
            oMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());
        }
        #endregion

        #region Position Monitoring (LimitSwitch Selchangedevents)

        /// <summary>
        /// event to change variable for store
        /// </summary>

        private void cboInputCtrlSgnl_Pstnr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // A null SelectedValue converts to 0, which hides the companion text box below.
                ValveConfigStore.Instance().InputCtrlSgnlID_Pstnr = (System.Convert.ToInt32(cboInputCtrlSgnl_Pstnr.SelectedValue));
                // The value 100 shows txtInputCtrlSgnl_Pstnr; any other value hides it.
                if (Convert.ToInt32(cboInputCtrlSgnl_Pstnr.SelectedValue) == 100)
                {
                    txtInputCtrlSgnl_Pstnr.Visible = true;
                }
                else
                {
                    // Hiding does not clear the box, so earlier custom text stays in it while
                    // hidden.
                    txtInputCtrlSgnl_Pstnr.Visible = false;
                }

                // The cast expects the form to be hosted in MDIMain; if it is not, the failure is
                // caught and reported by this handler.
                MDIMain oMDIMain = (MDIMain)this.ParentForm;

                // Refreshes the main window's accessory image from the result of
                // InvalidateAccessory after the store is updated.
                oMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboInputCtrlSgnl_Pstnr_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        #endregion

        #region OnIndicator (ComboboxSelectedEvents)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboOnIncOp_Pstnr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // SelectedIndex -1 means nothing is selected; that case stores 0 instead of
                // converting SelectedValue.
                if (cboOnIncOp_Pstnr.SelectedIndex > -1)
                    ValveConfigStore.Instance().OnIncOpID_Pstnr = (System.Convert.ToInt32(cboOnIncOp_Pstnr.SelectedValue));
                else
                    ValveConfigStore.Instance().OnIncOpID_Pstnr = 0;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboOnIncOp_Pstnr_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Stationary (ComboboxSelectedEvents)
        /// <summary>
        /// event to change variable for store
        /// </summary>

        private void cboByPass_Pstnr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The flag is set before the value is read, so it is raised even if conversion
                // fails.
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                ValveConfigStore.Instance().BypassID_Pstnr = (System.Convert.ToInt32(cboByPass_Pstnr.SelectedValue));
                // The check reads back the value just stored; 103 disables this combo and every
                // other value enables it.
                if (ValveConfigStore.Instance().BypassID_Pstnr == 103)
                    cboByPass_Pstnr.Enabled = false;
                else
                    cboByPass_Pstnr.Enabled = true;
            }
            catch (Exception ex)
            {
                // If conversion fails, the Enabled state is left as it was.
                frmMsgBox.Show("frmAccessories : cboByPass_Pstnr_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }

        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboGauges_Pstnr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Gauges for the positioner are stored with no companion text box and no status
                // refresh.
                ValveConfigStore.Instance().GaugesID_Pstnr = (System.Convert.ToInt32(cboGauges_Pstnr.SelectedValue));
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboGauges_Pstnr_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboPstnFb_Pstnr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Position feedback is stored before the dependent combo is repopulated and before
                // the position indicator controls are toggled.
                ValveConfigStore.Instance().PstnFbID_Pstnr = (System.Convert.ToInt32(cboPstnFb_Pstnr.SelectedValue));
                // PopulateDepSelCombo receives the dependency table by reference together with the
                // IDs "210" and "104", the attribute name "MfgandModel", the suffix "PosInd" and
                // dtAttribute; it runs on every feedback change, whatever the new value is.
                PopulateDepSelCombo(ref dtAccDependency, "210", "104", "MfgandModel", "PosInd", dtAttribute);
                // Tests the stored value, so a null selection, which converts to 0, takes the
                // enable branch.
                if (ValveConfigStore.Instance().PstnFbID_Pstnr == 101)
                {
                    // With feedback value 101, each position indicator control is disabled and,
                    // for combos, unbound from its data source so that no choice remains.
                    cboType_PosInd.Enabled = false;
                    cboType_PosInd.DataSource = null;

                    
                    cboHVDisplay_PosInd.Enabled = false;
                    cboHVDisplay_PosInd.DataSource = null;

                    
                    txtSwitchType_PosInd.Enabled = false;
                    // The switch type text is emptied as well as disabled, so no custom switch
                    // text stays behind.
                    txtSwitchType_PosInd.Text = string.Empty;
                    cboSwitchType_PosInd.Enabled = false;
                    cboSwitchType_PosInd.DataSource = null;

                    cboAdjPosTarget_PosInd.Enabled = false;
                    cboAdjPosTarget_PosInd.DataSource = null;

                    cboEnclosure_PosInd.Enabled = false;
                    cboEnclosure_PosInd.DataSource = null;
                    
                    // Disabling and blanking the quantity box, then writing 0 directly, keeps the
                    // store in line with the blank box.
                    txtQty__PosInd.Enabled = false;
                    txtQty__PosInd.Text = string.Empty;
                    // Written directly because the blank quantity box would not store anything
                    // through its own parse path.
                    ValveConfigStore.Instance().Quantity_PosInd = 0;

                }
                else
                {
                    // This branch only re-enables the controls; the combos unbound in the 101
                    // branch get no data source here.
                    cboType_PosInd.Enabled = true;
                    cboHVDisplay_PosInd.Enabled = true;
                    txtSwitchType_PosInd.Enabled = true;
                    cboSwitchType_PosInd.Enabled = true;
                     cboAdjPosTarget_PosInd.Enabled = true;
                    cboEnclosure_PosInd.Enabled = true;
                    txtQty__PosInd.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboPstnFb_Pstnr_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Position Monitoring (Selectedindexchanged Events)

        /// <summary>
        /// event to change variable for store
        /// </summary>
        
        private void cboAlarmSwitch_Pstnr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Only the stored alarm switch ID changes; nothing else on the form depends on it
                // here.
                ValveConfigStore.Instance().AlarmSwitchID_Pstnr = (System.Convert.ToInt32(cboAlarmSwitch_Pstnr.SelectedValue));
                
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboAlarmSwitch_Pstnr_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Certification (SelectedIndexChanged)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboCertification_Pstnr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Guards against no selection: SelectedIndex -1 stores 0 instead of converting
                // SelectedValue.
                if (cboCertification_Pstnr.SelectedIndex != -1)
                    ValveConfigStore.Instance().CertificationID_Pstnr = (System.Convert.ToInt32(cboCertification_Pstnr.SelectedValue));
                else
                    ValveConfigStore.Instance().CertificationID_Pstnr = 0;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboCertification_Pstnr_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region PositionMonitoring (ComboSelextedEvents)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboType_PosInd_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Stores the indicator type before the name-keyed lookup, so
                // OnSelectedIndexChanged sees the new TypeID_PosInd.
                ValveConfigStore.Instance().TypeID_PosInd = (System.Convert.ToInt32(cboType_PosInd.SelectedValue));
                string CBOBoxName = ((System.Windows.Forms.ComboBox)sender).Name;

                // The IDs come from the sender's control name, as in the positioner combos.
                OnSelectedIndexChanged(GetAccID(CBOBoxName), GetAttributeID(CBOBoxName));
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboType_PosInd_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Characteristic Combobox Index Change
        private void cboCharacteristic_Pstnr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Stores the characteristic ID; a null SelectedValue converts to 0.
                ValveConfigStore.Instance().CharacteristicID_Pstnr = (System.Convert.ToInt32(cboCharacteristic_Pstnr.SelectedValue));
                // Only the value 100 reveals txtCharacteristic_Pstnr.
                if (Convert.ToInt32(cboCharacteristic_Pstnr.SelectedValue) == 100)
                {
                    txtCharacteristic_Pstnr.Visible = true;
                }
                else
                {
                    txtCharacteristic_Pstnr.Visible = false;
                    // Clearing on hide drops any custom characteristic text once another value is
                    // chosen.
                    txtCharacteristic_Pstnr.Clear();
                }

                // Runs inside the try, so a host that is not MDIMain is reported through the
                // message box.
                MDIMain oMDIMain = (MDIMain)this.ParentForm;

                oMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());


            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboCharacteristic_Pstnr_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Enclosure Combobox Index Change
        private void cboEnclosure_Pstnr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Positioner enclosure follows the same pattern as the characteristic combo:
                // store, toggle the companion box on 100, refresh the status image.
                ValveConfigStore.Instance().EnclosureID_Pstnr = (System.Convert.ToInt32(cboEnclosure_Pstnr.SelectedValue));
                if (Convert.ToInt32(cboEnclosure_Pstnr.SelectedValue) == 100)
                {
                    txtEnclosure_Pstnr.Visible = true;
                }
                else
                {
                    txtEnclosure_Pstnr.Visible = false;
                    // Hidden custom enclosure text is cleared so it does not linger.
                    txtEnclosure_Pstnr.Clear();
                }
                MDIMain oMDIMain = (MDIMain)this.ParentForm;

                oMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());


            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboEnclosure_Pstnr_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region solenoid(SelectedchangedEvents)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboVoltage_Slnd_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Stores the solenoid voltage ID; clearing txtVoltage_Slnd below raises its
                // TextChanged, which writes the now-empty text into VoltageCustom_Slnd.
                ValveConfigStore.Instance().VoltageID_Slnd = (System.Convert.ToInt32(cboVoltage_Slnd.SelectedValue));
                // The value 100 shows txtVoltage_Slnd; other values hide and clear it.
                if (Convert.ToInt32(cboVoltage_Slnd.SelectedValue) == 100)
                {
                    txtVoltage_Slnd.Visible = true;
                }
                else
                {
                    txtVoltage_Slnd.Visible = false;
                    txtVoltage_Slnd.Clear();
                }

                MDIMain oMDIMain = (MDIMain)this.ParentForm;

                oMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboVoltage_Slnd_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region AirSetRegulator (Combo Selectedindex Events)

        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboRange_Airset_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Stores the air set range ID before the companion box is toggled.
                ValveConfigStore.Instance().RangeID_Airset = (System.Convert.ToInt32(cboRange_Airset.SelectedValue));
                // The value 100 shows txtRange_Airset.
                if (Convert.ToInt32(cboRange_Airset.SelectedValue) == 100)
                {
                    txtRange_Airset.Visible = true;
                    // This box is cleared when shown rather than when hidden, so choosing 100
                    // always starts with empty custom text, while hiding keeps the old text.
                    txtRange_Airset.Clear();
                }
                else
                {
                    txtRange_Airset.Visible = false;
                }

                MDIMain oMDIMain = (MDIMain)this.ParentForm;

                // Refreshes the accessory status image after the range change.
                oMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboRange_Airset_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region PositionMonitoring (ComboSelectedChanged)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboSwitchType_PosInd_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Stores the switch type ID for the position indicator.
                ValveConfigStore.Instance().SwitchTypeID_PosInd = (System.Convert.ToInt32(cboSwitchType_PosInd.SelectedValue));
                // The value 100 shows txtSwitchType_PosInd; other values hide and clear it.
                if (Convert.ToInt32(cboSwitchType_PosInd.SelectedValue) == 100)
                {
                    txtSwitchType_PosInd.Visible = true;
                }
                else
                {
                    txtSwitchType_PosInd.Visible = false;
                    // This is the same box the position feedback handler empties and disables when
                    // feedback is 101.
                    txtSwitchType_PosInd.Clear();
                }

                MDIMain oMDIMain = (MDIMain)this.ParentForm;

                oMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());


            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboSwitchType_PosInd_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region LimitSwitch (Comboselectedevents)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboContacts_LmtSw_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Limit switch contacts: store the ID, then show the custom box only for 100.
                ValveConfigStore.Instance().ContactsID_LmtSw = (System.Convert.ToInt32(cboContacts_LmtSw.SelectedValue));
                if (Convert.ToInt32(cboContacts_LmtSw.SelectedValue) == 100)
                {
                    txtContacts_LmtSw.Visible = true;
                }
                else
                {
                    txtContacts_LmtSw.Visible = false;
                    // Custom contacts text is cleared once a listed value is chosen.
                    txtContacts_LmtSw.Clear();
                }

                MDIMain oMDIMain = (MDIMain)this.ParentForm;

                oMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());


            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboContacts_LmtSw_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboRating_LmtSw_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Limit switch rating uses the same store, toggle and refresh sequence as
                // contacts.
                ValveConfigStore.Instance().RatingID_LmtSw = (System.Convert.ToInt32(cboRating_LmtSw.SelectedValue));
                if (Convert.ToInt32(cboRating_LmtSw.SelectedValue) == 100)
                {
                    txtRating_LmtSw.Visible = true;
                }
                else
                {
                    txtRating_LmtSw.Visible = false;
                    // Clears the custom rating when it is hidden.
                    txtRating_LmtSw.Clear();
                }

                MDIMain oMDIMain = (MDIMain)this.ParentForm;

                oMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());


            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboRating_LmtSw_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboType_LmtSw_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Limit switch type uses the same sequence; the value 100 reveals txtType_LmtSw.
                ValveConfigStore.Instance().TypeID_LmtSw = (System.Convert.ToInt32(cboType_LmtSw.SelectedValue));
                if (Convert.ToInt32(cboType_LmtSw.SelectedValue) == 100)
                {
                    txtType_LmtSw.Visible = true;
                }
                else
                {
                    txtType_LmtSw.Visible = false;
                    // Clears the custom type when it is hidden.
                    txtType_LmtSw.Clear();
                }

                MDIMain oMDIMain = (MDIMain)this.ParentForm;

                oMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());


            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboType_LmtSw_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region TorqueHandWheel LimitSwsitch (ComboseletectedEvents)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboSwitches_TorqueLmtSw_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Stores the torque limit switch count ID before toggling txtSwitches_TorqueLmtSw
                // on the value 100.
                ValveConfigStore.Instance().SwitchesID_TorqueLmtSw = (System.Convert.ToInt32(cboSwitches_TorqueLmtSw.SelectedValue));
                if (Convert.ToInt32(cboSwitches_TorqueLmtSw.SelectedValue) == 100)
                {
                    txtSwitches_TorqueLmtSw.Visible = true;
                }
                else
                {
                    txtSwitches_TorqueLmtSw.Visible = false;
                    // Hidden custom switches text is cleared.
                    txtSwitches_TorqueLmtSw.Clear();
                }
                MDIMain oMDIMain = (MDIMain)this.ParentForm;

                // Refreshes the status image from InvalidateAccessory after the change.
                oMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());


            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboSwitches_TorqueLmtSw_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }
        #endregion

        #region Hand Wheel   (ComboseletectedEvents)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboRating_TorqueLmtSw_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The ID is stored before the flag is raised, so a failed conversion leaves the
                // flag as it was.
                ValveConfigStore.Instance().RatingID_TorqueLmtSw = (System.Convert.ToInt32(cboRating_TorqueLmtSw.SelectedValue));
                // The value 100 shows txtRating_TorqueLmtSw.
                if (Convert.ToInt32(cboRating_TorqueLmtSw.SelectedValue) == 100)
                {
                    txtRating_TorqueLmtSw.Visible = true;
                    // The box is cleared both when shown and when hidden, so custom rating text
                    // never carries over a selection change.
                    txtRating_TorqueLmtSw.Clear();
                }
                else
                {
                    txtRating_TorqueLmtSw.Visible = false;
                    txtRating_TorqueLmtSw.Clear();
                }
                // Raised only after the store and the visibility update have succeeded.
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;

                MDIMain oMDIMain = (MDIMain)this.ParentForm;

                oMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());


            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboRating_TorqueLmtSw_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region Hand WheelLimitswtich(Enclosure Events)

        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboEnclosure_TorqueLmtSw_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The enclosure ID is stored first; as with the rating combo, the flag is raised
                // only after this succeeds.
                ValveConfigStore.Instance().EnclosureID_TorqueLmtSw = (System.Convert.ToInt32(cboEnclosure_TorqueLmtSw.SelectedValue));
                if (Convert.ToInt32(cboEnclosure_TorqueLmtSw.SelectedValue) == 100)
                {
                    txtEnclosure_TorqueLmtSw.Visible = true;
                    // Cleared on show, so picking 100 always starts with empty custom enclosure
                    // text.
                    txtEnclosure_TorqueLmtSw.Clear();
                }
                else
                {
                    // Hiding keeps the text, so earlier custom enclosure text stays in the hidden
                    // box.
                    txtEnclosure_TorqueLmtSw.Visible = false;
                }
                // Raised only once the ID has been stored and the visibility updated.
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;

                MDIMain oMDIMain = (MDIMain)this.ParentForm;

                oMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());


            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboEnclosure_TorqueLmtSw_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        #endregion

        #region DCS  (Combo Selectedevents)
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboVoltage_DCS_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The DCS voltage ID is stored before the flag, so a failed conversion leaves the
                // flag as it was.
                ValveConfigStore.Instance().VoltageID_DCS = (System.Convert.ToInt32(cboVoltage_DCS.SelectedValue));
                // The value 100 shows txtVoltage_DCS; other values hide and clear it.
                if (Convert.ToInt32(cboVoltage_DCS.SelectedValue) == 100)
                {
                    txtVoltage_DCS.Visible = true;
                }
                else
                {
                    txtVoltage_DCS.Visible = false;
                    txtVoltage_DCS.Clear();
                }
                // Raised only when the steps above succeed.
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;

                MDIMain oMDIMain = (MDIMain)this.ParentForm;

                // Refreshes the accessory status image after the voltage change.
                oMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());


            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboVoltage_DCS_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }
        #endregion

        #region AirSet Regulator Accessories Combobox changed Event
        /// <summary>
        /// event to change variable for store
        /// </summary>
        private void cboFilter_Airset_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Air set filter: the flag is raised first, then the ID is stored.
                ValveConfigStore.Instance().FilterID_Airset = (System.Convert.ToInt32(cboFilter_Airset.SelectedValue));
                // The value 100 shows txtFilter_Airset.
                if (Convert.ToInt32(cboFilter_Airset.SelectedValue) == 100)
                {
                    txtFilter_Airset.Visible = true;
                    // Cleared on show, so custom filter text starts empty each time 100 is chosen,
                    // and hiding keeps the old text.
                    txtFilter_Airset.Clear();
                }
                else
                {
                    txtFilter_Airset.Visible = false;
                }

                MDIMain oMDIMain = (MDIMain)this.ParentForm;

                // Refreshes the accessory status image after the filter change.
                oMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, InvalidateAccessory());
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboFilter_Airset_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }
        #endregion

        #region gauges
        /// <summary>
        /// event to change variable for store
        /// </summary>

        private void cboGauges_Airset_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ValveConfigStore.Instance().IsAccessoryValuesChanged = true;
                // Air set gauges are stored with no companion text box and no status refresh, as
                // with the positioner gauges.
                ValveConfigStore.Instance().GaugesID_Airset = (System.Convert.ToInt32(cboGauges_Airset.SelectedValue));
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmAccessories : cboGauges_Airset_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion
    }
}
