/*
 * Recomputes the actuator form's air supply, shutoff pressure and torque values from the current
 * valve configuration and the sizing form, then writes them into the form's fields and text boxes.
 * Pressures are normalised to psig through a bar-absolute round trip. Torque then follows one of
 * two brand paths, both driven by ValveConfigStore.Instance() and helper methods on
 * clsObjectClass.objclsActuator. Shutoff pressure has to be settled before the Calrivan path,
 * because thrust and valve torque are calculated from it. Any exception ends the run and is shown
 * in a message box instead of being propagated.
 */
using System;
using System.Windows.Forms;
using MelvaRo.Classes;
using melvoLin;

namespace MelvaRo.Forms
{
    public partial class frmActuator : Form
    {
        #region METHODS

        /// <summary>
        /// Works entirely through side effects on form fields and controls, and returns nothing.
        /// Fields that are assigned before a failure keep their new values, because nothing is
        /// rolled back in the catch block. The combos it reads must already be bound, since their
        /// SelectedValue is converted to numbers.
        /// </summary>
        public void SetInitialValues()
        {
            // Every conversion below can throw on text that is not numeric, such as a shutoff
            // pressure of "abc". The first such failure skips all later steps, including the
            // bookkeeping at the end.
            try
            {
                // Captured before any branch runs, because both the Calrivan valve torque
                // calculation and the total torque path below read these factor IDs.
                iAppFactorID = Convert.ToInt32(cboApplicationFactor.SelectedValue);
                // Convert.ToInt32 turns a null SelectedValue into 0, so an unbound factor combo
                // yields ID 0 instead of throwing.
                iFreFactID = Convert.ToInt32(cboFrequencyFactor.SelectedValue);

                string strCalc;

                #region max air supply
                // Air supply is converted when a box is filled and the unit is not psig. The
                // conversion goes through bar absolute and back to psig, so the stored values are
                // always in psig, rounded to 2 decimals.
                if ((txtMaxAirSupply.Text != string.Empty || txtAvailableAirSupply.Text != string.Empty) && cboMinAirSupplyUom.Text != "psig")
                {
                    double num;
                    // TryParse is only a guard here, and the text is parsed again for the
                    // conversion. The psig test reads the combo's Text, but the conversion routine
                    // receives its SelectedValue as the unit key. A box that fails to parse leaves
                    // its field at its previous value.
                    if (double.TryParse(txtMaxAirSupply.Text.Trim(), out num)) { dMaxAirSup = Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtMaxAirSupply.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"), 2); }
                    if (double.TryParse(txtAvailableAirSupply.Text.Trim(), out num)) { dAviAirSup = Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtAvailableAirSupply.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"), 2); }
                }
                else
                {
                    double num;
                    // This branch covers a psig unit, or two empty boxes. The typed value is kept
                    // as is, with no rounding. Empty or non-numeric text fails TryParse, so the
                    // field keeps its previous value.
                    if (double.TryParse(txtMaxAirSupply.Text.Trim(), out num)) { dMaxAirSup = Convert.ToDouble(txtMaxAirSupply.Text == string.Empty ? "120" : txtMaxAirSupply.Text); }
                    if (double.TryParse(txtAvailableAirSupply.Text.Trim(), out num)) { dAviAirSup = Convert.ToDouble(txtAvailableAirSupply.Text == string.Empty ? "80" : txtAvailableAirSupply.Text); }
                }
                #endregion

                #region Shutoff Pressure
                strCalc = lblHiddenFieldForShutOffUOM.Text;

                // When the sizing form has an inlet pressure unit and the product is not a
                // stand-alone actuator, shutoff pressure and its unit are copied from the sizing
                // form and the box is locked. Otherwise the user types the value.
                if (clsObjectClass.objfrmSizingSelection.cboInletPressureUnit.SelectedValue != null && clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType != (int)clmelvoLinVeriables.EnumProductType.Actuator)
                {
                    txtShutOfPressure.Text = clsObjectClass.objfrmSizingSelection.txtShutOffPress.Text;
                    txtShutOfPressure.Enabled = false;
                    lblShutOffPressureUnit.Text = clsObjectClass.objfrmSizingSelection.cboInletPressureUnit.Text;
                    cboActShutOfPressureUnit.SelectedValue = clsObjectClass.objfrmSizingSelection.cboInletPressureUnit.SelectedValue;
                }
                else
                {
                    txtShutOfPressure.Enabled = true;
                }

                // Empty text and a literal "0" skip the conversion. "0.0" does not match and goes
                // through the bar-absolute round trip. The result is rounded to a whole psig.
                if (txtShutOfPressure.Text != string.Empty && txtShutOfPressure.Text != "0" && cboActShutOfPressureUnit.Text != "psig")
                {
                    dShutOffPress = Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtShutOfPressure.Text), Convert.ToString(cboActShutOfPressureUnit.SelectedValue)), "psig"));
                }
                else
                {
                    // Math.Round with no digits rounds halves to even, so 12.5 becomes 12 and 13.5
                    // becomes 14. Empty text becomes 0.
                    dShutOffPress = Math.Round(Convert.ToDouble(txtShutOfPressure.Text == string.Empty ? "0" : txtShutOfPressure.Text));
                }

