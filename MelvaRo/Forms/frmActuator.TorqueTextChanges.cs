/*
 * Handles text changes and key presses on the actuator form's torque, safety factor, air supply
 * and valve-detail boxes, turning box text into form fields and re-running actuator sizing. A
 * safety factor change recomputes the torque with safety factor and writes it to its box. When
 * that text changes, the box's TextChanged handler picks the sizing torque, fills the actuator
 * size lists through the shared clsObjectClass objects, and sets the size message and the MDIMain
 * parent's status image. The outermost torque handler sets bformdataloading and only it clears the
 * flag, so nested calls raised by its own text writes can tell they are nested. Each TextChanged
 * handler ends with SetValuesToProperty unless an exception is caught, and the KeyPress handlers
 * build the text as it would look after the key so validateDecimal can accept or refuse it.
 */
using System;
using System.Windows.Forms;
using SSizing;
using System.Data;
using MelvaRo.Classes;
using melvoLin;

namespace MelvaRo.Forms
{
    public partial class frmActuator : Form
    {
        /// <summary>
        /// Runs whenever the torque-with-safety-factor box changes, whether typed or written by
        /// code such as txtSafetyFactor_TextChanged. It makes the text a whole number, chooses the
        /// torque that drives sizing and refills the size lists for the selected type. It then
        /// shows or hides the size message, or, when sizing cannot run, disables the dependent
        /// combos and clears their torque boxes.
        /// </summary>
        private void txtTorqueWithSafetyFactor_TextChanged(object sender, EventArgs e)
        {
            // Stays false on the outermost call. It becomes true when bformdataloading was already
            // set further up, and such a call must neither clear the flag nor fire the air-supply
            // Leave handler.
            bool isFormDataLoadingFlagToBeReset = false;
            try
            {
                // The air supply is rounded to a whole number before it is handed to the sizing
                // calls below.
                dAviAirSup = Math.Round(dAviAirSup);
                if (!bformdataloading)
                {
                    bformdataloading = true;
                }
                else
                {
                    isFormDataLoadingFlagToBeReset = true;
                }

                // A leading dot becomes "0." with the caret after it; the dot check below then
                // turns that text into "1".
                if (txtTorqueWithSafetyFactor.Text.StartsWith("."))
                {
                    txtTorqueWithSafetyFactor.Text = "0.";
                    txtTorqueWithSafetyFactor.SelectionStart = 2;
                }

                if (txtTorqueWithSafetyFactor.Text == "CF" || txtTorqueWithSafetyFactor.Text == "")
                {
                    // Text "CF" or an empty box sets the field to 0 but leaves the box as it is;
                    // the sizing test below then skips sizing for those texts.
                    dTorqueWithSafetyFactor = 0;
                }

                // Any fraction is rounded up by dropping the decimal part and adding one, e.g.
                // "12.3" becomes "13". Writing Text raises this handler again, and that nested run
                // sees no dot, so it does not rewrite the text a second time.
                if (txtTorqueWithSafetyFactor.Text.Contains("."))
                {
                    string[] torqueParts = txtTorqueWithSafetyFactor.Text.Split('.');
                    txtTorqueWithSafetyFactor.Text = Convert.ToString(Convert.ToInt32(torqueParts[0]) + 1);
                }

                // Sizing runs only with an actuator type selected, a non-empty torque box, neither
                // torque box holding "CF", and bPopActSizeCondition set.
                if (cboActuatorType.SelectedValue != null && txtTorqueWithSafetyFactor.Text != "CF" && txtTorqueWithSafetyFactor.Text != "" &&
                    txtTorque.Text != "CF" && bPopActSizeCondition)
                {
                    // dTrqSF is the torque handed to the size lookups, and strMsgString names it
                    // in the size message built below.
                    double dTrqSF = 0;
                    string strMsgString = "Required Valve Torque";
                    // For this brand, series and size, the larger of the dynamic torque and the
                    // raw torque drives sizing.
                    if (ValveConfigStore.Instance().BrandID == (int)clmelvoLinVeriables.e_Brand.Calrivan && ValveConfigStore.Instance().ValveSeriesID == 110 &&
                        ValveConfigStore.Instance().ValveSize == clmelvoLinVeriables.OtherValveSize)
                    {
                        if (dDynamicTorque > dTorqur)
                        {
                            dTrqSF = dDynamicTorque;
                            strMsgString = "Dynamic Torque";

                        }
                        else
                        {
                            dTrqSF = dTorqur;
                        }
                    }
                    else
                    {
                        // Outside that case the comparison is against dTorqueWithSafetyFactor, and
                        // a tie keeps the required torque, e.g. 500 against 500 gives "Required
                        // Valve Torque".
                        if (dDynamicTorque > dTorqueWithSafetyFactor)
                        {
                            dTrqSF = dDynamicTorque;
                            strMsgString = "Dynamic Torque";
                        }
                        else
                        {
                            dTrqSF = dTorqueWithSafetyFactor;
                            strMsgString = "Required Valve Torque";
                        }
                    }

                    // Electric actuators get their available-torque list filled first. Electric is
                    // not a Scotch yoke type, so the same combo is then passed to PopActSize in
                    // the else branch below.
                    if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Electric)
                    {
                        clsObjectClass.objclsActuator.PopActAvlTorqueForElec(ref cboActBAvlTorqueElec, cboActuatorType, cboActuatorModel, dTrqSF, cboActTorqueUnit);
                    }

                    // Scotch yoke types size from the six SY required-torque values rather than
                    // from dTrqSF. The calls run in this sequence: required torque, its unit
                    // change, size list, available torque table read with the same inputs, then
                    // safety factor.
                    if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                    {
                        RequiredTorqueWithSafetyFactorScotchYoke();
                        RequiredTorqueWithSafetyFactorScotchYokeUOMChange();
                        clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                        setSYSpringReturnValue();
                        clsObjectClass.objclsActuator.PopActSizeScotchYoke(ref cboActuatorSize, dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType,
                    SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF);
                        DataTable dt = clsObjectClass.objclsActuator.PopAvailableTorqueScotchYoke(dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType,
                   SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF, 0);
                        AvilableTorqueScotchYoke(dt);
                        AvilableTorqueScotchYokeUOMChange();
                        SafetyFactorScotchYoke();
                        // For valves without a seat the shared flag is forced off again after the
                        // sizing calls, whatever they left in it.
                        if (ValveConfigStore.Instance().SeatMaterialID == (int)MDIMain.enumHasSeat.No)
                        {
                            clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                        }
                        // Only the outermost call, and only outside saved-data loading, runs the
                        // air-supply Leave handler, so nested runs raised by text writes do not
                        // repeat it.
                        if (!isFormDataLoadingFlagToBeReset && !clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                        {
                            txtAvailableAirSupply_Leave(txtAvailableAirSupply, e);
                        }
                    }
                    else
                    {
                        // Other types size from the single torque dTrqSF together with the rounded
                        // air supply.
                        clsObjectClass.objclsActuator.PopActSize(ref cboActuatorSize, dTrqSF, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActBAvlTorqueElec);
                    }

                    // The cast expects the form to sit in an MDIMain parent, whose SetImageStatus
                    // receives the actuator status below.
                    MDIMain frmMain = (MDIMain)ParentForm;
                    // An empty size combo, with no data source and no items, is read as the torque
                    // exceeding what the type offers. Quarter-turn, non-actuated and type ids 109
                    // to 114 are never flagged this way.
                    if (cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0 && cboActuatorType.SelectedValue != null &&
                        Convert.ToInt32(cboActuatorType.SelectedValue) != (int)MDIMain.enumSetImageFor.Quaterturn && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)MDIMain.enumSetImageFor.NonActuated &&
                        Convert.ToInt32(cboActuatorType.SelectedValue) != 112 && Convert.ToInt32(cboActuatorType.SelectedValue) != 111 && Convert.ToInt32(cboActuatorType.SelectedValue) != 110 &&
                        Convert.ToInt32(cboActuatorType.SelectedValue) != 109 && Convert.ToInt32(cboActuatorType.SelectedValue) != 113 && Convert.ToInt32(cboActuatorType.SelectedValue) != 114
                    )
                    {
                        frmMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
                        lblMsgforsize.Visible = true;
                        // E.g. with "Dynamic Torque" chosen above and a type text of X, the label
                        // reads "* The Dynamic Torque exceeds  Available X Actuator Torque. Please
                        // consult factory".
                        lblMsgforsize.Text = "* The " + strMsgString + " exceeds  Available " + cboActuatorType.Text + " Actuator Torque. Please consult factory";
                    }
                    else
                    {
                        // Otherwise the status comes from ValidateActuator, converted to a short.
                        frmMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(ValidateActuator()));
                        lblMsgforsize.Visible = false;
                    }

                }
                else
                {
                    // Within this branch the negated test is false only when the type is set, both
                    // boxes hold usable text and bPopActSizeCondition alone is off; then the
                    // dependent controls are left untouched. In every other case they are disabled
                    // and cleared.
                    if (!(cboActuatorType.SelectedValue != null && txtTorqueWithSafetyFactor.Text != "CF" && txtTorqueWithSafetyFactor.Text != "" &&
                  txtTorque.Text != "CF" && !bPopActSizeCondition))
                    {

                        clsObjectClass.objclsCommon.DisableCombo(ref cboActuatorSize);
                        clsObjectClass.objclsCommon.DisableCombo(ref cboActuatorModel);
                        clsObjectClass.objclsCommon.DisableCombo(ref cboNoOfSpring);

                        txtAvailableActTorque.Text = "";
                        txtSpringStartTorque.Text = "";
                        txtSpringEndTorque.Text = "";
                        txtPneumaticStartTorque.Text = "";
                        txtPneumaticEndTorque.Text = "";
                    }
                }

