/*
 * Converts the values in the form's service-condition panel and design fields when a unit combo
 * box changes, and fills the sizing result grid. Each conversion method reads up to five condition
 * rows from pnlServiceCondition by building text box names such as "txtTemperature" plus the row
 * number 1 to 5. It converts each value from a remembered old unit into the combo's current
 * selection through objUnitconv and writes the rounded result back as text. The temperature,
 * viscosity and design pressure methods store the new unit at their end, so the next change
 * converts from it. The flow and inlet pressure methods read their old-unit fields but do not
 * update them here. Most methods catch exceptions and report them through frmMsgBox, tagged with
 * the method name.
 */
#pragma warning restore C1006 // The CalendarStyle CultureInfo property is not set.
#pragma warning restore C1009 // Member configured in markup is not defined in code. 

#region USING DECLARATIONS

using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using SSizing;
using C1.Win.C1Input;
using melvoLin;
using MelvaRo.Classes;

#endregion

namespace MelvaRo.Forms
{
    /// <summary>
    /// Summary description for frmSizingSelection.
    /// </summary>
    public partial class frmSizingSelection : System.Windows.Forms.Form
    {
        #region DECLARATIONS

        /// <summary>
        /// Replaces the four shared sizing data structures with new instances, so later sizing
        /// starts from fresh data. Any exception is shown in a message box and is not rethrown.
        /// </summary>
        public void ClearPreviousData()
        {
            try
            {
                GC.Collect();
                _sizingDataFromDatabase = new Sizing_DataStructures.sizingDataFromDatabase();
                _sizingDataFromUserInput = new Sizing_DataStructures.sizingDataFromUserInput();
                _defaultData = new Sizing_DataStructures.defaultData();
                _sizingParameters = new Sizing_DataStructures.sizingParameters();               
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmSizingSelection : ClearPreviousData() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        #endregion

        #region TEMPERATURE-CONVERSION


        /// <summary>
        /// Progra to handle the temperature unit on change in the grid.
        /// </summary>
        private void OnTemperatureUnitChange()
        {
            // When no old unit is held, the method does nothing at all, not even store the new
            // unit, so strOldTemperatureUnit must already be set before any conversion can happen.
            if (strOldTemperatureUnit != string.Empty && strOldTemperatureUnit != null)
            {
                if (cboInletTempUOM.SelectedValue != null)
                {
                    // Each of the five rows is converted only when isTempFlg is set and the text
                    // returned by getTempfromText for that row is not empty.
                    for (byte i = 1; i <= 5; i++)
                    {
                        string strTemp = getTempfromText(((Control)pnlServiceCondition).Controls["txtTemperature" + i.ToString()].Text);
                        if (isTempFlg)
                        {
                            if (strTemp != string.Empty)
                            {
                                double dbTemp = Convert.ToDouble(strTemp);

                                // The "(Sat)" marker is kept. If the box text contains it, the
                                // converted value, rounded to one decimal, gets it appended again;
                                // for example a rounded result of 212 makes the box read
                                // "212(Sat)".
                                if (cboInletTempUOM.SelectedValue != null)
                                    if (((Control)pnlServiceCondition).Controls["txtTemperature" + i.ToString()].Text.Contains("(Sat)")) ((Control)pnlServiceCondition).Controls["txtTemperature" + i.ToString()].Text = Convert.ToString(Math.Round(objUnitconv.ConvertTemperature(dbTemp, strOldTemperatureUnit, cboInletTempUOM.SelectedValue.ToString()), 1)) + "(Sat)";
                                    else ((Control)pnlServiceCondition).Controls["txtTemperature" + i.ToString()].Text = Convert.ToString(Math.Round(objUnitconv.ConvertTemperature(dbTemp, strOldTemperatureUnit, cboInletTempUOM.SelectedValue.ToString()), 1));
                            }
                        }
                    }
                    // The new unit is stored only after every row has been converted, so the next
                    // change uses it as the source unit.
                    if (cboInletTempUOM.SelectedValue != null)
                        strOldTemperatureUnit = Convert.ToString(cboInletTempUOM.SelectedValue);
                }
            }
        }

        /// <summary>
        /// To handle the Design temoerature unit on change in the grid
        /// </summary>
        private void OnDesignTemperatureUnitChange()
        {
            try
            {
                double dbTemp = 0;
                // A null selection skips everything, including storing the unit. Each field below
                // converts from strOldDesignTempUnit into the selected unit.
                if (cboDesignTempUom.SelectedValue != null)
                {
                    if (strOldDesignTempUnit != string.Empty)
                    {
                        // Empty boxes and boxes reading exactly "0" are left as they are. The max
                        // and min design temperatures are rounded to two decimals, while the two
                        // ambient temperatures are rounded to one.
                        if (txtMaxDesignTemperature.Text != string.Empty && txtMaxDesignTemperature.Text != "0")
                        {
                            dbTemp = Math.Round(objUnitconv.ConvertTemperature(Convert.ToDouble(txtMaxDesignTemperature.Text), strOldDesignTempUnit, cboDesignTempUom.SelectedValue.ToString()), 2);
                            // An infinite or NaN result is dropped and the box's own number is
                            // written back, so the displayed value stays the same.
                            if (double.IsInfinity(dbTemp) || double.IsNaN(dbTemp))
                            {
                                dbTemp = Convert.ToDouble(txtMaxDesignTemperature.Text);
                            }
                            txtMaxDesignTemperature.Text = dbTemp.ToString();
                            // isFromTemperaturePressure is cleared only while saved data is not
                            // being loaded; during a load the flag keeps whatever value it had.
                            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                            {
                                isFromTemperaturePressure = false;
                            }
                        }

                        // The ambient temperatures live on the item info form, reached through
                        // clsObjectClass.objfrmItemInfo, and are converted with the design
                        // temperature units. Unlike the design temperatures, they have no infinity
                        // or NaN fallback.
                        if (clsObjectClass.objfrmItemInfo.txtMinAmbTemp.Text != string.Empty && clsObjectClass.objfrmItemInfo.txtMinAmbTemp.Text != "0")
                        {
                            string strTemp = clsObjectClass.objfrmItemInfo.txtMinAmbTemp.Text;
                            dbTemp = Math.Round(objUnitconv.ConvertTemperature(Convert.ToDouble(strTemp), strOldDesignTempUnit, cboDesignTempUom.SelectedValue.ToString()), 1);
                            clsObjectClass.objfrmItemInfo.txtMinAmbTemp.Text = Convert.ToString(dbTemp);
                        }
                        if (clsObjectClass.objfrmItemInfo.txtMaxAmbTemp.Text != string.Empty && clsObjectClass.objfrmItemInfo.txtMaxAmbTemp.Text != "0")
                        {
                            string strTemp = clsObjectClass.objfrmItemInfo.txtMaxAmbTemp.Text;
                            dbTemp = Math.Round(objUnitconv.ConvertTemperature(Convert.ToDouble(strTemp), strOldDesignTempUnit, cboDesignTempUom.SelectedValue.ToString()), 1);
                            strTemp = dbTemp.ToString();
                            clsObjectClass.objfrmItemInfo.txtMaxAmbTemp.Text = strTemp;
                        }
                        // Same steps as the max design temperature: two-decimal rounding, fallback
                        // to the old number on a non-finite result, and the same flag rule.
                        if (txtMinDesignTemperature.Text != string.Empty && txtMinDesignTemperature.Text != "0")
                        {
                            dbTemp = Math.Round(objUnitconv.ConvertTemperature(Convert.ToDouble(txtMinDesignTemperature.Text), strOldDesignTempUnit, cboDesignTempUom.SelectedValue.ToString()), 2);
                            if (double.IsInfinity(dbTemp) || double.IsNaN(dbTemp))
                            {
                                dbTemp = Convert.ToDouble(txtMinDesignTemperature.Text);
                            }
                            txtMinDesignTemperature.Text = dbTemp.ToString();
                            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                            {
                                isFromTemperaturePressure = false;
                            }
                        }
                    }
                    // The unit is stored even when no old unit was held, so the first selection
                    // only seeds strOldDesignTempUnit and converts nothing.
                    strOldDesignTempUnit = cboDesignTempUom.SelectedValue.ToString();
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmSizingSelection : OmDesignTemperatureUnitChange() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }


        #endregion

        #region VISCOSITY-CONVERSION


        /// <summary>
        /// Method to handle the viscosity unit change in the grid for conversion
        /// </summary>
        private void viscosityUomChange()
        {
            // Each row's viscosity is taken to centipoise from strOldViscUnit and then out to the
            // selected unit. Both steps pass the same row's txtLiquidGF value, with an empty box
            // read as 0.
            for (byte i = 1; i <= 5; i++)
            {
                TextBox txtViscosityC = (TextBox)((Control)pnlServiceCondition).Controls["txtViscosity" + i.ToString()];
                TextBox txtLiquidGF1 = (TextBox)((Control)pnlServiceCondition).Controls["txtLiquidGF" + i.ToString()];
                // The single & evaluates all three tests. None of them can throw, so the result
                // equals that of &&.
                if (txtViscosityC.Text != string.Empty & cboViscosityUOM.SelectedValue != null & strOldViscUnit != String.Empty)
                {
                    double dbConVisOld = objUnitconv.convertViscosityToCentipoise(Convert.ToDouble(txtViscosityC.Text), strOldViscUnit, Convert.ToDouble(txtLiquidGF1.Text == "" ? "0" : txtLiquidGF1.Text));
                    // The converted value, rounded to three decimals, is also stored in
                    // arrServicePara[1, row, 0], but only where the marker slot arrServicePara[1,
                    // row, 1] is -1. The same array uses first index 0 for vapour pressure in
                    // InletPressureUnit_Change.
                    if (arrServicePara[1, i - 1, 1] == -1) arrServicePara[1, i - 1, 0] = Math.Round(objUnitconv.convertViscosityFromCentipoise(dbConVisOld, cboViscosityUOM.SelectedValue.ToString(), Convert.ToDouble(txtLiquidGF1.Text == "" ? "0" : txtLiquidGF1.Text)), 3);
                    // A finite three-decimal result is written to the box. A NaN or infinite
                    // result empties the box, unlike the other methods here, which keep the old
                    // number.
                    if (!double.IsNaN(Math.Round(objUnitconv.convertViscosityFromCentipoise(dbConVisOld, cboViscosityUOM.SelectedValue.ToString(), Convert.ToDouble(txtLiquidGF1.Text == "" ? "0" : txtLiquidGF1.Text)), 3)) && !double.IsInfinity(Math.Round(objUnitconv.convertViscosityFromCentipoise(dbConVisOld, cboViscosityUOM.SelectedValue.ToString(), Convert.ToDouble(txtLiquidGF1.Text == "" ? "0" : txtLiquidGF1.Text)), 3))) txtViscosityC.Text = Math.Round(objUnitconv.convertViscosityFromCentipoise(dbConVisOld, cboViscosityUOM.SelectedValue.ToString(), Convert.ToDouble(txtLiquidGF1.Text == "" ? "0" : txtLiquidGF1.Text)), 3).ToString();
                    else if (double.IsNaN(Math.Round(objUnitconv.convertViscosityFromCentipoise(dbConVisOld, cboViscosityUOM.SelectedValue.ToString(), Convert.ToDouble(txtLiquidGF1.Text == "" ? "0" : txtLiquidGF1.Text)), 3)) || double.IsInfinity(Math.Round(objUnitconv.convertViscosityFromCentipoise(dbConVisOld, cboViscosityUOM.SelectedValue.ToString(), Convert.ToDouble(txtLiquidGF1.Text == "" ? "0" : txtLiquidGF1.Text)), 3))) txtViscosityC.Text = "";
                }
                txtViscosityC = null;
                txtLiquidGF1 = null;
            }
            // Convert.ToString turns a null selection into an empty string. That clears
            // strOldViscUnit and blocks conversion on the next change.
            strOldViscUnit = Convert.ToString(cboViscosityUOM.SelectedValue);
        }



        #endregion

        #region FLOWRATE-CONVERSION


        /// <summary>
        /// Method to hadle the flowrate unit change.
        /// </summary>
        private void setFlowrate_onUnitChange()
        {
            try
            {
                double Newflorate = 0;
                double flowofOld = 0;

                // Needs an old flow unit plus pressure and flow unit selections. cboInletTempUOM
                // and cboFluidType are also dereferenced below, and a null there throws into the
                // catch.
                if (strOldcboFlowUnit != string.Empty && cboInletPressureUnit.SelectedValue != null && cboFlowRateUnit.SelectedValue != null)
                {
                    double dbpress;
                    double dbTemp;
                    double dbViscTemp;
                    double TwoFaseGasComp;

                    for (byte row = 1; row <= 5; row++)
                    {
                        if ((((Control)pnlServiceCondition).Controls["txtFlowrate" + row.ToString()]).Text != string.Empty)
                        {
                            // TryParse leaves 0 when text cannot be read, so an unreadable
                            // pressure or temperature enters the conversion as 0 rather than
                            // stopping the row.
                            double.TryParse((((Control)pnlServiceCondition).Controls["txtFlowrate" + row.ToString()]).Text, out flowofOld);
                            double.TryParse((((Control)pnlServiceCondition).Controls["txtInletPressure" + row.ToString()]).Text, out dbpress);
                            double.TryParse(getTempfromText((((Control)pnlServiceCondition).Controls["txtTemperature" + row.ToString()]).Text), out dbTemp);
                            // The two locals hold different boxes depending on fluid type. For
                            // two-phase fluid, dbViscTemp holds txtViscosity and TwoFaseGasComp
                            // holds txtTwoPhaseCompFact. For every other type, dbViscTemp holds
                            // txtLiquidGF and TwoFaseGasComp holds txtViscosity.
                            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == Convert.ToByte(enumFluidType.TwoPhaseFluid))
                            {
                                double.TryParse((((Control)pnlServiceCondition).Controls["txtViscosity" + row.ToString()]).Text, out dbViscTemp);
                                double.TryParse((((Control)pnlServiceCondition).Controls["txtTwoPhaseCompFact" + row.ToString()]).Text, out TwoFaseGasComp);
                            }
                            else
                            {
                                double.TryParse((((Control)pnlServiceCondition).Controls["txtLiquidGF" + row.ToString()]).Text, out dbViscTemp);
                                double.TryParse((((Control)pnlServiceCondition).Controls["txtViscosity" + row.ToString()]).Text, out TwoFaseGasComp);
                            }

                            // Temperature and pressure are converted from the current inlet units
                            // to kelvin and bar absolute before being passed to the gas flow
                            // conversions.
                            dbTemp = objUnitconv.convertTemperatureToDegK(dbTemp, cboInletTempUOM.SelectedValue.ToString());
                            dbpress = objUnitconv.convertPressureToBarA(dbpress, cboInletPressureUnit.SelectedValue.ToString());
                            double TwoPhaseGasFluidMW = 0;
                            // For two-phase fluid only, TwoPhaseGasFluidMW is derived from the
                            // row's txtLiquidGF value. For example, sg 1, 1 barA, 300 K and factor
                            // 1 give den 1/28.97 ≈ 0.03452, then 28.97/8.314 × (0.03452 × 100 /
                            // 300) ≈ 0.0401. A zero factor, as left by an empty box, makes the
                            // division non-finite.
                            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == Convert.ToByte(enumFluidType.TwoPhaseFluid))
                            {
                                double MW = 28.97;
                                double sg = 0;
                                double.TryParse((((Control)pnlServiceCondition).Controls["txtLiquidGF" + row.ToString()]).Text, out sg);
                                double den = sg / MW;
                                TwoPhaseGasFluidMW = MW / 8.314 * (den * (dbpress * 100) / (dbTemp * TwoFaseGasComp));
                            }

                            // Every case converts through kg/h: first from strOldcboFlowUnit to
                            // kg/h, then from kg/h to the selected flow unit, with the same extra
                            // arguments on both calls. The cases differ only in which converter
                            // pair is used and what they receive.
                            switch (Convert.ToInt16(cboFluidType.SelectedValue))
                            {
                                case 1: //Liquid
                                case 5:
                                    // Liquid types 1 and 5 pass dbViscTemp × 1000, which here is
                                    // the txtLiquidGF value; for example 0.8 becomes 800.
                                    Newflorate = objUnitconv.convertFlowRateFromKgh(objUnitconv.convertFlowRateToKgh(flowofOld, strOldcboFlowUnit, dbViscTemp * 1000),
                                        cboFlowRateUnit.SelectedValue.ToString(), dbViscTemp * 1000);
                                    break;
                                case 2: //Gas
                                    Newflorate = objUnitconv.convertGasFlowRateFromKgh(objUnitconv.convertGasFlowRateToKgh(flowofOld, strOldcboFlowUnit, dbViscTemp, dbTemp, dbpress, TwoFaseGasComp),
                                        cboFlowRateUnit.SelectedValue.ToString(), dbViscTemp, dbTemp, dbpress, TwoFaseGasComp);
                                    break;
                                case 3: //Vapour
                                    // Vapour passes 0 in the two slots that gas fills with
                                    // dbViscTemp and TwoFaseGasComp, so only temperature and
                                    // pressure affect it.
                                    Newflorate = objUnitconv.convertGasFlowRateFromKgh(objUnitconv.convertGasFlowRateToKgh(flowofOld, strOldcboFlowUnit, 0, dbTemp, dbpress, 0),
                                        cboFlowRateUnit.SelectedValue.ToString(), 0, dbTemp, dbpress, 0);
                                    break;
                                case 4: //==Two phase Fluid
                                    if (cboTwoPhaseGasFluidName.Text == "Steam" && Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == Convert.ToByte(enumFluidType.TwoPhaseFluid))
                                    {
                                        // Two-phase uses the gas converter pair with the
                                        // TwoPhaseGasFluidMW derived above in place of dbViscTemp.
                                        Newflorate = objUnitconv.convertGasFlowRateFromKgh(objUnitconv.convertGasFlowRateToKgh(flowofOld, strOldcboFlowUnit, TwoPhaseGasFluidMW, dbTemp, dbpress, TwoFaseGasComp),
                                            cboFlowRateUnit.SelectedValue.ToString(), TwoPhaseGasFluidMW, dbTemp, dbpress, TwoFaseGasComp);
                                    }
                                    else
                                    {
                                        Newflorate = objUnitconv.convertGasFlowRateFromKgh(objUnitconv.convertGasFlowRateToKgh(flowofOld, strOldcboFlowUnit, TwoPhaseGasFluidMW, dbTemp, dbpress, TwoFaseGasComp),
                                            cboFlowRateUnit.SelectedValue.ToString(), TwoPhaseGasFluidMW, dbTemp, dbpress, TwoFaseGasComp);
                                    }
                                    break;
                            }
                            Newflorate = double.IsInfinity(Newflorate) ? Convert.ToDouble((((Control)pnlServiceCondition).Controls["txtFlowrate" + row.ToString()]).Text) : Newflorate;
                            Newflorate = double.IsNaN(Newflorate) ? Convert.ToDouble((((Control)pnlServiceCondition).Controls["txtFlowrate" + row.ToString()]).Text) : Newflorate;
                            // A zero result also keeps the box's number. Otherwise the result is
                            // rounded to three decimals, or to four when three gives 0. For
                            // example, 0.00042 rounds to 0 and then to 0.0004; 0.00004 still ends
                            // as 0.
                            if (Newflorate == 0)
                            {
                                flowofOld = Convert.ToDouble((((Control)pnlServiceCondition).Controls["txtFlowrate" + row.ToString()]).Text);
                            }
                            else
                            {
                                flowofOld = Math.Round(Newflorate, 3);
                                if (flowofOld == 0)
                                {
                                    flowofOld = Math.Round(Newflorate, 4);
                                }
                            }
                            (((Control)pnlServiceCondition).Controls["txtFlowrate" + row.ToString()]).Text = flowofOld.ToString();
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmSizingSelection : setFlowrate_onUnitChange() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }


        #endregion


        #region TOTAL-FLOWRATE-CONVERSION


        /// <summary>
        /// Method to hadle the flowrate unit change.
        /// </summary>
        private void setTotalFlowrate_onUnitChange()
        {
            try
            {
                double Newflorate = 0;
                double flowofOld = 0;

                // Follows setFlowrate_onUnitChange over the txtTotalFlowrate boxes, but is gated
                // on cboLiqTwoPhasFlowRateUOM. Viscosity and txtTwoPhaseCompFact are read the same
                // way for every fluid type.
                if (strOldcboTotalFlowUnit != string.Empty && cboInletPressureUnit.SelectedValue != null && cboLiqTwoPhasFlowRateUOM.SelectedValue != null)
                {
                    double dbpress;
                    double dbTemp;
                    double dbViscTemp;
                    double TwoFaseGasComp;

                    for (byte row = 1; row <= 5; row++)
                    {
                        if ((((Control)pnlServiceCondition).Controls["txtTotalFlowrate" + row.ToString()]).Text != string.Empty)
                        {
                            double.TryParse((((Control)pnlServiceCondition).Controls["txtTotalFlowrate" + row.ToString()]).Text, out flowofOld);
                            double.TryParse((((Control)pnlServiceCondition).Controls["txtInletPressure" + row.ToString()]).Text, out dbpress);
                            double.TryParse(getTempfromText((((Control)pnlServiceCondition).Controls["txtTemperature" + row.ToString()]).Text), out dbTemp);
                            double.TryParse((((Control)pnlServiceCondition).Controls["txtViscosity" + row.ToString()]).Text, out dbViscTemp);
                            double.TryParse((((Control)pnlServiceCondition).Controls["txtTwoPhaseCompFact" + row.ToString()]).Text, out TwoFaseGasComp);
                            // Temperature and pressure are taken to kelvin and bar absolute with
                            // the current inlet units, as in the per-row flow conversion.
                            dbTemp = objUnitconv.convertTemperatureToDegK(dbTemp, cboInletTempUOM.SelectedValue.ToString());
                            dbpress = objUnitconv.convertPressureToBarA(dbpress, cboInletPressureUnit.SelectedValue.ToString());

                            // Cases 1 to 3 convert into cboFlowRateUnit's selected unit. Only
                            // two-phase (4) converts into cboLiqTwoPhasFlowRateUOM's unit, using
                            // the liquid kg/h pair with the viscosity box value × 1000.
                            switch (Convert.ToInt16(cboFluidType.SelectedValue))
                            {
                                case 1: //Liquid
                                case 5:
                                    Newflorate = objUnitconv.convertFlowRateFromKgh(objUnitconv.convertFlowRateToKgh(flowofOld, strOldcboTotalFlowUnit, dbViscTemp * 1000),
                                        cboFlowRateUnit.SelectedValue.ToString(), dbViscTemp * 1000);
                                    break;
                                case 2: //Gas
                                    Newflorate = objUnitconv.convertGasFlowRateFromKgh(objUnitconv.convertGasFlowRateToKgh(flowofOld, strOldcboTotalFlowUnit, dbViscTemp, dbTemp, dbpress, TwoFaseGasComp),
                                        cboFlowRateUnit.SelectedValue.ToString(), dbViscTemp, dbTemp, dbpress, TwoFaseGasComp);
                                    break;
                                case 3: //Vapour
                                    Newflorate = objUnitconv.convertGasFlowRateFromKgh(objUnitconv.convertGasFlowRateToKgh(flowofOld, strOldcboTotalFlowUnit, 0, dbTemp, dbpress, 0),
                                        cboFlowRateUnit.SelectedValue.ToString(), 0, dbTemp, dbpress, 0);
                                    break;
                                case 4: //==Two phase Fluid
                                    Newflorate = objUnitconv.convertFlowRateFromKgh(
                                        objUnitconv.convertFlowRateToKgh(flowofOld, strOldcboTotalFlowUnit, dbViscTemp * 1000),
                                        cboLiqTwoPhasFlowRateUOM.SelectedValue.ToString(), dbViscTemp * 1000);
                                    break;
                            }
                            // Non-finite results keep the box's existing number, and unreadable
                            // box text throws into the catch.
                            Newflorate = double.IsInfinity(Newflorate) ? Convert.ToDouble((((Control)pnlServiceCondition).Controls["txtTotalFlowrate" + row.ToString()]).Text) : Newflorate;
                            Newflorate = double.IsNaN(Newflorate) ? Convert.ToDouble((((Control)pnlServiceCondition).Controls["txtTotalFlowrate" + row.ToString()]).Text) : Newflorate;
                            // Same rounding rule as the per-row flow: zero keeps the old number,
                            // otherwise three decimals, or four if three yields 0.
                            if (Newflorate == 0)
                            {
                                flowofOld = Convert.ToDouble((((Control)pnlServiceCondition).Controls["txtTotalFlowrate" + row.ToString()]).Text);
                            }
                            else
                            {
                                flowofOld = Math.Round(Newflorate, 3);
                                if (flowofOld == 0)
                                {
                                    flowofOld = Math.Round(Newflorate, 4);
                                }
                            }
                            (((Control)pnlServiceCondition).Controls["txtTotalFlowrate" + row.ToString()]).Text = flowofOld.ToString();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmSizingSelection : setTotalFlowrate_onUnitChange() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        #endregion

        #region INLET-PRESSURE-CONVERSION


        /// <summary>
        ///  Program to handle the inlet pressure unit change
        /// </summary>
        private void InletPressureUnit_Change()
        {
            try
            {
                if (cboInletPressureUnit.SelectedValue != null)
                {
                    // The five unit labels follow the combo's display text even when no old unit
                    // is held, so they change before any value is converted.
                    lblInletPressUom.Text = cboInletPressureUnit.Text;
                    lblOutletPressUOM.Text = cboInletPressureUnit.Text;
                    lblDiffPressureUOM.Text = cboInletPressureUnit.Text;
                    lblvapourPressureunit.Text = cboInletPressureUnit.Text;
                    lblCriticalPressureUnit.Text = cboInletPressureUnit.Text;
                    if (stroldInletPressureUnit != string.Empty)
                    {
                        double dblPress;
                        for (byte i = 1; i <= 5; i++)
                        {
                            TextBox[] txtPressure;
                            // The default order is inlet, outlet, pressure drop. That order lines
                            // up with intCnt values 0, 1 and 2, which select the matching
                            // original-value box below.
                            txtPressure = new TextBox[] {
                                    (TextBox)((Control)pnlServiceCondition).Controls["txtInletPressure" + i.ToString()],
                                 (TextBox)((Control)pnlServiceCondition).Controls["txtOutletPressure" + i.ToString()],
                                (TextBox)((Control)pnlServiceCondition).Controls["txtPressureDrop" + i.ToString()]};

                            // In P1 mode only the outlet pressure is converted, and in P2 mode
                            // only the inlet pressure. The counter starts at 1 in P1 mode so the
                            // outlet original box is read, and at 0 otherwise so the inlet
                            // original box is read.
                            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType == "P1")
                                txtPressure = new TextBox[] { (TextBox)((Control)pnlServiceCondition).Controls["txtOutletPressure" + i.ToString()] };
                            else if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType == "P2")
                                txtPressure = new TextBox[] { (TextBox)((Control)pnlServiceCondition).Controls["txtInletPressure" + i.ToString()] };

                            int intCnt = clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType == "P1" ? 1 : 0;
                            foreach (TextBox txtInPress in txtPressure)
                            {
                                if (txtInPress.Text != string.Empty)
                                {
                                    string strPriUnit = string.Empty;
                                    string dbPrevPress = string.Empty;
                                    // Each conversion starts from the stored original-value box
                                    // and from FisrtPressUnit, not from the displayed text and
                                    // stroldInletPressureUnit. Switching units several times
                                    // therefore reconverts the same source value instead of
                                    // compounding earlier rounding.
                                    if (intCnt == 0)
                                    {
                                        dbPrevPress = ((Control)pnlServiceCondition).Controls["txtinletpressOriginalvalue" + i.ToString()].Text;
                                    }
                                    else if (intCnt == 1)
                                    {
                                        dbPrevPress = ((Control)pnlServiceCondition).Controls["txtoutletpreesureoriginalvalue" + i.ToString()].Text;
                                    }
                                    else if (intCnt == 2)
                                    {
                                        dbPrevPress = ((Control)pnlServiceCondition).Controls["txtPressureDropOriginalValue" + i.ToString()].Text;
                                    }
                                    else
                                        dbPrevPress = txtInPress.Text;
                                    strPriUnit = FisrtPressUnit;
                                    // The original value goes to bar absolute and then to the
                                    // selected unit, rounded to four decimals; the box shows it
                                    // rounded to two. For example, 12.3456 displays as 12.35.
                                    dblPress = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(Convert.ToDouble(dbPrevPress), strPriUnit), cboInletPressureUnit.SelectedValue.ToString()), 4);
                                    if (double.IsInfinity(dblPress) || double.IsNaN(dblPress))
                                    {
                                        if (Convert.ToInt16(cboFluidType.SelectedValue) == Convert.ToByte(enumFluidType.Vapour) && (txtInPress.Name.Contains("txtCriticalPressure") || txtInPress.Name.Contains("txtVapourPressure")))
                                        {
                                            dblPress = Convert.ToDouble(((Control)pnlServiceCondition).Controls[txtInPress.Name].Text);
                                        }
                                    }
                                    if (txtInPress.Name.Contains("txtVapourPressure") && arrServicePara[0, i - 1, 1] == -1) arrServicePara[0, i - 1, 0] = Math.Round(dblPress, 4);
                                    if (Convert.ToInt16(cboFluidType.SelectedValue) == Convert.ToByte(enumFluidType.Gas) && (txtInPress.Name.Contains("txtCriticalPressure") || txtInPress.Name.Contains("txtVapourPressure")))
                                    {
                                    }
                                    else txtInPress.Text = Convert.ToString(Math.Round(dblPress, 2));
                                }
                                intCnt++;
                            }
                            // In Cv mode the array holds all three boxes, because Cv is neither P1
                            // nor P2. Once both inlet and outlet have text, CalculateDP recomputes
                            // that row.
                            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType == "Cv")
                                if (txtPressure[0].Text != string.Empty && txtPressure[1].Text != string.Empty)
                                {
                                    CalculateDP(i);
                                }
                            // The stored vapour pressure in arrServicePara[0, row, 0] is converted
                            // from stroldInletPressureUnit to the selected unit with
                            // PressureUnitChange and rounded to two decimals. This happens only
                            // when the row's vapour pressure box has text and the marker slot is
                            // -1.
                            if (((Control)pnlServiceCondition).Controls["txtVapourPressure" + i.ToString()].Text != string.Empty && arrServicePara[0, i - 1, 1] == -1)
                            {
                                dblPress = Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtVapourPressure" + i.ToString()].Text);

                                arrServicePara[0, i - 1, 0] = Math.Round(PressureUnitChange(arrServicePara[0, i - 1, 0], stroldInletPressureUnit, cboInletPressureUnit.SelectedValue.ToString()), 2);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmSizingSelection : InletPressureUnitChange() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }


        #endregion

        #region DESIGN-PRESSURE-CONVERSION


        /// <summary>
        /// Program to handle the design pressure unit conversion
        /// </summary>
        private void OnDesignPressureUnit_Change()
        {
            try
            {
                if (cboDesignPressCombo.SelectedValue != null)
                {
                    // With no old unit recorded, nothing converts and the selection is only stored
                    // below. Empty boxes and boxes reading exactly "0" are also skipped.
                    if (stroldDesignPressureUnit != string.Empty)
                    {
                        if (txtDesignPress.Text != string.Empty && txtDesignPress.Text != "0")
                        {
                            // The design pressure goes from stroldDesignPressureUnit to bar
                            // absolute and on to the selected unit, rounded to four decimals. A
                            // non-finite result falls back to the box's number.
                            double dbConvPress = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(Convert.ToDouble(txtDesignPress.Text), stroldDesignPressureUnit), cboDesignPressCombo.SelectedValue.ToString()), 4);

                            if (double.IsInfinity(dbConvPress) || double.IsNaN(dbConvPress))
                            {
                                dbConvPress = Convert.ToDouble(txtDesignPress.Text);
                            }

                            // When a shut-off pressure is entered, it is converted from the inlet
                            // pressure unit into the design unit and written instead whenever it
                            // is larger. For example, design 10 and shut-off 12.5 give 12.5, so
                            // the box never shows less than the shut-off value.
                            if (txtShutOffPress.Text != string.Empty && txtShutOffPress.Text != "0")
                            {
                                if (PressureUnitChange(Convert.ToDouble(txtShutOffPress.Text), cboInletPressureUnit.SelectedValue.ToString(), cboDesignPressCombo.SelectedValue.ToString()) > dbConvPress)
                                    txtDesignPress.Text = Math.Round(PressureUnitChange(Convert.ToDouble(txtShutOffPress.Text), cboInletPressureUnit.SelectedValue.ToString(), cboDesignPressCombo.SelectedValue.ToString()), 4).ToString();
                                else
                                    txtDesignPress.Text = dbConvPress.ToString();
                            }
                            else
                                txtDesignPress.Text = dbConvPress.ToString();

                            // The flag is cleared only outside saved-data loading, matching the
                            // design temperature handling.
                            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                            {
                                isFromTemperaturePressure = false;
                            }
                        }
                    }
                    // The selection is stored even when nothing was converted, so the next change
                    // converts from this unit.
                    stroldDesignPressureUnit = cboDesignPressCombo.SelectedValue.ToString();
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmSizingSelection : OnDesignPressureUnit_Change() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        #endregion


        #region Load Grid


        /// <summary>
        /// Loads the sizing data in the sizing selection grid.
        /// </summary>
        public void bindSizingGridData()
        {
            // Each call builds a fresh table and clears the grid's columns, so repeated calls
            // replace the grid contents rather than add to them.
            dtSizing = new System.Data.DataTable();
            grdSizing.Columns.Clear();



            string strWidth1 = "";
            string strWidth2 = "";
            string strWidth3 = "";
            //--Create Variables for editing the columns of the grid
            strWidth1 = "Max,Norm,Min,Cond4,Cond5";
            strWidth2 = "6,6,6,6,5";
            strWidth3 = "10,10,10,10";



            // There are four columns, one per condition. In strarrGridvalues the first index
            // selects the column and the second selects the row item.
            dtSizing.Columns.Add("Max");      //. COLUMN 1
            dtSizing.Columns.Add("Norm");      //. COLUMN 2
            dtSizing.Columns.Add("Min");      //. COLUMN 3
            dtSizing.Columns.Add("Cond4");     //. COLUMN 4

            // The first five grid rows take items 0 to 4 of each column in order.
            dtSizing.Rows.Add(new object[] { strarrGridvalues[0, 0], strarrGridvalues[1, 0], strarrGridvalues[2, 0], strarrGridvalues[3, 0] }); //0-10
            dtSizing.Rows.Add(new object[] { strarrGridvalues[0, 1], strarrGridvalues[1, 1], strarrGridvalues[2, 1], strarrGridvalues[3, 1] }); //0-50
            dtSizing.Rows.Add(new object[] { strarrGridvalues[0, 2], strarrGridvalues[1, 2], strarrGridvalues[2, 2], strarrGridvalues[3, 2] }); //10-00
            dtSizing.Rows.Add(new object[] { strarrGridvalues[0, 3], strarrGridvalues[1, 3], strarrGridvalues[2, 3], strarrGridvalues[3, 3] }); //20
            dtSizing.Rows.Add(new object[] { strarrGridvalues[0, 4], strarrGridvalues[1, 4], strarrGridvalues[2, 4], strarrGridvalues[3, 4] }); //40
            // The sixth row depends on fluid type: "1" takes item 5, and any other value takes
            // item 9. With a null selection neither is added, so the grid ends with seven rows
            // instead of eight.
            if (cboFluidType.SelectedValue != null)
            {
                if (cboFluidType.SelectedValue.ToString() == "1")
                    dtSizing.Rows.Add(new object[] { strarrGridvalues[0, 5], strarrGridvalues[1, 5], strarrGridvalues[2, 5], strarrGridvalues[3, 5] });  //=CvManu

                if (cboFluidType.SelectedValue.ToString() != "1")
                    dtSizing.Rows.Add(new object[] { strarrGridvalues[0, 9], strarrGridvalues[1, 9], strarrGridvalues[2, 9], strarrGridvalues[3, 9] }); //=EvaNoAtt
            }
            // The last two rows always take items 12 and 14, whatever the fluid type.
            dtSizing.Rows.Add(new object[] { strarrGridvalues[0, 12], strarrGridvalues[1, 12], strarrGridvalues[2, 12], strarrGridvalues[3, 12] });   //=pLaminar
            dtSizing.Rows.Add(new object[] { strarrGridvalues[0, 14], strarrGridvalues[1, 14], strarrGridvalues[2, 14], strarrGridvalues[3, 14] });  //=ServiceFactor


            //----Bind the Grid.
            grdSizing.DataSource = dtSizing.Copy();
            // The grid is bound to a DataTable copy, so later edits to dtSizing do not reach it.
            // The four display columns are locked against resizing and have FetchStyle set, so the
            // grid asks for each cell's style when drawing.
            grdSizing.Splits[0].DisplayColumns[0].AllowSizing = false;
            grdSizing.Splits[0].DisplayColumns[1].AllowSizing = false;
            grdSizing.Splits[0].DisplayColumns[2].AllowSizing = false;
            grdSizing.Splits[0].DisplayColumns[3].AllowSizing = false;
            grdSizing.Splits[0].DisplayColumns[0].FetchStyle = true;
            grdSizing.Splits[0].DisplayColumns[1].FetchStyle = true;
            grdSizing.Splits[0].DisplayColumns[2].FetchStyle = true;
            grdSizing.Splits[0].DisplayColumns[3].FetchStyle = true;
            // Applies the three lists built above to the bound grid before the fixed row height is
            // set.
            objTDB.setXArrayTdb(grdSizing, strWidth1, strWidth2, strWidth3);
            grdSizing.RowHeight = 17;
        }

        #endregion
    }
}