                #endregion

                #region Torque
                // Calrivan torque is driven by valve thrust and factors. Ralnolio is driven by
                // basic and dynamic torque routines instead. Other brands change no torque fields.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Calrivan))
                {

                    // Cached in a field because PopActMCUTorque needs it in two of the branches
                    // below.
                    iMCUId = ValveConfigStore.Instance().McuID;



                    string txtValveThrust = string.Empty;
                    string sActuatorLoad = string.Empty; ;
                    if (ValveConfigStore.Instance().ValveSeriesID == 110 && ValveConfigStore.Instance().RatingID == 103)
                    {
                        // The thrust comes back as a string. It is treated as lbs-in from here on,
                        // since every later conversion starts from "lbs-in".
                        txtValveThrust = clsObjectClass.objclsActuator.CalValveThrust(dShutOffPress);

                    }
                    else
                    {
                        txtValveThrust = clsObjectClass.objclsActuator.CalValveThrust(dShutOffPress);

                    }
                    // "-1" and empty are folded into the "CF" marker, so the branches below only
                    // need to test for "CF".
                    if (txtValveThrust == "-1" || txtValveThrust == "")
                    {
                        txtValveThrust = "CF";
                    }
                    // && binds tighter than ||. The first group is therefore: box empty, or seat
                    // material 100, or steam packing 100 together with trim 104. The second group
                    // is: seat material changed, or no previous seat material, or (steam packing
                    // changed or had none) together with trim 104. Only CF thrust meeting both
                    // groups resets here.
                    if (txtValveThrust == "CF" && (txtValveTorque.Text == string.Empty || ValveConfigStore.Instance().SeatMaterialID == 100 || ValveConfigStore.Instance().SteamPackingID == 100 && ValveConfigStore.Instance().TrimTypeID == 104) && (ValveConfigStore.Instance().PrevSeatMaterialID != ValveConfigStore.Instance().SeatMaterialID || (ValveConfigStore.Instance().PrevSeatMaterialID == 0) || (ValveConfigStore.Instance().PrevSteamPackingID != ValveConfigStore.Instance().SteamPackingID || ValveConfigStore.Instance().PrevSteamPackingID == 0) && ValveConfigStore.Instance().TrimTypeID == 104))
                    {
                        // The reset reloads the selection combo and zeroes every torque field and
                        // box. It unlocks valve torque for manual entry and refreshes the
                        // accessories status image. The cast requires the form to be hosted in
                        // MDIMain.
                        LoadSelectionCombo();
                        txtValveTorque.Text = "0";
                        txtValveTorque.Enabled = true;
                        dBasicTorque = 0;
                        dTorqur = 0;
                        dTorqueWithSafetyFactor = 0;
                        txtTorque.Text = "0";
                        if (txtDynamicTorque.Enabled) txtDynamicTorque.Text = "0";
                        txtTorqueWithSafetyFactor.Text = "0";

                        bDotcontains = false;
                        MDIMain frm = (MDIMain)this.ParentForm;
                        frm.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, clsObjectClass.objfrmAccessories.InvalidateAccessory());

                    }
                    else if (txtValveThrust == "CF" && (txtValveTorque.Text == string.Empty || !(ValveConfigStore.Instance().RatingID == ValveConfigStore.Instance().PrevRatingID)))                                 //when thrust is CF
                    {
                        // Reached when the first reset's conditions fail. Here a rating that
                        // differs from the previous rating is enough on its own to force the same
                        // reset.
                        LoadSelectionCombo();
                        txtValveTorque.Text = "0";
                        txtValveTorque.Enabled = true;
                        dBasicTorque = 0;
                        dTorqur = 0;
                        dTorqueWithSafetyFactor = 0;
                        txtTorque.Text = "0";
                        if (txtDynamicTorque.Enabled) txtDynamicTorque.Text = "0";
                        txtTorqueWithSafetyFactor.Text = "0";

                        bDotcontains = false;
                        MDIMain frm = (MDIMain)this.ParentForm;
                        frm.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, clsObjectClass.objfrmAccessories.InvalidateAccessory());

                    }

