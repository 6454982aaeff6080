/*
 * Event handlers for the actuator form's air-supply unit, pressure and air-supply boxes, and the
 * mast and torque boxes. When the unit combo changes, several unit labels follow it, and the
 * stored psig values (dMaxAirSup, dAviAirSup, and for Custom types dMaxAllowPressure,
 * dMinReqPressure, dMAirSupply, dAvailableAirSupply) are shown again in the new unit. The text
 * handlers go the other way: they parse what the user typed and store it back in psig. For
 * non-Custom types, a valid available air supply re-runs actuator sizing through clsActuator and
 * updates the parent MDI status image and lblMsgforsize. The bPopAvailAirSupply flag is set while
 * the unit handler rewrites the boxes, so the TextChanged events this raises skip sizing. Most
 * handlers finish with SetValuesToProperty.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting;
using System.Data;
using MelvaRo;
using MelvaRo.Classes;
using melvoLin;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using SSizing;
namespace MelvaRo.Forms
{
	public partial class frmActuator : System.Windows.Forms.Form
	{
        #region "Local Event Handling"
        private void cboMinAirSupplyUom_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {

            // The unit chosen for minimum air supply is copied to the labels for max air supply,
            // max allowable pressure, min required pressure and label12, so every pressure on the
            // form uses one unit.
            lblMaxAirSupplyUOM.Text = cboMinAirSupplyUom.Text;

            lbl_UOMmaxallowPress.Text = cboMinAirSupplyUom.Text;
            lbl_UOMminreqPress.Text = cboMinAirSupplyUom.Text;
            label12.Text = cboMinAirSupplyUom.Text;
            // Non-Custom types convert the two air-supply boxes here, and only when both boxes
            // have text. Custom types are handled by the separate block below, which converts four
            // values.
            if (!string.IsNullOrEmpty(txtMaxAirSupply.Text) && !string.IsNullOrEmpty(txtAvailableAirSupply.Text) && Convert.ToInt32(this.cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom)
            {
                // dMaxAirSup and dAviAirSup are kept in psig. For any other unit they are
                // converted into that unit and shown rounded to 3 decimals. For psig the stored
                // values are written back unchanged.
                if (cboMinAirSupplyUom.Text != "psig")
                {
                    // Writing the boxes raises txtAvailableAirSupply_TextChanged. That handler
                    // still parses the text, but while this flag is true it skips the actuator
                    // sizing pass.
                    bPopAvailAirSupply = true; //this flag updated when dropdown value change
                    this.txtMaxAirSupply.Text = Convert.ToString(System.Math.Round(this.objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(dMaxAirSup, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
                    this.txtAvailableAirSupply.Text = Convert.ToString(System.Math.Round(this.objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(dAviAirSup, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
                    bPopAvailAirSupply = false; //this flag updated when dropdown value change             

                    // The displayed values are read back and converted to psig with Math.Round and
                    // no digit count. The stored fields therefore become whole numbers with
                    // banker's rounding: 79.6 becomes 80 and 80.5 becomes 80.
                    // CalculateSYActPressure then runs on these values after the flag has been
                    // cleared.
                    dAviAirSup = System.Math.Round(this.objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtAvailableAirSupply.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"));
                    dMaxAirSup = System.Math.Round(this.objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtMaxAirSupply.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"));
                    CalculateSYActPressure();
                }
                else
                {
                    // In psig the stored numbers are shown as they are. Here
                    // CalculateSYActPressure is called while bPopAvailAirSupply is still true,
                    // before the flag is reset.
                    bPopAvailAirSupply = true; //this flag updated when dropdown value change    
                    this.txtMaxAirSupply.Text = Convert.ToString(dMaxAirSup);
                    this.txtAvailableAirSupply.Text = Convert.ToString(dAviAirSup);
                    CalculateSYActPressure();
                    bPopAvailAirSupply = false; //this flag updated when dropdown value change    
                    // The fields are re-read from the boxes that were just filled. If a box is
                    // empty, max air supply defaults to 150 for the two Scotch yoke pneumatic
                    // types and to 120 for the others, and available air supply defaults to 80.
                    if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                    {
                        dMaxAirSup = Convert.ToDouble((string.IsNullOrEmpty(this.txtMaxAirSupply.Text) == true ? "150" : this.txtMaxAirSupply.Text));
                    }
                    else
                    {
                        dMaxAirSup = Convert.ToDouble((string.IsNullOrEmpty(this.txtMaxAirSupply.Text) == true ? "120" : this.txtMaxAirSupply.Text));
                    }
                    dAviAirSup = Convert.ToDouble((string.IsNullOrEmpty(this.txtAvailableAirSupply.Text) == true ? "80" : this.txtAvailableAirSupply.Text));
                }
            }
            // Custom types keep four psig fields. Each box is rewritten only when its field is
            // nonzero, its text is not exactly "0", and its text parses as a double. Otherwise the
            // box keeps what the user typed.
            if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Custom)
            {
                if (cboMinAirSupplyUom.Text != "psig")
                {
                    if (dMaxAllowPressure != 0 && txt_MaxAllowPressure.Text != "0")
                    {
                        // The parsed dPressureValue only serves as a check. The new box text comes
                        // from the stored psig field, not from the typed text.
                        sPressureText = txt_MaxAllowPressure.Text.Trim();

                        isNum = Double.TryParse(sPressureText, out dPressureValue);

                        if (isNum)
                        {
                            txt_MaxAllowPressure.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(dMaxAllowPressure, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
                        }
                    }
                    if (dMinReqPressure != 0 && txt_MinReqPressure.Text != "0")
                    {
                        sPressureText = txt_MinReqPressure.Text.Trim();

                        isNum = Double.TryParse(sPressureText, out dPressureValue);

                        if (isNum)
                        {
                            txt_MinReqPressure.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(dMinReqPressure, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
                        }
                    }

                    // In the Custom path the max air-supply box is driven by dMAirSupply, not by
                    // dMaxAirSup, which the non-Custom path uses.
                    if (dMAirSupply != 0 && txtMaxAirSupply.Text != "0")
                    {
                        sPressureText = txtMaxAirSupply.Text.Trim();

                        isNum = Double.TryParse(sPressureText, out dPressureValue);

                        if (isNum)
                        {
                            txtMaxAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(dMAirSupply, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
                        }
                    }
                    if (dAvailableAirSupply != 0 && txtAvailableAirSupply.Text != "0")
                    {
                        sPressureText = txtAvailableAirSupply.Text.Trim();

                        isNum = Double.TryParse(sPressureText, out dPressureValue);

                        if (isNum)
                        {
                            txtAvailableAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(dAvailableAirSupply, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
                        }
                    }
                }
                else
                {
                    // With psig selected, each qualifying box simply shows its stored psig field
                    // again, with no conversion or rounding.
                    if (dMAirSupply != 0 && txtMaxAirSupply.Text != "0")
                    {
                        sPressureText = txtMaxAirSupply.Text.Trim();

                        isNum = Double.TryParse(sPressureText, out dPressureValue);

                        if (isNum)
                        {
                            txtMaxAirSupply.Text = Convert.ToString(dMAirSupply);
                        }
                    }
                    if (dAvailableAirSupply != 0 && txtAvailableAirSupply.Text != "0")
                    {
                        sPressureText = txtAvailableAirSupply.Text.Trim();

                        isNum = Double.TryParse(sPressureText, out dPressureValue);

                        if (isNum)
                        {
                            txtAvailableAirSupply.Text = Convert.ToString(dAvailableAirSupply);
                        }
                    }
                    if (dMaxAllowPressure != 0 && txt_MaxAllowPressure.Text != "0")
                    {
                        sPressureText = txt_MaxAllowPressure.Text.Trim();

                        isNum = Double.TryParse(sPressureText, out dPressureValue);

                        if (isNum)
                        {
                            txt_MaxAllowPressure.Text = Convert.ToString(dMaxAllowPressure);
                        }
                    }
                    if (dMinReqPressure != 0 && txt_MinReqPressure.Text != "0")
                    {
                        sPressureText = txt_MinReqPressure.Text.Trim();

                        isNum = Double.TryParse(sPressureText, out dPressureValue);

                        if (isNum)
                        {
                            txt_MinReqPressure.Text = Convert.ToString(dMinReqPressure);
                        }
                    }
                }
            }
            // Runs after every box has been rewritten, so it sees the final text and unit.
            SetValuesToProperty();
        }

        /// <summary>
        /// The custom fail position, orientation and manual override boxes all forward straight to
        /// SetValuesToProperty, so each keystroke is picked up. The _1 handlers are separate
        /// methods with the same body.
        /// </summary>
        private void txt_CustomFailPosition_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txt_CustomActOrientation_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txt_CustomManOverRide_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txt_CustomActOrientation_TextChanged_1(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }
        private void txt_CustomManOverRide_TextChanged_1(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        /// <summary>
        /// Only Custom actuator types store the typed maximum allowable pressure. In a non-psig
        /// unit, parseable text is converted to psig and rounded to a whole number. For example, in
        /// psig a typed 95.5 is stored as 95.5, while in another unit the converted result is
        /// rounded. Text that does not parse leaves dMaxAllowPressure at its previous value.
        /// </summary>
        private void txt_MaxAllowPressure_TextChanged_1(object sender, EventArgs e)
        {
            if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Custom)
            {
                // The psig branch runs when the unit is psig or when the box is empty. In that
                // branch a parseable value is stored directly, with no conversion.
                if (cboMinAirSupplyUom.Text != "psig" && txt_MaxAllowPressure.Text != "")
                {

                    sPressureText = txt_MaxAllowPressure.Text.Trim();

                    isNum = Double.TryParse(sPressureText, out dPressureValue);

                    if (isNum)
                    {
                        if (!string.IsNullOrEmpty(txt_MaxAllowPressure.Text.Trim()))
                        {
                            dMaxAllowPressure = System.Math.Round(this.objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txt_MaxAllowPressure.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"));
                        }
                    }
                }
                else
                {
                    string sPressureText = txt_MaxAllowPressure.Text.Trim();

                    double dPressureValue = default(double);

                    bool isNum = Double.TryParse(sPressureText, out dPressureValue);

                    if (isNum)
                    {
                        dMaxAllowPressure = Convert.ToDouble((string.IsNullOrEmpty(this.txt_MaxAllowPressure.Text) == true ? "0" : this.txt_MaxAllowPressure.Text));
                    }
                }
            }
            SetValuesToProperty();
        }

        /// <summary>
        /// This mirrors the maximum allowable pressure handler for dMinReqPressure. Other units are
        /// converted to whole psig, psig text is stored as typed, and unparseable text leaves the
        /// field unchanged.
        /// </summary>
        private void txt_MinReqPressure_TextChanged_1(object sender, EventArgs e)
        {
            if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Custom)
            {
                if (cboMinAirSupplyUom.Text != "psig" && txt_MinReqPressure.Text != "")
                {
                    string sPressureText = txt_MinReqPressure.Text.Trim();

                    double dPressureValue = default(double);

                    bool isNum = Double.TryParse(sPressureText, out dPressureValue);

                    if (isNum)
                    {
                        dMinReqPressure = System.Math.Round(this.objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txt_MinReqPressure.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"));
                    }
                }
                else
                {
                    string sPressureText = txt_MinReqPressure.Text.Trim();
                    double dPressureValue = default(double);
                    bool isNum = Double.TryParse(sPressureText, out dPressureValue);
                    if (isNum)
                    {
                        dMinReqPressure = Convert.ToDouble((string.IsNullOrEmpty(this.txt_MinReqPressure.Text) == true ? "0" : this.txt_MinReqPressure.Text));
                    }
                }
            }
            SetValuesToProperty();
        }

        /// <summary>
        /// A one-shot mast warning. It appears only when the shared actuator object has
        /// IsMastLessAvailable set, no size list is bound, a mast value is present, and the type is
        /// neither 101 nor Custom. Clearing the flag afterwards stops the message from repeating
        /// until other code sets it again.
        /// </summary>
        private void txtMast_Leave(object sender, EventArgs e)
        {
            //****** Condition added for Mast-Less actuator type selection prompting
            if (clsObjectClass.objclsActuator.IsMastLessAvailable == true && cboActuatorSize.DataSource == null && txtMast.Text != "" && Convert.ToInt32(cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom)
            {
                frmMsgBox.Show("MAST value is less for the selected stem. Please select alternate stem material to select actuator .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                clsObjectClass.objclsActuator.IsMastLessAvailable = false;
                this.lblMsgforsize.Visible = false;
            }
            // The out-of-range warning applies only to the two Scotch yoke pneumatic types and is
            // suppressed while saved data is loading. The flag is cleared only when the message is
            // actually shown, so a warning held back during loading can still appear on a later
            // Leave.
            if (clsObjectClass.objclsActuator.IsNotInManufacturing == true)
            {
                if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                {
                    if (System.Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return || System.Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                    {
                        frmMsgBox.Show("Selected model is not in manufacturing range-Consult Factory .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                        clsObjectClass.objclsActuator.IsNotInManufacturing = false;
                    }
                }
            }
            // Runs after both warnings, whether or not either one fired.
            CheckTorqueMastValue();
        }
       
        private void txtDynamicTorque_Leave(object sender, EventArgs e)
        {
            // Nothing here runs while the actuator type combo is disabled. Unlike txtMast_Leave,
            // the mast check here does not require txtMast to have text.
            if (cboActuatorType.Enabled)
            {
                //****** Condition added for Mast-Less actuator type selection prompting
                if (clsObjectClass.objclsActuator.IsMastLessAvailable == true && cboActuatorSize.DataSource == null && Convert.ToInt32(cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom)
                {
                    frmMsgBox.Show("MAST value is less for the selected stem. Please select alternate stem material to select actuator .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                    clsObjectClass.objclsActuator.IsMastLessAvailable = false;
                    this.lblMsgforsize.Visible = false;
                }
                if (clsObjectClass.objclsActuator.IsNotInManufacturing == true)
                {
                    if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                    {
                        if (System.Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return || System.Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                        {
                            frmMsgBox.Show("Selected model is not in manufacturing range-Consult Factory .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                            clsObjectClass.objclsActuator.IsNotInManufacturing = false;
                        }
                    }
                }
                // The dynamic-torque note is skipped when MDIMain.bIsActMastHigher is set and for
                // type 101. It appears only when dynamic torque exceeds both the basic torque and
                // the safety-factor torque. Example: basic 500 and safety-factor 625 with dynamic
                // 700 shows the note, but dynamic 600 does not, because 600 is below 625.
                if (!MDIMain.bIsActMastHigher)
                {
                    if (!(Convert.ToInt32(this.cboActuatorType.SelectedValue) == 101))
                    {
                        if (this.dDynamicTorque > this.dBasicTorque && this.dDynamicTorque > this.dTorqueWithSafetyFactor)
                        {
                            string msg = "Dynamic Torque is greater than valve basic torque. Hence actuator selection is based on Dynamic Torque.";
                            frmMsgBox.Show(msg, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info, 150, 435);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This runs the same two one-shot checks as txtMast_Leave, but in the opposite order: the
        /// manufacturing-range check first, then the mast check.
        /// </summary>
        private void txtValveTorque_Leave(object sender, EventArgs e)
        {
            if (clsObjectClass.objclsActuator.IsNotInManufacturing == true)
            {
                if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                {
                    if (System.Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return || System.Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                    {
                        frmMsgBox.Show("Selected model is not in manufacturing range-Consult Factory .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                        clsObjectClass.objclsActuator.IsNotInManufacturing = false;
                    }
                }
            }
            //****** Condition added for Mast-Less actuator type selection prompting
            if (clsObjectClass.objclsActuator.IsMastLessAvailable == true && cboActuatorSize.DataSource == null && txtMast.Text != "" && Convert.ToInt32(cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom)
            {
                frmMsgBox.Show("MAST value is less for the selected stem. Please select alternate stem material to select actuator .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                clsObjectClass.objclsActuator.IsMastLessAvailable = false;
                this.lblMsgforsize.Visible = false;
            }

            // The info message fires only for an empty box or the exact text "0". A value such as
            // "0.0" does not trigger it.
            if (string.IsNullOrEmpty(this.txtValveTorque.Text) || this.txtValveTorque.Text == "0")
            {
                frmMsgBox.Show("Actuator Sizing done without Basic Torque.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);

            }
        }
        /// <summary>
        /// The main sizing trigger. For non-Custom types it converts the available air supply to
        /// psig in dAviAirSup, snaps values near the limits, and, when the value lies in the
        /// allowed band and the guards pass, refills cboActuatorSize and updates the status image
        /// and message. For Custom types it only stores dAvailableAirSupply.
        /// </summary>
        private void txtAvailableAirSupply_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string sTorqueCaption = string.Empty;
                double dSelectedTorque = 0;
                // The important note group and the seating and unseating pressure labels are
                // hidden on every edit. Any later display step has to show them again.
                grpImpNote.Visible = false;
                LabSeatingPr.Visible = false;
                LabUnSeatingPr.Visible = false;
                // A leading dot becomes "0." with the caret after it. Assigning Text raises this
                // event again, and that nested pass sees "0.", which no longer starts with a dot.
                if (txtAvailableAirSupply.Text.StartsWith("."))
                {
                    txtAvailableAirSupply.Text = "0.";
                    txtAvailableAirSupply.SelectionStart = 2;
                }
                if ((Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom))
                {

                    // In a non-psig unit, parseable text is converted to whole psig. Unparseable
                    // text leaves dAviAirSup at its previous value, but the snapping and sizing
                    // below still run on that old value.
                    if (cboMinAirSupplyUom.Text != "psig" && txtAvailableAirSupply.Text != string.Empty)
                    {

                        sPressureText = txtAvailableAirSupply.Text.Trim();

                        isNum = Double.TryParse(sPressureText, out dPressureValue);

                        if (isNum)
                        {
                            dAviAirSup = System.Math.Round(this.objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtAvailableAirSupply.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"));
                        }
                        if (dAviAirSup >= 39.6 && dAviAirSup <= 40)
                        {
                            dAviAirSup = 40;
                        }
                        // Values just above the upper limit snap onto it: up to 150.5 psig becomes
                        // 150 for the Scotch yoke types, and up to 120.5 becomes 120 for the
                        // others. This keeps the value inside the sizing band checked below.
                        if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                        {
                            if (dAviAirSup >= 150 && dAviAirSup <= 150.5)
                            {
                                dAviAirSup = 150;
                            }
                        }
                        else
                        {
                            if (dAviAirSup >= 120 && dAviAirSup <= 120.5)
                            {
                                dAviAirSup = 120;
                            }
                        }
                    }
                    else
                    {
                        dAviAirSup = Convert.ToDouble((string.IsNullOrEmpty(this.txtAvailableAirSupply.Text) == true ? "80" : this.txtAvailableAirSupply.Text));
                        if (dAviAirSup >= 39.6 && dAviAirSup <= 40)
                        {
                            dAviAirSup = 40;
                        }
                        if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                        {
                            if (dAviAirSup >= 150 && dAviAirSup <= 150.5)
                            {
                                dAviAirSup = 150;
                            }
                        }
                        else
                        {
                            if (dAviAirSup >= 120 && dAviAirSup <= 120.5)
                            {
                                dAviAirSup = 120;
                            }
                        }
                    }

                    // Sizing runs only for an air supply of 40–150 psig on Scotch yoke types and
                    // 40–120 psig on the others. Outside the band the size list, status image and
                    // lblMsgforsize are left as they are.
                    if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                    {
                        if (dAviAirSup >= 40 && dAviAirSup <= 150)
                        {
                            // Further guards: a real type must be selected (index 0 is excluded),
                            // txtTorque must not read "CF", bPopActSizeCondition must be true, and
                            // the unit-change handler must not be rewriting the boxes.
                            if (cboActuatorType.SelectedValue != null && cboActuatorType.SelectedIndex != 0 && txtTorque.Text != "CF" && bPopActSizeCondition && !bPopAvailAirSupply)
                            {
                                sTorqueCaption = "Required Valve Torque";
                                // The larger of dynamic torque and safety-factor torque decides
                                // the caption used in the shortage message. On a tie the
                                // safety-factor torque wins.
                                if (dDynamicTorque > dTorqueWithSafetyFactor)
                                {
                                    dSelectedTorque = this.dDynamicTorque;
                                    sTorqueCaption = "Dynamic Torque";
                                }
                                else
                                {
                                    dSelectedTorque = this.dTorqueWithSafetyFactor;
                                    sTorqueCaption = "Required Valve Torque";
                                }
                                // This flag is reset before setSYSpringReturnValue runs. The size
                                // list is then filled from the six per-stroke Scotch yoke torques
                                // and the air supply. After that, the available-torque table is
                                // fetched, displayed, converted for the unit and checked against
                                // the safety factor.
                                clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                                this.setSYSpringReturnValue();
                                clsObjectClass.objclsActuator.PopActSizeScotchYoke(ref this.cboActuatorSize, this.dAviAirSup, this.cboActuatorType, this.cboActNoOfCylinders, this.cboFailPosition, this.cboActYokeType, this.SYBTOReqTorqueWithSF, this.SYETOReqTorqueWithSF, this.SYBTCReqTorqueWithSF, this.SYETCReqTorqueWithSF, this.SYRTOReqTorqueWithSF, this.SYRTCReqTorqueWithSF);
                                DataTable dtAvailableTorque = clsObjectClass.objclsActuator.PopAvailableTorqueScotchYoke(this.dAviAirSup, this.cboActuatorType, this.cboActNoOfCylinders, this.cboFailPosition, this.cboActYokeType, this.SYBTOReqTorqueWithSF, this.SYETOReqTorqueWithSF, this.SYBTCReqTorqueWithSF, this.SYETCReqTorqueWithSF, this.SYRTOReqTorqueWithSF, this.SYRTCReqTorqueWithSF, 0);
                                this.AvilableTorqueScotchYoke(dtAvailableTorque);
                                this.AvilableTorqueScotchYoke(dtAvailableTorque);
                                this.AvilableTorqueScotchYokeUOMChange();
                                this.SafetyFactorScotchYoke();
                                this.bIsUnitChanged = false;

                                MDIMain objMDI = (MDIMain)ParentForm;

                                // An empty size list means no size could deliver the torque,
                                // unless the type is one of the listed exclusions. In that case
                                // the status image is set to 0 and the message names the governing
                                // torque, for example "* The Dynamic Torque exceeds  Available ...
                                // Actuator Torque. Please consult factory". Otherwise
                                // ValidateActuator decides the image.
                                if (cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0 && cboActuatorType.SelectedValue != null && Convert.ToInt32(cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom && Convert.ToInt32(cboActuatorType.SelectedValue) != 112 && Convert.ToInt32(cboActuatorType.SelectedValue) != 111 && Convert.ToInt32(cboActuatorType.SelectedValue) != 110 && Convert.ToInt32(cboActuatorType.SelectedValue) != 109 && Convert.ToInt32(cboActuatorType.SelectedValue) != 113 && Convert.ToInt32(cboActuatorType.SelectedValue) != 114)
                                {
                                    objMDI.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
                                    lblMsgforsize.Visible = true;
                                    lblMsgforsize.Text = "* The " + sTorqueCaption + " exceeds  Available " + cboActuatorType.Text + " Actuator Torque. Please consult factory";
                                }
                                else
                                {
                                    objMDI.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(ValidateActuator()));
                                    lblMsgforsize.Visible = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (dAviAirSup >= 40 && dAviAirSup <= 120)
                        {
                            if (cboActuatorType.SelectedValue != null && cboActuatorType.SelectedIndex != 0 && txtTorque.Text != "CF" && bPopActSizeCondition && !bPopAvailAirSupply)
                            {
                                sTorqueCaption = "Required Valve Torque";
                                // For this brand/series/size combination, dTorqur replaces the
                                // safety-factor torque.
                                if (melvoLin.ValveConfigStore.Instance().BrandID == (int)enumBrand.Control_Components && melvoLin.ValveConfigStore.Instance().ValveSeriesID == 110 && melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.clmelvoLinVeriables.OtherValveSize)
                                {
                                    // In this special case dTorqur takes the place of the
                                    // safety-factor torque. On a tie dTorqur is used, and the
                                    // caption stays "Required Valve Torque".
                                    if (this.dDynamicTorque > this.dTorqur)
                                    {
                                        dSelectedTorque = this.dDynamicTorque;
                                        sTorqueCaption = "Dynamic Torque";
                                    }
                                    else
                                    {
                                        dSelectedTorque = this.dTorqur;
                                    }
                                }
                                else
                                {
                                    if (dDynamicTorque > dTorqueWithSafetyFactor)
                                    {
                                        dSelectedTorque = this.dDynamicTorque;
                                        sTorqueCaption = "Dynamic Torque";
                                    }
                                    else
                                    {
                                        dSelectedTorque = this.dTorqueWithSafetyFactor;
                                        sTorqueCaption = "Required Valve Torque";
                                    }
                                }
                                if (!string.IsNullOrEmpty(this.txtRPBTOReqTorqueWithSF.Text))
                                {
                                    clsActuator.dValveTorquOpen = Convert.ToDouble(this.txtRPBTOReqTorqueWithSF.Text) * Convert.ToDouble(this.txtSafetyFactor.Text);
                                }
                                else
                                {
                                    clsActuator.dValveTorquOpen = 0;
                                }
                                if (!string.IsNullOrEmpty(this.txtRPRTOReqTorqueWithSF.Text))
                                {
                                    clsActuator.dRun1 = Convert.ToDouble(this.txtRPRTOReqTorqueWithSF.Text) * Convert.ToDouble(this.txtSafetyFactor.Text);
                                }
                                else
                                {
                                    clsActuator.dRun1 = 0;
                                }
                                if (!string.IsNullOrEmpty(this.txtRPETOReqTorqueWithSF.Text))
                                {
                                    clsActuator.dvalveEndOpen = Convert.ToDouble(this.txtRPETOReqTorqueWithSF.Text) * Convert.ToDouble(this.txtSafetyFactor.Text);
                                }
                                else
                                {
                                    clsActuator.dvalveEndOpen = 0;
                                }
                                if (!string.IsNullOrEmpty(this.txtRPBTCReqTorqueWithSF.Text))
                                {
                                    clsActuator.dBreakOut = Convert.ToDouble(this.txtRPBTCReqTorqueWithSF.Text) * Convert.ToDouble(this.txtSafetyFactor.Text);
                                }
                                else
                                {
                                    clsActuator.dBreakOut = 0;
                                }
                                if (!string.IsNullOrEmpty(this.txtRPRTCReqTorqueWithSF.Text))
                                {
                                    clsActuator.dRun2 = Convert.ToDouble(this.txtRPRTCReqTorqueWithSF.Text) * Convert.ToDouble(this.txtSafetyFactor.Text);
                                }
                                else
                                {
                                    clsActuator.dRun2 = 0;
                                }
                                if (!string.IsNullOrEmpty(this.txtRPETCReqTorqueWithSF.Text))
                                {
                                    clsActuator.dSeatingActuator = Convert.ToDouble(this.txtRPETCReqTorqueWithSF.Text) * Convert.ToDouble(this.txtSafetyFactor.Text);
                                }
                                else
                                {
                                    clsActuator.dSeatingActuator = 0;
                                }
                                // These static stroke torques are refreshed before this call. The
                                // call then fills cboActuatorSize through the ref parameter, using
                                // the selected torque and the psig air supply.
                                clsObjectClass.objclsActuator.PopActSize(ref this.cboActuatorSize, dSelectedTorque, this.dAviAirSup, this.cboActuatorType, this.cboActuatorModel, this.cboFailPosition, this.cboActBAvlTorqueElec);
                                MDIMain objMDI = (MDIMain)ParentForm;

                                if (cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0 && cboActuatorType.SelectedValue != null && Convert.ToInt32(cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom && Convert.ToInt32(cboActuatorType.SelectedValue) != 112 && Convert.ToInt32(cboActuatorType.SelectedValue) != 111 && Convert.ToInt32(cboActuatorType.SelectedValue) != 110 && Convert.ToInt32(cboActuatorType.SelectedValue) != 109 && Convert.ToInt32(cboActuatorType.SelectedValue) != 113 && Convert.ToInt32(cboActuatorType.SelectedValue) != 114)
                                {
                                    objMDI.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
                                    lblMsgforsize.Text = "* The " + sTorqueCaption + " exceeds  Available " + cboActuatorType.Text + " Actuator Torque. Please consult factory";
                                    lblMsgforsize.Visible = true;
                                }
                                else
                                {
                                    objMDI.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(ValidateActuator()));
                                    lblMsgforsize.Visible = false;
                                }
                            }
                        }
                    }
                }
                // Custom types store the typed available air supply in dAvailableAirSupply: whole
                // psig for other units, or the value as typed for psig. Text that does not parse
                // leaves the field unchanged.
                if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Custom)
                {
                    sPressureText = txtAvailableAirSupply.Text.Trim();

                    isNum = Double.TryParse(sPressureText, out dPressureValue);

                    if (isNum)
                    {
                        if (cboMinAirSupplyUom.Text != "psig" && !string.IsNullOrEmpty(txtAvailableAirSupply.Text.Trim()))
                        {
                            dAvailableAirSupply = System.Math.Round(this.objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtAvailableAirSupply.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"));
                        }
                        else
                        {
                            dAvailableAirSupply = Convert.ToDouble((string.IsNullOrEmpty(this.txtAvailableAirSupply.Text) == true ? "0.0" : this.txtAvailableAirSupply.Text));
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                // Any exception from the parsing or sizing above is shown with the handler's name
                // instead of being rethrown. Execution then continues to SetValuesToProperty.
                frmMsgBox.Show("frmActuator : txtAvailableAirSupply_TextChanged -" + excep.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // This sits outside the try block, so the form's values are pushed even after a failed
            // sizing pass.
            this.SetValuesToProperty();
            return;
        }
        private void txtTorque_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The only work here is SetValuesToProperty. Any exception it throws is reported
                // in an error box instead of escaping the event.
                SetValuesToProperty();
            }
            catch (Exception excep)
            {
                frmMsgBox.Show("frmActuator :txtTorque_TextChanged  -" + excep.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        private void txtShutOfPressure_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // SetValuesToProperty runs first, then the store's current ShutoffPressure is
                // copied to PrevShutoffPressure. Both therefore hold the value in place after this
                // edit.
                SetValuesToProperty();
                melvoLin.ValveConfigStore.Instance().PrevShutoffPressure = melvoLin.ValveConfigStore.Instance().ShutoffPressure;
            }
            catch (Exception excep)
            {
                frmMsgBox.Show("frmActuator : txtShutOfPressure_TextChanged -" + excep.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        private void txtPneumaticEndTorque_TextChanged(object sender, EventArgs e)
        {
            // Forwards pneumatic end torque edits to SetValuesToProperty. There is no error box
            // here, unlike the torque and shutoff handlers.
            SetValuesToProperty();
        }

        #endregion
	}
}
