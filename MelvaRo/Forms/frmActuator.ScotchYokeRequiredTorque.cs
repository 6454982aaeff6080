using System;
using System.Drawing;
using System.Windows.Forms;
using melvoLin;
using MelvaRo.Classes;

namespace MelvaRo.Forms
{
    public partial class frmActuator : System.Windows.Forms.Form
    {
        /// <summary>
        /// Puts the text box in front of the combo and tints its background with a fixed color, so
        /// the text box is what shows where the two overlap. SendToBack and BringToFront only
        /// reorder each control among its own parent's controls. Focus goes to the combo before the
        /// reorder.
        /// </summary>
        public void SetOtherValueForCustom(ref System.Windows.Forms.ComboBox cmbBox, ref System.Windows.Forms.TextBox txtBox)
        {
            cmbBox.Focus();
            cmbBox.SendToBack();
            txtBox.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
            txtBox.BringToFront();
        }

        public void ClearActuator()
        {
            try
            {
                // This flag is raised for the length of the reset and lowered at the end. If any
                // step below throws, the catch only shows a message, so the flag stays true and
                // every later reset is skipped.
                bPoponceValue = true;
                // Each actuator combo is disabled through the helper on
                // clsObjectClass.objclsCommon, which takes it by ref. cboActSeatMaterial is also
                // restacked right after its call.
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActuatorType);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboApplicationFactor);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboFrequencyFactor);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActTorqueUnit);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboSupplyVoltage);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActBAvlTorqueElec);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActSeatMaterial);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActService);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActValveSize);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActPortType);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActMcu);
                // This is the reverse of SetOtherValueForCustom for the seat material pair: the
                // combo is put back over the custom seat material text box.
                txtCustomSeatMaterial.SendToBack();
                cboActSeatMaterial.BringToFront();
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActBCharOfApp);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboMinAirSupplyUom);
                MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActShutOfPressureUnit);
                // The torque and pressure inputs are emptied and disabled. txtTorque and
                // txtTorqueWithSafetyFactor are only emptied, and txtValveTorque is emptied here
                // and disabled a few lines later.
                txtMast.Text = "";
                txtMast.Enabled = false;
                txtShutOfPressure.Text = string.Empty;
                txtShutOfPressure.Enabled = false;
                txtValveTorque.Text = string.Empty;
                txtTorque.Text = string.Empty;
                txtDynamicTorque.Text = string.Empty;
                txtDynamicTorque.Enabled = false;
                txtSafetyFactor.Enabled = false;
                txtSafetyFactor.Text = string.Empty;
                txtValveTorque.Enabled = false;
                txtTorqueWithSafetyFactor.Text = string.Empty;
                DisableCombo();
                // The air supply box is put over the supply voltage combo, matching
                // lblSupplyVoltage being hidden below.
                txtAvailableAirSupply.BringToFront();
                cboSupplyVoltage.SendToBack();
                EnableDisableValue(false);
                // Zeroes the actuator type, model, fail position, operator and manufacturer ids
                // held by ValveConfigStore.Instance(). The Prev* entries are cleared further down.
                ValveConfigStore.Instance().ActTypeID = 0;
                ValveConfigStore.Instance().ActModelID = 0;
                ValveConfigStore.Instance().ActFailPositionID = 0;
                ValveConfigStore.Instance().ActOperatorID = 0;
                ValveConfigStore.Instance().ActActuatorManufacturerID = 0;
                txtValveSeries.Text = "";
                // Copies the inlet pressure unit text from the sizing form held in
                // clsObjectClass.objfrmSizingSelection. The next two labels copy from
                // lblShutOffPressureUnit, so all three show the same unit. If that form reference
                // is null, the resulting exception lands in the catch and every step after this
                // one is skipped.
                lblShutOffPressureUnit.Text = MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboInletPressureUnit.Text;
                lblUom.Text = lblShutOffPressureUnit.Text;
                lblMaxAirSupplyUOM.Text = lblShutOffPressureUnit.Text;
                lblSupplyVoltage.Visible = false;
                Setlocation();
                // Hides the yoke type label and both actuator panels. pnlRPActuator is also sent
                // to the back before it is hidden.
                lblYokeType.Visible = false;
                pnlPnuematic.Visible = false;
                pnlRPActuator.SendToBack();
                pnlRPActuator.Visible = false;
                // The available and maximum air supply inputs are emptied and disabled, like the
                // torque inputs above.
                txtAvailableAirSupply.Text = string.Empty;
                txtMaxAirSupply.Text = string.Empty;
                txtAvailableAirSupply.Enabled = false;
                txtMaxAirSupply.Enabled = false;
                // Clears the Prev* entries listed here. The ids and numeric values go to 0 or 0.0,
                // and the two torque strings go to empty.
                ValveConfigStore.Instance().PrevMCU = 0;
                ValveConfigStore.Instance().PrevPortTypeID = 0;
                ValveConfigStore.Instance().PrevSeatMaterialID = 0;
                ValveConfigStore.Instance().PrevServiceID = 0;
                ValveConfigStore.Instance().PrevShutoffPressure = 0.0;
                ValveConfigStore.Instance().PrevTorque = string.Empty;
                ValveConfigStore.Instance().PrevDynamicTorque = string.Empty;
                ValveConfigStore.Instance().PrevValveSeriesID = 0;
                ValveConfigStore.Instance().PrevValveSizeID = 0;
                ValveConfigStore.Instance().PrevSteamPackingID = 0.0;
                ValveConfigStore.Instance().PrevStemPostID = 0;
                ValveConfigStore.Instance().PrevFireSafeID = 0;
                ValveConfigStore.Instance().PrevSeatTypeID = 0;
                ValveConfigStore.Instance().PrevFlowDirectionID = 0;
                ValveConfigStore.Instance().PrevPressureRatingID = 0;
                ValveConfigStore.Instance().PrevRatingID = 0;
                ValveConfigStore.Instance().PrevStemMaterialID = 0.0;
                // The stored lbf torque values are zeroed together with the Prev* entries.
                ValveConfigStore.Instance().ActTorqueWithSFlbf = 0.0;
                ValveConfigStore.Instance().ActDynamicTorquelbf = 0.0;
                // The form flags go back to false and IsActuatorValuesChanged is cleared on the
                // store. bPoponceValue is lowered only after everything above has run.
                bIsPrevCalculated = false;
                bIscalculatedhit = false;
                bPoponceValue = false;
                ValveConfigStore.Instance().IsActuatorValuesChanged = false;
            }
            catch (Exception Ex)
            {
                // The message starts with the form and method name, so a failed reset can be told
                // apart from the torque methods' messages.
                frmMsgBox.Show("frmActuator : ClearActuator -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Fills nine double fields with required torque for the BTO, ETO, BTC, ETC, RTO and RTC
        /// positions: six with safety factor and three without. It reads dDynamicTorque,
        /// dBasicTorque, dSafetyFactor and dTorqueWithSafetyFactor, which must be set before the
        /// call. The branch is chosen first by whether dynamic torque exceeds basic torque, then by
        /// BrandID in ValveConfigStore, then by the actuator type combo. It writes no text boxes;
        /// the UOMChange method below fills those on its own.
        /// </summary>
        public void RequiredTorqueWithSafetyFactorScotchYoke()
        {
            try
            {
                // Every output starts at 0. A brand other than AUMA or SUPERIORVALVE, or an
                // actuator type other than Multi_turn or Quarter_turn, therefore leaves all nine
                // at 0. The reset also matters inside the branches, because some lines read an
                // output assigned a line or two earlier.
                dBTOReqTorqueWithSF = default(double);
                dETOReqTorqueWithSF = default(double);
                dBTCReqTorqueWithSF = default(double);
                dETCReqTorqueWithSF = default(double);
                dRTOReqTorqueWithSF = default(double);
                dRTCReqTorqueWithSF = default(double);
                dBTOReqTorqueWithoutSF = default(double);
                dRTOReqTorqueWithoutSF = default(double);
                dETCReqTorqueWithoutSF = default(double);
                // The test is strictly greater. When dynamic and basic torque are equal, the else
                // branch runs and the results come from dTorqueWithSafetyFactor and dBasicTorque
                // instead of the dynamic torque.
                if (dDynamicTorque > dBasicTorque)
                {
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.AUMA))
                    {
                        // A null SelectedValue converts to 0 here rather than throwing.
                        if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clmelvoLinVeriables.e_ActuatorType.Multi_turn)
                        {
                            // The running torques carry the safety factor. ETC and BTO scale the
                            // running value by 3.333, then ETO and BTC scale BTO by 0.6, so the
                            // line order matters. Example: dynamic 100 and safety factor 1.5 give
                            // RTO = RTC = 150, ETC = BTO = 499.95 and ETO = BTC = 299.97.
                            dRTOReqTorqueWithSF = dDynamicTorque * dSafetyFactor;
                            dRTCReqTorqueWithSF = dDynamicTorque * dSafetyFactor;
                            dETCReqTorqueWithSF = dRTOReqTorqueWithSF * 3.333;
                            dBTOReqTorqueWithSF = dRTOReqTorqueWithSF * 3.333;
                            dETOReqTorqueWithSF = dBTOReqTorqueWithSF * 0.6;
                            dBTCReqTorqueWithSF = dBTOReqTorqueWithSF * 0.6;
                            // Without safety factor only RTO, BTO and ETC are set. A dynamic
                            // torque of 100 gives RTO 100 and BTO = ETC = 333.3.
                            dRTOReqTorqueWithoutSF = dDynamicTorque;
                            dBTOReqTorqueWithoutSF = dRTOReqTorqueWithoutSF * 3.333;
                            dETCReqTorqueWithoutSF = dRTOReqTorqueWithoutSF * 3.333;
                        }
                        else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clmelvoLinVeriables.e_ActuatorType.Quarter_turn)
                        {
                            // These are the same products as the multi-turn case, in a different
                            // order. BTO must still be assigned before ETO and BTC read it.
                            dRTOReqTorqueWithSF = dDynamicTorque * dSafetyFactor;
                            dRTCReqTorqueWithSF = dDynamicTorque * dSafetyFactor;
                            dBTOReqTorqueWithSF = dRTOReqTorqueWithSF * 3.333;
                            dETOReqTorqueWithSF = dBTOReqTorqueWithSF * 0.6;
                            dETCReqTorqueWithSF = dRTOReqTorqueWithSF * 3.333;
                            dBTCReqTorqueWithSF = dBTOReqTorqueWithSF * 0.6;
                            dRTOReqTorqueWithoutSF = dDynamicTorque;
                            dBTOReqTorqueWithoutSF = dRTOReqTorqueWithoutSF * 3.333;
                            dETCReqTorqueWithoutSF = dRTOReqTorqueWithoutSF * 3.333;
                        }
                    }
                    else if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.SUPERIORVALVE))
                    {
                        if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clmelvoLinVeriables.e_ActuatorType.Multi_turn)
                        {
                            // The four break and end values take dynamic × safety factor ×
                            // 1.428571 directly rather than reading another output. Example:
                            // dynamic 100 and factor 1.5 give 214.28565 for BTO, ETO, BTC and ETC,
                            // and 150 for RTO and RTC.
                            dBTOReqTorqueWithSF = dDynamicTorque * dSafetyFactor * 1.428571;
                            dETOReqTorqueWithSF = dDynamicTorque * dSafetyFactor * 1.428571;
                            dBTCReqTorqueWithSF = dDynamicTorque * dSafetyFactor * 1.428571;
                            dETCReqTorqueWithSF = dDynamicTorque * dSafetyFactor * 1.428571;
                            dRTOReqTorqueWithSF = dDynamicTorque * dSafetyFactor;
                            dRTCReqTorqueWithSF = dDynamicTorque * dSafetyFactor;
                            // Without safety factor, a dynamic torque of 100 gives BTO = ETC =
                            // 142.8571 and RTO = 100.
                            dBTOReqTorqueWithoutSF = dDynamicTorque * 1.428571;
                            dRTOReqTorqueWithoutSF = dDynamicTorque;
                            dETCReqTorqueWithoutSF = dDynamicTorque * 1.428571;
                        }
                        else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clmelvoLinVeriables.e_ActuatorType.Quarter_turn)
                        {
                            // In the quarter-turn case ETO and BTC drop the 1.428571 multiplier.
                            // Dynamic 100 and factor 1.5 give ETO = BTC = 150, while BTO = ETC =
                            // 214.28565.
                            dETOReqTorqueWithSF = dDynamicTorque * dSafetyFactor;
                            dBTCReqTorqueWithSF = dDynamicTorque * dSafetyFactor;
                            dBTOReqTorqueWithSF = dDynamicTorque * dSafetyFactor * 1.428571;
                            dETCReqTorqueWithSF = dDynamicTorque * dSafetyFactor * 1.428571;
                            dRTOReqTorqueWithSF = dDynamicTorque * dSafetyFactor;
                            dRTCReqTorqueWithSF = dDynamicTorque * dSafetyFactor;
                            dBTOReqTorqueWithoutSF = dDynamicTorque * 1.428571;
                            dRTOReqTorqueWithoutSF = dDynamicTorque;
                            dETCReqTorqueWithoutSF = dDynamicTorque * 1.428571;
                        }
                    }
                }
                else
                {
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.AUMA))
                    {
                        if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clmelvoLinVeriables.e_ActuatorType.Multi_turn)
                        {
                            // Here the safety factor arrives already applied through
                            // dTorqueWithSafetyFactor, and dSafetyFactor is not read. Example: 200
                            // gives BTO = ETC = 200 and ETO = BTC = 120.
                            dBTOReqTorqueWithSF = dTorqueWithSafetyFactor * 1;
                            dETOReqTorqueWithSF = dTorqueWithSafetyFactor * 0.6;
                            dBTCReqTorqueWithSF = dTorqueWithSafetyFactor * 0.6;
                            dETCReqTorqueWithSF = dTorqueWithSafetyFactor * 1;
                            // RTO and RTC are 0.3 of BTO, so BTO must be assigned first. With the
                            // 200 example both are 60.
                            dRTOReqTorqueWithSF = dBTOReqTorqueWithSF * 0.3;
                            dRTCReqTorqueWithSF = dBTOReqTorqueWithSF * 0.3;
                            // Without safety factor the base is dBasicTorque. A value of 160 gives
                            // BTO = ETC = 160 and RTO = 48.
                            dBTOReqTorqueWithoutSF = dBasicTorque * 1;
                            dRTOReqTorqueWithoutSF = dBasicTorque * 0.3;
                            dETCReqTorqueWithoutSF = dBasicTorque * 1;
                        }
                        else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clmelvoLinVeriables.e_ActuatorType.Quarter_turn)
                        {
                            // These are the same products as the AUMA multi-turn case. BTO is set
                            // before RTO and RTC read it.
                            dETOReqTorqueWithSF = dTorqueWithSafetyFactor * 0.6;
                            dBTCReqTorqueWithSF = dTorqueWithSafetyFactor * 0.6;
                            dBTOReqTorqueWithSF = dTorqueWithSafetyFactor * 1;
                            dETCReqTorqueWithSF = dTorqueWithSafetyFactor * 1;
                            dRTOReqTorqueWithSF = dBTOReqTorqueWithSF * 0.3;
                            dRTCReqTorqueWithSF = dBTOReqTorqueWithSF * 0.3;
                            dBTOReqTorqueWithoutSF = dBasicTorque * 1;
                            dRTOReqTorqueWithoutSF = dBasicTorque * 0.3;
                            dETCReqTorqueWithoutSF = dBasicTorque * 1;
                        }
                    }
                    else if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.SUPERIORVALVE))
                    {
                        if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clmelvoLinVeriables.e_ActuatorType.Multi_turn)
                        {
                            // Every output is a direct multiple of dTorqueWithSafetyFactor.
                            // Example: 200 gives BTO = BTC = 200, RTO = RTC = 150 and ETO = ETC =
                            // 180.
                            dBTOReqTorqueWithSF = dTorqueWithSafetyFactor * 1;
                            dRTOReqTorqueWithSF = dTorqueWithSafetyFactor * 0.75;
                            dETOReqTorqueWithSF = dTorqueWithSafetyFactor * 0.9;
                            dBTCReqTorqueWithSF = dTorqueWithSafetyFactor * 1;
                            dRTCReqTorqueWithSF = dTorqueWithSafetyFactor * 0.75;
                            dETCReqTorqueWithSF = dTorqueWithSafetyFactor * 0.9;
                            // With dBasicTorque at 160, this gives BTO = 160, RTO = 120 and ETC =
                            // 144.
                            dBTOReqTorqueWithoutSF = dBasicTorque * 1;
                            dRTOReqTorqueWithoutSF = dBasicTorque * 0.75;
                            dETCReqTorqueWithoutSF = dBasicTorque * 0.9;
                        }
                        else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clmelvoLinVeriables.e_ActuatorType.Quarter_turn)
                        {
                            // These multipliers are identical to the SUPERIORVALVE multi-turn case
                            // above.
                            dBTOReqTorqueWithSF = dTorqueWithSafetyFactor * 1;
                            dRTOReqTorqueWithSF = dTorqueWithSafetyFactor * 0.75;
                            dETOReqTorqueWithSF = dTorqueWithSafetyFactor * 0.9;
                            dBTCReqTorqueWithSF = dTorqueWithSafetyFactor * 1;
                            dRTCReqTorqueWithSF = dTorqueWithSafetyFactor * 0.75;
                            dETCReqTorqueWithSF = dTorqueWithSafetyFactor * 0.9;
                            dBTOReqTorqueWithoutSF = dBasicTorque * 1;
                            dRTOReqTorqueWithoutSF = dBasicTorque * 0.75;
                            dETCReqTorqueWithoutSF = dBasicTorque * 0.9;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Fields assigned before a failure keep their new values, and the rest stay at the
                // 0 set at the top.
                frmMsgBox.Show("frmActuator : RequiredTorqueWithSafetyFactorScotchYoke -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Writes the six required-torque text boxes for the unit chosen in cboActTorqueUnit,
        /// without reading the fields set by RequiredTorqueWithSafetyFactorScotchYoke. AUMA with
        /// series AR04_SRY shows the Torque_OT, Torque_RT and Torque_CT strings, while other AUMA
        /// series and SUPERIORVALVE scale dBasicTorque. For each box, lbfin passes the value
        /// through ConvertStemThrust("lbs-in", "Nm", ...) and rounds the result to a whole number,
        /// and Nm shows it unchanged. Any other unit leaves the box's previous text in place, and a
        /// brand other than the two leaves all six boxes as they were.
        /// </summary>
        public void RequiredTorqueWithSafetyFactorScotchYokeUOMChange()
        {
            try
            {
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.AUMA))
                {
                    if (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.e_ValveSeries.AR04_SRY)
                    {
                        // The stored strings are reused only when all three are non-empty and
                        // txtValveTorque is disabled. Otherwise the else branch clears and
                        // rebuilds them.
                        if (!string.IsNullOrEmpty(Torque_OT) && !string.IsNullOrEmpty(Torque_RT) && !string.IsNullOrEmpty(Torque_CT) && !txtValveTorque.Enabled)
                        {
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                            {
                                // Math.Round with one argument rounds halves to the even
                                // neighbour, so a converted 130.5 shows as 130 and 131.5 shows as
                                // 132.
                                txtBTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_OT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                            {
                                // In Nm the stored string goes into the box as-is, with no
                                // rounding or reformatting.
                                txtBTOReqTorqueWithSF.Text = Torque_OT;
                            }

                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                            {
                                txtRTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_RT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                            {
                                txtRTOReqTorqueWithSF.Text = Torque_RT;
                            }

                            double TorquettoLB = 0;
                            // The guard checks the BTO box just filled, not Torque_OT itself. When
                            // the guard fails, TorquettoLB stays 0.
                            if (!string.IsNullOrEmpty(txtBTOReqTorqueWithSF.Text) && !string.IsNullOrEmpty(Torque_RT))
                            {
                                // Sums the stored open torque and the stored running torque, then
                                // divides by 8 and rounds. Example: 800 and 240 give 1040 / 8 =
                                // 130.
                                TorquettoLB = Math.Round((Convert.ToDouble(Torque_OT) + Convert.ToDouble(Torque_RT)) / 8);
                            }

                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                            {
                                txtETOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(TorquettoLB)))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                            {
                                txtETOReqTorqueWithSF.Text = TorquettoLB.ToString();
                            }

                            // BTC copies ETO's text after ETO is written, so ETO must be filled
                            // first. Both unit arms make the same copy, so BTC always matches ETO
                            // here.
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                            {
                                txtBTCReqTorqueWithSF.Text = txtETOReqTorqueWithSF.Text;
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                            {
                                txtBTCReqTorqueWithSF.Text = txtETOReqTorqueWithSF.Text;
                            }

                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                            {
                                // ETC shows Torque_CT, converted and rounded the same way as BTO
                                // for lbfin.
                                txtETCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_CT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                            {
                                txtETCReqTorqueWithSF.Text = Torque_CT;
                            }

                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                            {
                                // RTC shows the same Torque_RT value as RTO.
                                txtRTCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_RT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                            {
                                txtRTCReqTorqueWithSF.Text = Torque_RT;
                            }
                        }
                        else
                        {
                            // The three stored strings are emptied before the optional rebuild.
                            // GetBasicTorqueFor_CustomBelrinix runs only when the valve torque box
                            // holds something other than empty text or the exact text "0", so
                            // "0.0" still triggers it. The lines below read the three strings
                            // again, so they show whatever the call left in them, or empty strings
                            // when the call was skipped.
                            Torque_CT = string.Empty;
                            Torque_OT = string.Empty;
                            Torque_RT = string.Empty;
                            if (!string.IsNullOrEmpty(txtValveTorque.Text) && txtValveTorque.Text != "0")
                                GetBasicTorqueFor_CustomBelrinix();
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                            {
                                txtBTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_OT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                            {
                                // In Nm with the strings still empty, BTO gets empty text and the
                                // guard below fails. ETO and BTC then show 0, while RTO, ETC and
                                // RTC show empty text.
                                txtBTOReqTorqueWithSF.Text = Torque_OT;
                            }

                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                            {
                                txtRTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_RT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                            {
                                txtRTOReqTorqueWithSF.Text = Torque_RT;
                            }

                            double TorquettoLB = 0;
                            if (!string.IsNullOrEmpty(txtBTOReqTorqueWithSF.Text) && !string.IsNullOrEmpty(Torque_RT))
                            {
                                TorquettoLB = Math.Round((Convert.ToDouble(Torque_OT) + Convert.ToDouble(Torque_RT)) / 8);
                            }

                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                            {
                                txtETOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(TorquettoLB)))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                            {
                                txtETOReqTorqueWithSF.Text = TorquettoLB.ToString();
                            }

                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                            {
                                txtBTCReqTorqueWithSF.Text = txtETOReqTorqueWithSF.Text;
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                            {
                                txtBTCReqTorqueWithSF.Text = txtETOReqTorqueWithSF.Text;
                            }

                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                            {
                                txtETCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_CT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                            {
                                txtETCReqTorqueWithSF.Text = Torque_CT;
                            }

                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                            {
                                txtRTCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_RT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                            {
                                txtRTCReqTorqueWithSF.Text = Torque_RT;
                            }
                        }
                    }
                    else
                    {
                        // For series other than AR04_SRY the values come from dBasicTorque alone.
                        // BTO and ETC take it unscaled, and ETO, RTO, BTC and RTC take 0.3 of it.
                        // Example in Nm: 200 shows as 200 and 60, and the Nm products are shown
                        // unrounded while the lbfin results are rounded.
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                        {
                            txtBTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 1)))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                        {
                            txtBTOReqTorqueWithSF.Text = (dBasicTorque * 1).ToString();
                        }

                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                        {
                            txtETOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 0.3)))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                        {
                            txtETOReqTorqueWithSF.Text = (dBasicTorque * 0.3).ToString();
                        }

                        // Both arms of this series test set RTO to 0.3 of dBasicTorque, so the
                        // shown value is the same for every series that reaches this point.
                        if (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.e_ValveSeries.AR04_SRY || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.e_ValveSeries.X204_SRY)
                        {
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                            {
                                txtRTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 0.3)))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                            {
                                txtRTOReqTorqueWithSF.Text = (dBasicTorque * 0.3).ToString();
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                            {
                                txtRTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 0.3)))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                            {
                                txtRTOReqTorqueWithSF.Text = (dBasicTorque * 0.3).ToString();
                            }
                        }

                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                        {
                            txtBTCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 0.3)))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                        {
                            txtBTCReqTorqueWithSF.Text = (dBasicTorque * 0.3).ToString();
                        }
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                        {
                            txtETCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 1)))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                        {
                            txtETCReqTorqueWithSF.Text = (dBasicTorque * 1).ToString();
                        }
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                        {
                            txtRTCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 0.3)))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                        {
                            txtRTCReqTorqueWithSF.Text = (dBasicTorque * 0.3).ToString();
                        }
                    }
                }
                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.SUPERIORVALVE))
                {
                    // For SUPERIORVALVE the shown values are the same for every valve series. BTO
                    // and BTC take dBasicTorque, ETO and ETC take 0.9 of it, and RTO and RTC take
                    // 0.75. Example in Nm: 160 gives 160, 144 and 120, the same factors as the
                    // without-safety-factor fields in RequiredTorqueWithSafetyFactorScotchYoke.
                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                    {
                        txtBTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 1)))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                    {
                        txtBTOReqTorqueWithSF.Text = (dBasicTorque * 1).ToString();
                    }

                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                    {
                        txtETOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 0.9)))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                    {
                        txtETOReqTorqueWithSF.Text = (dBasicTorque * 0.9).ToString();
                    }

                    // Both arms of this series test give RTO = 0.75 × dBasicTorque.
                    if (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.e_ValveSeries.AR04_SRY || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.e_ValveSeries.X204_SRY)
                    {
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                        {
                            txtRTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 0.75)))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                        {
                            txtRTOReqTorqueWithSF.Text = (dBasicTorque * 0.75).ToString();
                        }
                    }
                    else
                    {
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                        {
                            txtRTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 0.75)))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                        {
                            txtRTOReqTorqueWithSF.Text = (dBasicTorque * 0.75).ToString();
                        }
                    }

                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                    {
                        txtBTCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 1)))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                    {
                        txtBTCReqTorqueWithSF.Text = (dBasicTorque * 1).ToString();
                    }
                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                    {
                        txtETCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 0.9)))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                    {
                        txtETCReqTorqueWithSF.Text = (dBasicTorque * 0.9).ToString();
                    }
                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.lbfin))
                    {
                        txtRTCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 0.75)))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_Torque_Units.Nm))
                    {
                        txtRTCReqTorqueWithSF.Text = (dBasicTorque * 0.75).ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                // As in the other methods, text boxes already written keep their new text when a
                // later step throws.
                frmMsgBox.Show("frmActuator : RequiredTorqueWithSafetyFactorScotchYokeUOMChange -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
    }
}
