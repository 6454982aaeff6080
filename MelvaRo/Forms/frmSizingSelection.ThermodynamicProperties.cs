/*
 * Fills a numbered row of service-condition text boxes with fluid properties computed from that
 * row's inlet pressure and temperature, and also swaps a combo box for an overlaid text box when a
 * custom entry is chosen. CommonThermodynamicPropCalc reads the row's texts and strips a "(Sat)"
 * suffix through getTempfromText, which also sets isTempFlg. It then asks
 * Sizing_CalculateThermoDynamicProperties for liquid, water, two-phase or gas properties and
 * writes the rounded results into controls found by name plus the row number. It shares state with
 * the rest of the form through arrServicePara, whose per-row value and flag slots decide whether a
 * box that already holds text is overwritten, and through bIsFromFluidname, dFluidNameID, IsSat
 * and calculatedTemperature. Any exception is shown in a message box, and boxes written before the
 * failure keep their new text.
 */
#region NAMESPACES
using System;
using System.Drawing;
using System.Windows.Forms;
using SSizing;
#endregion
namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        #region "Common - Thermodynamic Property Calc" 
        /// <summary>
        /// CALL BACK FUNCTION FOR THERMODYNAMIC CALCULATIONS
        /// </summary>
        private void CommonThermodynamicPropCalc(int txtNo)
        {
            // Runs for one row number txtNo and builds control names from it, such as
            // "txtInletPressure2" for row 2. Nothing is calculated unless the row's inlet pressure
            // and temperature boxes hold text, the temperature is not just "-", the fluid name is
            // not the "other" description, and both unit combos have a selection.
            // ControlCollection returns null for an unknown key, so a txtNo with no matching
            // controls makes the first .Text read throw, and that ends in the catch below.
            try
            {
                // AFTER ENTERING THE PRESSURE VALUE FROM UI IF USER GIVES THE FLUIDNAME - CALCUATE THE PROPERTY VALUES AND UPDATE IN THE TEXTBOXES
                if (((Control)this.pnlServiceCondition).Controls["txtInletPressure" + txtNo.ToString()].Text != string.Empty && cboFluidName.Text.ToLower() != melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                {
                    // A lone "-" counts as no temperature, the same as an empty box.
                    if (((Control)this.pnlServiceCondition).Controls["txtTemperature" + txtNo.ToString()].Text != string.Empty & ((Control)this.pnlServiceCondition).Controls["txtTemperature" + txtNo.ToString()].Text != "-")
                    {
                        // getTempfromText returns the numeric part of the text and sets isTempFlg.
                        // For "143.6(Sat)" it returns "143.6" with the flag true. For unparseable
                        // text without the suffix the flag is false, so nothing below runs.
                        var tempStr = getTempfromText(((Control)this.pnlServiceCondition).Controls["txtTemperature" + txtNo.ToString()].Text);
                        if (this.isTempFlg)
                        {
                            // Water and steam temperatures are checked against
                            // calculatedTemperature: Water is capped from above and Steam from
                            // below. Only the displayed text is rewritten. tempStr still holds the
                            // value the user typed, and that value is what the property calls
                            // below receive, while IsSat is later taken from the new "(Sat)" text.
                            if (cboFluidType.Text == "Water")
                            {


                                // Skipped for DP sizing. Example: water typed as 150 with
                                // calculatedTemperature 143.62 gives 150 > 143.6, so the box
                                // becomes "143.6(Sat)"; a typed 120 is left alone.
                                if ((melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (double)eCalcType.DPsizing) 
                && (Convert.ToDouble(tempStr) > (Math.Round(calculatedTemperature, 1))))
                                {
                                    ((Control)this.pnlServiceCondition).Controls["txtTemperature" + txtNo.ToString()].Text = Math.Round(calculatedTemperature, 1).ToString() + "(Sat)";
                                }
                            }
                            else if (cboFluidType.Text == "Steam")
                            {
                                // Steam compares against the unrounded value. A typed 130 with
                                // calculatedTemperature 143.62 becomes "143.6(Sat)", while a typed
                                // 150 stays.
                                if ((melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (double)eCalcType.DPsizing) && (Convert.ToDouble(tempStr) < (calculatedTemperature)))
                                {
                                    ((Control)this.pnlServiceCondition).Controls["txtTemperature" + txtNo.ToString()].Text = Math.Round(calculatedTemperature, 1).ToString() + "(Sat)";
                                }
                            }
                            // The calculator and the unit converter are taken from the
                            // clsGetObjectsClass factory on every call.
                            clsGetObjectsClass objGetObj = new clsGetObjectsClass();

                            Sizing_CalculateThermoDynamicProperties objThermoCalc = objGetObj.clsPvCalculation_Instance();
                            clsUnitsConversion objUnitConverter = objGetObj.clsUnitsConversion_Instance();
                            // These are output buffers filled through ref parameters, and each
                            // starts at zero. Every later write treats zero, infinity or NaN as
                            // "no value" and clears the box instead of showing the number.
                            double SatPressure = 0;
                            double VisAbsCentipoise = 0;
                            double compressabiltity = 0;
                            double Cv = 0;
                            double GfTemp = 0;
                            double ViscosityTemp = 0;
                            double VisKgMs = 0;
                            double MolWeight = 0;
                            double den = 0;
                            double SpecHeatCp = 0;
                            if (((Control)this.pnlServiceCondition).Controls["txtTemperature" + txtNo.ToString()].Text.Trim() != "")
                            {

                                // The SelectedValue strings of both unit combos are passed to
                                // every calculation and conversion below, so both need a
                                // selection.
                                if (cboInletPressureUnit.SelectedIndex >= 0 & cboInletTempUOM.SelectedIndex >= 0)
                                {
                                    // The target boxes are found by name plus row number. The as
                                    // casts give null if a control is missing or is not a TextBox,
                                    // which would throw on first use and end in the catch.
                                    TextBox txtSatPres = this.pnlServiceCondition.Controls["txtVapourPressure" + txtNo.ToString()] as TextBox;
                                    TextBox txtCritPress = this.pnlServiceCondition.Controls["txtCriticalPressure" + txtNo.ToString()] as TextBox;
                                    TextBox txtDensity = this.pnlServiceCondition.Controls["txtLiquidGF" + txtNo.ToString()] as TextBox;
                                    TextBox txtViscosity = this.pnlServiceCondition.Controls["txtViscosity" + txtNo.ToString()] as TextBox;
                                    TextBox txtSpecHeat = this.pnlServiceCondition.Controls["txtSpecificHeat" + txtNo.ToString()] as TextBox;
                                    TextBox txttwoPhaseCompFact = this.pnlServiceCondition.Controls["txtTwoPhaseCompFact" + txtNo.ToString()] as TextBox;
                                    // Water counts as a liquid here, so Liquid, Water and
                                    // two-phase fluids take the first branch and Gas takes the
                                    // second.
                                    bool IsLiquid = (cboFluidType.Text == "Liquid") || (cboFluidType.Text == "Water");
                                
                                    // TWO PHASE - LIQUID INPUT_1 SELECTED
                                        if ((IsLiquid) || ((Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)(eFluidTypes.TwoPhase)) && (cboFluidName.Text.ToLower() != melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())))
                                    {
                                        // IsSat is a form field set from the possibly rewritten
                                        // temperature text; it is passed as the last argument of
                                        // Calculate_ThermoDynamicProperties.
                                        if (((Control)this.pnlServiceCondition).Controls["txtTemperature" + txtNo.ToString()].Text.Contains("Sat"))
                                            IsSat = true;
                                        else
                                            IsSat = false;
                                        // A two-phase mixture is computed in two calls. The liquid
                                        // component comes from cboTwoPhaseLiqFluidName with a
                                        // fixed fluid-type value of 1.0, and the gas component
                                        // comes from cboTwoPhaseGasFluidName through
                                        // Get_GasProperties.
                                        if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
                                        {
                                            // Here the second ref output lands in
                                            // VisAbsCentipoise, whereas the single-fluid call
                                            // below puts the same slot into compressabiltity. Each
                                            // is later converted as a pressure into the
                                            // critical-pressure box.
                                            objThermoCalc.Calculate_ThermoDynamicProperties(cboTwoPhaseLiqFluidName.Text, Convert.ToDouble(cboTwoPhaseLiqFluidName.SelectedValue), cboInletTempUOM.SelectedValue.ToString(), (cboInletPressureUnit.SelectedValue.ToString()),
                                                1.0, Convert.ToDouble(((Control)this.pnlServiceCondition).Controls["txtInletPressure" + txtNo.ToString()].Text), Convert.ToDouble(tempStr), ref SatPressure, ref VisAbsCentipoise, ref GfTemp, ref ViscosityTemp, IsSat);
                                            // The liquid component's GF and viscosity are also
                                            // copied into static fields of
                                            // melvoLin.clmelvoLinVeriables, so they outlive this
                                            // call and are shared by every instance of the form.
                                            melvoLin.clmelvoLinVeriables.TwophaseLiqGfTemp = GfTemp;
                                            melvoLin.clmelvoLinVeriables.TwophaseLiqViscosityTemp = ViscosityTemp;

                                            // Get_GasProperties fills six outputs in this order:
                                            // MolWeight, SpecHeatCp, compressabiltity, Cv, den and
                                            // a sixth value. In this two-phase call the sixth goes
                                            // into VisKgMs, while the gas branch receives the same
                                            // slot into GfTemp.
                                            objThermoCalc.Get_GasProperties(Convert.ToDouble(cboTwoPhaseGasFluidName.SelectedValue.ToString()), cboTwoPhaseGasFluidName.Text, cboInletTempUOM.SelectedValue.ToString(), (cboInletPressureUnit.SelectedValue.ToString()), Convert.ToDouble(((Control)this.pnlServiceCondition).Controls["txtInletPressure" + txtNo.ToString()].Text), Convert.ToDouble(tempStr), ref MolWeight, ref SpecHeatCp, ref compressabiltity, ref Cv, ref den, ref VisKgMs, cboFluidType.Text, cboTwoPhaseLiqFluidName.Text, cboTwoPhaseGasFluidName.Text);
                                        }
                                        else
                                        {
                                            // For a single liquid or water, the fluid type's
                                            // SelectedValue is passed as the type code. The
                                            // outputs are the saturation pressure, the value later
                                            // shown as critical pressure, the GF, and a viscosity
                                            // that is later converted from centipoise.
                                            objThermoCalc.Calculate_ThermoDynamicProperties(cboFluidName.Text, Convert.ToDouble(cboFluidName.SelectedValue), cboInletTempUOM.SelectedValue.ToString(), (cboInletPressureUnit.SelectedValue.ToString()),
                                                Convert.ToDouble(cboFluidType.SelectedValue), Convert.ToDouble(((Control)this.pnlServiceCondition).Controls["txtInletPressure" + txtNo.ToString()].Text), Convert.ToDouble(tempStr), ref SatPressure, ref compressabiltity, ref GfTemp, ref ViscosityTemp, IsSat);
                                        }


                                        //In two-phase the calculation will happen from the sheet itself
                                        if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) != (int)eFluidTypes.TwoPhase)
                                        {
                                            // Values are cached in arrServicePara[kind, row, 0],
                                            // where kind 0 is vapour pressure, 1 is viscosity and
                                            // 2 is GF, and row is txtNo - 1, so txtNo must be at
                                            // least 1. Water keeps no vapour pressure here. Only
                                            // Liquid stores the raw viscosity and GF, and that
                                            // viscosity is replaced by the converted value further
                                            // down when its box is refreshed.
                                            if (cboFluidType.Text != "Water" & cboFluidName.Text.ToLower() != melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                                                arrServicePara[0, txtNo - 1, 0] = Math.Round(SatPressure, 4);
                                            if (cboFluidType.Text == "Liquid" && cboFluidName.Text.ToLower() != melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                                            {
                                                arrServicePara[1, txtNo - 1, 0] = Math.Round(ViscosityTemp, 4);
                                                arrServicePara[2, txtNo - 1, 0] = Math.Round(GfTemp, 4);
                                            }
                                        }
                                        // The fluid name is already known not to be "other", so
                                        // this branch is the plain Liquid case, and the else
                                        // branch below handles Water and two-phase.
                                        if (cboFluidType.Text != "Water" & Convert.ToInt32(cboFluidType.SelectedValue.ToString()) != (int)eFluidTypes.TwoPhase & cboFluidName.Text.ToLower() != melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                                        {
                                            // A box is rewritten when its flag slot
                                            // arrServicePara[kind, row, 1] is -1, when the box is
                                            // empty, or when bIsFromFluidname is set. A filled box
                                            // whose flag is anything else keeps the user's text.
                                            // Example: flag 0 with text "2.5" skips the write
                                            // unless the call comes from a fluid-name change.
                                            if (!(arrServicePara[0, txtNo - 1, 1] != -1 & ((Control)this.pnlServiceCondition).Controls["txtVapourPressure" + txtNo.ToString()].Text != string.Empty) | bIsFromFluidname)
                                            {
                                              
                                                {
                                                    // A usable value is nonzero, finite and not NaN; any
                                                    // other value empties the box and resets its
                                                    // background to white.
                                                    if (SatPressure != 0 & !double.IsInfinity(SatPressure) & !double.IsNaN(SatPressure))
                                                    {
                                                        // The pressure is rounded to 4 places in the inlet
                                                        // unit, then converted to the vapour-pressure unit
                                                        // and shown to 2 places; for example, 1.23456
                                                        // becomes 1.2346 before conversion.
                                                        SatPressure = Math.Round(SatPressure, 4);
                                                        txtSatPres.Text = Math.Round(PressureUnitChange(SatPressure, cboInletPressureUnit.SelectedValue.ToString(), cboVapourPressUnit.SelectedValue.ToString()), 2).ToString();
                                                    }
                                                    else
                                                    {
                                                        txtSatPres.Text = string.Empty;
                                                        txtSatPres.BackColor = Color.White;
                                                    }
                                                    // After a refresh driven by a fluid-name change, the
                                                    // flag is set to -1, so later calls for this row
                                                    // keep overwriting the box.
                                                    if (bIsFromFluidname)
                                                        arrServicePara[0, txtNo - 1, 1] = -1;
                                                }
                                            }
                                            double dataValue = 0;
                                            // The viscosity is converted from centipoise into the
                                            // selected unit, with the GF rounded to 4 places
                                            // passed along. If no unit is selected, dataValue
                                            // stays 0.
                                            if (cboViscosityUOM.SelectedValue != null)
                                                dataValue = objUnitConverter.convertViscosityFromCentipoise(ViscosityTemp, cboViscosityUOM.SelectedValue.ToString(), Math.Round(GfTemp, 4));
                                            if (!(arrServicePara[1, txtNo - 1, 1] != -1 & ((Control)this.pnlServiceCondition).Controls["txtViscosity" + txtNo.ToString()].Text != string.Empty) | bIsFromFluidname)
                                            {
                                                // The box is filled only when the raw and converted
                                                // viscosities are both finite and the raw value is
                                                // nonzero; otherwise it is emptied.
                                                if (ViscosityTemp != 0 & !double.IsInfinity(ViscosityTemp) & !double.IsNaN(ViscosityTemp) & !double.IsNaN(dataValue) & !double.IsInfinity(dataValue))
                                                {
                                                    if (cboViscosityUOM.SelectedValue != null)
                                                        dataValue = objUnitConverter.convertViscosityFromCentipoise(ViscosityTemp, cboViscosityUOM.SelectedValue.ToString(), Math.Round(GfTemp, 4));
                                                    if (cboFluidType.Text == "Liquid" && cboFluidName.Text.ToLower() != melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                                                    {
                                                        // These replace the raw values cached above with the
                                                        // converted viscosity, so the cache then holds the
                                                        // value in the display unit.
                                                        arrServicePara[1, txtNo - 1, 0] = Math.Round(dataValue, 4);
                                                        arrServicePara[2, txtNo - 1, 0] = Math.Round(GfTemp, 4);
                                                    }
                                                    // The box is enabled only for a Liquid-typed fluid
                                                    // named "Water"; in every other case its enabled
                                                    // state is left as it was.
                                                    if ((cboFluidType.Text == "Liquid") && (cboFluidName.Text == "Water"))
                                                        txtViscosity.Enabled = true;
                                                    txtViscosity.Text = Math.Round(dataValue, 4).ToString();
                                                }
                                                else
                                                {
                                                    txtViscosity.Text = string.Empty;
                                                }
                                                if (bIsFromFluidname)
                                                    arrServicePara[1, txtNo - 1, 1] = -1;
                                            }
                                            // Same overwrite rule as above, applied to the GF slot
                                            // and the txtLiquidGF box. Both inner branches write
                                            // the GF rounded to 4 places.
                                            if (!(arrServicePara[2, txtNo - 1, 1] != -1 & ((Control)this.pnlServiceCondition).Controls["txtLiquidGF" + txtNo.ToString()].Text != string.Empty) | bIsFromFluidname)
                                            {
                                                if (GfTemp != 0 & !double.IsInfinity(GfTemp) & !double.IsNaN(GfTemp))
                                                {
                                                    if (Math.Round(GfTemp, 4) == 0)
                                                    {
                                                        txtDensity.Text = Math.Round(GfTemp, 4).ToString();
                                                    }
                                                    else
                                                    {
                                                        txtDensity.Text = Math.Round(GfTemp, 4).ToString();
                                                    }
                                                    ;
                                                }
                                                else
                                                {
                                                    txtDensity.Text = string.Empty;
                                                }
                                                if (bIsFromFluidname)
                                                    arrServicePara[2, txtNo - 1, 1] = -1;
                                            }

                                        }
                                        else
                                        {
                                            // Covers Water and two-phase with a usable saturation
                                            // pressure. Two-phase rows refresh several boxes from
                                            // the gas-property outputs, each under its own
                                            // overwrite rule. Water rows only reset the
                                            // vapour-pressure box style here, and the text is
                                            // written below.
                                            if (SatPressure != 0 & !double.IsInfinity(SatPressure) & !double.IsNaN(SatPressure))
                                            {
                                                if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
                                                {
                                                    if (!(arrServicePara[0, txtNo - 1, 1] != -1 & ((Control)this.pnlServiceCondition).Controls["txtVapourPressure" + txtNo.ToString()].Text != string.Empty) | bIsFromFluidname)
                                                    {
                                                        
                                                        {
                                                            if (SatPressure != 0 & !double.IsInfinity(SatPressure) & !double.IsNaN(SatPressure))
                                                            {
                                                                // This is the same vapour-pressure refresh as in the
                                                                // Liquid branch, applied to two-phase rows.
                                                                SatPressure = Math.Round(SatPressure, 4);
                                                                txtSatPres.Text = Math.Round(PressureUnitChange(SatPressure, cboInletPressureUnit.SelectedValue.ToString(), cboVapourPressUnit.SelectedValue.ToString()), 2).ToString();
                                                            }
                                                            else
                                                            {
                                                                txtSatPres.Text = string.Empty;
                                                                txtSatPres.BackColor = Color.White;
                                                            }
                                                            if (bIsFromFluidname)
                                                                arrServicePara[0, txtNo - 1, 1] = -1;
                                                        }
                                                    }
                                                    // For two-phase, the viscosity box shows GfTemp, the
                                                    // liquid component's output. It is overwritten when
                                                    // the GF flag slot is -1 or the box is empty.
                                                    if (arrServicePara[2, txtNo - 1, 1] == -1 | ((Control)this.pnlServiceCondition).Controls["txtViscosity" + txtNo.ToString()].Text == string.Empty)
                                                    {
                                                        if (GfTemp != 0 & !double.IsInfinity(GfTemp) & !double.IsNaN(GfTemp))
                                                        {
                                                            if (Math.Round(GfTemp, 4) == 0)
                                                            {
                                                                txtViscosity.Text = Math.Round(GfTemp, 4).ToString();
                                                            }
                                                            else
                                                            {
                                                                txtViscosity.Text = Math.Round(GfTemp, 4).ToString();
                                                            }
                                                            ;
                                                        }
                                                        else
                                                        {
                                                            txtViscosity.Text = string.Empty;
                                                        }
                                                    }
                                                    // This marks the vapour-pressure slot again; the
                                                    // viscosity and GF slots are not flagged here.
                                                    if (bIsFromFluidname)
                                                        arrServicePara[0, txtNo - 1, 1] = -1;
                                                   
                                                    // The density box takes MolWeight when the first
                                                    // entry of cboTwoPhaseGasSpecGravity is selected,
                                                    // and the sixth gas output otherwise. Both cases
                                                    // require the sixth output to be usable; when it is
                                                    // not, the box is emptied even if MolWeight is
                                                    // valid.
                                                    if (VisKgMs != 0 & !double.IsInfinity(VisKgMs) & !double.IsNaN(VisKgMs))
                                                    {
                                                        if (cboTwoPhaseGasSpecGravity.SelectedIndex == 0)
                                                        {
                                                            if (Math.Round(MolWeight, 4) == 0)
                                                            {
                                                                txtDensity.Text = Math.Round(MolWeight, 4).ToString();
                                                            }
                                                            else
                                                            {
                                                                txtDensity.Text = Math.Round(MolWeight, 4).ToString();
                                                            }

                                                        }
                                                        else
                                                        {
                                                            if (Math.Round(VisKgMs, 4) == 0)
                                                            {
                                                                txtDensity.Text = Math.Round(VisKgMs, 4).ToString();
                                                            }
                                                            else
                                                            {
                                                                txtDensity.Text = Math.Round(VisKgMs, 4).ToString();
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        txtDensity.Text = string.Empty;
                                                    }
                                                    // Specific heat has no overwrite check, so every
                                                    // two-phase refresh replaces it.
                                                    if (SpecHeatCp != 0 & !double.IsInfinity(SpecHeatCp) & !double.IsNaN(SpecHeatCp))
                                                    {
                                                        txtSpecHeat.Text = Math.Round(SpecHeatCp, 4).ToString();
                                                    }
                                                    else
                                                    {
                                                        txtSpecHeat.Text = string.Empty;
                                                    }
                                                    // A valid Cv is always cached for the row, but it
                                                    // reaches the compressibility-factor box only when
                                                    // that slot's flag is -1 or the box is empty.
                                                    if (Cv != 0 & !double.IsInfinity(Cv) & !double.IsNaN(Cv))
                                                    {
                                                        arrServicePara[1, txtNo - 1, 0] = Math.Round(Cv, 4);
                                                        if (arrServicePara[1, txtNo - 1, 1] == -1 | ((Control)this.pnlServiceCondition).Controls["txtTwoPhaseCompFact" + txtNo.ToString()].Text == string.Empty)
                                                        {
                                                            txttwoPhaseCompFact.Text = Math.Round(Cv, 4).ToString();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        txttwoPhaseCompFact.Text = string.Empty;
                                                    }
                                                }
                                                else
                                                {
                                                    // Water: the vapour-pressure box is made editable
                                                    // with a white background before its text is set
                                                    // below.
                                                    txtSatPres.BackColor = Color.White;
                                                    txtSatPres.Enabled = true;
                                                }
                                                // Water always gets the converted saturation
                                                // pressure. A two-phase row gets it here only if the
                                                // refresh above left the box empty.
                                                if (txtSatPres.Text == string.Empty)
                                                    txtSatPres.Text = Math.Round(PressureUnitChange(SatPressure, cboInletPressureUnit.SelectedValue.ToString(), cboVapourPressUnit.SelectedValue.ToString()), 2).ToString();
                                                else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) != (int)eFluidTypes.TwoPhase)
                                                    txtSatPres.Text = Math.Round(PressureUnitChange(SatPressure, cboInletPressureUnit.SelectedValue.ToString(), cboVapourPressUnit.SelectedValue.ToString()), 2).ToString();
                                            }

                                            else
                                            {
                                                // With no usable saturation pressure, a two-phase
                                                // box is cleared only while it is enabled, and a
                                                // water box is always cleared. Both end enabled with
                                                // a white background so a value can be typed.
                                                if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
                                                {
                                                    if (txtSatPres.Enabled)
                                                        txtSatPres.Text = string.Empty;
                                                }
                                                else
                                                    txtSatPres.Text = string.Empty;
                                                txtSatPres.Enabled = true;
                                                txtSatPres.BackColor = Color.White;
                                            }
                                            // Inside the Water/two-phase branch, only water
                                            // reaches this. The viscosity box is greyed and locked
                                            // while it shows a computed value, and reopened when
                                            // there is none. The density box ends enabled and
                                            // white either way.
                                            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) != (int)eFluidTypes.TwoPhase & cboFluidName.Text.ToLower() != melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                                            {
                                                if (cboViscosityUOM.SelectedValue != null)
                                                {
                                                    if (ViscosityTemp != 0 & !double.IsInfinity(ViscosityTemp) & !double.IsNaN(ViscosityTemp))
                                                    {
                                                        txtViscosity.BackColor = Color.Gainsboro;
                                                        double dValue = objUnitConverter.convertViscosityFromCentipoise(ViscosityTemp, cboViscosityUOM.SelectedValue.ToString(), Math.Round(GfTemp, 4));
                                                        if (cboFluidType.Text == "Liquid")
                                                        {
                                                            arrServicePara[1, txtNo - 1, 0] = Math.Round(dValue, 4);
                                                            arrServicePara[2, txtNo - 1, 0] = Math.Round(GfTemp, 4);
                                                        }
                                                        txtViscosity.Enabled = false;
                                                        txtViscosity.Text = Math.Round(dValue, 4).ToString();
                                                    }
                                                    else
                                                    {
                                                        txtViscosity.Text = string.Empty;
                                                        txtViscosity.BackColor = Color.White;
                                                        txtViscosity.Enabled = true;
                                                    }
                                                }
                                                if (GfTemp != 0 & !double.IsInfinity(GfTemp) & !double.IsNaN(GfTemp))
                                                {
                                                    txtDensity.BackColor = Color.Gainsboro;
                                                    txtDensity.Enabled = false;
                                                    if (Math.Round(GfTemp, 4) == 0)
                                                    {
                                                        txtDensity.Text = Math.Round(GfTemp, 4).ToString();
                                                    }
                                                    else
                                                    {
                                                        txtDensity.Text = Math.Round(GfTemp, 4).ToString();
                                                    }
                                                    txtDensity.Enabled = true;
                                                    txtDensity.BackColor = Color.White;
                                                }
                                                else
                                                {
                                                    txtDensity.Text = string.Empty;
                                                    txtDensity.Enabled = true;
                                                    txtDensity.BackColor = Color.White;
                                                }
                                            }
                                        }

                                        // For single fluids, critical pressure comes from the
                                        // second output of Calculate_ThermoDynamicProperties. It
                                        // is converted from the inlet-pressure unit to
                                        // cboCriticalPressUom and shown to 4 places. With
                                        // bISNISTChecked it is always rewritten. Otherwise it is
                                        // rewritten only when dFluidNameID differs from the
                                        // selected fluid ID or the box is empty, so a typed value
                                        // survives recalculation for the same fluid.
                                        if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) != (int)eFluidTypes.TwoPhase & cboFluidName.Text.ToLower() != melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                                        {
                                            if (compressabiltity != 0 & !double.IsInfinity(compressabiltity) & !double.IsNaN(compressabiltity))
                                            {
                                                // Both branches enable the box with a white
                                                // background.
                                                if (cboFluidType.Text == "Liquid" & cboFluidName.Text == "Water")
                                                {
                                                    txtCritPress.Enabled = true;
                                                    txtCritPress.BackColor = Color.White;
                                                }
                                                else
                                                {
                                                    txtCritPress.Enabled = true;
                                                    txtCritPress.BackColor = Color.White;
                                                }
                                                if (melvoLin.clmelvoLinVeriables.bISNISTChecked)
                                                    txtCritPress.Text = Math.Round(PressureUnitChange(compressabiltity, cboInletPressureUnit.SelectedValue.ToString(), cboCriticalPressUom.SelectedValue.ToString()), 4).ToString();
                                                else
                                                {
                                                    if (dFluidNameID != Convert.ToDouble(cboFluidName.SelectedValue.ToString()) || (txtCritPress.Text == string.Empty))
                                                        txtCritPress.Text = Math.Round(PressureUnitChange(compressabiltity, cboInletPressureUnit.SelectedValue.ToString(), cboCriticalPressUom.SelectedValue.ToString()), 4).ToString();
                                                }
                                            }
                                            else
                                            {
                                                txtCritPress.Enabled = true;
                                                txtCritPress.Text = string.Empty;
                                                txtCritPress.BackColor = Color.White;
                                            }
                                        }
                                        else
                                        {
                                            // Two-phase rows do the same using VisAbsCentipoise,
                                            // and compare dFluidNameID against the liquid
                                            // component's ID instead of cboFluidName.
                                            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase && cboFluidName.Text.ToLower() != melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                                            {
                                                if (VisAbsCentipoise != 0 & !double.IsInfinity(VisAbsCentipoise) & !double.IsNaN(VisAbsCentipoise))
                                                {
                                                    if (cboFluidType.Text == "Liquid" & cboFluidName.Text == "Water")
                                                    {
                                                        txtCritPress.Enabled = true;
                                                        txtCritPress.BackColor = Color.White;

                                                    }
                                                    else
                                                    {
                                                        txtCritPress.Enabled = true;
                                                        txtCritPress.BackColor = Color.White;
                                                    }
                                                    if (melvoLin.clmelvoLinVeriables.bISNISTChecked)
                                                        txtCritPress.Text = Math.Round(PressureUnitChange(VisAbsCentipoise, cboInletPressureUnit.SelectedValue.ToString(), cboCriticalPressUom.SelectedValue.ToString()), 4).ToString();
                                                    else
                                                    {
                                                        if (dFluidNameID != Convert.ToDouble(cboTwoPhaseLiqFluidName.SelectedValue.ToString()) || (txtCritPress.Text == string.Empty))
                                                            txtCritPress.Text = Math.Round(PressureUnitChange(VisAbsCentipoise, cboInletPressureUnit.SelectedValue.ToString(), cboCriticalPressUom.SelectedValue.ToString()), 4).ToString();
                                                    }
                                                }
                                                else
                                                {
                                                    txtCritPress.Enabled = true;
                                                    txtCritPress.Text = string.Empty;
                                                    txtCritPress.BackColor = Color.White;
                                                }
                                            }

                                        }
                                    }
                                    else if (cboFluidType.Text == "Gas" && cboFluidName.Text.ToLower() != melvoLin.clmelvoLinVeriables.G_sOtherDesc.ToLower())
                                    {
                                        // A selected value of "41", or no selection, skips the gas
                                        // calculation entirely and leaves the boxes as they were.
                                        if (cboFluidName.SelectedValue != null && cboFluidName.SelectedValue.ToString() != "41")
                                        {
                                            // In the gas branch the boxes are reused for gas
                                            // quantities. The vapour-pressure box shows
                                            // SpecHeatCp, the critical-pressure box shows the
                                            // property chosen in cboGasProperty, the viscosity box
                                            // shows Cv and the density box shows den.
                                            objThermoCalc.Get_GasProperties(Convert.ToDouble(cboFluidName.SelectedValue.ToString()), cboFluidName.Text, cboInletTempUOM.SelectedValue.ToString(), (cboInletPressureUnit.SelectedValue.ToString()), Convert.ToDouble(((Control)this.pnlServiceCondition).Controls["txtInletPressure" + txtNo.ToString()].Text), Convert.ToDouble(tempStr), ref MolWeight, ref SpecHeatCp, ref compressabiltity, ref Cv, ref den, ref GfTemp, cboFluidType.Text, cboTwoPhaseLiqFluidName.Text, cboTwoPhaseGasFluidName.Text);
                                            if (SpecHeatCp != 0 & !double.IsInfinity(SpecHeatCp) & !double.IsNaN(SpecHeatCp))
                                            {
                                                txtSatPres.Text = Math.Round(SpecHeatCp, 4).ToString();
                                            }
                                            else
                                            {
                                                txtSatPres.Text = string.Empty;
                                            }
                                            // cboGasProperty index 0 shows MolWeight and index 1
                                            // shows the sixth gas output held in GfTemp. Index 2
                                            // shows den converted by convertDensityFromKg3H to
                                            // cbodensityuom's text and rounded to 3 places. Any
                                            // other index, or an unusable chosen value, empties
                                            // the box.
                                            if (MolWeight != 0 & !double.IsInfinity(MolWeight) & !double.IsNaN(MolWeight) & cboGasProperty.SelectedIndex == 0)
                                                txtCritPress.Text = Math.Round(MolWeight, 4).ToString();
                                            else if (GfTemp != 0 & !double.IsInfinity(GfTemp) & !double.IsNaN(GfTemp) & cboGasProperty.SelectedIndex == 1)
                                                txtCritPress.Text = Math.Round(GfTemp, 4).ToString();
                                            else if (den != 0 & !double.IsInfinity(den) & !double.IsNaN(den) & cboGasProperty.SelectedIndex == 2)
                                                txtCritPress.Text = Math.Round(objUnitconv.convertDensityFromKg3H(den, cbodensityuom.Text), 3).ToString();
                                            else
                                                txtCritPress.Text = string.Empty;
                                            // A valid Cv is cached in the viscosity slot and shown
                                            // when that slot's flag is -1 or the box is empty. An
                                            // unusable Cv clears the box regardless of the flag.
                                            if (Cv != 0 & !double.IsInfinity(Cv) & !double.IsNaN(Cv))
                                            {
                                                arrServicePara[1, txtNo - 1, 0] = Math.Round(Cv, 4);
                                                if (arrServicePara[1, txtNo - 1, 1] == -1 | ((Control)this.pnlServiceCondition).Controls["txtViscosity" + txtNo.ToString()].Text == string.Empty)
                                                {
                                                    txtViscosity.Text = Math.Round(Cv, 4).ToString();
                                                }
                                            }
                                            else
                                            {
                                                txtViscosity.Text = string.Empty;
                                            }
                                            // The density box takes den rounded to 4 places and
                                            // unconverted, unlike the converted density option
                                            // above.
                                            if (den != 0 & !double.IsInfinity(den) & !double.IsNaN(den))
                                            {
                                                txtDensity.Text = Math.Round(den, 4).ToString();
                                            }
                                            else
                                            {
                                                txtDensity.Text = string.Empty;
                                            }
                                        }
                                    }
                                    // These assignments only release local references; the
                                    // controls themselves stay on the panel.
                                    objGetObj = null;
                                    txtSatPres = null;
                                    txtCritPress = null;
                                    txtDensity = null;
                                    txtViscosity = null;


                                }

                            }
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                // Every failure inside ends here and shows the method name with the exception
                // message, for example non-numeric pressure or temperature text or a missing
                // control. Boxes written before the failure are not restored.
                frmMsgBox.Show("frmSizingSelection : CommonThermodynamicPropCalc() -" + excep.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Splits a temperature text into its numeric part and sets isTempFlg, which
        /// CommonThermodynamicPropCalc checks before calculating. A plain number such as "85.5" is
        /// returned as is with the flag true. "143.6(Sat)" loses its last five characters, the
        /// length of "(Sat)", giving "143.6" with the flag true. Other non-numeric text is returned
        /// unchanged with the flag false, and empty text returns "" with the flag true.
        /// </summary>
        private string getTempfromText(string temp)
        {
            try
            {
                double tempValue = 0;
                if (temp != string.Empty)
                {
                    if (!double.TryParse(temp, out tempValue))
                    {
                        // The suffix is removed by position from the end of the text. The length
                        // test means a text of exactly "(Sat)" is treated as non-numeric with the
                        // flag false.
                        if (temp.Contains("(Sat)") && temp.Length > 5)
                        {
                            temp = temp.Remove(temp.Length - 5, 5);
                            isTempFlg = true;
                        }
                        else
                            isTempFlg = false;
                    }
                    else
                    {
                        isTempFlg = true;
                        return temp;
                    }
                    return temp;

                }
                isTempFlg = true;
                return "";
                
            }
            catch (Exception ex)
            {
                // Errors are reported in a message box and an empty string is returned.
                frmMsgBox.Show("frmSizingSelection : GetTempFromText() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                return "";
            }
        }
        #endregion

        /// <summary>
        /// Swaps which of a combo box and its overlaid text box is in front. When the combo's
        /// selected value converts to 100, the text box is brought forward, tinted light orange and
        /// focused so a value can be typed. For any other value, or no selection, the combo returns
        /// to the front and the text box is cleared. The ref parameters are never reassigned, and a
        /// non-numeric selected value makes Convert.ToInt32 throw out of this method.
        /// </summary>
        public void SetOtherValue(ref ComboBox cmbBox, ref TextBox txtBox)
        {
            // Remarks: This will toggle between combobox and Textbox depending on combobox value.
            if (cmbBox.SelectedValue != null && Convert.ToInt32(cmbBox.SelectedValue) == 100)
            {
                // The combo is focused before it is sent back, and the text box is focused
                // afterwards, so keyboard focus ends in the text box.
                cmbBox.Focus();
                cmbBox.SendToBack();
                //set the colour if the value is computer Value
                txtBox.BackColor = Color.FromArgb(255, 215, 150);
                txtBox.BringToFront();
                txtBox.Focus();
            }
            else
            {
                cmbBox.BringToFront();
                txtBox.SendToBack();
                if (!(string.IsNullOrEmpty(txtBox.Text)))
                    txtBox.Text = "";
            }

        }
    }
}
