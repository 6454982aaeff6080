/*
 * Restores a saved accessory configuration from one DataRow into the accessories form. One routine
 * handles pneumatic actuators and one handles electric actuators, and each enables the form and
 * switches to its own tab. The pneumatic routine runs in a fixed order: it selects each saved ID
 * in its combo box, gives some still-empty combo boxes their first item, clears and disables whole
 * accessory sections that are set to "None" or ruled out by the form's ActTypeId, and only then
 * writes the saved custom texts and quantities. Clearing a section also zeroes the matching fields
 * on melvoLin.ValveConfigStore.Instance(), so the store and the form stay in step. Any exception
 * stops the routine at that point and is reported through frmMsgBox, and the steps already done
 * stay in place.
 */
using System;
using System.Windows.Forms;
using System.Data;
using MelvaRo;
namespace MelvaRo.Forms
{
    public partial class frmAccessories : Form
    {
        /// <summary>
        /// Fills the pneumatic tab from a saved row whose columns carry section suffixes such as
        /// _Pstnr, _Slnd, _Airset, _PosInd, _DCS, _VolBstr, _LmtSw, _LkupValve, _VolTank, _Heater
        /// and _CtrlStn. Every column read here must exist in the row's table, because the DataRow
        /// indexer throws for an unknown name and the catch at the end then skips all later steps.
        /// </summary>
        private void AssignForPneumaticAct(DataRow dr)
        {
            // This is set before the try block, so the form is enabled again even if a later
            // column lookup fails.
            this.Enabled = true;
            // Index 0 is the tab used for pneumatic accessories; the electric routine below
            // selects index 1 instead.
            tabAccessory.SelectedIndex = 0;
            try
            {
                // A stored "0" leaves the box as it is. Any other value, such as 7, is given to
                // SelectedValue as the raw column object, so the box selects the item whose value
                // member matches it.
                if (dr["MfgAndModelID_Pstnr"].ToString() != "0" && dr["MfgAndModelID_Pstnr"].ToString() != null)
                    cboMfgandModel_Pstnr.SelectedValue = dr["MfgAndModelID_Pstnr"];

                if (dr["TypeID_Pstnr"].ToString() != "0" && dr["TypeID_Pstnr"].ToString() != null)
                    cboType_Pstnr.SelectedValue = dr["TypeID_Pstnr"];

                if (dr["SignalTypeID_Pstnr"].ToString() != "0" && dr["SignalTypeID_Pstnr"].ToString() != null)
                    cboSignalType_Pstnr.SelectedValue = dr["SignalTypeID_Pstnr"];

                if (dr["InputCtrlSgnlID_Pstnr"].ToString() != "0" && dr["InputCtrlSgnlID_Pstnr"].ToString() != null)
                    cboInputCtrlSgnl_Pstnr.SelectedValue = dr["InputCtrlSgnlID_Pstnr"];

                if (dr["OnIncOpID_Pstnr"].ToString() != "0" && dr["OnIncOpID_Pstnr"].ToString() != null)
                    cboOnIncOp_Pstnr.SelectedValue = dr["OnIncOpID_Pstnr"];

                if (dr["GaugesID_Pstnr"].ToString() != "0" && dr["GaugesID_Pstnr"].ToString() != null)
                    cboGauges_Pstnr.SelectedValue = dr["GaugesID_Pstnr"];

                if (dr["BypassID_Pstnr"].ToString() != "0" && dr["BypassID_Pstnr"].ToString() != null)
                    cboByPass_Pstnr.SelectedValue = dr["BypassID_Pstnr"];

                if (dr["CharacteristicID_Pstnr"].ToString() != "0" && dr["CharacteristicID_Pstnr"].ToString() != null)
                    cboCharacteristic_Pstnr.SelectedValue = dr["CharacteristicID_Pstnr"];

                // This check uses IsNullOrEmpty, so an empty value is skipped as well as "0"; a
                // database null prints as an empty string. The value is also passed as a string
                // rather than as the raw column object.
                if (dr["VolumeBooster_Pstnr"].ToString() != "0" && !string.IsNullOrEmpty(dr["VolumeBooster_Pstnr"].ToString()))
                    cboVolumeBooster_Pstnr.SelectedValue = dr["VolumeBooster_Pstnr"].ToString();

                if (dr["PstnFbID_Pstnr"].ToString() != "0" && dr["PstnFbID_Pstnr"].ToString() != null)
                    cboPstnFb_Pstnr.SelectedValue = dr["PstnFbID_Pstnr"];

                if (dr["LimitSwitchID_Pstnr"].ToString() != "0" && dr["LimitSwitchID_Pstnr"].ToString() != null)
                    cboLimitSwitch_Pstnr.SelectedValue = dr["LimitSwitchID_Pstnr"];

                if (dr["AlarmSwitchID_Pstnr"].ToString() != "0" && dr["AlarmSwitchID_Pstnr"].ToString() != null)
                    cboAlarmSwitch_Pstnr.SelectedValue = dr["AlarmSwitchID_Pstnr"];

                if (dr["EnclosureID_Pstnr"].ToString() != "0" && dr["EnclosureID_Pstnr"].ToString() != null)
                    cboEnclosure_Pstnr.SelectedValue = dr["EnclosureID_Pstnr"];

                // The extra empty-string test means an empty certification value leaves the box
                // untouched, just as "0" does.
                if (dr["CertificationID_Pstnr"].ToString() != "0" && dr["CertificationID_Pstnr"].ToString() != null && dr["CertificationID_Pstnr"].ToString() != "")
                    cboCertification_Pstnr.SelectedValue = dr["CertificationID_Pstnr"];

                // Solenoid Valve(SOV)
                if (dr["MfgAndModelID_Slnd"].ToString() != "0" && dr["MfgAndModelID_Slnd"].ToString() != null)
                    cboMfgandModel_Slnd.SelectedValue = dr["MfgAndModelID_Slnd"];

                // Solenoid valve fields follow the same rule of skipping "0". Whether this section
                // stays usable is decided further down, after every box has been set.
                if (dr["TypeID_Slnd"].ToString() != "0" && dr["TypeID_Slnd"].ToString() != null)
                    cboType_Slnd.SelectedValue = dr["TypeID_Slnd"];

                if (dr["EnclosureID_Slnd"].ToString() != "0" && dr["EnclosureID_Slnd"].ToString() != null)
                    cboEnclosure_Slnd.SelectedValue = dr["EnclosureID_Slnd"];

                if (dr["VoltageID_Slnd"].ToString() != "0" && dr["VoltageID_Slnd"].ToString() != null)
                   cboVoltage_Slnd.SelectedValue = dr["VoltageID_Slnd"];

                // Air Set
                if (dr["MfgAndModelID_Airset"].ToString() != "0" && dr["MfgAndModelID_Airset"].ToString() != null)
                    cboMfgandModel_Airset.SelectedValue = dr["MfgAndModelID_Airset"];

                if (dr["RangeID_Airset"].ToString() != "0" && dr["RangeID_Airset"].ToString() != null)
                    cboRange_Airset.SelectedValue = dr["RangeID_Airset"];

                if (dr["FilterID_Airset"].ToString() != "0" && dr["FilterID_Airset"].ToString() != null)
                    cboFilter_Airset.SelectedValue = dr["FilterID_Airset"];

                if (dr["GaugesID_Airset"].ToString() != "0" && dr["GaugesID_Airset"].ToString() != null)
                    cboGauges_Airset.SelectedValue = dr["GaugesID_Airset"];

                // This has the same extra empty-string test as the certification check above, so
                // an empty connection value is skipped.
                if (dr["ConnectionID_Airset"].ToString() != "0" && dr["ConnectionID_Airset"].ToString() != null && dr["ConnectionID_Airset"].ToString() != "")
                    cboConnection_Airset.SelectedValue = dr["ConnectionID_Airset"];

                // Position Indicator
                if (dr["MfgAndModelID_PosInd"].ToString() != "0" && dr["MfgAndModelID_PosInd"].ToString() != null)
                    cboMfgandModel_PosInd.SelectedValue = dr["MfgAndModelID_PosInd"];

                if (dr["TypeID_PosInd"].ToString() != "0" && dr["TypeID_PosInd"].ToString() != null)
                    cboType_PosInd.SelectedValue = dr["TypeID_PosInd"];

                if (dr["HVDisplayID_PosInd"].ToString() != "0" && dr["HVDisplayID_PosInd"].ToString() != null)
                    cboHVDisplay_PosInd.SelectedValue = dr["HVDisplayID_PosInd"];

                if (dr["SwitchTypeID_PosInd"].ToString() != "0" && dr["SwitchTypeID_PosInd"].ToString() != null)
                    cboSwitchType_PosInd.SelectedValue = dr["SwitchTypeID_PosInd"];

                if (dr["AdjPosTargetID_PosInd"].ToString() != "0" && dr["AdjPosTargetID_PosInd"].ToString() != null)
                    cboAdjPosTarget_PosInd.SelectedValue = dr["AdjPosTargetID_PosInd"];

                if (dr["EnclosureID_PosInd"].ToString() != "0" && dr["EnclosureID_PosInd"].ToString() != null)
                    cboEnclosure_PosInd.SelectedValue = dr["EnclosureID_PosInd"];

                // DCS
                if (dr["MfgAndModelID_DCS"].ToString() != "0" && dr["MfgAndModelID_DCS"].ToString() != null)
                    cboMfgandModel_DCS.SelectedValue = dr["MfgAndModelID_DCS"];

                if (dr["SolenoidTypeID_DCS"].ToString() != "0" && dr["SolenoidTypeID_DCS"].ToString() != null)
                    cboSolenoidType_DCS.SelectedValue = dr["SolenoidTypeID_DCS"];

                if (dr["VoltageID_DCS"].ToString() != "0" && dr["VoltageID_DCS"].ToString() != null)
                    cboVoltage_DCS.SelectedValue = dr["VoltageID_DCS"];

                if (dr["EnclosureID_DCS"].ToString() != "0" && dr["EnclosureID_DCS"].ToString() != null)
                    cboEnclosure_DCS.SelectedValue = dr["EnclosureID_DCS"];

                // Volume Booster
                if (dr["MfgAndModelID_VolBstr"].ToString() != "0" && dr["MfgAndModelID_VolBstr"].ToString() != null)
                    cboMfgandModel_VolBstr.SelectedValue = dr["MfgAndModelID_VolBstr"];

                // Limit Switch
                if (dr["MfgAndModelID_LmtSw"].ToString() != "0" && dr["MfgAndModelID_LmtSw"].ToString() != null)
                    cboMfgandModel_LmtSw.SelectedValue = dr["MfgAndModelID_LmtSw"];

                if (dr["ContactsID_LmtSw"].ToString() != "0" && dr["ContactsID_LmtSw"].ToString() != null)
                    cboContacts_LmtSw.SelectedValue = dr["ContactsID_LmtSw"];

                if (dr["RatingID_LmtSw"].ToString() != "0" && dr["RatingID_LmtSw"].ToString() != null)
                    cboRating_LmtSw.SelectedValue = dr["RatingID_LmtSw"];

                // The row column here is EnclosureID_LmtSwitch, while the box and the store use
                // the _LmtSw suffix. An empty value is skipped here too.
                if (dr["EnclosureID_LmtSwitch"].ToString() != "0" && !string.IsNullOrEmpty(dr["EnclosureID_LmtSwitch"].ToString()))
                    cboEnclosure_LmtSw.SelectedValue = dr["EnclosureID_LmtSwitch"];

                if (dr["TypeID_LmtSw"].ToString() != "0" && dr["TypeID_LmtSw"].ToString() != null)
                cboType_LmtSw.SelectedValue = dr["TypeID_LmtSw"];

                if (dr["PositionID_LmtSw"].ToString() != "0" && dr["PositionID_LmtSw"].ToString() != null)
                    cboPosition_LmtSw.SelectedValue = dr["PositionID_LmtSw"];

                // Lockup Valve
                if (dr["MfgAndModelID_LkupValve"].ToString() != "0" && dr["MfgAndModelID_LkupValve"].ToString() != null)
                    cboMfgandModel_LkupValve.SelectedValue = dr["MfgAndModelID_LkupValve"];

                if (dr["RangeID_LkupValve"].ToString() != "0" && dr["RangeID_LkupValve"].ToString() != null)
                    cboRange_LkupValve.SelectedValue = dr["RangeID_LkupValve"];

                if (dr["ConnectionID_LkupValve"].ToString() != "0" && dr["ConnectionID_LkupValve"].ToString() != null)
                    cboConnection_LkupValve.SelectedValue = dr["ConnectionID_LkupValve"];

                // Volume Tank
                if (dr["MfgAndModelID_VolTank"].ToString() != "0" && dr["MfgAndModelID_VolTank"].ToString() != null)
                    cboMfgandModel_VolTank.SelectedValue = dr["MfgAndModelID_VolTank"];

                // Heater
                if (dr["MfgAndModelID_Heater"].ToString() != "0" && dr["MfgAndModelID_Heater"].ToString() != null)
                    cboMfgandModel_Heater.SelectedValue = dr["MfgAndModelID_Heater"];

                // Control Station
                if (dr["MfgAndModelID_CtrlStn"].ToString() != "0" && dr["MfgAndModelID_CtrlStn"].ToString() != null)
                    cboMfgandModel_CtrlStn.SelectedValue = dr["MfgAndModelID_CtrlStn"];

                // Action
                if (dr["Action_Pstnr"].ToString() != "0" && dr["Action_Pstnr"].ToString() != null)
                    cboAction_Pstnr.SelectedValue = dr["Action_Pstnr"].ToString();

                    // Despite its indentation, this check is not inside the Action_Pstnr if, which
                    // governs only the single assignment above it, so it runs on every call. When
                    // the alarm switch box is bound, holds items and has no selected value (for
                    // example because the row held "0"), its first item is chosen.
                    if (cboAlarmSwitch_Pstnr.DataSource != null && cboAlarmSwitch_Pstnr.SelectedValue == null && cboAlarmSwitch_Pstnr.Items.Count != 0)
                    {
                        cboAlarmSwitch_Pstnr.SelectedIndex = 0;
                    }

                // The same first-item fallback follows for a fixed list of boxes; any box not
                // listed keeps whatever state the row left it in, including no selection. The
                // DataSource and Items.Count tests keep an unbound or empty box from being given
                // index 0, which would throw for an empty list.
                if (cboFilter_Airset.DataSource != null && cboFilter_Airset.SelectedValue == null && cboFilter_Airset.Items.Count != 0)
                {
                    cboFilter_Airset.SelectedIndex = 0;

                }

                // The position indicator boxes get defaults here, but the section block further
                // down sets them back to -1 when that section is closed.
                if (cboMfgandModel_PosInd.DataSource != null && cboMfgandModel_PosInd.SelectedValue == null && cboMfgandModel_PosInd.Items.Count != 0)
                {
                    cboMfgandModel_PosInd.SelectedIndex = 0;
                }
                if (cboType_PosInd.DataSource != null && cboType_PosInd.SelectedValue == null && cboType_PosInd.Items.Count != 0)
                {                                                 
                    cboType_PosInd.SelectedIndex = 0;
                }
                if (cboHVDisplay_PosInd.DataSource != null && cboHVDisplay_PosInd.SelectedValue == null && cboHVDisplay_PosInd.Items.Count != 0)
                {
                    cboHVDisplay_PosInd.SelectedIndex = 0;
                }
                if (cboSwitchType_PosInd.DataSource != null && cboSwitchType_PosInd.SelectedValue == null && cboSwitchType_PosInd.Items.Count != 0)
                {
                    cboSwitchType_PosInd.SelectedIndex = 0;
                }
                if (cboAdjPosTarget_PosInd.DataSource != null && cboAdjPosTarget_PosInd.SelectedValue == null && cboAdjPosTarget_PosInd.Items.Count != 0)
                {
                    cboAdjPosTarget_PosInd.SelectedIndex = 0;
                }
                if (cboEnclosure_PosInd.DataSource != null && cboEnclosure_PosInd.SelectedValue == null && cboEnclosure_PosInd.Items.Count != 0)
                {
                    cboEnclosure_PosInd.SelectedIndex = 0;
                }
                // The DCS solenoid type and voltage boxes may also be defaulted here, and the DCS
                // section block below can clear them again.
                if (cboSolenoidType_DCS.DataSource != null && cboSolenoidType_DCS.SelectedValue == null && cboSolenoidType_DCS.Items.Count != 0)
                {
                    cboSolenoidType_DCS.SelectedIndex = 0;
                }
                if (cboVoltage_DCS.DataSource != null && cboVoltage_DCS.SelectedValue == null && cboVoltage_DCS.Items.Count != 0)
                {
                    cboVoltage_DCS.SelectedIndex = 0;
                }
                if (cboMfgandModel_LmtSw.DataSource != null && cboMfgandModel_LmtSw.SelectedValue == null && cboMfgandModel_LmtSw.Items.Count != 0)
                {
                    cboMfgandModel_LmtSw.SelectedIndex = 0;
                }
                if (cboMfgandModel_Heater.DataSource != null && cboMfgandModel_Heater.SelectedValue == null && cboMfgandModel_Heater.Items.Count != 0)
                {
                    cboMfgandModel_Heater.SelectedIndex = 0;
                }
                if (cboLimitSwitch_Pstnr.DataSource != null && cboLimitSwitch_Pstnr.SelectedValue == null && cboLimitSwitch_Pstnr.Items.Count != 0)
                {
                    cboLimitSwitch_Pstnr.SelectedIndex = 0;
                }
                if (cboPstnFb_Pstnr.DataSource != null && cboPstnFb_Pstnr.SelectedValue == null && cboPstnFb_Pstnr.Items.Count != 0)
                {
                    cboPstnFb_Pstnr.SelectedIndex = 0;
                }
                // The DCS section stays active only when its make-and-model text is not "None",
                // ActTypeId is neither 101 nor 102, and a make-and-model item is selected. If any
                // of these fails, the dependent boxes, the custom voltage text and the quantity
                // are cleared, the store's DCS IDs are zeroed, and the controls are disabled. This
                // runs after the fallback, so defaults given above to cboSolenoidType_DCS and
                // cboVoltage_DCS are undone.
                if (!(cboMfgandModel_DCS.Text != "None" && ActTypeId != 101 && ActTypeId != 102) || cboMfgandModel_DCS.SelectedIndex == -1)
                {
                    cboSolenoidType_DCS.SelectedIndex = -1;
                    cboVoltage_DCS.SelectedIndex = -1;
                    txtVoltage_DCS.Clear();
                    cboEnclosure_DCS.SelectedIndex = -1;
                    txtQty__DCS.Text = "";
                    // The store's DCS IDs are set to 0 so they match the boxes just cleared to no
                    // selection.
                    melvoLin.ValveConfigStore.Instance().SolenoidTypeID_DCS = 0;
                    melvoLin.ValveConfigStore.Instance().VoltageID_DCS = 0;
                    melvoLin.ValveConfigStore.Instance().EnclosureID_DCS = 0;
                    // Disabling comes after clearing, so the controls end up both empty and
                    // locked; nothing in this routine enables them again.
                    cboSolenoidType_DCS.Enabled = false;
                    cboVoltage_DCS.Enabled = false;
                    txtVoltage_DCS.Enabled = false;
                    cboEnclosure_DCS.Enabled = false;
                    txtQty__DCS.Enabled = false;
                }
                // Putting the SelectedIndex test inside the negated group gives the same result as
                // the separate test used for DCS. The added clause closes the section whenever the
                // store's MfgAndModelID_PosInd equals 114, and that value is read from the store
                // rather than from the row or the box. For example, with a selected model not
                // named "None" and an ActTypeId other than 101 or 102, the section still closes if
                // the store holds 114.
                if (!(cboMfgandModel_PosInd.Text != "None" && ActTypeId != 101 && ActTypeId != 102 && cboMfgandModel_PosInd.SelectedIndex != -1) || melvoLin.ValveConfigStore.Instance().MfgAndModelID_PosInd == 114)
                {
                    cboType_PosInd.SelectedIndex = -1;
                    cboHVDisplay_PosInd.SelectedIndex = -1;
                    cboSwitchType_PosInd.SelectedIndex = -1;
                    txtSwitchType_PosInd.Clear();
                    cboAdjPosTarget_PosInd.SelectedIndex = -1;
                    cboEnclosure_PosInd.SelectedIndex = -1;
                    txtQty__PosInd.Text = "";
                    // Besides the IDs, the store's custom switch type text is emptied to match the
                    // cleared txtSwitchType_PosInd.
                    melvoLin.ValveConfigStore.Instance().TypeID_PosInd = 0;
                    melvoLin.ValveConfigStore.Instance().HVDisplayID_PosInd = 0;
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
                // The air set uses the same three-part test as DCS. Closing it clears the range,
                // filter, gauges and connection boxes and their custom texts, and resets range,
                // filter and gauges in the store, including the custom range and filter strings.
                if (!(cboMfgandModel_Airset.Text != "None" && ActTypeId != 101 && ActTypeId != 102) || cboMfgandModel_Airset.SelectedIndex == -1)
                {
                    cboRange_Airset.SelectedIndex = -1;
                    txtRange_Airset.Clear();
                    cboFilter_Airset.SelectedIndex = -1;
                    txtFilter_Airset.Clear();
                    cboGauges_Airset.SelectedIndex = -1;
                    cboConnection_Airset.SelectedIndex = -1;
                    txtConnection_Airset.Clear();
                    txtQty__Airset.Text = "";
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
                // The solenoid valve uses the same test. Closing it also empties the store's
                // custom enclosure and voltage strings along with the type, enclosure and voltage
                // IDs.
                if (!(cboMfgandModel_Slnd.Text != "None" && ActTypeId != 101 && ActTypeId != 102) || cboMfgandModel_Slnd.SelectedIndex == -1)
                {
                    cboType_Slnd.SelectedIndex = -1;
                    cboEnclosure_Slnd.SelectedIndex = -1;
                    cboVoltage_Slnd.SelectedIndex = -1;
                    txtEnclosure_Slnd.Clear();
                    txtVoltage_Slnd.Clear();
                    txtQty__Slnd.Text = "";
                    melvoLin.ValveConfigStore.Instance().TypeID_Slnd = 0;
                    melvoLin.ValveConfigStore.Instance().EnclosureID_Slnd = 0;
                    melvoLin.ValveConfigStore.Instance().EnclosureCustom_Slnd = "";
                    melvoLin.ValveConfigStore.Instance().VoltageID_Slnd = 0;
                    melvoLin.ValveConfigStore.Instance().VoltageCustom_Slnd = "";
                    cboType_Slnd.Enabled = false;
                    cboEnclosure_Slnd.Enabled = false;
                    cboVoltage_Slnd.Enabled = false;
                    txtEnclosure_Slnd.Enabled = false;
                    txtVoltage_Slnd.Enabled = false;
                    txtQty__Slnd.Enabled = false;
                }
                // The limit switch test has the same shape as the position indicator test, so a
                // store MfgAndModelID_LmtSw of 114 closes this section whatever the box shows.
                if (!(cboMfgandModel_LmtSw.Text != "None" && ActTypeId != 101 && ActTypeId != 102 && cboMfgandModel_LmtSw.SelectedIndex != -1) || melvoLin.ValveConfigStore.Instance().MfgAndModelID_LmtSw == 114)
                {
                    cboContacts_LmtSw.SelectedIndex = -1;
                    cboRating_LmtSw.SelectedIndex = -1;
                    cboEnclosure_LmtSw.SelectedIndex = -1;
                    cboType_LmtSw.SelectedIndex = -1;
                    cboPosition_LmtSw.SelectedIndex = -1;
                    txtContacts_LmtSw.Clear();
                    txtRating_LmtSw.Clear();
                    txtEnclosure_LmtSw.Clear();
                    txtType_LmtSw.Clear();
                    txtQty__LmtSw.Text = "";
                    melvoLin.ValveConfigStore.Instance().ContactsID_LmtSw = 0;
                    melvoLin.ValveConfigStore.Instance().RatingID_LmtSw = 0;
                    melvoLin.ValveConfigStore.Instance().EnclosureID_LmtSw = 0;
                    melvoLin.ValveConfigStore.Instance().TypeID_LmtSw = 0;
                    melvoLin.ValveConfigStore.Instance().PositionID_LmtSw = 0;
                    cboContacts_LmtSw.Enabled = false;
                    cboRating_LmtSw.Enabled = false;
                    cboEnclosure_LmtSw.Enabled = false;
                    cboType_LmtSw.Enabled = false;
                    cboPosition_LmtSw.Enabled = false;
                    txtContacts_LmtSw.Enabled = false;
                    txtRating_LmtSw.Enabled = false;
                    txtEnclosure_LmtSw.Enabled = false;
                    txtType_LmtSw.Enabled = false;
                    txtQty__LmtSw.Enabled = false;
                }
                // The lockup valve uses the three-part test. Closing it clears only its range and
                // connection boxes, their store IDs and its quantity.
                if (!(cboMfgandModel_LkupValve.Text != "None" && ActTypeId != 101 && ActTypeId != 102) || cboMfgandModel_LkupValve.SelectedIndex == -1)
                {
                    cboRange_LkupValve.SelectedIndex = -1;
                    cboConnection_LkupValve.SelectedIndex = -1;
                    txtQty_LkUpValve.Text = "";
                    melvoLin.ValveConfigStore.Instance().RangeID_LkupValve = 0;
                    melvoLin.ValveConfigStore.Instance().ConnectionID_LkupValve = 0;
                    cboRange_LkupValve.Enabled = false;
                    cboConnection_LkupValve.Enabled = false;
                    txtQty_LkUpValve.Enabled = false;
                }
                // The volume booster and volume tank sections have no detail boxes in this
                // routine, so closing them only empties and disables the quantity box and leaves
                // the store untouched.
                if (!(cboMfgandModel_VolBstr.Text != "None" && ActTypeId != 101 && ActTypeId != 102) || cboMfgandModel_VolBstr.SelectedIndex == -1)
                {
                    txtQty_VolBstr.Text = "";
                    txtQty_VolBstr.Enabled = false;
                }
                if (!(cboMfgandModel_VolTank.Text != "None" && ActTypeId != 101 && ActTypeId != 102) || cboMfgandModel_VolTank.SelectedIndex == -1)
                {
                    txtQty_VolTank.Text = "";
                    txtQty_VolTank.Enabled = false;
                }

                // Positioner
                txtMfgandModel_Pstnr.Text = dr["CustomMfgAndModelID_Pstnr"].ToString();
                // These custom texts are written after the section blocks, so a section closed
                // above still shows the row's saved text in its now-disabled text box. For
                // example, txtSwitchType_PosInd, which was cleared above, is refilled here from
                // CustomSwitchTypeID_PosInd.
                txtInputCtrlSgnl_Pstnr.Text = dr["CustomInputCtrlSgnlID_Pstnr"].ToString();
                txtCharacteristic_Pstnr.Text = dr["CustomCharacteristicID_Pstnr"].ToString();
                txtEnclosure_Pstnr.Text = dr["CustomEnclosureID_Pstnr"].ToString();
                // A quantity is shown only when it is not "0" and the section's make-and-model ID
                // is neither "0" nor "101". For example, quantity "2" with model "5" fills the
                // box, while the same quantity with model "101" leaves the box as it was. The
                // positioner quantity is never cleared earlier in this routine, so a skipped
                // quantity keeps whatever text the box already had.
                if (dr["Quantity_Pstnr"].ToString() != "0" && dr["MfgAndModelID_Pstnr"].ToString() != "0" && dr["MfgAndModelID_Pstnr"].ToString() != "101")
                    txtQty__Pstnr.Text = dr["Quantity_Pstnr"].ToString();
                // Solenoid Valve (SOV)
                txtMfgandModel_Slnd.Text = dr["CustomMfgAndModelID_Slnd"].ToString();
                txtEnclosure_Slnd.Text = dr["CustomEnclosureID_Slnd"].ToString();
                txtVoltage_Slnd.Text = dr["CustomVoltageID_Slnd"].ToString();
                // This test reads only the row, not ActTypeId or the box state, so a quantity
                // emptied by the section block can come back. For example, with model "12",
                // quantity "1" and ActTypeId 101, txtQty__Slnd is cleared and disabled above and
                // then set to "1" here.
                if (dr["Quantity_Slnd"].ToString() != "0" && dr["MfgAndModelID_Slnd"].ToString() != "0" && dr["MfgAndModelID_Slnd"].ToString() != "101")
                    txtQty__Slnd.Text = dr["Quantity_Slnd"].ToString();
                // Air Set
                txtMfgandModel_Airset.Text = dr["CustomMfgAndModelID_Airset"].ToString();
                txtRange_Airset.Text = dr["CustomRangeID_Airset"].ToString();
                txtFilter_Airset.Text = dr["CustomFilter_AirSet"].ToString();
                txtConnection_Airset.Text = dr["CustomConnection_Airset"].ToString();
                if (dr["Quantity_Airset"].ToString() != "0" && dr["MfgAndModelID_Airset"].ToString() != "0" && dr["MfgAndModelID_Airset"].ToString() != "101")
                    txtQty__Airset.Text = dr["Quantity_Airset"].ToString();
                // Position Indicator
                txtMfgandModel_PosInd.Text = dr["CustomMfgAndModelID_PosInd"].ToString();
                // For the position indicator, only the switch type has a custom text column.
                txtSwitchType_PosInd.Text = dr["CustomSwitchTypeID_PosInd"].ToString();
                if (dr["Quantity_PosInd"].ToString() != "0" && dr["MfgAndModelID_PosInd"].ToString() != "0" && dr["MfgAndModelID_PosInd"].ToString() != "101")
                    txtQty__PosInd.Text = dr["Quantity_PosInd"].ToString();
                // DCS
                txtMfgandModel_DCS.Text = dr["CustomMfgAndModelID_DCS"].ToString();
                txtVoltage_DCS.Text = dr["CustomVoltageID_DCS"].ToString();
                // As with the solenoid valve, a DCS quantity cleared by the section block is
                // refilled here whenever the row's model ID passes this test.
                if (dr["Quantity_DCS"].ToString() != "0" && dr["MfgAndModelID_DCS"].ToString() != "0" && dr["MfgAndModelID_DCS"].ToString() != "101")
                    txtQty__DCS.Text = dr["Quantity_DCS"].ToString();
                //Volume Booster
                txtMfgandModel_VolBstr.Text = dr["CustomMfgAndModelID_VolBstr"].ToString();
                if (dr["Quantity_VolBstr"].ToString() != "0" && dr["MfgAndModelID_VolBstr"].ToString() != "0" && dr["MfgAndModelID_VolBstr"].ToString() != "101")
                    txtQty_VolBstr.Text = dr["Quantity_VolBstr"].ToString();
                // Limit Switch
                txtMfgandModel_LmtSw.Text = dr["CustomMfgAndModelID_LmtSw"].ToString();
                txtContacts_LmtSw.Text = dr["CustomContactsID_LmtSw"].ToString();
                txtRating_LmtSw.Text = dr["CustomRatingID_LmtSw"].ToString();
                // The custom enclosure column is CustomEnclosure_LmtSwitch, again with the longer
                // suffix rather than _LmtSw.
                txtEnclosure_LmtSw.Text = dr["CustomEnclosure_LmtSwitch"].ToString();
                txtType_LmtSw.Text = dr["CustomTypeID_LmtSw"].ToString();
                if (dr["Quantity_LmtSw"].ToString() != "0" && dr["MfgAndModelID_LmtSw"].ToString() != "0" && dr["MfgAndModelID_LmtSw"].ToString() != "101")
                    txtQty__LmtSw.Text = dr["Quantity_LmtSw"].ToString();
                // Lockup Valve
                txtMfgandModel_LkupValve.Text = dr["CustomMfgAndModelID_LkupValve"].ToString();
                // The lockup valve quantity box is spelled txtQty_LkUpValve, with one underscore,
                // unlike the double-underscore quantity boxes of the earlier sections.
                if (dr["Quantity_LkupValve"].ToString() != "0" && dr["MfgAndModelID_LkupValve"].ToString() != "0" && dr["MfgAndModelID_LkupValve"].ToString() != "101")
                    txtQty_LkUpValve.Text = dr["Quantity_LkupValve"].ToString();
                // Volume Tank
                txtMfgandModel_VolTank.Text = dr["CustomMfgAndModelID_VolTank"].ToString();
                if (dr["Quantity_VolTank"].ToString() != "0" && dr["MfgAndModelID_VolTank"].ToString() != "0" && dr["MfgAndModelID_VolTank"].ToString() != "101")
                    txtQty_VolTank.Text = dr["Quantity_VolTank"].ToString();
            }
            catch (Exception dt)
            {
                // Any exception is caught here, such as an unknown column name from the DataRow
                // indexer or an error thrown by a handler that reacts to a selection change. Its
                // message is shown with the form and method name in front, and the method returns;
                // assignments made before the failure stay on the form and in the store.
                frmMsgBox.Show("frmAccessories : AssignForPneumaticAct -" + dt.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Fills the electric tab: the servo control, torque limit switch, heater and control
        /// station boxes, their custom texts, and two quantities. Unlike the pneumatic routine,
        /// there is no first-item fallback and no section clearing, so boxes whose row value is "0"
        /// keep their current state and nothing is written to the store.
        /// </summary>
        private void AssignForElectricAct(DataRow dr)
        {
            try
            {
                // Enabling sits inside the try block here, but as the first statement it still
                // runs before any column is read.
                this.Enabled = true;
                // Index 1 is the electric accessories tab.
                tabAccessory.SelectedIndex = 1;

                if (dr["MfgAndModelID_ServoCtrl"].ToString() != "0" && dr["MfgAndModelID_ServoCtrl"].ToString() != null)
                    cboMfgandModel_ServoCtrl.SelectedValue = dr["MfgAndModelID_ServoCtrl"];

                if (dr["TypeID_ServoCtrl"].ToString() != "0" && dr["TypeID_ServoCtrl"].ToString() != null)
                    cboType_ServoCtrl.SelectedValue = dr["TypeID_ServoCtrl"];

                if (dr["MfgAndModelID_TorqueLmtSw"].ToString() != "0" && dr["MfgAndModelID_TorqueLmtSw"].ToString() != null)
                    cboMfgandModel_TorqueLmtSw.SelectedValue = dr["MfgAndModelID_TorqueLmtSw"];

                if (dr["SwitchesID_TorqueLmtSw"].ToString() != "0" && dr["SwitchesID_TorqueLmtSw"].ToString() != null)
                    cboSwitches_TorqueLmtSw.SelectedValue = dr["SwitchesID_TorqueLmtSw"];

                if (dr["RatingID_TorqueLmtSw"].ToString() != "0" && dr["RatingID_TorqueLmtSw"].ToString() != null)
                    cboRating_TorqueLmtSw.SelectedValue = dr["RatingID_TorqueLmtSw"];

                // As with VolumeBooster_Pstnr, this value is passed as a string rather than as the
                // raw column object, and the column name has no ID suffix.
                if (dr["Enclosure_TorqueLmtSw"].ToString() != "0" && dr["Enclosure_TorqueLmtSw"].ToString() != null)
                    cboEnclosure_TorqueLmtSw.SelectedValue = dr["Enclosure_TorqueLmtSw"].ToString();

                // The heater and control station boxes are also set by the pneumatic routine from
                // the same column names, so the values are the same whichever routine runs.
                if (dr["MfgAndModelID_Heater"].ToString() != "0" && dr["MfgAndModelID_Heater"].ToString() != null)
                    cboMfgandModel_Heater.SelectedValue = dr["MfgAndModelID_Heater"];

                if (dr["MfgAndModelID_CtrlStn"].ToString() != "0" && dr["MfgAndModelID_CtrlStn"].ToString() != null)
                    cboMfgandModel_CtrlStn.SelectedValue = dr["MfgAndModelID_CtrlStn"];

                // Quantities here are tested only against "0", with no make-and-model check. Any
                // other value, including an empty one, replaces the box text.
                if (dr["Quantity_ServoCtrl"].ToString() != "0")
                    txtQty__ServoCtrl.Text = dr["Quantity_ServoCtrl"].ToString();

                // The custom texts are copied without any test, so an empty column empties the
                // matching text box.
                txtMfgandModel_TorqueLmtSw.Text = dr["CustomMfgAndModelID_TorqueLmtSw"].ToString();
                txtSwitches_TorqueLmtSw.Text = dr["CustomSwitchesID_TorqueLmtSw"].ToString();
                txtRating_TorqueLmtSw.Text = dr["CustomRatingID_TorqueLmtSw"].ToString();
                txtEnclosure_TorqueLmtSw.Text = dr["CustomEnclosure_TorqueLmtSw"].ToString();

                txtMfgandModel_Heater.Text = dr["CustomMfgAndModelID_Heater"].ToString();
                if (dr["Quantity_Heater"].ToString() != "0")
                    txtQty_Heater.Text = dr["Quantity_Heater"].ToString();

                // The control station has a custom text but no quantity in this routine.
                txtMfgandModel_CtrlStn.Text = dr["CustomMfgAndModelID_CtrlStn"].ToString();
            }
            catch (Exception ex)
            {
                // Errors are reported the same way as in the pneumatic routine, and any
                // assignments made before the failure stay in place.
                frmMsgBox.Show("frmAccessories : AssignForElectricAct -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
    }
}
