/*
 * Copies the actuator form's current selections and entries into the shared configuration object
 * returned by ValveConfigStore.Instance(), and switches the spring- and torque-related controls on
 * or off. SetValuesToProperty reads each combo box's SelectedValue as an integer ID, with 0 when
 * the value is null. It reads each text box as a string or a double, with "0" standing in for an
 * empty box. Some IDs are written only when their combo has a selection and is shown, so otherwise
 * the store keeps what it already held. EnableDisableForSpring and EnableDisableValue each push
 * one flag, Visible or Enabled, onto a fixed group of controls.
 */
using melvoLin;
using System;
using System.Windows.Forms;
using MelvaRo.Classes;

namespace MelvaRo.Forms
{
    public partial class frmActuator : Form
    {
        /// <summary>
        /// Writes the actuator fields into the store in a fixed order. A parse failure jumps to the
        /// catch, which rolls nothing back: fields assigned before the failure stay written and
        /// later ones keep their old values.
        /// </summary>
        public void SetValuesToProperty()
        {
            try
            {
                // Raised before any field is written, so a copy that fails part-way still leaves
                // the store marked as changed.
                ValveConfigStore.Instance().IsActuatorValuesChanged = true;

                // Both branches store the same two values, so the type ID does not depend on
                // whether the combo is enabled. A non-null value whose text is not an integer
                // makes Int32.Parse throw, which ends the copy at this point.
                if (this.cboActuatorType.SelectedIndex > -1 && this.cboActuatorType.Enabled == true)
                {
                    ValveConfigStore.Instance().ActTypeID = Int32.Parse((this.cboActuatorType.SelectedValue == null) ? "0" : Convert.ToString(this.cboActuatorType.SelectedValue));
                    ValveConfigStore.Instance().CustumActType = this.txtCustumActType.Text;
                }
                else
                {
                    ValveConfigStore.Instance().ActTypeID = Int32.Parse((this.cboActuatorType.SelectedValue == null) ? "0" : Convert.ToString(this.cboActuatorType.SelectedValue));
                    ValveConfigStore.Instance().CustumActType = this.txtCustumActType.Text;
                }
                // All three branches assign the same model ID and custom model text. With nothing
                // selected and SelectedValue null, ActModelID becomes 0 and the free-text model is
                // still stored.
                if (this.cboActuatorModel.SelectedIndex > -1 && this.cboActuatorModel.Visible == true)
                {
                    ValveConfigStore.Instance().ActModelID = Int32.Parse((this.cboActuatorModel.SelectedValue == null) ? "0" : Convert.ToString(this.cboActuatorModel.SelectedValue));
                    ValveConfigStore.Instance().CustumActModel = this.txtCustumActModel.Text;
                }
                else if (this.cboActuatorModel.SelectedIndex == -1 && this.txtCustumActModel.Visible == true)
                {
                    ValveConfigStore.Instance().ActModelID = Int32.Parse((this.cboActuatorModel.SelectedValue == null) ? "0" : Convert.ToString(this.cboActuatorModel.SelectedValue));
                    ValveConfigStore.Instance().CustumActModel = this.txtCustumActModel.Text;
                }
                else
                {
                    ValveConfigStore.Instance().ActModelID = Int32.Parse((this.cboActuatorModel.SelectedValue == null) ? "0" : Convert.ToString(this.cboActuatorModel.SelectedValue));
                    ValveConfigStore.Instance().CustumActModel = this.txtCustumActModel.Text;
                }
                // Fail position, orientation, frequency factor and manual override share this
                // shape. Whatever the visibility, the ID is rewritten, so a combo with a null
                // value resets the stored ID to 0.
                if (this.cboFailPosition.SelectedIndex > -1 && this.cboFailPosition.Visible == true)
                {
                    ValveConfigStore.Instance().ActFailPositionID = Int32.Parse((this.cboFailPosition.SelectedValue == null) ? "0" : Convert.ToString(this.cboFailPosition.SelectedValue));
                }
                else
                {
                    ValveConfigStore.Instance().ActFailPositionID = Int32.Parse((this.cboFailPosition.SelectedValue == null) ? "0" : Convert.ToString(this.cboFailPosition.SelectedValue));
                }
                if (this.cboActOrientation.SelectedIndex > -1 && this.cboActOrientation.Visible == true)
                {
                    ValveConfigStore.Instance().ActOrientationID = Int32.Parse((this.cboActOrientation.SelectedValue == null) ? "0" : Convert.ToString(this.cboActOrientation.SelectedValue));
                }
                else
                {
                    ValveConfigStore.Instance().ActOrientationID = Int32.Parse((this.cboActOrientation.SelectedValue == null) ? "0" : Convert.ToString(this.cboActOrientation.SelectedValue));
                }
                if (this.cboFrequencyFactor.SelectedIndex > -1 && this.cboFrequencyFactor.Visible == true)
                {
                    ValveConfigStore.Instance().ActFrequencyFactorID = Int32.Parse((this.cboFrequencyFactor.SelectedValue == null) ? "0" : Convert.ToString(this.cboFrequencyFactor.SelectedValue));
                }
                else
                {
                    ValveConfigStore.Instance().ActFrequencyFactorID = Int32.Parse((this.cboFrequencyFactor.SelectedValue == null) ? "0" : Convert.ToString(this.cboFrequencyFactor.SelectedValue));
                }
                // Only the middle branch copies the custom application factor text; it is reached
                // when nothing is selected and the custom box is shown. In the other branches
                // CustumActApplicationFactor keeps its earlier value.
                if (this.cboApplicationFactor.SelectedIndex > -1 && this.cboApplicationFactor.Visible == true)
                {
                    ValveConfigStore.Instance().ActApplicationFactorID = Int32.Parse((this.cboApplicationFactor.SelectedValue == null) ? "0" : Convert.ToString(this.cboApplicationFactor.SelectedValue));
                }
                else if (this.cboApplicationFactor.SelectedIndex == -1 && this.txtCustumActApplicationFactor.Visible == true)
                {
                    ValveConfigStore.Instance().ActApplicationFactorID = Int32.Parse((this.cboApplicationFactor.SelectedValue == null) ? "0" : Convert.ToString(this.cboApplicationFactor.SelectedValue));
                    ValveConfigStore.Instance().CustumActApplicationFactor = this.txtCustumActApplicationFactor.Text;
                }
                else
                {
                    ValveConfigStore.Instance().ActApplicationFactorID = Int32.Parse((this.cboApplicationFactor.SelectedValue == null) ? "0" : Convert.ToString(this.cboApplicationFactor.SelectedValue));
                }
                // Every branch stores the same parsed ID from cboActBCharOfApp, so the stored
                // value never depends on which condition matched.
                if (this.cboActBCharOfApp.SelectedIndex > -1 && this.cboActBCharOfApp.Visible == true)
                {
                    ValveConfigStore.Instance().ActBCharOfAppID = Int32.Parse((this.cboActBCharOfApp.SelectedValue == null) ? "0" : Convert.ToString(this.cboActBCharOfApp.SelectedValue));
                }
                else if (this.cboApplicationFactor.SelectedIndex == -1 && this.txtCustumActApplicationFactor.Visible == true)
                {
                    ValveConfigStore.Instance().ActBCharOfAppID = Int32.Parse((this.cboActBCharOfApp.SelectedValue == null) ? "0" : Convert.ToString(this.cboActBCharOfApp.SelectedValue));
                }
                else
                {
                    ValveConfigStore.Instance().ActBCharOfAppID = Int32.Parse((this.cboActBCharOfApp.SelectedValue == null) ? "0" : Convert.ToString(this.cboActBCharOfApp.SelectedValue));
                }
                // Supply voltage is stored as an integer parsed from the combo value; a value of
                // 24 is stored as 24. The custom voltage text is copied only in the first two
                // branches.
                if (this.cboSupplyVoltage.SelectedIndex > -1 && this.cboSupplyVoltage.Visible == true)
                {
                    ValveConfigStore.Instance().ActSupplyVoltage = Int32.Parse((this.cboSupplyVoltage.SelectedValue == null) ? "0" : Convert.ToString(this.cboSupplyVoltage.SelectedValue));
                    ValveConfigStore.Instance().CustumSupplyVoltage = this.txtCustumSupplyVoltage.Text;
                }
                else if (this.cboSupplyVoltage.SelectedIndex == -1 && this.txtCustumSupplyVoltage.Visible == true)
                {
                    ValveConfigStore.Instance().ActSupplyVoltage = Int32.Parse((this.cboSupplyVoltage.SelectedValue == null) ? "0" : Convert.ToString(this.cboSupplyVoltage.SelectedValue));
                    ValveConfigStore.Instance().CustumSupplyVoltage = this.txtCustumSupplyVoltage.Text;
                }
                else
                {
                    ValveConfigStore.Instance().ActSupplyVoltage = Int32.Parse((this.cboSupplyVoltage.SelectedValue == null) ? "0" : Convert.ToString(this.cboSupplyVoltage.SelectedValue));
                }
                if (this.cboManualOverride.SelectedIndex > -1 && this.cboManualOverride.Visible == true)
                {
                    ValveConfigStore.Instance().ActManualOverideID = Int32.Parse((this.cboManualOverride.SelectedValue == null) ? "0" : Convert.ToString(this.cboManualOverride.SelectedValue));
                }
                else
                {
                    ValveConfigStore.Instance().ActManualOverideID = Int32.Parse((this.cboManualOverride.SelectedValue == null) ? "0" : Convert.ToString(this.cboManualOverride.SelectedValue));
                }
                // Convert.ToInt32 returns 0 for a null object, so a selected combo whose value is
                // null stores 0 rather than throwing.
                if (this.cboActuatorSize.SelectedIndex > -1 && this.cboActuatorSize.Visible == true)
                {
                    ValveConfigStore.Instance().ActSizeID = Convert.ToInt32(this.cboActuatorSize.SelectedValue);
                }
                else if (this.cboActuatorSize.SelectedIndex == -1 && this.txtCustumActSize.Visible == true)
                {
                    // Guarded so that, with nothing selected, the stored size ID keeps its
                    // previous value instead of being reset; only the custom size text is
                    // refreshed.
                    if (this.cboActuatorSize.SelectedValue != null)
                        ValveConfigStore.Instance().ActSizeID = Convert.ToInt32(this.cboActuatorSize.SelectedValue);
                    ValveConfigStore.Instance().CustumActSize = this.txtCustumActSize.Text;
                }
                else
                {
                    // Writes the size ID only when the combo holds a value, so a missing selection
                    // leaves the stored ID as it was.
                    if (this.cboActuatorSize.SelectedValue != null)
                        ValveConfigStore.Instance().ActSizeID = Int32.Parse((this.cboActuatorSize.SelectedValue == null) ? "0" : Convert.ToString(this.cboActuatorSize.SelectedValue));
                }
                // Spring count follows the same three-way shape. The custom spring count text is
                // copied only when nothing is selected and the custom box is shown.
                if (this.cboNoOfSpring.SelectedIndex > -1 && this.cboNoOfSpring.Visible == true)
                {
                    ValveConfigStore.Instance().ActSpringNoID = Int32.Parse((this.cboNoOfSpring.SelectedValue == null) ? "0" : Convert.ToString(this.cboNoOfSpring.SelectedValue));
                }
                else if (this.cboNoOfSpring.SelectedIndex == -1 && this.txtCustumSpringNo.Visible == true)
                {
                    ValveConfigStore.Instance().ActSpringNoID = Int32.Parse((this.cboNoOfSpring.SelectedValue == null) ? "0" : Convert.ToString(this.cboNoOfSpring.SelectedValue));
                    ValveConfigStore.Instance().CustumSpringNo = this.txtCustumSpringNo.Text;
                }
                else
                {
                    ValveConfigStore.Instance().ActSpringNoID = Int32.Parse((this.cboNoOfSpring.SelectedValue == null) ? "0" : Convert.ToString(this.cboNoOfSpring.SelectedValue));
                }
                // Only an exactly empty box maps to "0". These string fields are stored without
                // parsing, so a box holding spaces is stored as typed.
                ValveConfigStore.Instance().ActSafetyFactor = (this.txtSafetyFactor.Text == string.Empty) ? "0" : this.txtSafetyFactor.Text;
                // The two pressure unit fields are strings, and each is written only when a unit
                // is selected. With no selection the store keeps the previous unit.
                if (this.cboMinAirSupplyUom.SelectedIndex > -1)
                {
                    ValveConfigStore.Instance().ActPressureUOM = Convert.ToString(this.cboMinAirSupplyUom.SelectedValue == null ? "0" : this.cboMinAirSupplyUom.SelectedValue);
                }
                if (this.cboActShutOfPressureUnit.SelectedIndex > -1)
                {
                    ValveConfigStore.Instance().pressureUOM = Convert.ToString(this.cboActShutOfPressureUnit.SelectedValue == null ? "0" : this.cboActShutOfPressureUnit.SelectedValue);
                }
                // Convert.ToInt32 turns a null selection into 0, so this block runs only when the
                // chosen type's value equals the Custom member of clsActuator.e_ActType. It then
                // copies the free-text fields that describe a custom actuator, including the
                // custom model text a second time.
                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Custom)
                {
                    ValveConfigStore.Instance().CustomFailPosition = txt_CustomFailPosition.Text;
                    ValveConfigStore.Instance().CustomActOri = txt_CustomActOrientation.Text;
                    ValveConfigStore.Instance().CustomManOverRide = txt_CustomManOverRide.Text;
                    ValveConfigStore.Instance().CustumActModel = txtCustumActModel.Text;
                    ValveConfigStore.Instance().CustomMaxAllowPressure = txt_MaxAllowPressure.Text;
                    ValveConfigStore.Instance().CustomMinReqPressure = txt_MinReqPressure.Text;
                }
                // These torque, air supply, series and mast fields are kept as raw strings with
                // "0" for an empty box, so the store can hold text that is not a number.
                ValveConfigStore.Instance().ActAvailableAirSupply = (this.txtAvailableAirSupply.Text == string.Empty) ? "0" : this.txtAvailableAirSupply.Text;
                ValveConfigStore.Instance().ActMaxAirSupply = (this.txtMaxAirSupply.Text == string.Empty) ? "0" : this.txtMaxAirSupply.Text;
                ValveConfigStore.Instance().ActAvailableTorque = (this.txtAvailableActTorque.Text == string.Empty) ? "0" : this.txtAvailableActTorque.Text; 
                ValveConfigStore.Instance().ActValveThrust = (this.txtValveTorque.Text == string.Empty) ? "0" : this.txtValveTorque.Text;
                ValveConfigStore.Instance().ActTorque = (this.txtTorque.Text == string.Empty) ? "0" : this.txtTorque.Text;
                ValveConfigStore.Instance().ActBDynamicTorque = Convert.ToDouble((this.txtDynamicTorque.Text == string.Empty) ? "0" : this.txtDynamicTorque.Text);
                ValveConfigStore.Instance().ActDynamicTorquelbf = dDynamicTorque; 
                ValveConfigStore.Instance().ActTorqueWithSafetyFactor = (this.txtTorqueWithSafetyFactor.Text == string.Empty) ? "0" : this.txtTorqueWithSafetyFactor.Text;
                ValveConfigStore.Instance().ActTorqueWithSFlbf = dTorqueWithSafetyFactor; 
                ValveConfigStore.Instance().ActSpringStartTorque = (this.txtSpringStartTorque.Text == string.Empty) ? "0" : this.txtSpringStartTorque.Text;
                ValveConfigStore.Instance().ActSpringEndTorque = (this.txtSpringEndTorque.Text == string.Empty) ? "0" : this.txtSpringEndTorque.Text;
                ValveConfigStore.Instance().ActPneumaticStartTorque = (this.txtPneumaticStartTorque.Text == string.Empty) ? "0" : this.txtPneumaticStartTorque.Text;
                ValveConfigStore.Instance().ActPneumaticEndTorque = (this.txtPneumaticEndTorque.Text == string.Empty) ? "0" : this.txtPneumaticEndTorque.Text;
                ValveConfigStore.Instance().ActValveSeries = (this.txtValveSeries.Text == string.Empty) ? "0" : this.txtValveSeries.Text;
                ValveConfigStore.Instance().ActMast = (this.txtMast.Text == string.Empty) ? "0" : this.txtMast.Text;
                ValveConfigStore.Instance().ActMastlbf = dMast;
                // Valve size, port type, seat material, cboActMcu and service IDs are written only
                // when their combo is visible and has a selection. Hidden or empty combos leave
                // those stored IDs untouched.
                if (this.cboActValveSize.SelectedIndex > -1 && this.cboActValveSize.Visible == true)
                {
                    ValveConfigStore.Instance().ActValveSizeID = Int32.Parse((this.cboActValveSize.SelectedValue == null) ? "0" : Convert.ToString(this.cboActValveSize.SelectedValue));
                }
                ValveConfigStore.Instance().ActShutoffPressure = (this.txtShutOfPressure.Text == string.Empty) ? "0" : this.txtShutOfPressure.Text;
                if (this.cboActPortType.SelectedIndex > -1 && this.cboActPortType.Visible == true)
                {
                    ValveConfigStore.Instance().ActPortTypeID = Int32.Parse((this.cboActPortType.SelectedValue == null) ? "0" : Convert.ToString(this.cboActPortType.SelectedValue));
                }
                // Always rewritten, because both branches store the same parse.
                if (this.cboActBAvlTorqueElec.SelectedIndex > -1 && this.cboActBAvlTorqueElec.Visible == true)
                {
                    ValveConfigStore.Instance().ActBAvlTorqueElecID = Int32.Parse((this.cboActBAvlTorqueElec.SelectedValue == null) ? "0" : Convert.ToString(this.cboActBAvlTorqueElec.SelectedValue));
                }
                else
                {
                    ValveConfigStore.Instance().ActBAvlTorqueElecID = Int32.Parse((this.cboActBAvlTorqueElec.SelectedValue == null) ? "0" : Convert.ToString(this.cboActBAvlTorqueElec.SelectedValue));
                }
                if (this.cboActSeatMaterial.SelectedIndex > -1 && this.cboActSeatMaterial.Visible == true)
                {
                    ValveConfigStore.Instance().ActSeatMaterialID = Int32.Parse((this.cboActSeatMaterial.SelectedValue == null) ? "0" : Convert.ToString(this.cboActSeatMaterial.SelectedValue));
                }
                if (this.cboActMcu.SelectedIndex > -1 && this.cboActMcu.Visible == true)
                {
                    ValveConfigStore.Instance().ActMCUID = Int32.Parse((this.cboActMcu.SelectedValue == null) ? "0" : Convert.ToString(this.cboActMcu.SelectedValue));
                }
                if (this.cboActService.SelectedIndex > -1 && this.cboActService.Visible == true)
                {
                    ValveConfigStore.Instance().ActServiceID = Int32.Parse((this.cboActService.SelectedValue == null) ? "0" : Convert.ToString(this.cboActService.SelectedValue));
                }
                // The torque unit ID is always rewritten from the combo, becoming 0 when the value
                // is null.
                if (this.cboActTorqueUnit.SelectedIndex > -1 && this.cboActTorqueUnit.Visible == true)
                {
                    ValveConfigStore.Instance().ActUOM = Int32.Parse((this.cboActTorqueUnit.SelectedValue == null) ? "0" : Convert.ToString(this.cboActTorqueUnit.SelectedValue));
                }
                else
                {
                    ValveConfigStore.Instance().ActUOM = Int32.Parse((this.cboActTorqueUnit.SelectedValue == null) ? "0" : Convert.ToString(this.cboActTorqueUnit.SelectedValue));
                }
                // Gated on Enabled rather than Visible. While the combo is disabled, the stored
                // cylinder count ID is not touched.
                if (this.cboActNoOfCylinders.SelectedIndex > -1 && this.cboActNoOfCylinders.Enabled == true)
                {
                    ValveConfigStore.Instance().ActNoOfCylindersID = Int32.Parse((this.cboActNoOfCylinders.SelectedValue == null) ? "0" : Convert.ToString(this.cboActNoOfCylinders.SelectedValue));
                }
                // Written with no selection check, so a yoke combo with a null value resets the
                // stored ID to 0.
                ValveConfigStore.Instance().ActYokeTypeID = Int32.Parse((this.cboActYokeType.SelectedValue == null) ? "0" : Convert.ToString(this.cboActYokeType.SelectedValue));
                // The six required torque values are parsed to double, with "0" for an empty box.
                // For example, a box reading 125.5 stores 125.5 when the current culture uses a
                // dot as its decimal separator.
                ValveConfigStore.Instance().ActBTOReqTorqueWithSF = Convert.ToDouble((this.txtBTOReqTorqueWithSF.Text == string.Empty) ? "0" : this.txtBTOReqTorqueWithSF.Text);
                ValveConfigStore.Instance().ActETOReqTorqueWithSF = Convert.ToDouble((this.txtETOReqTorqueWithSF.Text == string.Empty) ? "0" : this.txtETOReqTorqueWithSF.Text);
                ValveConfigStore.Instance().ActRTOReqTorqueWithSF = Convert.ToDouble((this.txtRTOReqTorqueWithSF.Text == string.Empty) ? "0" : this.txtRTOReqTorqueWithSF.Text);
                ValveConfigStore.Instance().ActBTCReqTorqueWithSF = Convert.ToDouble((this.txtBTCReqTorqueWithSF.Text == string.Empty) ? "0" : this.txtBTCReqTorqueWithSF.Text);
                ValveConfigStore.Instance().ActETCReqTorqueWithSF = Convert.ToDouble((this.txtETCReqTorqueWithSF.Text == string.Empty) ? "0" : this.txtETCReqTorqueWithSF.Text);
                ValveConfigStore.Instance().ActRTCReqTorqueWithSF = Convert.ToDouble((this.txtRTCReqTorqueWithSF.Text == string.Empty) ? "0" : this.txtRTCReqTorqueWithSF.Text);
                // These lbf values come from form fields rather than the text boxes, so they
                // reflect whatever those fields last held when this method runs.
                ValveConfigStore.Instance().ActBTOReqTorqueWithSFlbf = dBTOReqTorqueWithSF;
                ValveConfigStore.Instance().ActETOReqTorqueWithSFlbf = dETOReqTorqueWithSF;
                ValveConfigStore.Instance().ActRTOReqTorqueWithSFlbf = dRTOReqTorqueWithSF;
                ValveConfigStore.Instance().ActBTCReqTorqueWithSFlbf = dBTCReqTorqueWithSF;
                ValveConfigStore.Instance().ActETCReqTorqueWithSFlbf = dETCReqTorqueWithSF;
                ValveConfigStore.Instance().ActRTCReqTorqueWithSFlbf = dRTCReqTorqueWithSF;
                // Available torques use the same empty-to-zero parse as the required torques
                // above, and throw the same way on non-numeric text.
                ValveConfigStore.Instance().ActBTOAvailActTorque = Convert.ToDouble((this.txtBTOAvailActTorque.Text == string.Empty) ? "0" : this.txtBTOAvailActTorque.Text);
                ValveConfigStore.Instance().ActETOAvailActTorque = Convert.ToDouble((this.txtETOAvailActTorque.Text == string.Empty) ? "0" : this.txtETOAvailActTorque.Text);
                ValveConfigStore.Instance().ActRTOAvailActTorque = Convert.ToDouble((this.txtRTOAvailActTorque.Text == string.Empty) ? "0" : this.txtRTOAvailActTorque.Text);
                ValveConfigStore.Instance().ActBTCAvailActTorque = Convert.ToDouble((this.txtBTCAvailActTorque.Text == string.Empty) ? "0" : this.txtBTCAvailActTorque.Text);
                ValveConfigStore.Instance().ActETCAvailActTorque = Convert.ToDouble((this.txtETCAvailActTorque.Text == string.Empty) ? "0" : this.txtETCAvailActTorque.Text);
                ValveConfigStore.Instance().ActRTCAvailActTorque = Convert.ToDouble((this.txtRTCAvailActTorque.Text == string.Empty) ? "0" : this.txtRTCAvailActTorque.Text);
                // An empty per-position safety factor falls back to dSafetyFactor formatted by
                // ToString. With dSafetyFactor at 1.25 and an empty box, the store receives 1.25
                // written with the current culture's decimal separator.
                ValveConfigStore.Instance().ActBTOSafetyFactor = (this.txtBTOSafetyFactor.Text == string.Empty) ? this.dSafetyFactor.ToString() : this.txtBTOSafetyFactor.Text;
                ValveConfigStore.Instance().ActETOSafetyFactor = (this.txtETOSafetyFactor.Text == string.Empty) ? this.dSafetyFactor.ToString() : this.txtETOSafetyFactor.Text;
                ValveConfigStore.Instance().ActRTOSafetyFactor = (this.txtRTOSafetyFactor.Text == string.Empty) ? this.dSafetyFactor.ToString() : this.txtRTOSafetyFactor.Text;
                ValveConfigStore.Instance().ActBTCSafetyFactor = (this.txtBTCSafetyFactor.Text == string.Empty) ? this.dSafetyFactor.ToString() : this.txtBTCSafetyFactor.Text;
                ValveConfigStore.Instance().ActETCSafetyFactor = (this.txtETCSafetyFactor.Text == string.Empty) ? this.dSafetyFactor.ToString() : this.txtETCSafetyFactor.Text;
                ValveConfigStore.Instance().ActRTCSafetyFactor = (this.txtRTCSafetyFactor.Text == string.Empty) ? this.dSafetyFactor.ToString() : this.txtRTCSafetyFactor.Text;
                // Set again after all fields are written; this second assignment is reached only
                // when no exception was raised.
                ValveConfigStore.Instance().IsActuatorValuesChanged = true;
            }
            catch (Exception ex)
            {
                // The message names the form and method and appends the exception text. The
                // exception is not rethrown, so the caller gets no return value or error telling
                // it that the copy stopped early.
                frmMsgBox.Show("frmActuator : SetValuesToProperty -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Shows or hides, as one group, the spring count controls and the spring and pneumatic
        /// start and end torque labels, unit labels and boxes. The value of each assignment
        /// expression is the value assigned, not the Visible property read back. So every control
        /// in the chain receives bvalue, even while the form itself is hidden.
        /// </summary>
        public void EnableDisableForSpring(bool bvalue)
        {
            // These locals only shorten the chained assignments below; they refer to the same
            // controls as the form fields.
            Label noOfSpringLabel = this.lblNoOfSpring;
            TextBox customSpringNoText = this.txtCustumSpringNo;
            ComboBox noOfSpringCombo = this.cboNoOfSpring;
            TextBox springStartText = this.txtSpringStartTorque;
            TextBox springEndText = this.txtSpringEndTorque;
            TextBox pneumaticEndText = this.txtPneumaticEndTorque;
            TextBox pneumaticStartText = this.txtPneumaticStartTorque;
            Label pneumaticEndLabel = this.lblPneumaticEndTorque;
            Label pneumaticStartLabel = this.lblPneumaticStartTorque;
            Label springStartLabel = this.lblSpringStartTorque;
            Label springEndLabel = this.lblSpringEndTorque;
            Label springEndUnitLabel = this.lblSpringEndTorqueUnit;
            Label springStartUnitLabel = this.lblSpringStartTorqueUnit;
            // The chain starts from the two pneumatic unit labels and passes bvalue down, control
            // by control, to the spring count label.
            bool pneumaticUnitsVisible = this.lblPneumaticStartTorqueUnit.Visible = this.lblPneumaticEndTorqueUnit.Visible = bvalue;
            bool springStartUnitVisible = springStartUnitLabel.Visible = pneumaticUnitsVisible;
            bool springEndUnitVisible = springEndUnitLabel.Visible = springStartUnitVisible;
            bool springEndLabelVisible = springEndLabel.Visible = springEndUnitVisible;
            bool springStartLabelVisible = springStartLabel.Visible = springEndLabelVisible;
            bool pneumaticStartLabelVisible = pneumaticStartLabel.Visible = springStartLabelVisible;
            bool pneumaticEndLabelVisible = pneumaticEndLabel.Visible = pneumaticStartLabelVisible;
            bool pneumaticStartTextVisible = pneumaticStartText.Visible = pneumaticEndLabelVisible;
            bool pneumaticEndTextVisible = pneumaticEndText.Visible = pneumaticStartTextVisible;
            bool springEndTextVisible = springEndText.Visible = pneumaticEndTextVisible;
            bool springStartTextVisible = springStartText.Visible = springEndTextVisible;
            bool noOfSpringComboVisible = noOfSpringCombo.Visible = springStartTextVisible;
            bool customSpringNoVisible = customSpringNoText.Visible = noOfSpringComboVisible;
            noOfSpringLabel.Visible = customSpringNoVisible;
        }
        /// <summary>
        /// Enables or disables, all to bvalue, the pneumatic and spring start and end torque boxes
        /// and the available actuator torque box. Unlike EnableDisableForSpring, it leaves
        /// visibility alone.
        /// </summary>
        public void EnableDisableValue(bool bvalue)
        {
            TextBox availableTorqueText = this.txtAvailableActTorque;
            TextBox springStartText = this.txtSpringStartTorque;
            TextBox springEndText = this.txtSpringEndTorque;
            // Chained like EnableDisableForSpring, so each box gets bvalue itself rather than an
            // Enabled value read back, which for a control can also depend on its parent.
            bool pneumaticEnabled = this.txtPneumaticEndTorque.Enabled = this.txtPneumaticStartTorque.Enabled = bvalue;
            bool springEndEnabled = springEndText.Enabled = pneumaticEnabled;
            bool springStartEnabled = springStartText.Enabled = springEndEnabled;
            availableTorqueText.Enabled = springStartEnabled;
        }
    }
}