                // Only the call that set bformdataloading clears it.
                if (!isFormDataLoadingFlagToBeReset)
                {
                    bformdataloading = false;
                }
                SetValuesToProperty();
            }
            catch (Exception ex)
            {
                // The catch restores the flag in the same way, so an error in sizing does not
                // leave it set.
                if (!isFormDataLoadingFlagToBeReset)
                {
                    bformdataloading = false;
                }
                frmMsgBox.Show("frmActuator : txtTorqueWithSafetyFactor_TextChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// This handler and the similar ones below only push the form's values through
        /// SetValuesToProperty.
        /// </summary>
        private void txtMCUTorque_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtSpringStartTorque_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        /// <summary>
        /// Keeps dAvailTorque in step with the available torque box, then pushes values to the
        /// properties.
        /// </summary>
        private void txtAvailableActTorque_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the HammerN actuator type updates dAvailTorque; other types keep its
                // previous value.
                if (ValveConfigStore.Instance().ActTypeID == (int)clmelvoLinVeriables.e_Actuator.HammerN)
                {
                    // A Newton metre entry is converted to lbs-in through ConvertStemThrust, so
                    // dAvailTorque always holds lbs-in. An empty box falls to the else branch and
                    // gives 0. Text that does not parse throws and ends in the catch.
                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clmelvoLinVeriables.enumTorqueUnit.NewtonMetre
                    && txtAvailableActTorque.Text != string.Empty)
                    {
                        dAvailTorque = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", txtAvailableActTorque.Text));
                    }
                    else
                    {
                        dAvailTorque = Convert.ToDouble(txtAvailableActTorque.Text == string.Empty ? "0" : txtAvailableActTorque.Text);
                    }
                }
                SetValuesToProperty();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuator : txtAvailableActTorque_TextChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void txtSpringEndTorque_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtPneumaticStartTorque_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        /// <summary>
        /// Applies a new safety factor: updates dSafetyFactor and the per-position required
        /// torques, recomputes the torque with safety factor and its box, and re-sizes Scotch yoke
        /// actuators.
        /// </summary>
        private void txtSafetyFactor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSafetyFactor.Text))
                {
                    // A trailing dot, as while typing "1.", keeps the previous dSafetyFactor.
                    if (txtSafetyFactor.Text.EndsWith(".")) { }
                    else dSafetyFactor = Convert.ToDouble(txtSafetyFactor.Text);

                    if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                    {
                        RequiredTorqueWithSafetyFactorScotchYoke();
                        RequiredTorqueWithSafetyFactorScotchYokeUOMChange();
                    }
                    // Rack and pinion required torques are recomputed only for valve series 230.
                    if (ValveConfigStore.Instance().ValveSeriesID == 230)
                    {
                        if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
                        {
                            RequiredTorqueWithSafetyFactorRP();
                            RequiredTorqueWithSafetyFactorRPUOMChange();
                        }
                    }


                    // Each of the six RP required-torque boxes is multiplied by the safety factor
                    // text into a static clsActuator field, e.g. 200 with factor 1.25 gives 250.
                    // An empty box gives 0. Being static, these values are shared by every user of
                    // clsActuator.
                    if (!string.IsNullOrEmpty(txtRPBTOReqTorqueWithSF.Text))
                    {
                        clsActuator.dValveTorquOpen = Convert.ToDouble(txtRPBTOReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                    }
                    else
                    {
                        clsActuator.dValveTorquOpen = 0;
                    }
                    if (!string.IsNullOrEmpty(txtRPRTOReqTorqueWithSF.Text))
                    {
                        clsActuator.dRun1 = Convert.ToDouble(txtRPRTOReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                    }
                    else
                    {
                        clsActuator.dRun1 = 0;
                    }
                    if (!string.IsNullOrEmpty(txtRPETOReqTorqueWithSF.Text))
                    {
                        clsActuator.dvalveEndOpen = Convert.ToDouble(txtRPETOReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                    }
                    else
                    {
                        clsActuator.dvalveEndOpen = 0;
                    }
                    if (!string.IsNullOrEmpty(txtRPBTCReqTorqueWithSF.Text))
                    {
                        clsActuator.dBreakOut = Convert.ToDouble(txtRPBTCReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                    }
                    else
                    {
                        clsActuator.dBreakOut = 0;
                    }
                    if (!string.IsNullOrEmpty(txtRPRTCReqTorqueWithSF.Text))
                    {
                        clsActuator.dRun2 = Convert.ToDouble(txtRPRTCReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                    }
                    else
                    {
                        clsActuator.dRun2 = 0;
                    }
                    if (!string.IsNullOrEmpty(txtRPETCReqTorqueWithSF.Text))
                    {
                        clsActuator.dSeatingActuator = Convert.ToDouble(txtRPETCReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                    }
                    else
                    {
                        clsActuator.dSeatingActuator = 0;
                    }
                }
                else if (string.IsNullOrEmpty(txtSafetyFactor.Text))
                {
                    // Clearing the box puts back a factor of 1. Writing "1" raises this handler
                    // again, which then takes the non-empty branch.
                    dSafetyFactor = 1;
                    txtSafetyFactor.Text = "1";
                }

                // Nothing is recomputed while either torque box holds "CF".
                if (txtTorqueWithSafetyFactor.Text == "CF" || txtTorque.Text == "CF") { }
                else
                {
                    if (ValveConfigStore.Instance().BrandID == (int)clmelvoLinVeriables.e_Brand.Calrivan)
                    {
                        dTorqueWithSafetyFactor = clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(dTorqur, dSafetyFactor);
                        // In lbs-in the text is worked out from the box value rather than from
                        // dTorqur, so it matches what the user typed in txtTorque; in Nm it is
                        // converted from the lbs-in value. Setting it raises
                        // txtTorqueWithSafetyFactor_TextChanged, which re-sizes the actuator.
                        txtTorqueWithSafetyFactor.Text = Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit ? Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dTorqueWithSafetyFactor.ToString()))).ToString() :
                        clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(Convert.ToDouble(txtTorque.Text == string.Empty ? "0" : txtTorque.Text), dSafetyFactor).ToString();
                    }
                    else if (ValveConfigStore.Instance().BrandID == (int)clmelvoLinVeriables.e_Brand.OtherBrand)
                    {
                        // OtherBrand bases the field on dBasicTorque and the box on
                        // txtValveTorque, with no unit conversion. Other brands update neither.
                        dTorqueWithSafetyFactor = clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(dBasicTorque, dSafetyFactor);
                        txtTorqueWithSafetyFactor.Text = clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(Convert.ToDouble(txtValveTorque.Text == string.Empty ? "0" : txtValveTorque.Text),
                        dSafetyFactor).ToString();
                    }

                    // Scotch yoke types are re-sized here whether or not the text write above
                    // raised the torque handler, and this path also runs CalculateSYActPressure.
                    if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                    {
                        clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                        setSYSpringReturnValue();
                        clsObjectClass.objclsActuator.PopActSizeScotchYoke(ref cboActuatorSize, dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType,
                        SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF);
                        DataTable dt = clsObjectClass.objclsActuator.PopAvailableTorqueScotchYoke(dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType,
                   SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF, 0);
                        AvilableTorqueScotchYoke(dt);
                        AvilableTorqueScotchYokeUOMChange();
                        SafetyFactorScotchYoke();
                        CalculateSYActPressure();
                    }
                }
                SetValuesToProperty();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuator : txtSafetyFactor_TextChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Each valve-detail handler copies the store's current value into its matching Prev field,
        /// except while saved data is loading, so a load does not overwrite the Prev values.
        /// </summary>
        private void txtPortType_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().PrevPortTypeID = ValveConfigStore.Instance().PortTypeID;
            }
            SetValuesToProperty();
        }

        private void txtValveSeries_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().PrevValveSeriesID = ValveConfigStore.Instance().ValveSeriesID;
            }
            SetValuesToProperty();
        }

        private void txtService_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().PrevServiceID = ValveConfigStore.Instance().ServiceID;
            }
            SetValuesToProperty();
        }

        private void txtValveSize_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().PrevValveSizeID = ValveConfigStore.Instance().ValveSize;
            }
            SetValuesToProperty();
        }

        private void txtSeatMaterial_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().PrevSeatMaterialID = ValveConfigStore.Instance().SeatMaterialID;
            }
            SetValuesToProperty();
        }

        private void txtMCU_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().PrevMCU = ValveConfigStore.Instance().McuID;
            }
            SetValuesToProperty();
        }

        /// <summary>
        /// The custom-actuator and travel-stop boxes have no logic of their own beyond pushing
        /// values through SetValuesToProperty.
        /// </summary>
        private void txtCustumActType_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtCustumActManufacturer_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtCustumActOperator_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtCustumActSize_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtCustumActModel_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtCustumSpringNo_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtCustumMountingKit_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtCustumMountingKitModel_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtTravelStop_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        /// <summary>
        /// Turns the max air supply text into psig. Non-quarter-turn types write dMaxAirSup and
        /// quarter-turn writes dMAirSupply, both taking the unit from cboMinAirSupplyUom.
        /// </summary>
        private void txtMaxAirSupply_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(cboActuatorType.SelectedValue) != (int)MDIMain.enumSetImageFor.Quaterturn)
                {
                    // A non-psig unit is converted through bar absolute to psig and rounded to a
                    // whole number, but only if the text parses as a double; otherwise dMaxAirSup
                    // keeps its value.
                    if (cboMinAirSupplyUom.Text != "psig" && txtMaxAirSupply.Text != string.Empty)
                    {
                        sPressureText = txtMaxAirSupply.Text.Trim();
                        isNum = double.TryParse(sPressureText, out dPressureValue);

                        if (isNum == true)
                        {
                            dMaxAirSup = Math.Round(objUnitconversion.convertPressureFromBarA(
                            objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtMaxAirSupply.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"));
                        }
                    }
                    else
                    {
                        // With psig, or with an empty box, an empty box defaults to 150 for Scotch
                        // yoke types and 120 for the rest. Non-numeric text in psig throws and
                        // ends in the catch.
                        if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                        {
                            dMaxAirSup = Convert.ToDouble(txtMaxAirSupply.Text == string.Empty ? "150" : txtMaxAirSupply.Text);
                        }
                        else
                        {
                            dMaxAirSup = Convert.ToDouble(txtMaxAirSupply.Text == string.Empty ? "120" : txtMaxAirSupply.Text);
                        }
                    }
                }


                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)MDIMain.enumSetImageFor.Quaterturn)
                {
                    if (cboMinAirSupplyUom.Text != "psig" && txtMaxAirSupply.Text != "")
                    {
                        sPressureText = txtMaxAirSupply.Text.Trim();
                        isNum = double.TryParse(sPressureText, out dPressureValue);

                        if (isNum == true)
                        {
                            dMAirSupply = Math.Round(objUnitconversion.convertPressureFromBarA(
                            objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtMaxAirSupply.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"));
                        }
                    }
                    else
                    {
                        // With psig, or with an empty box, dMAirSupply is set only when the text
                        // parses, so an empty box leaves it unchanged.
                        sPressureText = txtMaxAirSupply.Text.Trim();
                        isNum = double.TryParse(sPressureText, out dPressureValue);

                        if (isNum == true)
                        {
                            dMAirSupply = Convert.ToDouble(txtMaxAirSupply.Text == string.Empty ? "0" : txtMaxAirSupply.Text);
                        }
                    }
                }
                SetValuesToProperty();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuator : txtMaxAirSupply_TextChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Setting Handled to true suppresses the key, so a true result from validateDecimal
        /// refuses it.
        /// </summary>
        private void txtAvailableAirSupply_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            try
            {
                int iKey = Convert.ToInt32(e.KeyChar);
                string strChar;

                // Builds the text as it would look after this key, so validateDecimal checks the
                // result and not only the single character. With a selection, only the selected
                // span is replaced by the key.
                if (txtAvailableAirSupply.SelectionLength > 0)
                    strChar = txtAvailableAirSupply.Text.Remove(txtAvailableAirSupply.SelectionStart, txtAvailableAirSupply.SelectionLength).Insert(txtAvailableAirSupply.SelectionStart, e.KeyChar.ToString());
                else
                    strChar = txtAvailableAirSupply.Text.Insert(txtAvailableAirSupply.SelectionStart, e.KeyChar.ToString());

                // Quarter-turn types skip validateDecimal and accept any key here.
                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)MDIMain.enumSetImageFor.Quaterturn)
                {
                    e.Handled = false;
                }
                else
                    e.Handled = clsObjectClass.objclsCommon.validateDecimal(strChar, txtAvailableAirSupply.Text, txtAvailableAirSupply.SelectionStart, 5, 3, (int)e.KeyChar, false);

                // Key 46 is '.', which is refused while the box is empty, quarter-turn included.
                if (iKey == 46)
                {
                    if (txtAvailableAirSupply.Text.Trim() == "")
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuator : txtAvailableAirSupply_KeyPress_1 -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Follows the same rules as the available air supply handler, applied to the max air
        /// supply box.
        /// </summary>
        private void txtMaxAirSupply_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int iKey = Convert.ToInt32(e.KeyChar);
                string strChar;

                if (txtMaxAirSupply.SelectionLength > 0)
                    strChar = txtMaxAirSupply.Text.Remove(txtMaxAirSupply.SelectionStart, txtMaxAirSupply.SelectionLength).Insert(txtMaxAirSupply.SelectionStart, e.KeyChar.ToString());
                else
                    strChar = txtMaxAirSupply.Text.Insert(txtMaxAirSupply.SelectionStart, e.KeyChar.ToString());

                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)MDIMain.enumSetImageFor.Quaterturn)
                {
                    e.Handled = false;
                }
                else
                    e.Handled = clsObjectClass.objclsCommon.validateDecimal(strChar, txtMaxAirSupply.Text, txtMaxAirSupply.SelectionStart, 5, 3, (int)e.KeyChar, false);

                if (iKey == 46)
                {
                    if (txtMaxAirSupply.Text.Trim() == "")
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuator : txtMaxAirSupply_KeyPress -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Uses the same simulated-text check with 2 instead of 3 as the second limit passed to
        /// validateDecimal and no quarter-turn exception.
        /// </summary>
        private void txtAvailableActTorque_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int iKey = Convert.ToInt32(e.KeyChar);
                string strChar;

                if (txtAvailableActTorque.SelectionLength > 0)
                    strChar = txtAvailableActTorque.Text.Remove(txtAvailableActTorque.SelectionStart, txtAvailableActTorque.SelectionLength).Insert(txtAvailableActTorque.SelectionStart, e.KeyChar.ToString());
                else
                    strChar = txtAvailableActTorque.Text.Insert(txtAvailableActTorque.SelectionStart, e.KeyChar.ToString());

                e.Handled = clsObjectClass.objclsCommon.validateDecimal(strChar, txtAvailableActTorque.Text, txtAvailableActTorque.SelectionStart, 5, 2, (int)e.KeyChar, false);

                // A '.' is refused while the box is empty.
                if (iKey == 46)
                {
                    if (txtAvailableActTorque.Text.Trim() == "")
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuator : txtAvailableActTorque_KeyPress -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

     }
}