                    else if (txtValveThrust != "CF")
                    {
                        int iSeatMatType = ValveConfigStore.Instance().SeatMaterialID;
                        int iSeatTypeID = ValveConfigStore.Instance().SeatTypeID;
                        // From this point on, basic torque is the thrust value in lbs-in.
                        dBasicTorque = Convert.ToDouble(txtValveThrust);

                        // Models 107, 108 and 109 get a 15% uplift, except Calrivan seat material
                        // 100 with seat type 102. For example, 1000 lbs-in becomes 1150.
                        if (iSeatMatType == 100 && iSeatTypeID == 102 && ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Calrivan) && (iValveModelID == 107 || iValveModelID == 108 || iValveModelID == 109))
                        {
                        }
                        else
                        {
                            if (iValveModelID == 107 || iValveModelID == 108 || iValveModelID == 109)
                            {
                                dBasicTorque *= 1.15;
                            }
                        }

                        // The uplifted value is written back to the string. Both the displayed
                        // valve torque and the re-read of dBasicTorque further down then carry the
                        // 15% increase.
                        txtValveThrust = dBasicTorque.ToString();

                        if (ValveConfigStore.Instance().TrimTypeID != 104)
                        {
                            // Outside trim 104, the load is the factored valve torque plus the MCU
                            // torque. dTorqur is not reassigned until after this line, so
                            // PopActMCUTorque receives the total from the previous run.
                            sActuatorLoad = Convert.ToString(Convert.ToDouble(clsObjectClass.objclsActuator.CalcValveTorque(iAppFactorID, iFreFactID, dShutOffPress)) + clsObjectClass.objclsActuator.PopActMCUTorque(iMCUId, dTorqur));
                            sdynamictorque = "0";
                        }
                        else
                        {
                            // For trim 104, the load is the uplifted thrust itself. Dynamic torque
                            // is skipped when service is 102, when the service-condition flag in
                            // row 0 is set (DBNull counts as false), or when IsCalculate is false.
                            // dtServiceCondition must have at least one row.
                            sActuatorLoad = txtValveThrust;
                            if (ValveConfigStore.Instance().ServiceID == 102 || Convert.ToBoolean(clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"] == DBNull.Value ? false : clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"]) || ValveConfigStore.Instance().IsCalculate == false)
                            {
                                sdynamictorque = "0";
                            }
                            else
                            {
                                sdynamictorque = clsObjectClass.objclsActuator.CalDynamicTorque();
                            }

                        }
                        // An empty load becomes 0. A non-numeric string throws and ends the run.
                        dTorqur = Convert.ToDouble((sActuatorLoad == string.Empty ? "0" : sActuatorLoad));
                        // A "0" or empty dynamic torque leaves dDynamicTorque at its earlier
                        // value. It does not clear it.
                        if (sdynamictorque != string.Empty && sdynamictorque != "0") dDynamicTorque = Convert.ToDouble(sdynamictorque == string.Empty ? "0" : sdynamictorque);
                        // The field value is kept in lbs-in, whatever unit the display uses.
                        dTorqueWithSafetyFactor = clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(dTorqur, dSafetyFactor);

                        // For metric display, the boxes are converted from lbs-in to Nm, while the
                        // d-prefixed fields stay in lbs-in. bPopActSizeCondition is held false
                        // while the boxes are rewritten.
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit && sActuatorLoad != "CF")
                        {

                            bPopActSizeCondition = false;
                            txtValveTorque.Text = Convert.ToString(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", txtValveThrust)));
                            // Total torque is shown rounded to a whole Nm and dynamic torque to 2
                            // decimals. Valve torque is shown unrounded.
                            txtTorque.Text = Convert.ToString((Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", sActuatorLoad)))));
                            if (sdynamictorque != string.Empty && sdynamictorque != "0")
                            {
                                txtDynamicTorque.Text = Convert.ToString((Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", sdynamictorque)), 2)));
                            }
                            else
                            {
                                if (ValveConfigStore.Instance().TrimTypeID == 104)
                                {

                                    if (ValveConfigStore.Instance().ServiceID == 102 || Convert.ToBoolean(clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"] == DBNull.Value ? false : clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"]) || ValveConfigStore.Instance().IsCalculate == false)
                                    {
                                        txtDynamicTorque.Text = "0";
                                        dDynamicTorque = 0;
                                    }


                                }
                            }
                            // The displayed figure is computed from the rounded box value. For a
                            // total of 1234.6 shown as 1235 with factor 1.5, the box reads 1852.5,
                            // while the field holds the unrounded lbs-in result.
                            txtTorqueWithSafetyFactor.Text = clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(Convert.ToDouble(txtTorque.Text), dSafetyFactor).ToString();
                            bPopActSizeCondition = true;
                        }
                        else
                        {
                            bPopActSizeCondition = false;
                            txtValveTorque.Text = txtValveThrust;
                            txtTorque.Text = Convert.ToString((Math.Round(Convert.ToDouble(sActuatorLoad))));
                            if (sdynamictorque != string.Empty && sdynamictorque != "0")
                            {
                                txtDynamicTorque.Text = Convert.ToString((Math.Round(Convert.ToDouble((sdynamictorque == string.Empty ? "0" : sdynamictorque)), 2)));
                            }
                            else
                            {
                                if (ValveConfigStore.Instance().TrimTypeID == 104)
                                {
                                    if (ValveConfigStore.Instance().ServiceID == 102 || Convert.ToBoolean(clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"] == DBNull.Value ? false : clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"]) || ValveConfigStore.Instance().IsCalculate == false)
                                    {

                                        if (txtDynamicTorque.Enabled) txtDynamicTorque.Text = "0";
                                    }
                                }
                            }
                            txtTorqueWithSafetyFactor.Text = clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(Convert.ToDouble(txtTorque.Text), dSafetyFactor).ToString();    
                            bPopActSizeCondition = true;
                        }


                        // The uplifted string is parsed back, so basic torque matches the
                        // displayed imperial valve torque.
                        dBasicTorque = Convert.ToDouble(txtValveThrust);
                        // Only series 110 with rating 103 keeps valve torque editable. Its box is
                        // also cleared whenever that rating differs from the previous one.
                        if (ValveConfigStore.Instance().ValveSeriesID == 110 && ValveConfigStore.Instance().RatingID == 103) txtValveTorque.Enabled = true;
                        else txtValveTorque.Enabled = false;

                        if (ValveConfigStore.Instance().ValveSeriesID == 110 && ValveConfigStore.Instance().RatingID == 103 && ValveConfigStore.Instance().RatingID != ValveConfigStore.Instance().PrevRatingID)
                        {
                            txtValveTorque.Text = "";
                        }
                    }

                    else if (txtValveThrust == "CF" && txtValveTorque.Text != string.Empty && !txtValveTorque.Enabled)
                    {
                        // CF with a filled, locked box: torque is zeroed and the box unlocked.
                        // Unlike the resets above, the selection combo and the accessories status
                        // are left alone.
                        txtValveTorque.Text = "0";
                        txtValveTorque.Enabled = true;
                        dTorqur = 0;
                        dTorqueWithSafetyFactor = 0;
                        dDynamicTorque = 0;
                        txtTorque.Text = "0";
                        if (txtDynamicTorque.Enabled) txtDynamicTorque.Text = "0";
                        txtTorqueWithSafetyFactor.Text = "0";
                    }

                    else if (txtValveTorque.Text != string.Empty)
                    {
                        // Because non-CF thrust was handled above, this path always has CF thrust
                        // and an enabled, filled valve torque box. It therefore builds the totals
                        // from the value the user typed.
                        double dApplicationFactor = 0;
                        double dFrequencyFactor = 0;
                        double dPopFactors = 0;
                        sActuatorLoad = string.Empty;
                        // The MCU torque comes back in lbs-in. For metric display it is converted
                        // to Nm so it can be added to the Nm value in the box. "0" is used as is.
                        sActuatorLoad = Convert.ToString(clsObjectClass.objclsActuator.PopActMCUTorque(iMCUId, dTorqur));
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            if (sActuatorLoad != "0") { dMcuTorque = Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", sActuatorLoad)); }
                            else
                            {
                                dMcuTorque = Convert.ToDouble(sActuatorLoad == string.Empty ? "0" : sActuatorLoad);
                            }

                            // The typed Nm value is converted back so that dBasicTorque stays in
                            // lbs-in.
                            if (txtValveThrust == "CF") dBasicTorque = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", txtValveTorque.Text));
                        }
                        else
                        {
                            dMcuTorque = Convert.ToDouble(sActuatorLoad == string.Empty ? "0" : sActuatorLoad);
                            dBasicTorque = Convert.ToDouble(txtValveTorque.Text == string.Empty ? "0" : txtValveTorque.Text);
                        }

                        string sTotalTorque = string.Empty;
                        if (ValveConfigStore.Instance().TrimTypeID != 104)
                        {
                            dApplicationFactor = clsObjectClass.objclsActuator.GetAppFactorValve(Convert.ToInt32(cboApplicationFactor.SelectedValue));
                            dFrequencyFactor = clsObjectClass.objclsActuator.GetFrequencyFactorValve(Convert.ToInt32(cboFrequencyFactor.SelectedValue));
                            // The two factors are added, not multiplied. With factors 1.0 and
                            // 0.25, a valve torque of 800 gives 800 × 1.25 = 1000. An MCU torque
                            // of 50 then makes the total 1050, in the display unit.
                            dPopFactors = dApplicationFactor + dFrequencyFactor;
                            sTotalTorque = Convert.ToString(((Convert.ToDouble(txtValveTorque.Text == string.Empty ? "0" : txtValveTorque.Text)) * dPopFactors) + dMcuTorque);
                            sdynamictorque = "0";
                        }
                        else
                        {
                            // For trim 104 the total is just the typed valve torque, and dynamic
                            // torque is taken from its own box.
                            sTotalTorque = Convert.ToString(Convert.ToDouble((txtValveTorque.Text == string.Empty ? "0" : txtValveTorque.Text)));
                            sdynamictorque = Convert.ToString(Convert.ToDouble((txtDynamicTorque.Text == string.Empty ? "0" : txtDynamicTorque.Text)));
                        }

                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            // The totals are computed in the display unit and converted to lbs-in
                            // before being stored in the fields.
                            dTorqur = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", sTotalTorque));
                            dDynamicTorque = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", sdynamictorque));
                        }
                        else
                        {
                            dTorqur = Convert.ToDouble(sTotalTorque == string.Empty ? "0" : sTotalTorque);
                            dDynamicTorque = Convert.ToDouble(sdynamictorque == string.Empty ? "0" : sdynamictorque);
                        }
                        dTorqueWithSafetyFactor = clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(dTorqur, dSafetyFactor);
                        // The box shows the display-unit total rounded to a whole number. The
                        // safety-factor box below is derived from that rounded value.
                        txtTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(sTotalTorque)));
                        if (sdynamictorque != string.Empty && sdynamictorque != "0")
                        {
                            txtDynamicTorque.Text = Convert.ToString((Math.Round(Convert.ToDouble((sdynamictorque == string.Empty ? "0" : sdynamictorque)), 2)));
                        }
                        txtTorqueWithSafetyFactor.Text = clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(Convert.ToDouble(txtTorque.Text), dSafetyFactor).ToString();    
                    }
                }

                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Ralnolio))
                {
                    // Basic Torque                    

                    double dTBasic = CalcBasicTorue();
                    // A positive Ralnolio basic torque locks the box and enables the
                    // characteristic-of-application list. Zero unlocks manual entry and marks that
                    // list "Not Applicable".
                    if (dTBasic > 0)
                    {
                        // This inner test always holds, since the enclosing branch is Ralnolio
                        // only. The characteristic-of-application list is cleared, set to
                        // pick-only and refilled.
                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Ralnolio))
                        {
                            cboActBCharOfApp.Text = "";
                            cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDownList;
                            clsObjectClass.objclsActuator.PopActCharofApplication(ref cboActBCharOfApp);


                        }
                        // Basic torque is calculated a second time, and this second result is the
                        // one stored and shown.
                        dTBasic = CalcBasicTorue();
                        dBasicTorque = dTBasic;
                        txtValveTorque.Enabled = false;
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            // Imperial shows the value unrounded. Metric shows it converted and
                            // rounded to a whole Nm.
                            txtValveTorque.Text = dBasicTorque.ToString();
                        }
                        else
                        {
                            txtValveTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dBasicTorque.ToString()))));
                        }
                    }
                    else if (!txtValveTorque.Enabled && dTBasic == 0)
                    {
                        // A locked box with zero basic torque is unlocked and set to "0", and the
                        // characteristic list is disabled.
                        txtValveTorque.Enabled = true;
                        txtValveTorque.Text = "0";
                        clsObjectClass.objclsCommon.DisableCombo(ref cboActBCharOfApp);
                        cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDown;
                        cboActBCharOfApp.Text = "Not Applicable";
                    }
                    else if (txtValveTorque.Enabled)
                    {
                        // An already enabled box keeps the user's value. Only the characteristic
                        // list is disabled when basic torque is zero.
                        if (dTBasic == 0)
                        {
                            clsObjectClass.objclsCommon.DisableCombo(ref cboActBCharOfApp);
                            cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDown;
                            cboActBCharOfApp.Text = "Not Applicable";

                        }
                    }


                    // Only the listed series use CalcDynamicTorque. A result of zero or less
                    // leaves dDynamicTorque at its earlier value.
                    if (ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 240 || ValveConfigStore.Instance().ValveSeriesID == 241 ||
                        ValveConfigStore.Instance().ValveSeriesID == 242 || ValveConfigStore.Instance().ValveSeriesID == 243 || ValveConfigStore.Instance().ValveSeriesID == 244 || ValveConfigStore.Instance().ValveSeriesID == 245 || ValveConfigStore.Instance().ValveSeriesID == 246 || ValveConfigStore.Instance().ValveSeriesID == 247 || ValveConfigStore.Instance().ValveSeriesID == 223
                        || ValveConfigStore.Instance().ValveSeriesID == 224 || ValveConfigStore.Instance().ValveSeriesID == 225 || ValveConfigStore.Instance().ValveSeriesID == 226
                        || ValveConfigStore.Instance().ValveSeriesID == 229 || ValveConfigStore.Instance().ValveSeriesID == 231 || ValveConfigStore.Instance().ValveSeriesID == 232
                        )
                    {
                        //Dynamic Torque
                        double dTDynamic = CalcDynamicTorque();
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            if (dTDynamic > 0)
                            {
                                dDynamicTorque = dTDynamic;
                                txtDynamicTorque.Text = Convert.ToString(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dDynamicTorque.ToString())));
                            }

                        }
                        else
                        {
                            if (dTDynamic > 0)
                            {
                                dDynamicTorque = dTDynamic;
                                txtDynamicTorque.Text = dDynamicTorque.ToString();
                            }
                        }

                        // A zero result writes "0" to the box. A negative result changes neither
                        // the box nor the field.
                        if (dTDynamic == 0)
                        {
                            txtDynamicTorque.Text = Convert.ToString(dTDynamic);
                        }

                        // When ValveSize formats as "137", series 218, 209 and 231 take the raw
                        // result into the field, even zero or negative. The next check then forces
                        // the box to "0" for every listed series of that size. The field and the
                        // box can therefore disagree, for example 42 against "0".
                        string sNPS = ValveConfigStore.Instance().ValveSize.ToString();
                        if (sNPS == "137")
                        {
                            if (ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 231)
                            {
                                dDynamicTorque = dTDynamic;
                                txtDynamicTorque.Text = dDynamicTorque.ToString();
                            }
                           
                        }
                        if (sNPS == "137")
                        {
                            txtDynamicTorque.Text = "0";
                        }


                        // This branch is reached only for Ralnolio, so the box is always left
                        // enabled.
                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Ralnolio))
                        {
                            txtDynamicTorque.Enabled = true;
                        }
                        else
                        {
                            txtDynamicTorque.Enabled = false;
                        }

                    }
                    else if ((ValveConfigStore.Instance().ValveSeriesID == 201 || ValveConfigStore.Instance().ValveSeriesID == 202 || ValveConfigStore.Instance().ValveSeriesID == 203
                        || ValveConfigStore.Instance().ValveSeriesID == 204 || ValveConfigStore.Instance().ValveSeriesID == 205 || ValveConfigStore.Instance().ValveSeriesID == 206 || ValveConfigStore.Instance().ValveSeriesID == 207 ||
                        ValveConfigStore.Instance().ValveSeriesID == 208 || ValveConfigStore.Instance().ValveSeriesID == 211 || ValveConfigStore.Instance().ValveSeriesID == 212 || ValveConfigStore.Instance().ValveSeriesID == 215 || ValveConfigStore.Instance().ValveSeriesID == 216
                        || ValveConfigStore.Instance().ValveSeriesID == 219 || ValveConfigStore.Instance().ValveSeriesID == 221 || ValveConfigStore.Instance().ValveSeriesID == 222)
                        && clsObjectClass.objfrmSizingSelection.cboFluidType.Text == "Liquid")
                    {

                        // The resilient series use their own dynamic torque routine, but only when
                        // the sizing form's fluid is "Liquid".
                        double dTDynamic = CalcDynamicTorqueForResilient();

                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            if (dTDynamic > 0)
                            {
                                
                                dDynamicTorque = dTDynamic;
                                txtDynamicTorque.Text = Convert.ToString(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dDynamicTorque.ToString())));

                                if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Ralnolio))
                                {
                                    txtDynamicTorque.Enabled = true;
                                }
                                else
                                {
                                    txtDynamicTorque.Enabled = false;
                                }
                            }
                        }
                        else
                        {
                            if (dTDynamic > 0)
                            {
                                dDynamicTorque = dTDynamic;
                                txtDynamicTorque.Text =  Convert.ToString(dDynamicTorque);
                                if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Ralnolio))
                                {
                                    txtDynamicTorque.Enabled = true;
                                }
                                else
                                {
                                    txtDynamicTorque.Enabled = false;
                                }
                            }
                        }

                        // A set service-condition flag zeroes only the displayed dynamic torque.
                        // dDynamicTorque keeps the calculated value.
                        if (Convert.ToBoolean(clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"] == DBNull.Value ? false : clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"]))
                        {
                            txtDynamicTorque.Text = "0";
                        }
                        // These series show no total torque. An empty safety factor box counts as
                        // 1.
                        txtTorque.Text = "Not Applicable";

                        dSafetyFactor = Convert.ToDouble(txtSafetyFactor.Text == string.Empty ? "1" : txtSafetyFactor.Text);
                        // The field is computed from dBasicTorque in lbs-in. The box below is
                        // computed from the valve torque box, which may be in Nm.
                        dTorqueWithSafetyFactor = clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(dBasicTorque, dSafetyFactor);

                        // The valve torque is read as a decimal, so a value such as "12.5" is
                        // multiplied by the safety factor as entered.
                        txtTorqueWithSafetyFactor.Text = Convert.ToString(Convert.ToDouble(txtValveTorque.Text == "" ? "0" : txtValveTorque.Text) * Convert.ToDouble(txtSafetyFactor.Text == string.Empty ? "1" : txtSafetyFactor.Text));


                    }
                    else if ((ValveConfigStore.Instance().ValveSeriesID == 201 || ValveConfigStore.Instance().ValveSeriesID == 202
                         || ValveConfigStore.Instance().ValveSeriesID == 203 || ValveConfigStore.Instance().ValveSeriesID == 204
                         || ValveConfigStore.Instance().ValveSeriesID == 205 || ValveConfigStore.Instance().ValveSeriesID == 206
                         || ValveConfigStore.Instance().ValveSeriesID == 207 || ValveConfigStore.Instance().ValveSeriesID == 208
                         || ValveConfigStore.Instance().ValveSeriesID == 211 || ValveConfigStore.Instance().ValveSeriesID == 212
                         || ValveConfigStore.Instance().ValveSeriesID == 215 || ValveConfigStore.Instance().ValveSeriesID == 216
                         || ValveConfigStore.Instance().ValveSeriesID == 219 || ValveConfigStore.Instance().ValveSeriesID == 221
                         || ValveConfigStore.Instance().ValveSeriesID == 222) &&
                         (clsObjectClass.objfrmSizingSelection.cboFluidType.Text == "Gas" || clsObjectClass.objfrmSizingSelection.cboFluidType.Text == "Steam"))
                    {
                        // For gas or steam in these series, only the box is zeroed and
                        // dDynamicTorque is unchanged. Other fluid types and unlisted series leave
                        // dynamic torque untouched.
                        txtDynamicTorque.Text = "0";
                        if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Ralnolio))
                        {
                            txtDynamicTorque.Enabled = true;
                        }
                        else
                        {
                            txtDynamicTorque.Enabled = false;
                        }

                    }
                }
                // Stores the shutoff unit key actually used in this run. The same hidden label is
                // read at the start of the method.
                lblHiddenFieldForShutOffUOM.Text = Convert.ToString(cboActShutOfPressureUnit.SelectedValue);
                // Records whether this run saw IsCalculate set. This step is skipped if any
                // earlier step threw.
                bIsPrevCalculated = ValveConfigStore.Instance().IsCalculate;

            }
            catch (Exception ex)
            {
                // The error is only displayed, and the form keeps whatever values were assigned
                // before the failure.
                frmMsgBox.Show("frmActuator : SetInitialValues -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            #endregion

            
        }

        #endregion
    }
}
