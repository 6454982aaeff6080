/*
 * Sets up the actuator sizing form. It fills the combos, then works out mast torque, air-supply
 * defaults and the valve, actuator and dynamic torques for the valve held in
 * ValveConfigStore.Instance(). Results go both to text boxes and to form fields such as dMast,
 * dAviAirSup, dMaxAirSup, dBasicTorque, dTorqur, dDynamicTorque and dTorqueWithSafetyFactor. Steps
 * depend on earlier ones: the torque-unit combo gets its selected value from the user preference
 * before any unit conversion reads it, and the safety factor is reset before the torque products
 * use it. Calrivan and Kush brands take separate torque paths, and any exception ends the load
 * with a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using MelvaRo.Classes;
using melvoLin;
using SPLPDFMerger;
using SSizing;



namespace MelvaRo.Forms
{
    public partial class frmActuator : Form
    {
        /// <summary>
        /// Runs top to bottom with no early return. Fields that later steps read, such as
        /// iAppFactorID, iMCUId and dSafetyFactor, are assigned partway through, so moving a block
        /// can leave a later step reading a value from the previous load.
        /// </summary>
        public void LoadSelectionCombo()
        {
            try
            {
                // For the Calrivan brand only, the application and frequency factor combos can be
                // real selections. For every other brand, the else branch marks them Not
                // Applicable.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Calrivan))
                {
                    PopSelectionData();
                    #region ActApplicationFactor
                    // Any trim type other than 104 gets selectable factor lists. Trim type 104
                    // gets the same disabled Not Applicable state used for other brands.
                    if (ValveConfigStore.Instance().TrimTypeID != 104)
                    {
                        // Clearing the text first removes a "Not Applicable" that an earlier pass
                        // may have typed in while the combo was in DropDown style.
                        cboApplicationFactor.Text = "";
                        cboFrequencyFactor.Text = "";

                        {
                            cboApplicationFactor.DropDownStyle = ComboBoxStyle.DropDownList;
                            cboFrequencyFactor.DropDownStyle = ComboBoxStyle.DropDownList;

                            MelvaRo.Classes.clsObjectClass.objclsActuator.PopActApplicationFactors(ref cboApplicationFactor);
                            MelvaRo.Classes.clsObjectClass.objclsActuator.PopActFrequencyFactors(ref cboFrequencyFactor);
                        }
                    }
                    else
                    {
                        MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboApplicationFactor);
                        MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboFrequencyFactor);

                        // DropDown style is needed so the free text "Not Applicable" can show,
                        // because a DropDownList combo only displays items from its list.
                        cboApplicationFactor.DropDownStyle = ComboBoxStyle.DropDown;
                        cboFrequencyFactor.DropDownStyle = ComboBoxStyle.DropDown;

                        cboApplicationFactor.Text = "Not Applicable";
                        cboFrequencyFactor.Text = "Not Applicable";
                    }
                    #endregion
                }
                else
                {
                    // Other brands still get the general selection data, but neither factor
                    // applies to them.
                    PopSelectionData();
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboApplicationFactor);
                    MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboFrequencyFactor);

                    cboApplicationFactor.DropDownStyle = ComboBoxStyle.DropDown;
                    cboFrequencyFactor.DropDownStyle = ComboBoxStyle.DropDown;

                    cboApplicationFactor.Text = "Not Applicable";
                    cboFrequencyFactor.Text = "Not Applicable";
                }

                #region Actuator Torque Units
                // The unit list has to be filled here so that the preference at 79 can select one
                // of its values.
                MelvaRo.Classes.clsObjectClass.objclsActuator.PopActTorqueUnits(ref cboActTorqueUnit);
                #endregion

                #region Populate Actuator Type
                // Receives the application factor combo as well as the type combo, and is called
                // again near the end after all torque values are set.
                MelvaRo.Classes.clsObjectClass.objclsActuator.PopActType(ref cboActuatorType, cboApplicationFactor);
                #endregion

                #region Get Measurement Format

                DataTable dtbl = new DataTable();

                dtbl = MelvaRo.Classes.clsObjectClass.objclsSizingSelection.PopUserPreference();
                // Reads only the first preference row. An empty table throws, the catch block
                // reports it, and everything after this line is skipped.
                cboActTorqueUnit.SelectedValue = Convert.ToInt32(dtbl.Rows[0]["UP_ActuatorTorqueUnit"]);

                #endregion

                #region MAST

                // A positive mast value means one is on file: it is shown, copied into dMast and
                // locked. Zero or less leaves the box empty and editable.
                double dMastValue = MelvaRo.Classes.clsObjectClass.objclsActuator.PopMast();

                if (dMastValue > 0)
                {
                    // bPopActSizeCondition is false only while txtMast and dMast are being
                    // rewritten, and is set true again at 118 once both hold the new value.
                    bPopActSizeCondition = false;
                    // Imperial setting. For series 230 and 248 with "lbs-in" shown, the stored
                    // value is multiplied by 8.85075: for example 10 becomes 88.5075, which goes
                    // both to the box and back into dMastValue. With "Nm" shown, or for any other
                    // series, the value is displayed as stored.
                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                        {
                            if (cboActTorqueUnit.Text.Trim() == "lbs-in")
                            {
                                txtMast.Text = Convert.ToString(dMastValue * 8.85075);
                                dMastValue = Convert.ToDouble(txtMast.Text);
                            }
                            else if (cboActTorqueUnit.Text.Trim() == "Nm")
                                txtMast.Text = Convert.ToString(dMastValue);
                        }
                        else
                            txtMast.Text = Convert.ToString(dMastValue);
                    }
                    else if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                    {
                        // Series 230 and 248 store the value in Nm, so it is shown as it comes
                        // and dMast gets it in lbs-in, as for the other series.
                        txtMast.Text = Convert.ToString(dMastValue);
                        dMastValue = dMastValue * 8.85075;
                    }
                    else
                    {
                        // Metric setting for other series. The value is passed through
                        // ConvertStemThrust from "lbs-in" to "Nm" and rounded to a whole number
                        // for display, while dMastValue keeps the unconverted figure.
                        txtMast.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dMastValue.ToString()))));
                    }

                    // Takes whichever figure the branch above left in dMastValue.
                    dMast = dMastValue;
                    bPopActSizeCondition = true;
                    txtMast.Enabled = false;
                }
                else
                {
                    // With no mast value on file, dMast is 0 and the user can type a value.
                    txtMast.Text = "";
                    dMast = 0;
                    txtMast.Enabled = true;

                }
                #endregion

                #region SAFETY FACTOR

                // Every load resets the safety factor to 1, so the dSafetyFactor read at 194 is
                // always 1 at that point.
                txtSafetyFactor.Text = "1";

                #endregion

                #region Power Supply

                // The voltage combo is placed above the custom voltage box in z-order, but the
                // combo and its label are then hidden.
                cboSupplyVoltage.BringToFront();
                txtCustumSupplyVoltage.SendToBack();

                lblSupplyVoltage.Visible = false;
                cboSupplyVoltage.Visible = false;

                #region Resize

                // Called after the visibility changes above, so the layout it sets reflects them.
                Setlocation();

                #endregion

                #region Retaining existing Values

                #region Available Air Supply

                // All air-supply inputs are made visible again on each load.
                txtAvailableAirSupply.Visible = true;
                lblAvaiAirSupply.Visible = true;
                lblUom.Visible = true;
                cboMinAirSupplyUom.Visible = true;
                txtMaxAirSupply.Visible = true;
                lblMaxAirSupplyUOM.Visible = true;
                lblMaxAirSupply.Visible = true;

                #endregion

                // For a unit other than psig, the defaults of 80 and 120 psig are converted into
                // the selected unit. This happens only when the box already holds a number, and
                // that number is replaced. A box with non-numeric text keeps its text, and its
                // field is not updated.
                if (cboMinAirSupplyUom.Text != "psig")
                {
                    string sAirSupplyText = txtAvailableAirSupply.Text.Trim();
                    double dParsed;
                    bool isNumeric = double.TryParse(sAirSupplyText, out dParsed);
                    if (isNumeric)
                    {
                        // Goes through bar absolute: psig to barA, then barA to the selected unit,
                        // rounded to 3 decimals for display.
                        txtAvailableAirSupply.Text = Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(80, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));



                        // Converts the displayed value back to psig and rounds it to a whole
                        // number. dAviAirSup therefore stays near 80 even after the 3-decimal
                        // display rounding.
                        dAviAirSup = Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(System.Convert.ToDouble(txtAvailableAirSupply.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"));
                    }

                    sAirSupplyText = txtMaxAirSupply.Text.Trim();
                    isNumeric = double.TryParse(sAirSupplyText, out dParsed);
                    if (isNumeric)
                    {
                        txtMaxAirSupply.Text = Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(120, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));

                        // Same round trip for the maximum, leaving dMaxAirSup near 120 psig.
                        dMaxAirSup = Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(System.Convert.ToDouble(txtMaxAirSupply.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"));
                    }
                }
                else
                {
                    // For psig, the defaults are written directly. The empty-text fallbacks below
                    // can't trigger, because both boxes were just set.
                    txtMaxAirSupply.Text = "120";
                    txtAvailableAirSupply.Text = "80";
                    dMaxAirSup = Convert.ToDouble(txtMaxAirSupply.Text == string.Empty ? "120" : txtMaxAirSupply.Text);
                    dAviAirSup = Convert.ToDouble(txtAvailableAirSupply.Text == string.Empty ? "80" : txtAvailableAirSupply.Text);
                }
                dSafetyFactor = Convert.ToDouble(txtSafetyFactor.Text == string.Empty ? "1" : txtSafetyFactor.Text);
                // A disabled combo may have a null SelectedValue, and Convert.ToInt32 turns null
                // into 0, so Not Applicable factors reach the torque calculation as 0.
                iAppFactorID = Convert.ToInt32(cboApplicationFactor.SelectedValue);
                iFreFactID = Convert.ToInt32(cboFrequencyFactor.SelectedValue);
                iMCUId = ValveConfigStore.Instance().McuID;

                #endregion

                #endregion

                if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Calrivan))
                {
                    #region Valve Torque

                    // Converts the shut-off pressure to psig through bar absolute only when the
                    // text is non-empty, not "0", and the unit isn't psig. Otherwise the text is
                    // parsed as psig, with empty read as 0. Text that isn't numeric throws and is
                    // caught below.
                    if (txtShutOfPressure.Text != string.Empty && txtShutOfPressure.Text != "0" && cboActShutOfPressureUnit.Text != "psig")
                    {
                        dShutOffPress = Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(System.Convert.ToDouble(txtShutOfPressure.Text), Convert.ToString(cboActShutOfPressureUnit.SelectedValue)), "psig"));
                    }
                    else
                    {
                        dShutOffPress = Math.Round(System.Convert.ToDouble(txtShutOfPressure.Text == string.Empty ? "0" : txtShutOfPressure.Text));
                    }

                    string SBasic = string.Empty;
                    // The basic thrust comes back as a string. "-1" and an empty string are both
                    // folded into "CF" so that one branch handles them.
                    SBasic = MelvaRo.Classes.clsObjectClass.objclsActuator.CalValveThrust(dShutOffPress);

                    if (SBasic == "-1" || SBasic == "")
                    {
                        SBasic = "CF";
                    }

                    // For "CF", every torque is zeroed and the valve torque box is unlocked so the
                    // user can enter a value.
                    if (SBasic == "CF")
                    {
                        txtValveTorque.Text = "0";

                        txtValveTorque.Enabled = true;

                        dBasicTorque = 0;
                        dTorqur = 0;
                        dTorqueWithSafetyFactor = 0;

                        txtTorque.Text = "";
                        dDynamicTorque = 0;

                        txtTorque.Text = "0";
                        txtDynamicTorque.Text = "0";
                        txtTorqueWithSafetyFactor.Text = "0";
                    }
                    else
                    {
                        // A seat material of 100 with seat type 102 keeps the basic torque. Any
                        // other seat, for valve models 107, 108 or 109, raises it by 15%: 1000
                        // becomes 1150. iValveModelID is a form field that this method does not
                        // set.
                        int iSeatMaterialID = ValveConfigStore.Instance().SeatMaterialID;
                        int iSeatType = ValveConfigStore.Instance().SeatTypeID;

                        dBasicTorque = Convert.ToDouble(SBasic);

                        if (iSeatMaterialID == 100 && iSeatType == 102 && ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Calrivan))
                        {
                            // Soft seat: basic torque unchanged
                        }
                        else
                        {
                            #region Hard Seat
                            if ((iValveModelID == 107 || iValveModelID == 108) || iValveModelID == 109)
                            {
                                dBasicTorque *= 1.15;
                            }
                            #endregion
                        }

                        // SBasic is rewritten so that the displays below and the re-read at 315
                        // use the adjusted torque.
                        SBasic = dBasicTorque.ToString();

                        txtValveTorque.Enabled = false;
                        #region Actuator Torque
                        string sValveTorque = string.Empty;
                        #region TrimTypeID !=104
                        if (ValveConfigStore.Instance().TrimTypeID != 104)
                        {
                            sValveTorque = Convert.ToString(Convert.ToDouble(MelvaRo.Classes.clsObjectClass.objclsActuator.CalcValveTorque(iAppFactorID, iFreFactID, dShutOffPress)) + MelvaRo.Classes.clsObjectClass.objclsActuator.PopActMCUTorque(iMCUId, dTorqur));
                            #region dy
                            sdynamictorque = "0";
                            #endregion
                        }
                        else
                        {

                            sValveTorque = SBasic;

                            // Trim type 104 uses the basic torque as the actuator torque. Dynamic
                            // torque is 0 when ServiceID is 102, when the service condition is
                            // checked (DBNull counts as unchecked) or when IsCalculate is false.
                            // The service-condition row is only read when ServiceID isn't 102,
                            // because of short-circuit evaluation.
                            if (ValveConfigStore.Instance().ServiceID == 102 || (Convert.ToBoolean(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"] == DBNull.Value ? false : melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"])) || !ValveConfigStore.Instance().IsCalculate)
                            {
                                sdynamictorque = "0";
                            }
                            else
                            {
                                sdynamictorque = MelvaRo.Classes.clsObjectClass.objclsActuator.CalDynamicTorque();
                            }
                        }
                        #endregion
                        dTorqur = Convert.ToDouble(sValveTorque);
                        // An empty dynamic torque string is read as 0 instead of throwing.
                        dDynamicTorque = Convert.ToDouble(sdynamictorque == string.Empty ? "0" : sdynamictorque);
                        // The field gets the safety-factor product of dTorqur in its unconverted
                        // unit. The text box at 317 instead uses the displayed, possibly
                        // converted, value.
                        dTorqueWithSafetyFactor = MelvaRo.Classes.clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(dTorqur, dSafetyFactor);

                        // For metric display, each value goes through ConvertStemThrust from
                        // "lbs-in" to "Nm". Valve torque is left unrounded, actuator torque is
                        // rounded to a whole number, and dynamic torque is rounded to 2 decimals.
                        // For trim types other than 104, dynamic torque is shown as 0.
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit && sValveTorque != "CF")
                        {
                            txtValveTorque.Text = Convert.ToString(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", SBasic)));

                            txtTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", sValveTorque))));

                            if (ValveConfigStore.Instance().TrimTypeID == 104)
                            {
                                txtDynamicTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", sdynamictorque)), 2));
                            }
                            else
                                txtDynamicTorque.Text = "0";
                        }
                        else
                        {
                            // Imperial display shows the values as calculated, with the same
                            // rounding as the metric branch.
                            txtValveTorque.Text = SBasic;
                            txtTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(sValveTorque)));
                            txtDynamicTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(sdynamictorque), 2));
                        }


                        dBasicTorque = System.Convert.ToDouble(SBasic);

                        // Built from the displayed torque text, so under a metric setting this box
                        // shows Nm even though dTorqueWithSafetyFactor holds the unconverted
                        // product.
                        txtTorqueWithSafetyFactor.Text = MelvaRo.Classes.clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(Convert.ToDouble(txtTorque.Text), dSafetyFactor).ToString();

                        // Series 110 with rating 103 overrides everything computed above. All
                        // torques go to 0 and the valve torque box is unlocked. The dynamic box is
                        // cleared only if it is enabled.
                        if (ValveConfigStore.Instance().ValveSeriesID == 110 && ValveConfigStore.Instance().RatingID == 103)
                        {
                            txtValveTorque.Text = "0";
                            txtValveTorque.Enabled = true;
                            dTorqur = 0;
                            dTorqueWithSafetyFactor = 0;
                            dBasicTorque = 0;
                            dDynamicTorque = 0;

                            txtTorque.Text = "0";
                            if (txtDynamicTorque.Enabled)
                                txtDynamicTorque.Text = "0";
                            txtTorqueWithSafetyFactor.Text = "0";
                        }
                        #endregion
                    }
                    #endregion
                }
                #region Kush
                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Kush))
                {
                    // Kush brand. A positive basic torque is locked and shown, converted to Nm
                    // under a metric setting. Exactly 0 unlocks the box and marks the application
                    // characteristic Not Applicable. A negative result matches neither branch, so
                    // the box keeps its old state.
                    dBasicTorque = CalcBasicTorue();

                    if (dBasicTorque > 0)
                    {
                        txtValveTorque.Enabled = false;
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtValveTorque.Text = dBasicTorque.ToString();
                        }
                        else
                        {
                            txtValveTorque.Text = Convert.ToString(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dBasicTorque.ToString())));
                        }
                    }
                    else if (dBasicTorque == 0)
                    {


                        txtValveTorque.Enabled = true;
                        txtValveTorque.Text = "0";

                        MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActBCharOfApp);

                        cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDown;

                        cboActBCharOfApp.Text = "Not Applicable";
                    }

                    #region Dynamic Torque
                    // Because && binds tighter than ||, this is true exactly when the series is
                    // one of 209, 218, 223–226, 229, 231 or 240–247. Series 232 makes the inner
                    // expression true and the negation false, so 232 ends at the final else with a
                    // dynamic torque of 0.
                    if (!(ValveConfigStore.Instance().ValveSeriesID != 209 && ValveConfigStore.Instance().ValveSeriesID != 218 &&
                        ValveConfigStore.Instance().ValveSeriesID != 240 &&
                        ValveConfigStore.Instance().ValveSeriesID != 241 &&
                        ValveConfigStore.Instance().ValveSeriesID != 242 &&
                        ValveConfigStore.Instance().ValveSeriesID != 243 &&
                        ValveConfigStore.Instance().ValveSeriesID != 244 &&
                        ValveConfigStore.Instance().ValveSeriesID != 245 &&
                        ValveConfigStore.Instance().ValveSeriesID != 246 &&
                        ValveConfigStore.Instance().ValveSeriesID != 247 &&
                        ValveConfigStore.Instance().ValveSeriesID != 223 && ValveConfigStore.Instance().ValveSeriesID != 224 && ValveConfigStore.Instance().ValveSeriesID != 225 && ValveConfigStore.Instance().ValveSeriesID != 226 && ValveConfigStore.Instance().ValveSeriesID != 229 && ValveConfigStore.Instance().ValveSeriesID != 231 || ValveConfigStore.Instance().ValveSeriesID == 232))
                    {
                        dDynamicTorque = CalcDynamicTorque();

                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtDynamicTorque.Text = Convert.ToString(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dDynamicTorque.ToString())));
                        }
                        else
                        {
                            txtDynamicTorque.Text = Convert.ToString(dDynamicTorque);
                        }

                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Kush))
                        {
                            txtDynamicTorque.Enabled = true;
                        }
                        else if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Calrivan))
                        {
                            txtDynamicTorque.Enabled = false;
                        }
                    }
                    else if ((ValveConfigStore.Instance().ValveSeriesID == 201 || ValveConfigStore.Instance().ValveSeriesID == 202 || ValveConfigStore.Instance().ValveSeriesID == 203 ||
                       ValveConfigStore.Instance().ValveSeriesID == 204 || ValveConfigStore.Instance().ValveSeriesID == 205 || ValveConfigStore.Instance().ValveSeriesID == 206 ||
                       ValveConfigStore.Instance().ValveSeriesID == 207 || ValveConfigStore.Instance().ValveSeriesID == 208 || ValveConfigStore.Instance().ValveSeriesID == 211 ||
                       ValveConfigStore.Instance().ValveSeriesID == 212 || ValveConfigStore.Instance().ValveSeriesID == 215 || ValveConfigStore.Instance().ValveSeriesID == 216 ||
                       ValveConfigStore.Instance().ValveSeriesID == 219 ||
                       ValveConfigStore.Instance().ValveSeriesID == 221 || ValveConfigStore.Instance().ValveSeriesID == 222) && MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboFluidType.Text == "Liquid")
                    {
                        // For resilient-seat series with Liquid chosen as the fluid type on the
                        // sizing form, a separate dynamic torque calculation is used and shown in
                        // the selected unit.
                        dDynamicTorque = CalcDynamicTorqueForResilient();

                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtDynamicTorque.Text = Convert.ToString(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dDynamicTorque.ToString())));
                        }
                        else
                        {
                            txtDynamicTorque.Text = Convert.ToString(dDynamicTorque);
                        }

                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Kush))
                        {
                            txtDynamicTorque.Enabled = true;
                        }
                        else
                        {
                            txtDynamicTorque.Enabled = false;
                        }
                    }
                    else if ((ValveConfigStore.Instance().ValveSeriesID == 201 || ValveConfigStore.Instance().ValveSeriesID == 202 || ValveConfigStore.Instance().ValveSeriesID == 203 ||
                        ValveConfigStore.Instance().ValveSeriesID == 204 || ValveConfigStore.Instance().ValveSeriesID == 205 || ValveConfigStore.Instance().ValveSeriesID == 206 ||
                        ValveConfigStore.Instance().ValveSeriesID == 207 || ValveConfigStore.Instance().ValveSeriesID == 208 || ValveConfigStore.Instance().ValveSeriesID == 211 ||
                        ValveConfigStore.Instance().ValveSeriesID == 212 || ValveConfigStore.Instance().ValveSeriesID == 215 || ValveConfigStore.Instance().ValveSeriesID == 216 ||
                        ValveConfigStore.Instance().ValveSeriesID == 219 ||
                        ValveConfigStore.Instance().ValveSeriesID == 221 || ValveConfigStore.Instance().ValveSeriesID == 222) && (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboFluidType.Text == "Gas" || MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.cboFluidType.Text == "Steam"))
                    {
                        // The same series with Gas or Steam have no dynamic torque, but the box
                        // stays editable for Kush.
                        txtDynamicTorque.Text = "0";
                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Kush))
                        {
                            txtDynamicTorque.Enabled = true;
                        }
                        else
                        {
                            txtDynamicTorque.Enabled = false;
                        }

                    }
                    else
                    {
                        // Every other series gets 0, and the enabled state of the box is left as
                        // it was.
                        txtDynamicTorque.Text = "0";
                    }
                    #endregion
                    // Kush shows no separate actuator torque, so the safety factor is applied to
                    // the basic torque.
                    txtTorque.Text = "Not Applicable";
                    dSafetyFactor = Convert.ToDouble(txtSafetyFactor.Text == string.Empty ? "1" : txtSafetyFactor.Text);
                    dTorqueWithSafetyFactor = MelvaRo.Classes.clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(dBasicTorque, dSafetyFactor);
                    // The box multiplies the displayed valve torque text by the safety factor
                    // text, for example 100 × 1 = 100. It is therefore in Nm under a metric
                    // setting, while the field above is computed from dBasicTorque.
                    txtTorqueWithSafetyFactor.Text = Convert.ToString(Convert.ToDouble(txtValveTorque.Text == "" ? "0" : txtValveTorque.Text) * Convert.ToDouble(txtSafetyFactor.Text == string.Empty ? "1" : txtSafetyFactor.Text));
                }
                #endregion
                txtSafetyFactor.Enabled = true;
                MelvaRo.Classes.clsObjectClass.objclsActuator.PopActType(ref cboActuatorType, cboApplicationFactor);
                // Called only after every default and computed value above has been written.
                SetPreviousValues();
                lblAvailableActuatorTorque.Visible = true;
                lblAvailActTorqueUnit.Visible = true;
                txtAvailableActTorque.Visible = true;

                // Called with false on every completed load.
                EnableDisableForSpring(false);
            }
            catch (Exception ex)
            {
                // Any failure stops the load at that step. Fields already assigned keep their new
                // values, and the message names the form and method before the exception text.
                frmMsgBox.Show("frmActuator : LoadSelectionCombo -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
    }
}
