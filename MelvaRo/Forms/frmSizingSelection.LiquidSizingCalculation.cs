/*
 * Runs the liquid valve sizing for up to five service conditions on this form: one handler for the
 * two-phase case and one for plain liquid. Each handler walks conditions 1 to 5 and skips any
 * condition whose flow-rate box is empty. For the rest it copies the entered values into the
 * shared _sizingParameters and related structures, converts pressures to the inlet pressure unit
 * and viscosity to centipoise, and calls Sizing_LiquidSizingCalculations.CalculateSizingParameters
 * with those structures by reference. The two-phase handler keeps per-condition Cv, FL, Gf and
 * viscosity in arrays on clmelvoLinVeriables and writes the joined Cv list to the
 * service-condition table. The liquid handler writes results back into the form's text boxes, grid
 * and database. Both build a step-by-step progress log and write it to a text file beside the
 * project file, on normal completion and in the catch block.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1Input;
using SSizing;
using melvoLin;
using OVT.CustomControls;
using static SSizing.Sizing_DataStructures;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : System.Windows.Forms.Form
    {
        #region "Liquid Calculation"
        
        /// <summary>
        /// To start the liquid calculation of specified parameters in all five condition.
        /// </summary>
        private void GetInitialDataForTwoPhaseLiquidCalculation(object sender, EventArgs e)
        {
            // err holds the progress text that goes to the log file, both at the end of the try
            // block and in the catch block.
            StringBuilder err = new StringBuilder();
            try
            {
                string tempCode = String.Empty;
                err.Append("Liquid Calculation\r\n");
                // The warning table is replaced before any condition runs, so warnings from an
                // earlier calculation are dropped.
                clmelvoLinVeriables.objclmelvoLinVariables.dtWarning = CreateWarningTable();

                string temp = DateTime.Now.ToString();
                err.Append("createing object of clsGetObjectsClass \r\n");
                clsGetObjectsClass _objectContainer = new clsGetObjectsClass();
                err.Append("createing object of Sizing_CalculateThermoDynamicProperties \r\n");
                Sizing_CalculateThermoDynamicProperties objpvcalc_Instance = _objectContainer.clsPvCalculation_Instance();
                err.Append("createing object of Sizing_LiquidSizingCalculations \r\n");
                Sizing_LiquidSizingCalculations objLiquidCalc_Instance = _objectContainer.clsLiquidSizingCalculations_Instance();
                err.Append("createing object of clsUnitsConversion \r\n");
                clsUnitsConversion _objunitconv = _objectContainer.clsUnitsConversion_Instance();
                // Resets the grid value buffer to 5 rows of 15 strings, one row for each service
                // condition.
                strarrGridvalues = new string[5, 15];

                // Conditions are numbered 1 to 5. Control names use i directly (txtFlowrate1 to
                // txtFlowrate5), while the arrays use i - 1.
                for (byte i = 1; i <= 5; i++)
                {
                    err.Append("Calculation for condition : " + i.ToString() + "\r\n");
                    // These resets run before the flow-rate check, so they also run for conditions
                    // that are left empty.
                    ClearPreviousData();
                    ClearGridColumns(i);
                    _sizingParameters.IsBackPressure = false;
                    // The flag and the stored Cv are cleared for every condition, so a condition
                    // with no flow keeps no earlier value.
                    clmelvoLinVeriables.ExistCondition[i - 1] = false;
                    clmelvoLinVeriables._SizingInputLiquidCVForTwoPhase[i - 1] = 0;
                   
                    //If condition grid has data
                    if (pnlServiceCondition.Controls["txtFlowrate" + i.ToString()].Text != string.Empty)
                    {
                        clmelvoLinVeriables.ExistCondition[i - 1] = true;
                        err.Append("Set data from user selection \r\n");
                        // Both combo boxes are passed by reference, so the called method can
                        // replace the field references themselves, not only read them.
                        SetDataFromUserSelectionForTwoPhase(i, ref cboLiqTwoPhasFlowRateUOM, ref cboTwoPhaseLiqFluidName);
                        
                        // This is a text comparison, so only the literal "0.0" is skipped. Pv is
                        // converted from the vapour-pressure unit to the inlet-pressure unit, so
                        // that Pv, Pc and P1 share one unit. If the box is skipped, Pv keeps the
                        // value set earlier for this condition.
                        if (pnlServiceCondition.Controls["txtVapourPressure" + i.ToString()].Text != "" && pnlServiceCondition.Controls["txtVapourPressure" + i.ToString()].Text != "0.0")
                            _sizingParameters.Pv = PressureUnitChange(Convert.ToDouble(pnlServiceCondition.Controls["txtVapourPressure" + i.ToString()].Text), cboVapourPressUnit.SelectedValue.ToString(), cboInletPressureUnit.SelectedValue.ToString());
                        // Pc follows the same rule as Pv: it is skipped when the text is empty or
                        // "0.0", and otherwise converted to the inlet-pressure unit.
                        if (pnlServiceCondition.Controls["txtCriticalPressure" + i.ToString()].Text != "" && pnlServiceCondition.Controls["txtCriticalPressure" + i.ToString()].Text != "0.0")
                            _sizingParameters.Pc = PressureUnitChange(Convert.ToDouble(pnlServiceCondition.Controls["txtCriticalPressure" + i.ToString()].Text), cboCriticalPressUom.SelectedValue.ToString(), cboInletPressureUnit.SelectedValue.ToString());
                        // The viscosity steps run only when a viscosity is entered. Without one,
                        // _sizingParameters.Viscosity keeps whatever was set earlier for this
                        // condition.
                        if (pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text != "" && pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text != "0.0")
                        {
                            err.Append("Calculation for Viscosity \r\n");
                            if (pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text != string.Empty && pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text != "0.0")
                            {
                                // With steam as the gas phase, the thermodynamic properties for
                                // this condition are computed first. Their liquid viscosity,
                                // rounded to 4 places, goes with the entered viscosity into the
                                // centipoise conversion.
                                if (cboTwoPhaseGasFluidName.Text == "Steam")
                                {
                                    CommonThermodynamicPropCalc(i);
                                    double objectVisTemp = Math.Round(clmelvoLinVeriables.TwophaseLiqViscosityTemp, 4);
                                    double viscosity = Convert.ToDouble(pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text);
                                    double viscosity_cp = _objunitconv.convertViscosityToCentipoise(objectVisTemp, cboViscosityUOM.SelectedValue.ToString(), viscosity);
                                    _sizingParameters.Viscosity = viscosity_cp;
                                    _sizingParameters.Gf = Math.Round(viscosity, 4);
                                    // A NaN or zero result is not stored; the per-condition slot
                                    // takes the shared TwophaseLiqGfTemp left by
                                    // CommonThermodynamicPropCalc, so every slot gets a number.
                                    if (double.IsNaN(_sizingParameters.Gf) || _sizingParameters.Gf == 0)
                                        clmelvoLinVeriables._TwophaseLiqGfTemp[i - 1] = clmelvoLinVeriables.TwophaseLiqGfTemp;
                                    else
                                        clmelvoLinVeriables._TwophaseLiqGfTemp[i - 1] = _sizingParameters.Gf;

                                    // Same fallback as for Gf: a NaN or zero centipoise value is
                                    // replaced by the shared TwophaseLiqViscosityTemp.
                                    if (double.IsNaN(viscosity_cp) || viscosity_cp == 0)
                                        clmelvoLinVeriables._TwophaseLiqViscosityTemp[i - 1] = clmelvoLinVeriables.TwophaseLiqViscosityTemp;
                                    else
                                        clmelvoLinVeriables._TwophaseLiqViscosityTemp[i - 1] = viscosity_cp;
                                }
                                else
                                {
                                    // For a gas phase other than steam, properties are computed
                                    // only when the liquid is not the "other" free-text fluid. For
                                    // that fluid the conversion uses whatever
                                    // TwophaseLiqViscosityTemp last held, and the per-condition
                                    // arrays are not touched in this branch.
                                    if (cboTwoPhaseLiqFluidName.Text != clmelvoLinVeriables.G_sOtherDesc)
                                    {
                                        CommonThermodynamicPropCalc(i);
                                    }
                                    double objectVisTemp = Math.Round(clmelvoLinVeriables.TwophaseLiqViscosityTemp, 4);
                                    double viscosity = Convert.ToDouble(pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text);
                                    double viscosity_cp = _objunitconv.convertViscosityToCentipoise(objectVisTemp, cboViscosityUOM.SelectedValue.ToString(), viscosity);
                                    _sizingParameters.Viscosity = viscosity_cp;
                                }
                            }
                            else if (cboTwoPhaseGasFluidName.Text == "Steam")
                            {
                                CommonThermodynamicPropCalc(i);
                                double objectVisTemp = Math.Round(clmelvoLinVeriables.TwophaseLiqViscosityTemp, 4);
                                double viscosity = Convert.ToDouble(pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text);
                                double viscosity_cp = _objunitconv.convertViscosityToCentipoise(objectVisTemp, cboViscosityUOM.SelectedValue.ToString(), viscosity);
                                _sizingParameters.Viscosity = viscosity_cp;
                                _sizingParameters.Gf = Math.Round(viscosity, 4);
                                if (double.IsNaN(_sizingParameters.Gf) || _sizingParameters.Gf == 0)
                                    clmelvoLinVeriables._TwophaseLiqGfTemp[i - 1] = clmelvoLinVeriables.TwophaseLiqGfTemp;
                                else
                                    clmelvoLinVeriables._TwophaseLiqGfTemp[i - 1] = _sizingParameters.Gf;

                                if (double.IsNaN(viscosity_cp) || viscosity_cp == 0)
                                    clmelvoLinVeriables._TwophaseLiqViscosityTemp[i - 1] = clmelvoLinVeriables.TwophaseLiqViscosityTemp;
                                else
                                    clmelvoLinVeriables._TwophaseLiqViscosityTemp[i - 1] = viscosity_cp;
                            }
                        }
                        err.Append("Calculation From sizing dll \r\n");
                        // This only logs whether SSizing.dll is in the start-up folder. The
                        // calculation below runs either way.
                        if (System.IO.File.Exists(Application.StartupPath + "\\SSizing.dll"))
                            err.Append("Sizing dll is Present At " + Application.StartupPath + "\\SSizing.dll\r\n");
                        else
                            err.Append("Sizing dll is Not Present");

                        // All four structures are passed by reference. The Cv and FL stored below
                        // are read from _sizingParameters after this call returns.
                        objLiquidCalc_Instance.CalculateSizingParameters(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData);
                        err.Append("Calculation from sizing dll completed \r\n");
                        // For steam, the properties are computed again after the sizing call, and
                        // Viscosity and Gf are set again in _sizingParameters. The per-condition
                        // slots therefore hold this recomputation, not what the sizing call left
                        // in those fields.
                        if(cboTwoPhaseGasFluidName.Text == "Steam")
                        {
                            CommonThermodynamicPropCalc(i);
                            if (!String.IsNullOrEmpty( pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text))
                            {
                                double objectVisTemp = Math.Round(clmelvoLinVeriables.TwophaseLiqViscosityTemp, 4);
                                double viscosity = Convert.ToDouble(pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text);
                                double viscosity_cp = _objunitconv.convertViscosityToCentipoise(objectVisTemp, cboViscosityUOM.SelectedValue.ToString(), viscosity);
                                _sizingParameters.Viscosity = viscosity_cp;
                                _sizingParameters.Gf = Math.Round(viscosity, 4);
                                if (double.IsNaN(_sizingParameters.Gf) || _sizingParameters.Gf == 0)
                                    clmelvoLinVeriables._TwophaseLiqGfTemp[i - 1] = clmelvoLinVeriables.TwophaseLiqGfTemp;
                                else
                                    clmelvoLinVeriables._TwophaseLiqGfTemp[i - 1] = _sizingParameters.Gf;
                                
                                if (double.IsNaN(viscosity_cp) || viscosity_cp == 0)
                                    clmelvoLinVeriables._TwophaseLiqViscosityTemp[i - 1] = clmelvoLinVeriables.TwophaseLiqViscosityTemp;
                                else
                                    clmelvoLinVeriables._TwophaseLiqViscosityTemp[i - 1] = viscosity_cp;
                            }
                            else
                            {
                                // With no viscosity entered, both slots take the shared computed
                                // values directly.
                                clmelvoLinVeriables._TwophaseLiqGfTemp[i - 1] = clmelvoLinVeriables.TwophaseLiqGfTemp;
                                clmelvoLinVeriables._TwophaseLiqViscosityTemp[i - 1] = clmelvoLinVeriables.TwophaseLiqViscosityTemp;
                            }
                        }
                        // Cv and FL are kept to 3 decimals for each condition; for example, a Cv
                        // of 12.34567 is stored as 12.346.
                        clmelvoLinVeriables._SizingInputLiquidCVForTwoPhase[i - 1] = Math.Round(_sizingParameters.Cv, 3);
                        clmelvoLinVeriables._SizingInputFLForTwoPhase[i - 1] = Math.Round(_sizingParameters.FL, 3);
                        err.Append("Save data to database grid \r\n");
                    }
                }
                // Joins every slot of the array, not only the conditions filled in this run. Slots
                // for empty conditions hold 0 after the reset above. With values 12.5 and 0 the
                // result is ",12.5,0", and the leading comma is stripped below.
                for (int i = 0; i < clmelvoLinVeriables._SizingInputLiquidCVForTwoPhase.Length; i++)
                {
                    tempCode = tempCode + "," + clmelvoLinVeriables._SizingInputLiquidCVForTwoPhase[i].ToString();
                }
                // Only row 0 of the service-condition table is written. ReplaceFirst strips the
                // leading comma left by the join above.
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseCVForLiq"] = ReplaceFirst(tempCode,",","");
                err.Append("bindSizingGridData");
                // Replace removes every ".ssp" in the path, not only the extension: job.ssp gives
                // job_LiquidCalculation.txt. StreamWriter opened on a path overwrites an existing
                // file, so each run replaces the previous log, and both handlers use this same
                // name.
                StreamWriter sw = new StreamWriter((clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "")) + "_LiquidCalculation.txt");
                sw.Write(err.ToString());
                sw.Close();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmSizingSelection : GetInitialDataCalculationForLiquidCalculation() -" + (ex.Message), frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                // Writes the log up to the step that failed. The progress lines appended before
                // each call exist so this file shows where the run stopped. A failure while
                // writing here is ignored.
                try
                {
                    StreamWriter sw = new StreamWriter((clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "")) + "_LiquidCalculation.txt");
                    sw.Write(err.ToString());
                    sw.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// If text starts with search, removes the first comma and returns the rest; otherwise
        /// returns text unchanged. With search "," and ",12.5,0,0,0" the result is "12.5,0,0,0". An
        /// empty text gives IndexOf -1 and comes back as is.
        /// </summary>
        private String ReplaceFirst(string text, string search, string replace)
        {
            int pos = text.IndexOf(search);
            // pos is 0 only when text begins with search. A match further along leaves the text
            // unchanged.
            if (pos == 0)
            {
                // The character removed is the first comma, found again. With search "," this is
                // the same position that matched.
                int pos1 = text.IndexOf(",");
                if (pos1 == -1)
                {
                    return text;
                }
                return text.Remove(pos1, 1);
            }
            return text;
        }

        /// <summary>
        /// Plain-liquid handler with the same per-condition loop. It writes each condition's
        /// results back into the form controls and saves them to the database, then binds the grid
        /// once after the loop.
        /// </summary>
        private void GetInitialDataForLiquidCalculation(object sender, EventArgs e)
        {
            StringBuilder err = new StringBuilder();
            try
            {
                err.Append("Liquid Calculation\r\n");
                clmelvoLinVeriables.objclmelvoLinVariables.dtWarning = CreateWarningTable();

                string temp = DateTime.Now.ToString();
                err.Append("createing object of clsGetObjectsClass \r\n");
                clsGetObjectsClass _objectContainer = new clsGetObjectsClass();
                err.Append("createing object of Sizing_CalculateThermoDynamicProperties \r\n");
                Sizing_CalculateThermoDynamicProperties objpvcalc_Instance = _objectContainer.clsPvCalculation_Instance();
                err.Append("createing object of Sizing_LiquidSizingCalculations \r\n");
                Sizing_LiquidSizingCalculations objLiquidCalc_Instance = _objectContainer.clsLiquidSizingCalculations_Instance();
                err.Append("createing object of clsUnitsConversion \r\n");
                clsUnitsConversion _objunitconv = _objectContainer.clsUnitsConversion_Instance();
                strarrGridvalues = new string[5, 15];
                double maxKc = 0;
                double deltaP = 0;
                double deltaPbyP1 = 0;
                double cavitationIndex = 0;

                for (byte i = 1; i <= 5; i++)
                {
                    err.Append("Calculation for condition : " + i.ToString() + "\r\n");
                    // Unlike the two-phase handler, ExistCondition and the per-condition Cv slots
                    // are not reset here.
                    ClearPreviousData();
                    ClearGridColumns(i);
                    _sizingParameters.IsBackPressure = false;

                    //If condition grid has data
                    if (pnlServiceCondition.Controls["txtFlowrate" + i.ToString()].Text != string.Empty)
                    {
                        err.Append("Set data from user selection \r\n");
                        SetDataFromUserSelection(i);
                        // The custom FL values come from the fields Fl_Xt1 to Fl_Xt5, indexed by i
                        // - 1.
                        double[] dCustom = { Fl_Xt1, Fl_Xt2, Fl_Xt3, Fl_Xt4, Fl_Xt5 };
                        // A custom FL applies only when the box is checked and this condition's
                        // value is non-zero. For example, checked with Fl_Xt2 = 0.9 sets FL to 0.9
                        // for condition 2, while a 0 for condition 3 leaves FL as
                        // SetDataFromUserSelection set it.
                        _sizingParameters.IsCustomFl_Xt = chkCustomFl.Checked && dCustom[i - 1] != 0;
                        if (_sizingParameters.IsCustomFl_Xt) _sizingParameters.FL = dCustom[i - 1];

                        if (pnlServiceCondition.Controls["txtVapourPressure" + i.ToString()].Text != "" && pnlServiceCondition.Controls["txtVapourPressure" + i.ToString()].Text != "0.0")
                            _sizingParameters.Pv = PressureUnitChange(Convert.ToDouble(pnlServiceCondition.Controls["txtVapourPressure" + i.ToString()].Text), cboVapourPressUnit.SelectedValue.ToString(), cboInletPressureUnit.SelectedValue.ToString());
                        if (pnlServiceCondition.Controls["txtCriticalPressure" + i.ToString()].Text != "" && pnlServiceCondition.Controls["txtCriticalPressure" + i.ToString()].Text != "0.0")
                            _sizingParameters.Pc = PressureUnitChange(Convert.ToDouble(pnlServiceCondition.Controls["txtCriticalPressure" + i.ToString()].Text), cboCriticalPressUom.SelectedValue.ToString(), cboInletPressureUnit.SelectedValue.ToString());
                        // Gf is parsed as entered, with no unit conversion.
                        if (pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text != "" && pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text != "0.0")
                            _sizingParameters.Gf = Convert.ToDouble(pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text);
                        if (pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text != "" && pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text != "0.0")
                        {
                            err.Append("Calculation for Viscosity \r\n");
                            // Viscosity is converted only when both viscosity and Gf are given,
                            // and Gf is passed as the third argument.
                            if (pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text != string.Empty && pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text != "0.0")
                            {
                                double viscosity = Convert.ToDouble(pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text);
                                double GF = Convert.ToDouble(pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text);
                                double viscosity_cp = _objunitconv.convertViscosityToCentipoise(viscosity, cboViscosityUOM.SelectedValue.ToString(), GF);
                                _sizingParameters.Viscosity = viscosity_cp;
                            }
                        }
                        err.Append("Calculation From sizing dll \r\n");
                        if (System.IO.File.Exists(Application.StartupPath + "\\SSizing.dll"))
                            err.Append("Sizing dll is Present At " + Application.StartupPath + "\\SSizing.dll\r\n");
                        else
                            err.Append("Sizing dll is Not Present");

                        // The pulp factor is computed before the sizing call, from the selected
                        // consistency and the DeltaP already set for this condition. It is stored
                        // on clmelvoLinVeriables, not in _sizingParameters.
                        if (chkPulp.Checked && cmbConsistency.SelectedValue!=null)
                        {
                            clmelvoLinVeriables.pulpInterpolateFactor = InterPolatePulpFactor(Convert.ToInt32(cmbConsistency.SelectedValue), _sizingParameters.DeltaP);
                        }

                        objLiquidCalc_Instance.CalculateSizingParameters(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData);
                        err.Append("Calculation from sizing dll completed \r\n");
                        // isFlNotPresent is a form field that this method never resets. Once it is
                        // true, neither message appears again here, and the Xt message shows only
                        // when the FL flag is false.
                        if (_sizingParameters.IsFlFromdatabase && !isFlNotPresent)
                        {
                            isFlNotPresent = true;
                            frmMsgBox.Show("Fl Value for current selection is not available.Application Using defalut Fl value.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                        }
                        else if (_sizingParameters.IsXtFromdatabase && !isFlNotPresent)
                        {
                            isFlNotPresent = true;
                            frmMsgBox.Show("Xt Value for current selection is not available.Application Using defalut Xt value.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                        }
                        // The pressure-drop box is refreshed only when both P1 and P2 are
                        // non-zero. It gets 3 decimals when P1 does not exceed P2 (compared at 4
                        // decimals) and 4 otherwise; for example, P1 10 and P2 12 give "-2".
                        if (_sizingParameters.P1 != 0.0 && _sizingParameters.P2 != 0.0)
                        {
                                if (Math.Round(_sizingParameters.P1, 4) <= Math.Round(_sizingParameters.P2, 4))
                                {
                                    pnlServiceCondition.Controls["txtPressureDrop" + i.ToString()].Text = Math.Round(_sizingParameters.P1 - _sizingParameters.P2, 3).ToString();
                                }
                                else
                                    pnlServiceCondition.Controls["txtPressureDrop" + i.ToString()].Text = Math.Round(_sizingParameters.P1 - _sizingParameters.P2, 4).ToString();
                        }
                        // A negative Lp is raised to 0.1 only when Pv is below P2.
                        if (_sizingParameters.Lp < 0 && _sizingParameters.Pv < _sizingParameters.P2)
                        {
                            _sizingParameters.Lp = 0.1;
                        }
                        // G_CalcType decides which box receives a result from the sizing call: 102
                        // the flow rate, 103 the inlet pressure, DPsizing the outlet pressure.
                        if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == 102)
                        {
                            //txtFlowrate

                            if (_sizingParameters.Q_InStandardUnit == 0.0)
                            {
                                pnlServiceCondition.Controls["txtFlowrate" + i.ToString()].Text = Convert.ToString(Math.Round(_sizingParameters.W, 3));
                            }
                            else
                            {
                                pnlServiceCondition.Controls["txtFlowrate" + i.ToString()].Text = Convert.ToString(Math.Round(_sizingParameters.Q, 3));
                            }
                        }
                        else if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == 103)
                        {
                            //txtInletPressureUnit
                            if (Math.Round(_sizingParameters.P1, 4) <= Math.Round(_sizingParameters.P2, 4))
                            {
                                pnlServiceCondition.Controls["txtInletPressure" + i.ToString()].Text = Math.Round(_sizingParameters.P1, 3).ToString();
                                pnlServiceCondition.Controls["txtPressureDrop" + i.ToString()].Text = Math.Round(_sizingParameters.P1 - _sizingParameters.P2, 3).ToString();
                                SetDesigneShutoffPressTemp();
                            }
                            else
                            {
                                pnlServiceCondition.Controls["txtInletPressure" + i.ToString()].Text = Math.Round(_sizingParameters.P1, 4).ToString();
                                SetDesigneShutoffPressTemp();
                            }
                        }
                        else if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == (int)eCalcType.DPsizing)
                        {
                            //txtOutletPressureUnit
                            if (Math.Round(_sizingParameters.P2, 4) >= Convert.ToDouble(pnlServiceCondition.Controls["txtInletPressure" + i.ToString()].Text))
                            {
                                pnlServiceCondition.Controls["txtOutletPressure" + i.ToString()].Text = string.Empty;
                                pnlServiceCondition.Controls["txtPressureDrop" + i.ToString()].Text = string.Empty;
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
                                pnlServiceCondition.Controls["txtOutletPressure" + i.ToString()].Text = Math.Round(_sizingParameters.P2, 4).ToString();
                            }
                        }
                        if (_sizingParameters.Kc > maxKc)
                        {
                            maxKc = _sizingParameters.Kc;
                        }
                        if (_objunitconv.convertPressureFromBarA(_sizingParameters.DeltaP_InStandardUnit, "psi a") > deltaP)
                        {
                            deltaP = _sizingParameters.DeltaP;
                        }
                        if (_sizingParameters.DeltaP / _sizingParameters.P1_Inpsia > deltaPbyP1)
                        {
                            double deltaPCal =objUnitconv.convertPressureFromBarA(_sizingParameters.DeltaP_InStandardUnit, "psi a");
                            deltaPbyP1 = deltaPCal / _sizingParameters.P1_Inpsia;
                        }
                        // CalculatedCV is a form field that is not reset in this method. It ends
                        // as the largest of its prior value and every condition's Cv; for example,
                        // prior 0 with Cvs 4.2 and 7.9 gives 7.9.
                        if (_sizingParameters.Cv > CalculatedCV)
                        {
                            CalculatedCV = _sizingParameters.Cv;
                        }
                        cavitationIndex = _sizingDataFromDatabase.cvCurveID;
                        err.Append("Set data to Grid \r\n");
                        // Grid values and the database save happen right after each condition's
                        // calculation, while the shared structures still hold that condition's
                        // results and before the next iteration refills them.
                        ValuesToSetInGrid(i);
                        err.Append("Save data to database grid \r\n");
                        SaveGridToDataBase(i);
                    }
                }
                err.Append("bindSizingGridData");
                // The grid is bound once, after all five conditions.
                bindSizingGridData();
                StreamWriter sw = new StreamWriter((clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "")) + "_LiquidCalculation.txt");
                sw.Write(err.ToString());
                sw.Close();
            }
            catch (Exception ex)
            {
                // Controls already updated for earlier conditions keep their new values; nothing
                // is rolled back before the partial log is written.
                frmMsgBox.Show("frmSizingSelection : GetInitialDataCalculationForLiquidCalculation() -" + (ex.Message), frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                try
                {
                    StreamWriter sw = new StreamWriter((clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "")) + "_LiquidCalculation.txt");
                    sw.Write(err.ToString());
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
