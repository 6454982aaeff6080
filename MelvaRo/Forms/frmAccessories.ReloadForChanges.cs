/*
 * Refreshes the accessory selections on the frmAccessories form after the actuator configuration
 * held in ValveConfigStore changes. LoadAccessory2 reads the actuator type ID from the store and
 * branches on it. Values 103, 105, 106, 107, 108 and 100 enable the first tab and refresh or
 * restore its combo boxes. Value 104 disables the first tab, works with the torque limit switch,
 * servo, heater and control station boxes, and clears and disables the rest, while any other value
 * clears and disables the whole page. Within a branch, pairs of previous and current IDs in the
 * store decide which refreshes run: the SelectedIndexChanged handlers are called directly, or
 * saved values are copied from clmelvoLinVeriables.objclmelvoLinVariables into the controls. After
 * the branch, two brand values force the second tab off and the first tab selected, and any
 * exception is shown through frmMsgBox.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI;
using System.Windows.Forms;
using MelvaRo.Classes;
using melvoLin;

namespace MelvaRo.Forms
{
    /// <summary>
    /// Class frmAccessories.
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    public partial class frmAccessories : Form
    {
        /// <summary>
        /// Loads the accessory2.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void LoadAccessory2(object sender, System.EventArgs e)
        {
            // The whole load runs inside one try block. An exception anywhere stops the remaining
            // steps, including setting IsPagedLoaded and the brand tab handling after the switch.
            // The catch only shows a message, so the caller sees a normal return.
            try
            {
                // ActTypeId is read from the store once and is the only value the switch tests.
                // Later checks for a type change compare the store's PreviousActTypeID with the
                // store's ActTypeID, not with this field.
                ActTypeId = ValveConfigStore.Instance().ActTypeID;
                // Every branch below reads objclmelvoLinVeriables.objclmelvoLinVariables with no
                // further null check. The load therefore relies on this call leaving that static
                // field set when it starts out null.
                if (clmelvoLinVeriables.objclmelvoLinVariables == null)
                    clmelvoLinVeriables.GetclmelvoLinVariablesInstance();
                // Each handled value has its own branch, and 105/107 and 106/108 share one each.
                // Any other value, for example 0 or 101, falls to default, which clears and
                // disables the page.
                switch (ActTypeId)
                {
                    case 103:
                        {
                            // Enabled here is the form's own flag. The default branch sets it
                            // false, so a later load with a handled type must turn it back on, or
                            // the whole form would stay greyed out.
                            Enabled = true;
                            tabAccessory.TabPages[0].Enabled = true;
                            tabAccessory.TabPages[1].Enabled = false;
                            // IsFromLoading is set before any handler below is called, and nothing
                            // in this branch resets it, so it is still true when the method
                            // returns.
                            ValveConfigStore.Instance().IsFromLoading = true;
                            tabAccessory.SelectedIndex = 0;

                            // A fail position change re-runs only the lookup valve handler. The
                            // combo box is passed as sender together with the incoming EventArgs,
                            // the same way for every direct handler call below.
                            if (ValveConfigStore.Instance().PreviousActFailPositionID !=
                                ValveConfigStore.Instance().ActFailPositionID)
                            {
                                cboMfgandModel_LkupValve_SelectedIndexChanged(cboMfgandModel_LkupValve, e);
                            }
                            // The saved accessory values are restored only when the actuator model
                            // changed. For example, with previousActModelID 5 and ActModelID 7
                            // this block runs; with both at 7 the boxes keep their current
                            // selections.
                            if (ValveConfigStore.Instance().previousActModelID != ValveConfigStore.Instance().ActModelID)
                            {
                                // Setting SelectedIndex raises the ComboBox SelectedIndexChanged
                                // event whenever the index actually changes. Anything subscribed
                                // to it runs before the Enabled checks that follow, so those
                                // checks see the state left after this assignment.
                                cboMfgandModel_LmtSw.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboMfgandModel_LmtSw, clmelvoLinVeriables.objclmelvoLinVariables.LimitSwitchMfrModel, true);
                                // Dependent boxes are written only while they are enabled. A
                                // disabled box keeps its current selection, and its custom text
                                // box is not filled either.
                                if (cboContacts_LmtSw.Enabled == true)
                                {
                                    cboContacts_LmtSw.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboContacts_LmtSw, clmelvoLinVeriables.objclmelvoLinVariables.LimitSwitchContacts, true);
                                    // A selected value of 100 is the case in which the stored
                                    // custom contacts text is copied into the text box.
                                    // Convert.ToInt32 turns a null SelectedValue into 0, so with
                                    // nothing selected the text box is left unchanged.
                                    if (Convert.ToInt32(cboContacts_LmtSw.SelectedValue) == 100)
                                    {
                                        txtContacts_LmtSw.Text = clmelvoLinVeriables.objclmelvoLinVariables.CustomLimitSwitchContacts;
                                    }
                                }

                                // The rating is restored only as text into txtRating_LmtSw, with
                                // no combo lookup, but the step still depends on the rating combo
                                // being enabled.
                                if (cboRating_LmtSw.Enabled == true)
                                    txtRating_LmtSw.Text = clmelvoLinVeriables.objclmelvoLinVariables.CustomLimitSwitchRating;
                                if (cboType_LmtSw.Enabled == true)
                                {
                                    cboType_LmtSw.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboType_LmtSw, clmelvoLinVeriables.objclmelvoLinVariables.LimitSwitchType, true);
                                    if (Convert.ToInt32(cboType_LmtSw.SelectedValue) == 100)
                                    {
                                        txtType_LmtSw.Text = clmelvoLinVeriables.objclmelvoLinVariables.CustomLimitSwitchType;
                                    }
                                }

                                if (cboPosition_LmtSw.Enabled == true)
                                    cboPosition_LmtSw.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboPosition_LmtSw, clmelvoLinVeriables.objclmelvoLinVariables.LimitSwitchPosition, true);

                                // The quantity is written unconditionally, whether or not any
                                // limit switch box is enabled.
                                txtQty__LmtSw.Text = clmelvoLinVeriables.objclmelvoLinVariables.LimitSwitchQuantity;
                                // The positioner restore repeats the limit switch pattern. The
                                // manufacturer-and-model box is set first with no Enabled check,
                                // and each dependent box is restored only if it is enabled, with
                                // custom text where the value is 100.
                                cboMfgandModel_Pstnr.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboMfgandModel_Pstnr, clmelvoLinVeriables.objclmelvoLinVariables.PosMfrModel, true);
                                if (cboType_Pstnr.Enabled == true)
                                    cboType_Pstnr.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboType_Pstnr, clmelvoLinVeriables.objclmelvoLinVariables.PosType, true);
                                if (cboSignalType_Pstnr.Enabled == true)
                                    cboSignalType_Pstnr.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboSignalType_Pstnr, clmelvoLinVeriables.objclmelvoLinVariables.PosSignalType, true);
                                if (cboInputCtrlSgnl_Pstnr.Enabled == true)
                                {
                                    cboInputCtrlSgnl_Pstnr.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboInputCtrlSgnl_Pstnr, clmelvoLinVeriables.objclmelvoLinVariables.PosInputSignal, true);
                                    if (Convert.ToInt32(cboInputCtrlSgnl_Pstnr.SelectedValue) == 100)
                                    {
                                        txtInputCtrlSgnl_Pstnr.Text = clmelvoLinVeriables.objclmelvoLinVariables.CustomPosInputSignal;
                                    }
                                }
                                if (cboOnIncOp_Pstnr.Enabled == true)
                                    cboOnIncOp_Pstnr.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboOnIncOp_Pstnr, clmelvoLinVeriables.objclmelvoLinVariables.PosOnInputSignaloutput, true);
                                if (cboGauges_Pstnr.Enabled == true)
                                    cboGauges_Pstnr.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboGauges_Pstnr, clmelvoLinVeriables.objclmelvoLinVariables.PosGuages, true);
                                if (cboByPass_Pstnr.Enabled == true)
                                    cboByPass_Pstnr.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboByPass_Pstnr, clmelvoLinVeriables.objclmelvoLinVariables.PosBypass, true);
                                if (cboCharacteristic_Pstnr.Enabled == true)
                                {
                                    cboCharacteristic_Pstnr.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboCharacteristic_Pstnr, clmelvoLinVeriables.objclmelvoLinVariables.PosChar, true);
                                    if (Convert.ToInt32(cboCharacteristic_Pstnr.SelectedValue) == 100)
                                    {
                                        txtCharacteristic_Pstnr.Text = clmelvoLinVeriables.objclmelvoLinVariables.CustomPosChar;
                                    }
                                }

                                if (cboVolumeBooster_Pstnr.Enabled == true)
                                {
                                    cboVolumeBooster_Pstnr.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboVolumeBooster_Pstnr, clmelvoLinVeriables.objclmelvoLinVariables.PosVolBosster, true);
                                }
                                if (cboPstnFb_Pstnr.Enabled == true)
                                    cboPstnFb_Pstnr.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboPstnFb_Pstnr, clmelvoLinVeriables.objclmelvoLinVariables.PosPositionFb, true);
                                if (cboLimitSwitch_Pstnr.Enabled == true)
                                    cboLimitSwitch_Pstnr.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboLimitSwitch_Pstnr, clmelvoLinVeriables.objclmelvoLinVariables.PosLimitSwitch, true);
                                if (cboAlarmSwitch_Pstnr.Enabled == true)
                                    cboAlarmSwitch_Pstnr.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboAlarmSwitch_Pstnr, clmelvoLinVeriables.objclmelvoLinVariables.PosAlarmSwitch, true);
                                if (cboEnclosure_Pstnr.Enabled == true)
                                {
                                    cboEnclosure_Pstnr.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboEnclosure_Pstnr, clmelvoLinVeriables.objclmelvoLinVariables.PosEnclosure, true);
                                    if (Convert.ToInt32(cboEnclosure_Pstnr.SelectedValue) == 100)
                                    {
                                        txtEnclosure_Pstnr.Text = clmelvoLinVeriables.objclmelvoLinVariables.CustomPosEnclosure;
                                    }
                                }
                                if (cboCertification_Pstnr.Enabled == true)
                                    cboCertification_Pstnr.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboCertification_Pstnr, clmelvoLinVeriables.objclmelvoLinVariables.PosCertification, true);

                                // The position indicator and then the solenoid groups are restored
                                // the same way: the manufacturer-and-model box first, followed by
                                // the enabled dependents.
                                cboMfgandModel_PosInd.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboMfgandModel_PosInd, clmelvoLinVeriables.objclmelvoLinVariables.PIMfrModel, true);
                                if (cboType_PosInd.Enabled == true)
                                    cboType_PosInd.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboType_PosInd, clmelvoLinVeriables.objclmelvoLinVariables.PIType, true);
                                if (cboHVDisplay_PosInd.Enabled == true)
                                    cboHVDisplay_PosInd.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboHVDisplay_PosInd, clmelvoLinVeriables.objclmelvoLinVariables.PIHVDisplay, true);

                                if (cboSwitchType_PosInd.Enabled == true)
                                {
                                    cboSwitchType_PosInd.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboSwitchType_PosInd, clmelvoLinVeriables.objclmelvoLinVariables.PISwitchType, true);
                                    if (Convert.ToInt32(cboSwitchType_PosInd.SelectedValue) == 100)
                                    {
                                        txtQty__PosInd.Text = clmelvoLinVeriables.objclmelvoLinVariables.PIQuantity;
                                    }
                                }
                                if (cboAdjPosTarget_PosInd.Enabled == true)
                                    cboAdjPosTarget_PosInd.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboAdjPosTarget_PosInd, clmelvoLinVeriables.objclmelvoLinVariables.PIAdjposTarget, true);
                                if (cboEnclosure_PosInd.Enabled == true)
                                    cboEnclosure_PosInd.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboEnclosure_PosInd, clmelvoLinVeriables.objclmelvoLinVariables.PIEnclosure, true);
                                // txtQty__PosInd is assigned here in every case, so whatever the
                                // switch type step above wrote to it is replaced with the same
                                // stored PIQuantity.
                                txtQty__PosInd.Text = clmelvoLinVeriables.objclmelvoLinVariables.PIQuantity;
                                cboMfgandModel_Slnd.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboMfgandModel_Slnd, clmelvoLinVeriables.objclmelvoLinVariables.SolenoidMfrModel, true);
                                if (cboType_Slnd.Enabled == true)
                                    cboType_Slnd.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboType_Slnd, clmelvoLinVeriables.objclmelvoLinVariables.SolenoidType, true);
                                if (cboEnclosure_Slnd.Enabled == true)
                                {
                                    cboEnclosure_Slnd.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboEnclosure_Slnd, clmelvoLinVeriables.objclmelvoLinVariables.SolenoidEnclosure, true);
                                    if (Convert.ToInt32(cboEnclosure_Slnd.SelectedValue) == 100)
                                    {
                                        txtEnclosure_Slnd.Text = clmelvoLinVeriables.objclmelvoLinVariables.CustomSolenoidEnclosure;
                                    }
                                }
                                if (cboVoltage_Slnd.Enabled == true)
                                {
                                    cboVoltage_Slnd.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboVoltage_Slnd, clmelvoLinVeriables.objclmelvoLinVariables.SolenoidVoltage, true);
                                    // Voltage gets the same 100 check as the other custom fields.
                                    // Only when the voltage value is 100 does the stored custom
                                    // voltage text reach txtVoltage_Slnd.
                                    if (Convert.ToInt32(cboVoltage_Slnd.SelectedValue) == 100)
                                    {
                                        txtVoltage_Slnd.Text = clmelvoLinVeriables.objclmelvoLinVariables.CustomSolenoidVoltage;
                                    }
                                }
                                txtQty__Slnd.Text = clmelvoLinVeriables.objclmelvoLinVariables.SolenoidQuantity;
                            }

                            // An operator change re-runs only the DCS handler, using whatever DCS
                            // entry is currently selected.
                            if (ValveConfigStore.Instance().PreviousOperatorID != ValveConfigStore.Instance().ActOperatorID)
                            {
                                cboMfgandModel_DCS_SelectedIndexChanged(cboMfgandModel_DCS, e);
                            }

                            // This block runs after the model restore above. When both the model
                            // and the type changed, the handler calls here see the selections that
                            // were just restored.
                            if (ValveConfigStore.Instance().PreviousActTypeID != ValveConfigStore.Instance().ActTypeID)
                            {
                                cboMfgandModel_Pstnr_SelectedIndexChanged(cboMfgandModel_Pstnr, e);
                                cboMfgandModel_LmtSw_SelectedIndexChanged(cboMfgandModel_LmtSw, e);
                                cboMfgandModel_Airset_SelectedIndexChanged(cboMfgandModel_Airset, e);
                                // Setting SelectedIndex to 0 on an empty ComboBox throws
                                // ArgumentOutOfRangeException, so the first DCS entry is selected
                                // only when at least one item exists. The DCS handler is still
                                // called either way.
                                if (cboMfgandModel_DCS.Items.Count > 0)
                                {
                                    cboMfgandModel_DCS.SelectedIndex = 0;
                                }
                                cboMfgandModel_DCS_SelectedIndexChanged(cboMfgandModel_DCS, e);
                                cboMfgandModel_LkupValve_SelectedIndexChanged(cboMfgandModel_LkupValve, e);
                                cboMfgandModel_PosInd_SelectedIndexChanged(cboMfgandModel_PosInd, e);
                                cboMfgandModel_Slnd_SelectedIndexChanged(cboMfgandModel_Slnd, e);
                                cboMfgandModel_VolBstr_SelectedIndexChanged(cboMfgandModel_VolBstr, e);
                                cboMfgandModel_VolTank_SelectedIndexChanged(cboMfgandModel_VolTank, e);
                                // The torque limit switch, servo, heater and control station boxes
                                // are cleared with -1, which is valid even on an empty list. Their
                                // handlers are not called in this branch.
                                cboMfgandModel_TorqueLmtSw.SelectedIndex = -1;
                                cboMfgandModel_ServoCtrl.SelectedIndex = -1;
                                cboMfgandModel_Heater.SelectedIndex = -1;
                                cboMfgandModel_CtrlStn.SelectedIndex = -1;
                            }
                            // IsPagedLoaded is set at the end of each branch. It stays unset only
                            // when an exception is thrown earlier.
                            IsPagedLoaded = true;
                        }
                        break;

                    case 105:
                    case 107:
                        {
                            // The 105/107 branch has the same opening steps as 103, but it has no
                            // model-based restore and no operator check.
                            Enabled = true;
                            tabAccessory.TabPages[0].Enabled = true;
                            tabAccessory.TabPages[1].Enabled = false;
                            ValveConfigStore.Instance().IsFromLoading = true;
                            tabAccessory.SelectedIndex = 0;

                            // When the fail position changed, only the lookup valve handler runs
                            // here. Otherwise every other manufacturer-and-model handler runs, the
                            // DCS box is first set to its first item, and the four boxes handled
                            // by 104 are cleared.
                            if (ValveConfigStore.Instance().PreviousActFailPositionID !=
                                ValveConfigStore.Instance().ActFailPositionID)
                            {
                                cboMfgandModel_LkupValve_SelectedIndexChanged(cboMfgandModel_LkupValve, e);
                            }
                            else
                            {
                                cboMfgandModel_Pstnr_SelectedIndexChanged(cboMfgandModel_Pstnr, e);
                                cboMfgandModel_LmtSw_SelectedIndexChanged(cboMfgandModel_LmtSw, e);
                                cboMfgandModel_Airset_SelectedIndexChanged(cboMfgandModel_Airset, e);
                                if (cboMfgandModel_DCS.Items.Count > 0)
                                {
                                    cboMfgandModel_DCS.SelectedIndex = 0;
                                }
                                cboMfgandModel_DCS_SelectedIndexChanged(cboMfgandModel_DCS, e);
                                cboMfgandModel_PosInd_SelectedIndexChanged(cboMfgandModel_PosInd, e);
                                cboMfgandModel_Slnd_SelectedIndexChanged(cboMfgandModel_Slnd, e);
                                cboMfgandModel_VolBstr_SelectedIndexChanged(cboMfgandModel_VolBstr, e);
                                cboMfgandModel_VolTank_SelectedIndexChanged(cboMfgandModel_VolTank, e);
                                cboMfgandModel_TorqueLmtSw.SelectedIndex = -1;
                                cboMfgandModel_ServoCtrl.SelectedIndex = -1;
                                cboMfgandModel_Heater.SelectedIndex = -1;
                                cboMfgandModel_CtrlStn.SelectedIndex = -1;
                            }

                            // These checks are independent of the if/else above. With an unchanged
                            // fail position and a changed type, both blocks run and each handler
                            // in the else list is called twice. With a changed fail position and a
                            // changed type, the lookup valve handler runs twice.
                            if (ValveConfigStore.Instance().PreviousActTypeID != ValveConfigStore.Instance().ActTypeID)
                            {
                                cboMfgandModel_LkupValve_SelectedIndexChanged(cboMfgandModel_LkupValve, e);
                                cboMfgandModel_Pstnr_SelectedIndexChanged(cboMfgandModel_Pstnr, e);
                                cboMfgandModel_LmtSw_SelectedIndexChanged(cboMfgandModel_LmtSw, e);
                                cboMfgandModel_Airset_SelectedIndexChanged(cboMfgandModel_Airset, e);
                                if (cboMfgandModel_DCS.Items.Count > 0)
                                {
                                    cboMfgandModel_DCS.SelectedIndex = 0;
                                }
                                cboMfgandModel_DCS_SelectedIndexChanged(cboMfgandModel_DCS, e);
                                cboMfgandModel_PosInd_SelectedIndexChanged(cboMfgandModel_PosInd, e);
                                cboMfgandModel_Slnd_SelectedIndexChanged(cboMfgandModel_Slnd, e);
                                cboMfgandModel_VolBstr_SelectedIndexChanged(cboMfgandModel_VolBstr, e);
                                cboMfgandModel_VolTank_SelectedIndexChanged(cboMfgandModel_VolTank, e);
                                cboMfgandModel_TorqueLmtSw.SelectedIndex = -1;
                                cboMfgandModel_ServoCtrl.SelectedIndex = -1;
                                cboMfgandModel_Heater.SelectedIndex = -1;
                                cboMfgandModel_CtrlStn.SelectedIndex = -1;
                            }
                            IsPagedLoaded = true;
                        }
                        break;

                    case 106:
                    case 108:
                        {
                            // The 106/108 branch has the same checks as 103 for fail position,
                            // operator and type, but it has no model-based restore.
                            Enabled = true;
                            tabAccessory.TabPages[0].Enabled = true;
                            tabAccessory.TabPages[1].Enabled = false;
                            ValveConfigStore.Instance().IsFromLoading = true;
                            tabAccessory.SelectedIndex = 0;

                            if (ValveConfigStore.Instance().PreviousActFailPositionID !=
                                ValveConfigStore.Instance().ActFailPositionID)
                            {
                                cboMfgandModel_LkupValve_SelectedIndexChanged(cboMfgandModel_LkupValve, e);
                            }
                            if (ValveConfigStore.Instance().PreviousOperatorID != ValveConfigStore.Instance().ActOperatorID)
                            {
                                cboMfgandModel_DCS_SelectedIndexChanged(cboMfgandModel_DCS, e);
                            }
                            // In this type-change list the lookup valve handler is called once
                            // after the DCS handler and again after the volume tank handler, so it
                            // runs last among the handlers.
                            if (ValveConfigStore.Instance().PreviousActTypeID != ValveConfigStore.Instance().ActTypeID)
                            {
                                cboMfgandModel_Pstnr_SelectedIndexChanged(cboMfgandModel_Pstnr, e);
                                cboMfgandModel_LmtSw_SelectedIndexChanged(cboMfgandModel_LmtSw, e);
                                cboMfgandModel_Airset_SelectedIndexChanged(cboMfgandModel_Airset, e);
                                if (cboMfgandModel_DCS.Items.Count > 0)
                                {
                                    cboMfgandModel_DCS.SelectedIndex = 0;
                                }
                                cboMfgandModel_DCS_SelectedIndexChanged(cboMfgandModel_DCS, e);
                                cboMfgandModel_LkupValve_SelectedIndexChanged(cboMfgandModel_LkupValve, e);
                                
                                cboMfgandModel_PosInd_SelectedIndexChanged(cboMfgandModel_PosInd, e);
                                cboMfgandModel_Slnd_SelectedIndexChanged(cboMfgandModel_Slnd, e);
                                cboMfgandModel_VolBstr_SelectedIndexChanged(cboMfgandModel_VolBstr, e);
                                cboMfgandModel_VolTank_SelectedIndexChanged(cboMfgandModel_VolTank, e);
                                cboMfgandModel_LkupValve_SelectedIndexChanged(cboMfgandModel_LkupValve, e);
                                cboMfgandModel_TorqueLmtSw.SelectedIndex = -1;
                                cboMfgandModel_ServoCtrl.SelectedIndex = -1;
                                cboMfgandModel_Heater.SelectedIndex = -1;
                                cboMfgandModel_CtrlStn.SelectedIndex = -1;
                            }
                            IsPagedLoaded = true;
                        }
                        break;

                    case 104:
                        {
                            // For 104 the first tab is disabled and the second tab's Enabled is
                            // left as it was. Any branch that disabled the second tab earlier
                            // therefore leaves it disabled here.
                            Enabled = true;
                            tabAccessory.TabPages[0].Enabled = false;
                            ValveConfigStore.Instance().IsFromLoading = true;

                            // IsFromLoading is set true and then immediately false. In this branch
                            // the flag ends false before any handler is called, unlike the other
                            // handled branches.
                            ValveConfigStore.Instance().IsFromLoading = false;
                            // A service change re-runs the servo handler with the servo box's
                            // current selection.
                            if (ValveConfigStore.Instance().PreviousServiceID != ValveConfigStore.Instance().ServiceID)
                            {
                                cboMfgandModel_ServoCtrl_SelectedIndexChanged(cboMfgandModel_ServoCtrl, e);
                            }

                            // On a model change the torque limit switch, servo and control station
                            // selections are restored from the stored values in
                            // objclmelvoLinVariables.
                            if (ValveConfigStore.Instance().previousActModelID != ValveConfigStore.Instance().ActModelID)
                            {

                                cboMfgandModel_TorqueLmtSw.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboMfgandModel_TorqueLmtSw, clmelvoLinVeriables.objclmelvoLinVariables.TLSMfrModel, true);
                                if (cboSwitches_TorqueLmtSw.Enabled == true)
                                    cboSwitches_TorqueLmtSw.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboSwitches_TorqueLmtSw, clmelvoLinVeriables.objclmelvoLinVariables.TLSswitch, true);

                                // The 100 check is made on the manufacturer-and-model box itself,
                                // with no Enabled gate. A stored custom manufacturer text is
                                // copied only when that box's value is 100.
                                if (Convert.ToInt32(cboMfgandModel_TorqueLmtSw.SelectedValue) == 100)
                                {
                                    txtMfgandModel_TorqueLmtSw.Text = clmelvoLinVeriables.objclmelvoLinVariables.CustomTLSMfrModel;
                                }

                                // The rating and enclosure are written straight into text boxes
                                // from the stored values, whatever the state of the combo boxes.
                                txtRating_TorqueLmtSw.Text = clmelvoLinVeriables.objclmelvoLinVariables.TLSRating;
                                txtEnclosure_TorqueLmtSw.Text = clmelvoLinVeriables.objclmelvoLinVariables.TLSEnclosure;
                                cboMfgandModel_ServoCtrl.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboMfgandModel_ServoCtrl, clmelvoLinVeriables.objclmelvoLinVariables.ServoMfrModel, true);
                                // The servo handler is called explicitly after the index is set,
                                // before cboType_ServoCtrl is checked. The type box's Enabled
                                // state is therefore read after that handler has run.
                                cboMfgandModel_ServoCtrl_SelectedIndexChanged(cboMfgandModel_ServoCtrl, e);
                                if (cboType_ServoCtrl.Enabled == true)
                                    cboType_ServoCtrl.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboType_ServoCtrl, clmelvoLinVeriables.objclmelvoLinVariables.ServoType, true);
                                txtQty__ServoCtrl.Text = clmelvoLinVeriables.objclmelvoLinVariables.ServoQuantity;
                                cboMfgandModel_CtrlStn.SelectedIndex = clsObjectClass.objfrmActuator.FindInCombo1(cboMfgandModel_CtrlStn, clmelvoLinVeriables.objclmelvoLinVariables.CSMfrModel, true);
                                if (Convert.ToInt32(cboMfgandModel_CtrlStn.SelectedValue) == 100)
                                {
                                    txtMfgandModel_CtrlStn.Text = clmelvoLinVeriables.objclmelvoLinVariables.CustomCSMfrModel;
                                }
                            }
                            // The heater handler runs on every 104 load, whether or not the
                            // service or model changed.
                            cboMfgandModel_Heater_SelectedIndexChanged(cboMfgandModel_Heater, e);
                            cboMfgandModel_Pstnr.SelectedIndex = -1;
                            cboMfgandModel_LmtSw.SelectedIndex = -1;
                            cboRating_LmtSw.SelectedIndex = -1;
                            cboEnclosure_LmtSw.SelectedIndex = -1;
                            // The store IDs for the limit switch rating and enclosure, and for the
                            // lookup valve, are set to 0 alongside the cleared boxes, so the store
                            // no longer holds IDs for selections that were just cleared.
                            ValveConfigStore.Instance().RatingID_LmtSw = 0;
                            ValveConfigStore.Instance().EnclosureID_LmtSw = 0;
                            cboMfgandModel_Airset.SelectedIndex = -1;
                            cboMfgandModel_DCS.SelectedIndex = -1;
                            cboMfgandModel_LkupValve.SelectedIndex = -1;
                            ValveConfigStore.Instance().MfgAndModelID_LkupValve = 0;
                            cboMfgandModel_PosInd.SelectedIndex = -1;
                            cboMfgandModel_Slnd.SelectedIndex = -1;
                            cboMfgandModel_VolBstr.SelectedIndex = -1;
                            cboMfgandModel_VolTank.SelectedIndex = -1;
                            // After clearing, the accessory manufacturer-and-model boxes not used
                            // in 104 are disabled. A later handled branch does not re-enable them
                            // directly in this method.
                            cboMfgandModel_Pstnr.Enabled = false;
                            cboMfgandModel_LmtSw.Enabled = false;
                            cboMfgandModel_Airset.Enabled = false;
                            cboMfgandModel_DCS.Enabled = false;
                            cboMfgandModel_LkupValve.Enabled = false;
                            cboMfgandModel_PosInd.Enabled = false;
                            cboMfgandModel_Slnd.Enabled = false;
                            cboMfgandModel_VolBstr.Enabled = false;
                            cboMfgandModel_VolTank.Enabled = false;
                            IsPagedLoaded = true;
                        }
                        break;

                    case 100:
                        {
                            // The 100 branch always refreshes every accessory group, with no
                            // previous-versus-current checks.
                            Enabled = true;
                            // Only the two tested enumBrand values change the tab Enabled flags.
                            // For any other brand both tabs keep their current Enabled state in
                            // this branch.
                            if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Control_Components))
                            {
                                tabAccessory.TabPages[0].Enabled = true;
                                tabAccessory.TabPages[1].Enabled = false;
                            }
                            else if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Calrivan))
                            {
                                tabAccessory.TabPages[0].Enabled = true;
                                tabAccessory.TabPages[1].Enabled = false;
                            }

                            ValveConfigStore.Instance().IsFromLoading = true;
                            tabAccessory.SelectedIndex = 0;
                            // Every manufacturer-and-model handler is called in a fixed order. The
                            // DCS box is moved to its first entry before its handler, as in the
                            // other branches.
                            cboMfgandModel_Pstnr_SelectedIndexChanged(cboMfgandModel_Pstnr, e);
                            cboMfgandModel_LmtSw_SelectedIndexChanged(cboMfgandModel_LmtSw, e);
                            cboMfgandModel_Airset_SelectedIndexChanged(cboMfgandModel_Airset, e);
                            if (cboMfgandModel_DCS.Items.Count > 0) cboMfgandModel_DCS.SelectedIndex = 0;
                            cboMfgandModel_DCS_SelectedIndexChanged(cboMfgandModel_DCS, e);
                            cboMfgandModel_LkupValve_SelectedIndexChanged(cboMfgandModel_LkupValve, e);
                            cboMfgandModel_PosInd_SelectedIndexChanged(cboMfgandModel_PosInd, e);
                            cboMfgandModel_Slnd_SelectedIndexChanged(cboMfgandModel_Slnd, e);
                            cboMfgandModel_VolBstr_SelectedIndexChanged(cboMfgandModel_VolBstr, e);
                            cboMfgandModel_VolTank_SelectedIndexChanged(cboMfgandModel_VolTank, e);
                            // The torque limit switch and servo boxes are moved to their first
                            // item before their handlers, each only when it has items; the heater
                            // and control station handlers run on the current selection.
                            if (cboMfgandModel_TorqueLmtSw.Items.Count > 0)
                            {
                                cboMfgandModel_TorqueLmtSw.SelectedIndex = 0;
                            }
                            cboMfgandModel_TorqueLmtSw_SelectedIndexChanged(cboMfgandModel_TorqueLmtSw, e);
                            if (cboMfgandModel_ServoCtrl.Items.Count > 0)
                            {
                                cboMfgandModel_ServoCtrl.SelectedIndex = 0;
                            }
                            cboMfgandModel_ServoCtrl_SelectedIndexChanged(cboMfgandModel_ServoCtrl, e);
                            cboMfgandModel_Heater_SelectedIndexChanged(cboMfgandModel_Heater, e);
                            cboMfgandModel_CtrlStn_SelectedIndexChanged(cboMfgandModel_CtrlStn, e);
                            IsPagedLoaded = true;
                        }
                        break;

                    default:
                        {
                            // All thirteen manufacturer-and-model boxes are cleared, and the nine
                            // used outside 104 are disabled, before any handler runs.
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
                            // The handlers are then called on the cleared boxes, so each handler
                            // sees an index of -1 when it runs.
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
                            // The DCS box is cleared again after all handlers have run, so that
                            // assignment is the last one made to it in this branch.
                            cboMfgandModel_DCS.SelectedIndex = -1;
                            // Both tabs and the form itself end disabled, yet IsPagedLoaded is
                            // still set true.
                            tabAccessory.TabPages[0].Enabled = false;
                            tabAccessory.TabPages[1].Enabled = false;
                            Enabled = false;
                            IsPagedLoaded = true;
                        }
                        break;
                }
                // This brand check runs after every branch, default included. For either of the
                // two tested brands, the second tab's caption is emptied and the tab is disabled,
                // overriding whatever the branch set.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Control_Components))
                {
                    tabAccessory.TabPages[1].Text = "";
                    tabAccessory.TabPages[1].Enabled=false;
                    tabAccessory.TabPages[1].Text = "";
                    // The first tab is selected, given focus and made visible for these brands,
                    // even when the default branch has just disabled it and the form.
                    tabAccessory.SelectedIndex = 0;
                    tabAccessory.TabPages[0].Focus();
                    tabAccessory.TabPages[0].Visible = true;                     
                }
                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.enumBrand.Calrivan))
                {
                    tabAccessory.TabPages[1].Text = "";
                    tabAccessory.TabPages[1].Enabled=false;
                    tabAccessory.TabPages[1].Text = "";
                    tabAccessory.SelectedIndex = 0;
                    tabAccessory.TabPages[0].Focus();
                    tabAccessory.TabPages[0].Visible = true;                     
                }

            }
            catch (Exception excp)
            {
                // The message joins the form name, the method name and the exception text. For
                // example, an exception message "Index was out of range." is shown as
                // "frmAccessories : LoadAccessory2 -Index was out of range." with an OK button and
                // an error icon.
                frmMsgBox.Show("frmAccessories : LoadAccessory2 -" + excp.Message, frmMsgBox.Buttons.OK,
                              frmMsgBox.Icons.Error);
            } // catch (Exception excp)
        } // public void LoadAccessory2(object sender, System.EventArgs e)

    }
}
