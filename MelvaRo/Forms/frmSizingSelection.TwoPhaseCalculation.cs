/*
 * For each of up to five service conditions that has a flow rate, this handler reads the
 * condition's inputs from the form and runs the two-phase sizing calculation. It then writes the
 * solved flow or pressure back to the text boxes, stores the results in the shared per-condition
 * arrays of clmelvoLinVeriables, and fills and saves the grid. Afterwards it joins each result
 * array into one comma-separated string in row 0 of dtServiceCondition and rebinds the sizing
 * grid. A step-by-step log built in a StringBuilder is written to a text file beside the project
 * file, both on success and after a caught error. The order matters: SetDataFromUserSelection
 * fills _sizingParameters first, the fluid and Xt/FL overrides follow, and only then does
 * CalculateSizingParameters run and its results get read.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Chart;
using MelvaRo;
using melvoLin;
using SSizing;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : System.Windows.Forms.Form
    {
        #region "Calculate Section"
        /// <summary>
        /// Calculates the data for Two Phase
        /// </summary>
        /// <param name="sender"></param>
        /// <example>
        /// <b>For example you have enter Service Condition Data</b> <br></br>
        /// <code>
        ///     Inlet Pressure - 400 psig<br></br>
        ///     Inlet Temperature - 700 \xb0C<br></br>
        ///     Flowrate - 100 k/h<br></br>
        ///     Fluid Type - Steam/water<br></br>
        ///     Fluid Phase - Two Phase<br></br>
        ///     Liquid Flowrate	- 20 %<br></br>
        ///     Flow Condition	- Critical<br></br>
        ///     Valve Type - Globe<br></br>
        ///     Size	- 2"<br></br>
        ///     Specific heat ratio (Cp/Cv) -1.3<br></br>
        /// </code>
        /// </example>
        private void GetInitialDataForTwoPhaseCalculation(object sender, EventArgs e)
        {
            // These strings collect one comma-prefixed value per condition for each result array;
            // the leading comma is stripped when they are stored in dtServiceCondition.
            string sCV = string.Empty;
            string sDP = string.Empty;
            string sChocked = string.Empty;
            string sDPTanklow = string.Empty;
            string sCr = string.Empty;
            string sFm = string.Empty;
            string sOP = string.Empty;
            string sVF = string.Empty;
            string sAVF = string.Empty;
            string sVR = string.Empty;
            string sLF = string.Empty;
            string sXSG = string.Empty;
            // sb is the progress log. Each step appends a line, so if an exception is thrown the
            // log file ends just after the last step that was reached.
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.Append("Liquid Calculation\r\n");
                // A fresh warning table replaces the previous one at the start of every
                // calculation run.
                clmelvoLinVeriables.objclmelvoLinVariables.dtWarning = CreateWarningTable();

                string dateTimer = System.DateTime.Now.ToString();
                sb.Append("createing object of clsGetObjectsClass \r\n");
                clsGetObjectsClass clsGetObjects = new clsGetObjectsClass();
                sb.Append("createing object of Sizing_CalculateThermoDynamicProperties \r\n");
                Sizing_CalculateThermoDynamicProperties clsThermo = clsGetObjects.clsPvCalculation_Instance();
                sb.Append("createing object of Sizing_LiquidSizingCalculations \r\n");
                Sizing_TwoPhaseSizingCalculations LSize = clsGetObjects.clsTwoPhaseSizingCalculations_Instance();
                sb.Append("createing object of clsUnitsConversion \r\n");
                clsUnitsConversion Objclsunitconversion = clsGetObjects.clsUnitsConversion_Instance();

                // The grid value buffer is reallocated on every run, which drops whatever the
                // previous run left in it. Its 5 rows match the five conditions in the loop below.
                strarrGridvalues = new string[5, 15];

                double sCV_Max = 0;
                double sigmaPMax = 0;
                double sigmaPTankLown = 0;
                double dpByP1_tanklown = 0;
                //Going Through Each Service Condition
                StreamWriter sw;
                // Conditions are numbered 1 to 5 because the text box names end in that number,
                // for example txtFlowrate3. The shared arrays are indexed with bConditionCount -
                // 1.
                for (Byte bConditionCount = 1; bConditionCount <= 5; bConditionCount++)
                {
                    sb.Append("Calculation for condition : " + bConditionCount + "\r\n");
                    // Previous data and the condition's grid column are cleared before the flow
                    // rate check, so a condition left blank still has its column emptied.
                    ClearPreviousData();
                    ClearGridColumns(bConditionCount);

                    // IsBackPressure is reset for every condition so a value from an earlier
                    // condition does not carry over.
                    _sizingParameters.IsBackPressure = false;

                    // A condition is calculated only when its flow rate box is not empty. Blank
                    // conditions are skipped, and this method writes nothing into their array
                    // slots.
                    if (pnlServiceCondition.Controls["txtFlowrate" + bConditionCount].Text != String.Empty)
                    {
                        sb.Append("Set data from user selection \r\n");
                        SetDataFromUserSelection(bConditionCount);
                        if (pnlServiceCondition.Controls["txtViscosity" + bConditionCount].Text != "" && (pnlServiceCondition.Controls["txtViscosity" + bConditionCount].Text) != "0.0")
                        {
                            sb.Append("Calculation for Viscosity \r\n");
                            if (pnlServiceCondition.Controls["txtLiquidGF" + bConditionCount].Text != String.Empty && pnlServiceCondition.Controls["txtLiquidGF" + bConditionCount].Text != "0.0")
                            {
                                double dblViscocity = Convert.ToDouble(pnlServiceCondition.Controls["txtViscosity" + bConditionCount].Text);
                                double dblLiquidGf = Convert.ToDouble(pnlServiceCondition.Controls["txtLiquidGF" + bConditionCount].Text);
                                _sizingParameters.Viscosity = Objclsunitconversion.convertViscosityToCentipoise(dblViscocity, cboViscosityUOM.SelectedValue.ToString(), _sizingParameters.Gf);
                            }
                        }
                        sb.Append("Calculation From sizing dll \r\n");
                        // The presence of SSizing.dll is only logged here; the calculation goes
                        // ahead either way.
                        if(System.IO.File.Exists(Application.StartupPath + "\\SSizing.dll"))
                            sb.Append("Sizing dll is Present At " + Application.StartupPath + "\\SSizing.dll\r\n");
                        else
                            sb.Append("Sizing dll is Not Present");

                        // The pulp factor is interpolated from the selected consistency and from
                        // the DeltaP that _sizingParameters holds before the sizing call below.
                        if (this.chkPulp.Checked && this.cmbConsistency.SelectedValue != null)
                        {
                            clmelvoLinVeriables.pulpInterpolateFactor = InterPolatePulpFactor(Convert.ToInt32(this.cmbConsistency.SelectedValue), _sizingParameters.DeltaP);
                        }

                        // For two-phase fluid, the first combo index marks the gas as given by
                        // molecular weight and the second as given by specific gravity. Any other
                        // index leaves the three availability flags as SetDataFromUserSelection
                        // set them.
                        if (Convert.ToInt32(this.cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
                        {
                            if (this.cboTwoPhaseGasSpecGravity.SelectedIndex == 0)
                            {
                                _sizingParameters.IsMolecularWeightAvail = true;
                                _sizingParameters.IsSpecificGravityAvail = false;
                                _sizingParameters.IsDensityAvail = false;
                                // For Steam, Mw is not taken from the text box, so it keeps
                                // whatever value it already had.
                                if (this.cboTwoPhaseGasFluidName.Text == "Steam")
                                {
                                }
                                else
                                {
                                    _sizingParameters.Mw = Convert.ToDouble(pnlServiceCondition.Controls["txtLiquidGF" + bConditionCount].Text);
                                }
                            }
                            else if (this.cboTwoPhaseGasSpecGravity.SelectedIndex == 1)
                            {
                                _sizingParameters.IsMolecularWeightAvail = false;
                                _sizingParameters.IsSpecificGravityAvail = true;
                                _sizingParameters.IsDensityAvail = false;
                            }
                        }
                        // Xt and FL are read per condition from the shared arrays and must be set
                        // before CalculateSizingParameters, which reads them from
                        // _sizingParameters.
                        _sizingParameters.Xt = clmelvoLinVeriables._SizingInputXTForTwoPhase[bConditionCount - 1];
                        _sizingParameters.FL = clmelvoLinVeriables._SizingInputFLForTwoPhase[bConditionCount - 1];

                        // The four structures are passed by ref and updated in place. The fields
                        // read after this call (P1, P2, Cv, Kc, Vr, and the others) hold this
                        // condition's results, and the index passed in is zero-based.
                        LSize.CalculateSizingParameters(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData, bConditionCount - 1);

                        sb.Append("Calculation from sizing dll completed \r\n");

                        // isFlNotPresent is only ever set to true here and never cleared, so after
                        // one message has been shown, neither the FL nor the Xt message appears
                        // again while the flag stays true. When both values come from the
                        // database, only the FL message is shown.
                        if ((_sizingParameters.IsFlFromdatabase) && (!isFlNotPresent))
                        {
                            isFlNotPresent = true;
                            frmMsgBox.Show("Fl Value for current selection is not available." + "Application Using defalut Fl value.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                        }
                        else if ((_sizingParameters.IsXtFromdatabase) && (!isFlNotPresent))
                        {
                            isFlNotPresent = true;
                            frmMsgBox.Show("Xt Value for current selection is not available." + "Application Using defalut Xt value.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                        }

                        // The drop is shown with 3 decimals when P1 is not above P2 (a zero or
                        // negative drop) and with 4 decimals otherwise. For example, P1 = 100 and
                        // P2 = 60.12345 gives 39.8766.
                        if (_sizingParameters.P1 != 0 && _sizingParameters.P2 != 0)
                        {
                            if (Math.Round(_sizingParameters.P1, 4) <= Math.Round(_sizingParameters.P2, 4))
                            {
                                pnlServiceCondition.Controls["txtPressureDrop" + bConditionCount].Text = Math.Round((_sizingParameters.P1 - _sizingParameters.P2), 3).ToString();
                            }
                            else
                                pnlServiceCondition.Controls["txtPressureDrop" + bConditionCount].Text = Math.Round((_sizingParameters.P1 - _sizingParameters.P2), 4).ToString();
                        }
                        if (_sizingParameters.P2 != 0)
                        {
                            pnlServiceCondition.Controls["txtOutletPressure" + bConditionCount].Text = Math.Round(_sizingParameters.P2, 3).ToString();
                        }
                        // A negative Lp is replaced by 0.1, but only when Pv is below P2.
                        if ((_sizingParameters.Lp < 0) && (_sizingParameters.Pv < _sizingParameters.P2))
                        {
                            _sizingParameters.Lp = 0.1;
                        }
                        // G_CalcType says which quantity the sizing call solved for, and that
                        // value is written back into its input box. In flow mode, mass flow W is
                        // shown when Q_InStandardUnit is 0; otherwise volumetric Q is shown.
                        if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == (int)e_CalculationTypeIndex.Flow)
                        {
                            if (_sizingParameters.Q_InStandardUnit == 0)
                            {
                                pnlServiceCondition.Controls["txtFlowrate" + bConditionCount].Text = Convert.ToString(Math.Round(_sizingParameters.W, 3));
                            }
                            else
                            {
                                pnlServiceCondition.Controls["txtFlowrate" + bConditionCount].Text = Convert.ToString(Math.Round(_sizingParameters.Q, 3));
                            }
                        }
                        else if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == (int)e_CalculationTypeIndex.P1)
                        {
                            // In P1 mode, inlet pressure and drop are shown with 3 decimals when
                            // P1 is not above P2, and inlet pressure alone with 4 decimals
                            // otherwise. In both cases the design and shutoff values are then
                            // refreshed.
                            if (Math.Round(_sizingParameters.P1, 4) <= Math.Round(_sizingParameters.P2, 4))
                            {
                                pnlServiceCondition.Controls["txtInletPressure" + bConditionCount].Text = Math.Round(_sizingParameters.P1, 3).ToString();
                                pnlServiceCondition.Controls["txtPressureDrop" + bConditionCount].Text = Math.Round((_sizingParameters.P1 - _sizingParameters.P2), 3).ToString();
                                SetDesigneShutoffPressTemp();
                            }
                            else
                            {
                                pnlServiceCondition.Controls["txtInletPressure" + bConditionCount].Text = Math.Round(_sizingParameters.P1, 4).ToString();
                                SetDesigneShutoffPressTemp();
                            }
                        }
                        else if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == (int)e_CalculationTypeIndex.P2)
                        {
                            // In P2 mode, a solved outlet pressure at or above the entered inlet
                            // pressure clears the outlet and drop boxes and turns the calculate
                            // button red. The return leaves the whole method, so later conditions,
                            // the final data block and the log file are all skipped.
                            if (Math.Round(_sizingParameters.P2, 4) >= Convert.ToDouble(pnlServiceCondition.Controls["txtInletPressure" + bConditionCount].Text))
                            {
                                pnlServiceCondition.Controls["txtOutletPressure" + bConditionCount].Text = string.Empty;
                                pnlServiceCondition.Controls["txtPressureDrop" + bConditionCount].Text = string.Empty;
                                btnCalculate.Text = "";
                                btnCalculate.VisualStyle = C1.Win.C1Input.VisualStyle.System;
                                btnCalculate.UseVisualStyleBackColor = false;
                                btnCalculate.BackColor = Color.Red;
                                btnCalculate.UseVisualStyleBackColor = false;
                                btnCalculate.BackColor = Color.Red;
                                return;
                            }
                            else
                            {
                                pnlServiceCondition.Controls["txtOutletPressure" + bConditionCount].Text = Math.Round(_sizingParameters.P2, 4).ToString();
                            }
                        }
                        // These comparisons keep the largest values seen across the calculated
                        // conditions.
                        if (_sizingParameters.Kc > sCV_Max)
                        {
                            sCV_Max = _sizingParameters.Kc;
                        }
                        if (_sizingParameters.IsCavitation)
                        {
                        }
                        if (Objclsunitconversion.convertPressureFromBarA(_sizingParameters.DeltaP_InStandardUnit, "psi a") > sigmaPMax)
                        {
                            sigmaPMax = _sizingParameters.DeltaP;
                        }
                        if (_sizingParameters.DeltaP / _sizingParameters.P1_Inpsia > dpByP1_tanklown)
                        {
                            double dblpeplaceSygmaDP_tanklow;
                            dblpeplaceSygmaDP_tanklow = objUnitconv.convertPressureFromBarA(_sizingParameters.DeltaP_InStandardUnit, "psi a");
                            dpByP1_tanklown = dblpeplaceSygmaDP_tanklow / _sizingParameters.P1_Inpsia;
                        }
                        // CalculatedCV is only raised here and never lowered within this method,
                        // so its result also depends on the value it held before this call.
                        if (_sizingParameters.Cv > CalculatedCV)
                        {
                            CalculatedCV = _sizingParameters.Cv;
                        }

                        //Calculate Other Parameter adn Set Into the Grid
                        double dblFlowRate = Convert.ToDouble(pnlServiceCondition.Controls["txtFlowrate" + bConditionCount].Text);
                        // An empty total flow rate box counts as 0. Both this value and
                        // dblLiquidFlowControllerFlow below read the same box.
                        double dblFlowRateOfController = pnlServiceCondition.Controls["txtTotalFlowrate" + bConditionCount].Text.Trim() != "" ? Convert.ToDouble(pnlServiceCondition.Controls["txtTotalFlowrate" + bConditionCount].Text) : 0;

                        double dblLiquidFlowControllerFlow = 0;
                        if (pnlServiceCondition.Controls["txtTotalFlowrate" + bConditionCount].Text.Trim() != "")
                        {
                            dblLiquidFlowControllerFlow = Convert.ToDouble(pnlServiceCondition.Controls["txtTotalFlowrate" + bConditionCount].Text);
                        }

                        double dblInletTemp = objUnitconv.convertTemperatureToDegK(_sizingParameters.T1, cboInletTempUOM.SelectedValue.ToString());
                        double dblInletPressure = objUnitconv.convertPressureToBarA(_sizingParameters.P1, cboInletPressureUnit.SelectedValue.ToString());
                        // The liquid flow goes from the selected unit to kg/h and then to lb/h,
                        // with Gf * 1000 passed as the density argument to both conversions.
                        double dblLiquidFlow = objUnitconv.convertFlowRateFromKgh(objUnitconv.convertFlowRateToKgh(dblLiquidFlowControllerFlow, cboLiqTwoPhasFlowRateUOM.SelectedValue.ToString(), Convert.ToDouble(_sizingParameters.Gf * 1000)), "lb/h", Convert.ToDouble(_sizingParameters.Gf * 1000));
                        double dblMOleculateWt = 28.97;
                        double dblGf = 0;
                        // If the gas-factor text cannot be parsed, TryParse leaves dblGf at 0,
                        // which makes the density below 0.
                        double.TryParse(pnlServiceCondition.Controls["txtLiquidGF" + bConditionCount].Text, out dblGf);
                        // When specific gravity was chosen, multiplying by 28.97 here and dividing
                        // by 28.97 on the next line leaves dblTempMolecularwt equal to the entered
                        // specific gravity. Otherwise it is the entered value divided by 28.97.
                        if (_sizingParameters.IsSpecificGravityAvail)
                        {
                            dblGf = dblMOleculateWt * dblGf;
                        }
                        double dblTempMolecularwt = dblGf / dblMOleculateWt;
                        // This reduces to Gf * P * 100 / (8.314 * T * Z), with P in bar a and T in
                        // K. For example, Gf = 18, P = 10, T = 400 and Z = 1 give 18000 / 3325.6 ≈
                        // 5.41.
                        double density = dblMOleculateWt / (8.314) * (dblTempMolecularwt * (dblInletPressure * 100) / (dblInletTemp * _sizingParameters.Z));
                        // Steam falls back to rho1 from the sizing call only when the computed
                        // density is exactly 0, such as when the gas-factor box is empty.
                        if (cboTwoPhaseGasFluidName.Text == "Steam" && density == 0)
                        {
                            density = _sizingParameters.rho1;
                        }
                        // The entered gas flow is converted to kg/h and then to scfh, using the
                        // density, inlet temperature, pressure and Z computed above. The
                        // actual-flow value stored below follows the same path but converts to
                        // acfh.
                        double dblGasFlowrate = objUnitconv.convertGasFlowRateFromKgh(objUnitconv.convertGasFlowRateToKgh(Convert.ToDouble(pnlServiceCondition.Controls["txtFlowrate" + bConditionCount].Text), cboFlowRateUnit.SelectedValue.ToString(), density, dblInletTemp, dblInletPressure, _sizingParameters.Z), "scfh", density, dblInletTemp, dblInletPressure, _sizingParameters.Z);



                        // Assignment for SizingInput Values
                        clmelvoLinVeriables._SizingInputFlowCoffiForTwoPhase[bConditionCount - 1] = Math.Round(_sizingParameters.Cv, 3);
                        // Each result is stored in slot bConditionCount - 1 of its shared array,
                        // rounded to 3 decimals. The gas volume ratio is the exception and keeps 6
                        // decimals. The Xsizing gas entry below stores the same dPByP1_TwoPhase
                        // value as this one.
                        clmelvoLinVeriables._SizingInputValveDPPressRatioForTwoPhase[bConditionCount - 1] = Math.Round(_sizingParameters.dPByP1_TwoPhase, 3);
                        clmelvoLinVeriables._SizingInputGasChockedPressDropForTwoPhase[bConditionCount - 1] = Math.Round(_sizingParameters.GasChokeDrop_TwoPhase, 3);
                        clmelvoLinVeriables._SizingInputLiquidChockedPressDropForTwoPhase[bConditionCount - 1] = Math.Round(_sizingParameters.LiquidChokeDrop_TwoPhase, 3);
                        clmelvoLinVeriables._SizingInputLiquidCriticalPressDropRFactorForTwoPhase[bConditionCount - 1] = Math.Round(_sizingParameters.Ff, 3);
                        clmelvoLinVeriables._SizingInputCorrectionFactorForTwoPhase[bConditionCount - 1] = Math.Round(_sizingParameters.Fm_forVr, 3);
                        // The outlet pressure is converted from the inlet pressure unit to psig
                        // before it is stored.
                        double dblConvertedOutletPress = objUnitconv.ConvertPressure(_sizingParameters.P2, cboInletPressureUnit.SelectedValue.ToString(), "psig");
                        clmelvoLinVeriables._SizingInputOutLetPressForTwoPhase[bConditionCount - 1] = Math.Round(dblConvertedOutletPress, 3);
                        clmelvoLinVeriables._SizingInputGasVolumetricFlowForTwoPhase[bConditionCount - 1] = Math.Round(dblGasFlowrate, 3);
                        clmelvoLinVeriables._SizingInputActualGasFlowInletValveForTwoPhase[bConditionCount - 1] = Math.Round(objUnitconv.convertGasFlowRateFromKgh(objUnitconv.convertGasFlowRateToKgh(Convert.ToDouble(pnlServiceCondition.Controls["txtFlowrate" + bConditionCount].Text), cboFlowRateUnit.SelectedValue.ToString(), density, dblInletTemp, dblInletPressure, _sizingParameters.Z), "acfh", density, dblInletTemp, dblInletPressure, _sizingParameters.Z), 3);
                        clmelvoLinVeriables._SizingInputGasVolumeRatioForTwoPhase[bConditionCount - 1] = Math.Round(_sizingParameters.Vr, 6);
                        clmelvoLinVeriables._SizingInputLiquidMassFlowRateForTwoPhase[bConditionCount - 1] = Math.Round(dblLiquidFlow, 3);
                        clmelvoLinVeriables._SizingInputXsizingGasForTwoPhase[bConditionCount - 1] = Math.Round(_sizingParameters.dPByP1_TwoPhase, 3);

                        double cvCurveID = _sizingDataFromDatabase.cvCurveID;
                        sb.Append("Set data to Grid \r\n");
                        // The grid is filled from this condition's results and then saved. Both
                        // steps run once per calculated condition, inside the loop.
                        ValuesToSetInGrid(bConditionCount);

                        sb.Append("Save data to database grid \r\n");
                        SaveGridToDataBase(bConditionCount);


                    }

                }
                #region "Final Data"

                // Every array slot is joined, including the slots of skipped conditions, so each
                // list always has one entry per slot. For example, values {12.5, 0, 3} build
                // ",12.5,0,3", and ReplaceFirst later turns this into "12.5,0,3".
                for (int j = 0; j < clmelvoLinVeriables._SizingInputFlowCoffiForTwoPhase.Length; j++)
                {
                    sCV = sCV + "," + clmelvoLinVeriables._SizingInputFlowCoffiForTwoPhase[j].ToString();

                    sDP = sDP + "," + clmelvoLinVeriables._SizingInputValveDPPressRatioForTwoPhase[j].ToString();

                    sChocked = sChocked + "," + clmelvoLinVeriables._SizingInputGasChockedPressDropForTwoPhase[j].ToString();

                    sDPTanklow = sDPTanklow + "," + clmelvoLinVeriables._SizingInputLiquidChockedPressDropForTwoPhase[j].ToString();

                    sCr = sCr + "," + clmelvoLinVeriables._SizingInputLiquidCriticalPressDropRFactorForTwoPhase[j].ToString();

                    sFm = sFm + "," + clmelvoLinVeriables._SizingInputCorrectionFactorForTwoPhase[j].ToString();

                    sOP = sOP + "," + clmelvoLinVeriables._SizingInputOutLetPressForTwoPhase[j].ToString();

                    sVF = sVF + "," + clmelvoLinVeriables._SizingInputGasVolumetricFlowForTwoPhase[j].ToString();

                    sAVF = sAVF + "," + clmelvoLinVeriables._SizingInputActualGasFlowInletValveForTwoPhase[j].ToString();

                    // An infinite or NaN volume ratio is written as its double text, because
                    // Convert.ToDecimal throws on such values. This keeps the later sVR entries
                    // lined up with their condition numbers.
                    if (!(double.IsInfinity(clmelvoLinVeriables._SizingInputGasVolumeRatioForTwoPhase[j]) || double.IsNaN(clmelvoLinVeriables._SizingInputGasVolumeRatioForTwoPhase[j])))
                    {
                        // Going through decimal writes small ratios without exponent notation. For
                        // example, the double 1E-06 becomes "0.000001".
                        sVR = sVR + "," + Convert.ToDecimal(clmelvoLinVeriables._SizingInputGasVolumeRatioForTwoPhase[j]).ToString();
                    }
                    else
                    {
                        sVR = sVR + "," + clmelvoLinVeriables._SizingInputGasVolumeRatioForTwoPhase[j].ToString();
                    }
                    sLF = sLF + "," + clmelvoLinVeriables._SizingInputLiquidMassFlowRateForTwoPhase[j].ToString();

                    sXSG = sXSG + "," + clmelvoLinVeriables._SizingInputXsizingGasForTwoPhase[j].ToString();
                }



                // All the lists are written into row 0, so dtServiceCondition must already have a
                // row and these columns. Otherwise an exception is thrown and handled by the catch
                // block.
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseFlowCoff"] = (object)ReplaceFirst(sCV, ",", "");
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseValDpPressRatio"] = (object)ReplaceFirst(sDP, ",", "");

                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseGasChokedFlowPressDrop"] = (object)ReplaceFirst(sChocked, ",", "");
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseLiqChokedFlowPressDrop"] = (object)ReplaceFirst(sDPTanklow, ",", "");
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseLiqCrictPressDropRatioFact"] = (object)ReplaceFirst(sCr, ",", "");
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseCorreFactor"] = (object)ReplaceFirst(sFm, ",", "");
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseOutLetPress"] = (object)ReplaceFirst(sOP, ",", "");
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseGasVolumetricFlowRate"] = (object)ReplaceFirst(sVF, ",", "");
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseActGasPhaseFlowInletVal"] = (object)ReplaceFirst(sAVF, ",", "");
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseGasVolumeRatio"] = (object)ReplaceFirst(sVR, ",", "");
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseLiqMassFlowRate"] = (object)ReplaceFirst(sLF, ",", "");
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseXsizingGas"] = (object)ReplaceFirst(sXSG, ",", "");
                sb.Append("bindSizingGridData");
                // The sizing grid is rebound only after all conditions have been processed and the
                // lists stored.
                bindSizingGridData();

                // The log path is the project path with ".ssp" removed plus a suffix, so "job.ssp"
                // becomes "job_LiquidCalculation.txt". Any existing log file is overwritten.
                sw = new StreamWriter(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "_LiquidCalculation.txt");
                sw.Write(sb.ToString());
                sw.Close();
                #endregion
            }
            catch (Exception ex)
            {
                // The error is shown in a message box and not rethrown, so the caller never sees
                // an exception from this handler.
                frmMsgBox.Show("frmSizingSelection : GetInitialDataForTwoPhaseCalculation() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                // The log is written from the catch block too. A failure while writing here is
                // ignored.
                try
                {
                    StreamWriter sw = new StreamWriter(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "_LiquidCalculation.txt");
                    sw.Write(sb.ToString());
                    sw.Close();
                }
                catch
                {
                }
            }
        }
        #endregion
    }
}
