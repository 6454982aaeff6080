/*
 * Runs valve sizing for up to five liquid or gas service conditions, and handles the fluid-source
 * and pulp selection controls. Each calculation method reads one condition at a time from
 * name-indexed textboxes in pnlServiceCondition into the shared _sizingParameters,
 * _sizingDataFromUserInput, _sizingDataFromDatabase and _defaultData structures. It then calls the
 * matching SSizing sizing class, writes the solved quantity back into that condition's textbox,
 * fills and saves the grid row, and finally rebinds the grid. A step log is built along the way
 * and written to a text file next to the project file. The checkbox and combo handlers keep the
 * NIST and pulp flags in sync in both static variables and the first row of dtServiceCondition,
 * and they refill the dependent combos.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Input;

using System.IO;

using MelvaRo.Classes;
using SSizing;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : System.Windows.Forms.Form
    {
        # region  -  GasProperty CheckedChanged methods-
        /// <summary>
        /// Get NIST liquid calculation values to Proptype
        /// </summary>
        private void GetNISTForLiquidCalculation(object sender, EventArgs e)
        {

         // Trace log of every step. It is written to "<project path without
         // .ssp>_LiquidCalculation.txt" after the loop, or by the catch block if a step throws, so
         // the file shows how far the run got.
         StringBuilder objStringBuilder = new StringBuilder();
         try
         {
             objStringBuilder.Append("Liquid Calculation" + "\r\n");
             // Replaces the shared warning table, so warnings from an earlier run do not carry
             // into this one.
             melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtWarning = CreateWarningTable();
             string Time = DateTime.Now.ToString();
            
             objStringBuilder.Append("createing object of clsGetObjectsClass " + "\r\n");
             SSizing.clsGetObjectsClass objclscalculation = new SSizing.clsGetObjectsClass();
             objStringBuilder.Append("createing object of Sizing_CalculateThermoDynamicProperties " + "\r\n"); 
             SSizing.Sizing_CalculateThermoDynamicProperties objPI = objclscalculation.clsPvCalculation_Instance();
             objStringBuilder.Append("createing object of Sizing_LiquidSizingCalculations " + "\r\n");
             SSizing.Sizing_LiquidSizingCalculations objLiquidSizing = objclscalculation.clsLiquidSizingCalculations_Instance();
             objStringBuilder.Append("createing object of clsUnitsConversion " + "\r\n");
             SSizing.clsUnitsConversion objUnitConversion = objclscalculation.clsUnitsConversion_Instance();
             
             // Reallocated on every run, with one row for each of the five service conditions
             // handled by the loop below.
             strarrGridvalues = new string[5, 15];

             double MaxKc = 0.0;
             double MaxDeltaP = 0.0;
             double MaxDeltaPByP1 = 0.0;
             double CV1CurveId = 0.0;


             // Conditions are numbered 1 to 5 and picked out by name suffix, e.g. condition 3
             // reads "txtFlowrate3", "txtLiquidGF3" and so on. Each pass starts from cleared data,
             // so no value leaks between conditions.
             for (Byte iLoop = 1; iLoop <= 5; iLoop++)
             {
                 
                 objStringBuilder.Append("Calculation for condition : " + iLoop.ToString() + "\r\n");
                
                 

                 ClearPreviousData();
                 ClearGridColumns(iLoop);

                 // Reset before each condition, so a back-pressure state set by one condition's
                 // calculation does not carry into the next.
                 _sizingParameters.IsBackPressure = false;
                 // A condition with an empty flow rate textbox is skipped entirely, but its
                 // previous data and grid columns have already been cleared above.
                 if (((Control)pnlServiceCondition).Controls["txtFlowrate" + iLoop.ToString()].Text != string.Empty)
                 {
                     objStringBuilder.Append("Set data from user selection " + "\r\n");
                     // Loads the condition's user inputs into the shared structures. The lines
                     // that follow only override fields when their textbox holds something other
                     // than "" or "0.0".
                     SetDataFromUserSelection(iLoop);

                     // Vapour pressure is converted from its own unit into the inlet pressure
                     // unit. If the text is empty or exactly "0.0", whatever value
                     // SetDataFromUserSelection left is kept; text such as "0" is still converted.
                     if (((Control)pnlServiceCondition).Controls["txtVapourPressure" + iLoop.ToString()].Text != "" && ((Control)pnlServiceCondition).Controls["txtVapourPressure" + iLoop.ToString()].Text != "0.0")
                         _sizingParameters.Pv = PressureUnitChange(Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtVapourPressure" + iLoop.ToString()].Text), cboVapourPressUnit.SelectedValue.ToString(), cboInletPressureUnit.SelectedValue.ToString());
                     // Critical pressure follows the same rule as vapour pressure and is converted
                     // from its own unit into the inlet pressure unit.
                     if (((Control)pnlServiceCondition).Controls["txtCriticalPressure" + iLoop.ToString()].Text != "" && ((Control)pnlServiceCondition).Controls["txtCriticalPressure" + iLoop.ToString()].Text != "0.0")
                         _sizingParameters.Pc = PressureUnitChange(Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtCriticalPressure" + iLoop.ToString()].Text), cboCriticalPressUom.SelectedValue.ToString(), cboInletPressureUnit.SelectedValue.ToString());

                     if (((Control)pnlServiceCondition).Controls["txtLiquidGF" + iLoop.ToString()].Text != "" && ((Control)pnlServiceCondition).Controls["txtLiquidGF" + iLoop.ToString()].Text != "0.0")
                         _sizingParameters.Gf = Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtLiquidGF" + iLoop.ToString()].Text);

                     // Viscosity is converted to centipoise only when the specific gravity is also
                     // filled in, because the conversion takes Gf as an input. Without Gf, the
                     // value from SetDataFromUserSelection stays.
                     if (((Control)pnlServiceCondition).Controls["txtViscosity" + iLoop.ToString()].Text != "" && ((Control)pnlServiceCondition).Controls["txtViscosity" + iLoop.ToString()].Text != "0.0")
                     {
                         objStringBuilder.Append("Calculation for Viscosity " + "\r\n");
                         if (((Control)pnlServiceCondition).Controls["txtLiquidGF" + iLoop.ToString()].Text != string.Empty && ((Control)pnlServiceCondition).Controls["txtLiquidGF" + iLoop.ToString()].Text != "0.0")
                         {
                             double Visosity = Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtViscosity" + iLoop.ToString()].Text);
                             double Gf = Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtLiquidGF" + iLoop.ToString()].Text);
                             _sizingParameters.Viscosity = objUnitConversion.convertViscosityToCentipoise(Visosity, cboViscosityUOM.SelectedValue.ToString(), Gf);
                         }
                     }
                     objStringBuilder.Append("Calculation From sizing dll " + "\r\n"); 
                     // Only records in the log whether SSizing.dll is in the startup folder. The
                     // calculation below runs either way.
                     if(File.Exists(Application.StartupPath + "\\SSizing.dll"))
                       objStringBuilder.Append("Sizing dll is Present At " + Application.StartupPath + "\\SSizing.dll\r\n");
                     else
                       objStringBuilder.Append("Sizing dll is Not Present");
                     // All four structures are passed by ref. The results read below (P1, P2, Lp,
                     // W, Q, Kc, Cv, DeltaP and the Fl/Xt flags) come from what this call leaves
                     // in _sizingParameters and _sizingDataFromDatabase.
                     objLiquidSizing.CalculateSizingParameters(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData);
                     objStringBuilder.Append("Calculation from sizing dll completed " + "\r\n");



                     // Fl and Xt share the isFlNotPresent flag, so at most one of the two
                     // default-value messages is shown. Once the flag is set, neither method here
                     // shows either message again, because these methods never clear it.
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
                     // The pressure drop textbox is only filled when both pressures are nonzero.
                     // It is shown with 3 decimals when the rounded P1 does not exceed P2, and
                     // with 4 decimals otherwise, e.g. P1=10, P2=4 gives "6".
                     if (_sizingParameters.P1 != 0 && _sizingParameters.P2 != 0)
                     {
                         if (Math.Round(_sizingParameters.P1, 4) <= Math.Round(_sizingParameters.P2, 4))
                         {
                             ((Control)pnlServiceCondition).Controls["txtPressureDrop" + iLoop.ToString()].Text = Math.Round(_sizingParameters.P1 - _sizingParameters.P2, 3).ToString();
                         }
                         else
                             ((Control)pnlServiceCondition).Controls["txtPressureDrop" + iLoop.ToString()].Text = Math.Round(_sizingParameters.P1 - _sizingParameters.P2, 4).ToString();
                     }

                     // A negative Lp is replaced with 0.1 only when vapour pressure is below the
                     // outlet pressure. A negative Lp with Pv at or above P2 is left as it is.
                     if (_sizingParameters.Lp < 0 && _sizingParameters.Pv < _sizingParameters.P2)
                     {
                         _sizingParameters.Lp = 0.1;
                     }

                     // G_CalcType says which quantity was solved for, and only that quantity's
                     // textbox is overwritten. For flow, the mass flow W is shown when
                     // Q_InStandardUnit is zero, and Q is shown otherwise.
                     if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == (int)e_CalculationTypeIndex.Flow)
                     {
                         if (_sizingParameters.Q_InStandardUnit == 0)
                         {
                             ((Control)pnlServiceCondition).Controls["txtFlowrate" + iLoop.ToString()].Text = Convert.ToString(Math.Round(_sizingParameters.W, 3));
                         }
                         else
                         {
                             ((Control)pnlServiceCondition).Controls["txtFlowrate" + iLoop.ToString()].Text = Convert.ToString(Math.Round(_sizingParameters.Q, 3));
                         }
                     }
                     else
                     {
                         if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == (int)e_CalculationTypeIndex.P1)
                         {
                             if (Math.Round(_sizingParameters.P1, 4) <= Math.Round(_sizingParameters.P2, 4))
                             {
                                 ((Control)pnlServiceCondition).Controls["txtInletPressure" + iLoop.ToString()].Text = Math.Round(_sizingParameters.P1, 3).ToString();
                                 ((Control)pnlServiceCondition).Controls["txtPressureDrop" + iLoop.ToString()].Text = Math.Round(_sizingParameters.P1 - _sizingParameters.P2, 3).ToString();
                                 // Called after the inlet pressure textbox has been updated, so
                                 // the design and shutoff values are set from the solved P1.
                                 SetDesigneShutoffPressTemp();
                             }
                             else
                             {
                                 ((Control)pnlServiceCondition).Controls["txtInletPressure" + iLoop.ToString()].Text = Math.Round(_sizingParameters.P1, 4).ToString();
                                 SetDesigneShutoffPressTemp();
                             }
                         }

                         else if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == (int)e_CalculationTypeIndex.P2)
                         {
                             // For the outlet-pressure case, a solved P2 at or above the inlet
                             // pressure text (e.g. inlet "5", P2 5.2) clears the outlet and drop
                             // boxes and turns the calculate button red. The return then leaves
                             // the method, so later conditions, bindSizingGridData and the log
                             // file write are all skipped.
                             if (Math.Round(_sizingParameters.P2, 4) >= Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtInletPressure" + iLoop.ToString()].Text))
                             {

                                 ((Control)pnlServiceCondition).Controls["txtOutletPressure" + iLoop.ToString()].Text = string.Empty;
                                 ((Control)pnlServiceCondition).Controls["txtPressureDrop" + iLoop.ToString()].Text = string.Empty;
                                 btnCalculate.Text = "";
                                 btnCalculate.VisualStyle = C1.Win.C1Input.VisualStyle.System;
                                 btnCalculate.UseVisualStyleBackColor = false;
                                 btnCalculate.BackColor =Color.Red;
                                 btnCalculate.UseVisualStyleBackColor = false;
                                 btnCalculate.BackColor = Color.Red;
                                 return;
                             }
                             ((Control)pnlServiceCondition).Controls["txtOutletPressure" + iLoop.ToString()].Text = Math.Round(_sizingParameters.P2, 4).ToString();
                         }
                     }
                     if (_sizingParameters.Kc > MaxKc)
                     {
                         MaxKc = _sizingParameters.Kc;
                     }
                     if (_sizingParameters.IsCavitation)
                     {
                         
                     }
                     if (objUnitConversion.convertPressureFromBarA(_sizingParameters.DeltaP_InStandardUnit, "psi a") > MaxDeltaP)
                     {
                         MaxDeltaP = _sizingParameters.DeltaP;

                          
                     }
                     if ((_sizingParameters.DeltaP / _sizingParameters.P1_Inpsia) > MaxDeltaPByP1)
                     {
                         double Dp = objUnitconv.convertPressureFromBarA(_sizingParameters.DeltaP_InStandardUnit, "psi a");
                         MaxDeltaPByP1 = Dp / _sizingParameters.P1_Inpsia;

                     }
                    
                     // CalculatedCV is a form field that keeps the largest Cv across the
                     // conditions. These methods never reset it, so it also holds values from
                     // earlier runs.
                     if (_sizingParameters.Cv > CalculatedCV)
                     {
                         CalculatedCV = _sizingParameters.Cv;
                     }
                     // Overwritten for each condition, so after the loop it holds the curve ID
                     // from the last condition that was calculated.
                     CV1CurveId = _sizingDataFromDatabase.cvCurveID;
                   
                     objStringBuilder.Append("Set data to Grid " + "\r\n");
                     // The grid row is filled and then saved for each condition in turn.
                     // SaveGridToDataBase relies on what ValuesToSetInGrid has just stored for
                     // that condition.
                     ValuesToSetInGrid(iLoop);
                     objStringBuilder.Append("Save data to database grid " + "\r\n");
                     SaveGridToDataBase(iLoop);
                 }
             }
             objStringBuilder.Append("bindSizingGridData" );
             // Rebinds the grid once, after all conditions have been calculated and saved.
             bindSizingGridData();

             // The file name is the project path with ".ssp" removed plus a suffix, e.g.
             // "D:\Jobs\Plant1.ssp" becomes "D:\Jobs\Plant1_LiquidCalculation.txt". Any earlier
             // log is overwritten.
             StreamWriter objFile1 = new StreamWriter(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "_LiquidCalculation.txt");
             objFile1.Write(objStringBuilder.ToString());
             objFile1.Close();
         }
            catch (Exception ex)
         {
             // The user sees the exception message first. The partial log is then written so the
             // last logged step shows where the failure happened, and I/O or access errors while
             // writing it are silently dropped.
             frmMsgBox.Show("frmSizingSelection : GetInitialDataCalculationForLiquidCalculation() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
             try
             {
                 using (StreamWriter objFile = new StreamWriter(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "_LiquidCalculation.txt"))
                 {
                     objFile.Write(objStringBuilder.ToString());
                 }
             }
             catch (IOException)
             {
             }
             catch (UnauthorizedAccessException)
             {
             }
         }
         
        }
        


        /// <summary>
        /// GetNISTForGasCalculation to Proptype
        /// </summary>
        private void GetNISTForGasCalculation(object sender, EventArgs e)
        {

            // Same trace-log approach as the liquid method, written to "_GasCalculation.txt". Here
            // the file is rewritten after each condition, not once at the end.
            StringBuilder objStringBuilder = new StringBuilder();
            objStringBuilder.Append("Gas-Sizing" + "\r\n");
            objStringBuilder.Append("" + "\r\n");


            // Reset before the try block, so the warning table is fresh even if an early step
            // throws.
            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtWarning = CreateWarningTable();
           
            try
            {
                strarrGridvalues = new string[5, 15];
                string Time = DateTime.Now.ToString();
                SSizing.clsGetObjectsClass objclscalculation = new SSizing.clsGetObjectsClass();
                objStringBuilder.Append("create object of Sizing_CalculateThermoDynamicProperties" + "\r\n");
                SSizing.Sizing_CalculateThermoDynamicProperties objPI = objclscalculation.clsPvCalculation_Instance();
                objStringBuilder.Append("create object of Sizing_GasSizingCalculations" + "\r\n");
                SSizing.Sizing_GasSizingCalculations objGasSizingCalculations = objclscalculation.clsGasSizingCalculations_Instance();
                double MaxKc = 0.0;
                double MaxDeltaP = 0.0;
                double MaxDeltaPByP1 = 0.0;
                double CV1CurveId = 0.0;

                objStringBuilder.Append("" + "\r\n");
                // Without a selected flow rate unit, no condition is calculated and only a bare
                // error message box appears.
                if (cboFlowRateUnit.SelectedValue != null)
                {


                    // Handles the same five name-suffixed conditions as the liquid method,
                    // skipping any condition whose flow rate textbox is empty.
                    for (Byte iLoop = 1; iLoop <= 5; iLoop++)
                    {
                        objStringBuilder.Append("Calculation For Condition:-" + iLoop.ToString() + "\r\n");

                        ClearPreviousData();
                        // Copied from the checkbox for each condition, because ClearPreviousData
                        // runs just before it.
                        _sizingDataFromUserInput.isRevisedNoiseCalculation = chkRevisedNoiseCalc.Checked;
                        _sizingParameters.IsBackPressure = false;

                        if (((Control)pnlServiceCondition).Controls["txtFlowrate" + iLoop.ToString()].Text != string.Empty)
                        {
                            SetDataFromUserSelection(iLoop);
                            objStringBuilder.Append("Gas Property set for molecular weight"+ "\r\n");
                            #region  "Gas Property set for molecular weight"
                            // For gas, the textboxes named for liquid properties carry gas
                            // properties instead. txtViscosity holds Z, txtCriticalPressure holds
                            // Mw, specific gravity or density, and txtVapourPressure holds k. The
                            // Is...Avail flags tell the sizing code which of the three property
                            // forms was supplied.
                            if (cboFluidType.Text == "Gas")
                            {
                                // Index 0 means molecular weight is given, index 1 means specific
                                // gravity, and index 2 means density. Any other index leaves the
                                // flags and values from SetDataFromUserSelection in place.
                                if (cboGasProperty.SelectedIndex == 0)
                                {
                                    _sizingParameters.IsMolecularWeightAvail = true;
                                    _sizingParameters.IsSpecificGravityAvail = false;
                                    _sizingParameters.IsDensityAvail = false;

                                    _sizingParameters.Z = Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtViscosity" + iLoop.ToString()].Text);//Compressibility
                                    _sizingParameters.Mw = Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtCriticalPressure" + iLoop.ToString()].Text);//Molecular weight of fluid
                                    _sizingParameters.k = Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtVapourPressure" + iLoop.ToString()].Text); //Specific Heat Ratio
                                }
                                else if (cboGasProperty.SelectedIndex == 1)
                                {
                                    _sizingParameters.IsMolecularWeightAvail = false;
                                    _sizingParameters.IsSpecificGravityAvail = true;
                                    _sizingParameters.IsDensityAvail = false;

                                    _sizingParameters.Gg = Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtCriticalPressure" + iLoop.ToString()].Text); //Specific gravity of gas
                                    _sizingParameters.k = Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtVapourPressure" + iLoop.ToString()].Text);//Specific Heat Ratio
                                    _sizingParameters.Z = Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtViscosity" + iLoop.ToString()].Text);//Compressibility

                                }
                                else if (cboGasProperty.SelectedIndex == 2)
                                {
                                    _sizingParameters.IsMolecularWeightAvail = false;
                                    _sizingParameters.IsSpecificGravityAvail = false;
                                    _sizingParameters.IsDensityAvail = true;

                                    // Any density unit other than "kg/m³" is treated as lb/ft³ and
                                    // converted. A kg/m³ value is used as entered.
                                    if (cbodensityuom.Text != "kg/m³")
                                        _sizingParameters.rho1 = objUnitconv.convertDensityToKg3H(Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtCriticalPressure" + iLoop.ToString()].Text), "lb/ft³");
                                    else
                                        _sizingParameters.rho1 = Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtCriticalPressure" + iLoop.ToString()].Text);
                                   

                                    _sizingParameters.k = Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtVapourPressure" + iLoop.ToString()].Text);//Specific Heat Ratio
                                }
                            }
                            #endregion "Gas Property set for molecular weight"



                            if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType == "Flow")
                            {
                                _sizingParameters.Cv = Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtFlowrate" + iLoop.ToString()].Text);//Volumetric Flow
                            }
                            else if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType == "P1")
                            {
                                _sizingParameters.Cv = Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtInletPressure" + iLoop.ToString()].Text);
                            }
                            else if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType == "P2")
                            {
                                _sizingParameters.Cv = Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtOutletPressure" + iLoop.ToString()].Text);
                            }
                          
                            if (_sizingParameters.Mw != 0)
                            {
                                _sizingParameters.Gg = _sizingParameters.Mw;
                                _sizingParameters.rho = _sizingParameters.Mw;
                            }

                            // P2 is written before the calculation with 3 decimals, and again
                            // after it with 4 decimals, so the final outlet text reflects the
                            // post-calculation P2.
                            if (_sizingParameters.P2 != 0)
                            {
                                ((Control)pnlServiceCondition).Controls["txtOutletPressure" + iLoop.ToString()].Text = Math.Round(_sizingParameters.P2, 3).ToString();
                            }
                            
                            objStringBuilder.Append("Calculation  from sizing dll " + "\r\n");
                            if (File.Exists(Application.StartupPath + "\\SSizing.dll"))
                                objStringBuilder.Append("Sizing dll is Present At " + Application.StartupPath + "\\SSizing.dll\r\n");
                            else
                                objStringBuilder.Append("Sizing dll is Not Present");
                            // Same ref-passing contract as the liquid call, plus an extra false
                            // argument. The results below are read from _sizingParameters after it
                            // returns.
                            objGasSizingCalculations.CalculateSizingParameters(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData, false);
                            objStringBuilder.Append("Calculation from Sizing dll Completed " + "\r\n");

                            // Uses the shared one-time flag like the liquid method, but here Xt is
                            // checked before Fl, so when both fall back to defaults, the Xt
                            // message is the one shown.
                            if (_sizingParameters.IsXtFromdatabase && !isFlNotPresent)
                            {
                                isFlNotPresent = true;
                                frmMsgBox.Show("Xt Value for current selection is not available.Application Using defalut Xt value.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);

                            }
                            else if (_sizingParameters.IsFlFromdatabase && !isFlNotPresent)
                            {
                                isFlNotPresent = true;
                                frmMsgBox.Show("Fl Value for current selection is not available.Application Using defalut Fl value.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                            }
                            if (_sizingParameters.P2 != 0)
                                ((Control)pnlServiceCondition).Controls["txtOutletPressure" + iLoop.ToString()].Text = Math.Round(_sizingParameters.P2, 4).ToString();

                            // Same rounding rule as the liquid method: 3 decimals when the rounded
                            // P1 does not exceed P2, and 4 decimals otherwise.
                            if (_sizingParameters.P1 != 0 && _sizingParameters.P2 != 0)
                            {
                                if (Math.Round(_sizingParameters.P1, 4) <= Math.Round(_sizingParameters.P2, 4))
                                    ((Control)pnlServiceCondition).Controls["txtPressureDrop" + iLoop.ToString()].Text = Math.Round(_sizingParameters.P1 - _sizingParameters.P2, 3).ToString();
                                else
                                    ((Control)pnlServiceCondition).Controls["txtPressureDrop" + iLoop.ToString()].Text = Math.Round(_sizingParameters.P1 - _sizingParameters.P2, 4).ToString();

                            }                           

                            // Writes back only the quantity that was solved for. Flow shows W when
                            // Q_InStandardUnit is zero and Q otherwise, matching the liquid
                            // method.
                            if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == (int)e_CalculationTypeIndex.Flow)
                            {
                                if (_sizingParameters.Q_InStandardUnit == 0)
                                {
                                    ((Control)pnlServiceCondition).Controls["txtFlowrate" + iLoop.ToString()].Text = Math.Round(_sizingParameters.W, 3).ToString();
                                }
                                else
                                {
                                    ((Control)pnlServiceCondition).Controls["txtFlowrate" + iLoop.ToString()].Text = Math.Round(_sizingParameters.Q, 3).ToString();
                                }
                            }
                               
                            else
                            {
                                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == (int)e_CalculationTypeIndex.P1)
                                {
                                    if (Math.Round(_sizingParameters.P1, 4) <= Math.Round(_sizingParameters.P2, 4))
                                    {
                                        ((Control)pnlServiceCondition).Controls["txtInletPressure" + iLoop.ToString()].Text = Math.Round(_sizingParameters.P1, 3).ToString();
                                        // The design and shutoff values are set right after the
                                        // solved inlet pressure is written, before the pressure
                                        // drop box is filled.
                                        SetDesigneShutoffPressTemp();
                                        ((Control)pnlServiceCondition).Controls["txtPressureDrop" + iLoop.ToString()].Text = Math.Round(_sizingParameters.P1 - _sizingParameters.P2, 3).ToString();
                                    }
                                    else
                                    {
                                        ((Control)pnlServiceCondition).Controls["txtInletPressure" + iLoop.ToString()].Text = Math.Round(_sizingParameters.P1, 4).ToString();
                                        SetDesigneShutoffPressTemp();
                                    }
                                }
                                else if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == (int)e_CalculationTypeIndex.P2)
                                {
                                    // Same guard as the liquid method. A solved P2 at or above the
                                    // inlet text clears the boxes, turns the button red and
                                    // returns, which skips the remaining conditions and the final
                                    // grid rebind. The log written after the previous condition is
                                    // kept.
                                    if (Math.Round(_sizingParameters.P2, 4) >= Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtInletPressure" + iLoop.ToString()].Text))
                                    {
                                        ((Control)pnlServiceCondition).Controls["txtOutletPressure" + iLoop.ToString()].Text = string.Empty;
                                        ((Control)pnlServiceCondition).Controls["txtPressureDrop" + iLoop.ToString()].Text = string.Empty;
                                        btnCalculate.VisualStyle = C1.Win.C1Input.VisualStyle.System;
                                        btnCalculate.UseVisualStyleBackColor = false;
                                        btnCalculate.BackColor = Color.Red;
                                        btnCalculate.UseVisualStyleBackColor = false;
                                        btnCalculate.BackColor = Color.Red;
                                        return;
                                    }
                                    ((Control)pnlServiceCondition).Controls["txtOutletPressure" + iLoop.ToString()].Text = Math.Round(_sizingParameters.P2, 4).ToString();

                                }
                            }

                            if (_sizingParameters.Kc > MaxKc)
                            {
                                MaxKc = _sizingParameters.Kc;
                            }

                            if (objUnitconv.convertPressureFromBarA(_sizingParameters.DeltaP_InStandardUnit, "psi a") > MaxDeltaP)
                            {
                                MaxDeltaP = _sizingParameters.DeltaP;
                                
                               
                            }
                            if ((_sizingParameters.DeltaP / _sizingParameters.P1_Inpsia) > MaxDeltaPByP1)
                            {
                                double Dp = objUnitconv.convertPressureFromBarA(_sizingParameters.DeltaP_InStandardUnit, "psi a");                               
                                MaxDeltaPByP1 = Dp / _sizingParameters.P1_Inpsia;
                            }

                            if (_sizingParameters.Cv > CalculatedCV)
                            {
                                CalculatedCV = _sizingParameters.Cv;
                            }
                            CV1CurveId = _sizingDataFromDatabase.cvCurveID;
                            objStringBuilder.Append("Calculated values set to grid " + "\r\n");
                            // The grid row is filled, then saved, for each condition, before the
                            // log file is rewritten.
                            ValuesToSetInGrid(iLoop);
                            objStringBuilder.Append("Calculated values set to database " + "\r\n");
                            SaveGridToDataBase(iLoop);

                            try
                            {
                                // Rewritten after each condition with the text gathered so far, so
                                // the file always covers every condition completed up to that
                                // point.
                                StreamWriter objFile = new StreamWriter(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "_GasCalculation.txt");
                                objFile.Write(objStringBuilder.ToString());
                                objFile.Close();
                            }
                            catch
                            {
                                // If the first write throws, the same write is tried once more. An
                                // exception from this second attempt goes to the outer catch.
                                StreamWriter objFile = new StreamWriter(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "_GasCalculation.txt");
                                objFile.Write(objStringBuilder.ToString());
                                objFile.Close();
                            }
                        }

                    }
                    // Rebinds the grid once, after the loop, and only when the flow rate unit was
                    // selected.
                    bindSizingGridData();
                }
                else
                    MessageBox.Show(" Error:");
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmSizingSelection : GetInitialDataForGasCalculation() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                try
                {
                    using (StreamWriter objFile = new StreamWriter(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "_GasCalculation.txt"))
                    {
                        // Unlike the liquid method, the gas log also records the exception message
                        // after the steps reached.
                        objStringBuilder.Append("Exception :" + "\r\n");
                        objStringBuilder.Append(ex.Message + "\r\n");
                        objFile.Write(objStringBuilder.ToString());
                    }
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
        #endregion -  GasProperty CheckedChanged methods-


    #region -Code for Main NIST button Check event-
        /// <summary>
        /// CheackBox chkUseNISTFluid_CheckedChanged event for selection of NIST or not.
        /// </summary>
        private void chkUseNISTFluid_CheckedChanged(object sender, EventArgs e)
        {
            // Any exception is caught and rethrown to the caller of this event handler.
            try
            {
                // While saved data is loading, the grid's database values are kept. Otherwise any
                // change to the NIST choice clears them, because the earlier results no longer
                // match the fluid source.
                if (!IsDataLoading)
                {
                    ClearDatabasevalueOfGrid();
                }
                if (chkUseNISTFluid.Checked)
                {
                    // Pulp is turned off in both branches. In Windows Forms, changing Checked
                    // raises chkPulp_CheckedChanged, which disables and empties the pulp combos if
                    // the box was checked.
                    chkPulp.Checked = false;
                    melvoLin.clmelvoLinVeriables.bISNISTChecked = true;
                    // The flag is written only when dtServiceCondition has this column. Rows[0]
                    // must exist when it does, since the flag is kept on the first row.
                    if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Contains("IsNISTFluidChecked"))
                    {
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsNISTFluidChecked"] = true; 
                    }
                    // Fills the fluid type combo with the NIST list, then fills the fluid names
                    // for the selected type, but only if a type is selected and the combo has a
                    // ValueMember.
                    clsObjectClass.objclsSizingSelection.PopNISTFluidType(ref cboFluidType);
                    if (cboFluidType.SelectedValue != null && cboFluidType.ValueMember != "")
                        clsObjectClass.objclsSizingSelection.PopNISTFluidList(Convert.ToInt32(cboFluidType.SelectedValue), ref cboFluidName);

                }
                else
                {
                    chkPulp.Checked = false;
                    melvoLin.clmelvoLinVeriables.bISNISTChecked = false;
                    if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Contains("IsNISTFluidChecked"))
                    {
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsNISTFluidChecked"] = false;
                    }
                    // Clearing DataSource first drops the NIST binding before the standard fluid
                    // types are bound.
                    cboFluidType.DataSource = null;
                    clsObjectClass.objclsSizingSelection.PopFluidType(ref cboFluidType);
                    if (cboFluidType.SelectedValue != null && cboFluidType.ValueMember != "")
                        clsObjectClass.objclsSizingSelection.PopFluidList(Convert.ToInt32(cboFluidType.SelectedValue), ref cboFluidName);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion -Code for Main NIST button Check event-


        #region _Methods for Paper Grid type
        /// <summary>
        /// Ignored while data is loading. Otherwise the consistency list is refilled for the new
        /// pulp type and the pulp type ID is stored under PulpTypeID.
        /// </summary>
        private void cmbPulpType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsDataLoading)
            {
                if (cmbPulpType.SelectedValue != null && cmbPulpType.ValueMember != "")
                    clsObjectClass.objclsSizingSelection.FillConsisFactorType(Convert.ToInt32(cmbPulpType.SelectedValue), ref cmbConsistency);
                string ColName = "PulpTypeID";
                if (cmbPulpType.SelectedValue != null)
                {

                    SaveServiceAttributes(ref cmbPulpType, ColName);
                }

            }
            

        }

        /// <summary>
        /// Ignored while data is loading. Otherwise the selected consistency is stored under the
        /// ConsistencyID column.
        /// </summary>
        private void cmbConsistency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsDataLoading)
            {
                string ColName = "ConsistencyID";
                if (cmbConsistency.SelectedValue != null)
                {
                    SaveServiceAttributes(ref cmbConsistency, ColName);
                }
            }
        }

        /// <summary>
        /// Any exception is caught and rethrown to the caller of this event handler.
        /// </summary>
        private void chkPulp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Recalculation runs only outside data loading, when bRecalculate is set and
                // objMDIMain.bIsFromOpeningUom is false. The grid is refilled and its database
                // values cleared only if IsGridFill is set.
                if (!IsDataLoading)
                {
                    if (bRecalculate)
                    {
                        if (bRecalculate && !MelvaRo.Classes.clsObjectClass.objMDIMain.bIsFromOpeningUom)
                        {
                            ReCalculate(true);
                            if (IsGridFill)
                            {
                                FillSizingGrid();
                                ClearDatabasevalueOfGrid();
                            }
                        }
                    }
                }
                // Checking pulp enables both combos, sets the static flag and the
                // dtServiceCondition first-row flag if that column exists, loads the pulp types,
                // and then loads the consistency list for the selected type.
                if (chkPulp.Checked)
                {

                    cmbPulpType.Enabled = true;

                    cmbConsistency.Enabled = true;
                    melvoLin.clmelvoLinVeriables.bISPulpChecked = true;
                    if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Contains("IsPulpChecked"))
                    {
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsPulpChecked"] = true;
                    }
                    clsObjectClass.objclsSizingSelection.FillPulpType(ref cmbPulpType);
                    if (cmbPulpType.SelectedValue != null && cmbPulpType.ValueMember != "")
                        clsObjectClass.objclsSizingSelection.FillConsisFactorType(Convert.ToInt32(cmbPulpType.SelectedValue), ref cmbConsistency);

                }
                else
                {
                    // Unchecking pulp clears both flags and unbinds and disables both combos, so
                    // stale pulp and consistency choices cannot stay selected.
                    melvoLin.clmelvoLinVeriables.bISPulpChecked = false;
                    if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Contains("IsPulpChecked"))
                    {
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsPulpChecked"] = false;
                    }
                    cmbPulpType.DataSource = null;

                    cmbConsistency.Enabled = false;
                    cmbConsistency.DataSource = null;

                    cmbPulpType.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Function to calculate correction factor for paper grid
        /// </summary>
        /// <param name="consistency"></param>
        /// <param name="diffPress"></param>
        /// <returns></returns>
        public double InterPolatePulpFactor(int consistency, double diffPress)
        {
            // Returns 0.0 when no correction factor row is found. Any exception is rethrown to the
            // caller.
            DataTable dtCorrectionFactor = new DataTable();

            double diffPresslow = 0.0;
            double diffPressUp = 0.0;
            double CorrectionFactorlow = 0.0;
            double CorrectionFactorUp = 0.0;
            double CorrectionFactor = 0.0;
            try
            {
                // Converts diffPress from the inlet pressure unit to psi before the lookup, based
                // on the unit code. "Atm" and codes ending in "a" go to "psi a", and codes ending
                // in "g" go to "psi g", each rounded to whole psi; e.g. "bar g" ends in "g". Any
                // other code uses ConvertPressureToPSIG without rounding.
                if (cboInletPressureUnit.SelectedValue != null)
                {
                   
                    string Pressure = cboInletPressureUnit.SelectedValue.ToString();
                    string PressureType = Pressure.Substring(Pressure.Length - 1);
                    if (Pressure == "Atm")
                    {
                        diffPress = objUnitconv.convertPressure(diffPress, cboInletPressureUnit.SelectedValue.ToString(), "psi a");
                        diffPress = Math.Round(diffPress, 0);
                        
                        
                    }
                    else if (PressureType == "g")
                    {
                        diffPress = objUnitconv.convertPressure(diffPress, cboInletPressureUnit.SelectedValue.ToString(), "psi g");
                        diffPress = Math.Round(diffPress, 0);
                       
                       
                    }
                    else if (PressureType == "a")
                    {
                        diffPress = objUnitconv.convertPressure(diffPress, cboInletPressureUnit.SelectedValue.ToString(), "psi a");
                        diffPress = Math.Round(diffPress, 0);
                    }
                    else
                    {
                         diffPress = objclsUnitConversions.ConvertPressureToPSIG(diffPress, cboInletPressureUnit.SelectedValue.ToString());
                    }
                }

                // The lookup uses the pulp type ID, the converted pressure drop and
                // cmbConsistency.Text read as an integer. A non-numeric consistency text throws,
                // and the exception is passed on to the caller.
                dtCorrectionFactor = clsSizingSelection.PopCorrecFactorFromDBForPulp(Convert.ToInt32(cmbPulpType.SelectedValue), diffPress, Convert.ToInt32(cmbConsistency.Text));
                // With a single row, that row's CorrectionFactor is returned as stored, without
                // rounding.
                if (dtCorrectionFactor != null && dtCorrectionFactor.Rows.Count > 0)
                {
                    CorrectionFactor = Convert.ToDouble(dtCorrectionFactor.Rows[0]["CorrectionFactor"]);
                }
                SSizing.Sizing_GetDataFromDatabase objclsCalc = new SSizing.Sizing_GetDataFromDatabase();
                // With two or more rows, the first two rows are taken as the lower and upper
                // points. Their PressureDrop and CorrectionFactor values, together with diffPress,
                // go to Interpolate, and the result is rounded to 3 decimals.
                if (dtCorrectionFactor != null && dtCorrectionFactor.Rows.Count > 1)
                {
                    diffPresslow = Convert.ToDouble(dtCorrectionFactor.Rows[0]["PressureDrop"]);
                    diffPressUp = Convert.ToDouble(dtCorrectionFactor.Rows[1]["PressureDrop"]);
                    CorrectionFactorlow = Convert.ToDouble(dtCorrectionFactor.Rows[0]["CorrectionFactor"]);
                    CorrectionFactorUp = Convert.ToDouble(dtCorrectionFactor.Rows[1]["CorrectionFactor"]);
                    CorrectionFactor = objclsCalc.Interpolate(diffPress, diffPresslow, diffPressUp, CorrectionFactorlow, CorrectionFactorUp, ref CorrectionFactor);
                    CorrectionFactor = Math.Round(CorrectionFactor, 3);
                }

                objclsCalc = null;
                // The result is also kept as text in strGetPressureLimit for other members of the
                // form.
                strGetPressureLimit = Convert.ToString(CorrectionFactor);
            }
            catch (Exception)
            {
                throw;
            }
            return CorrectionFactor;
        }

        /// <summary>
        /// Ignored while data is loading. Otherwise it runs the same recalculation gate as
        /// chkPulp_CheckedChanged, then stores the pulp type ID, so a selection change can save
        /// PulpTypeID through both this handler and the SelectedIndexChanged handler.
        /// </summary>
        private void cmbPulpType_TextChanged(object sender, EventArgs e)
        {
            if (!IsDataLoading)
            {
                if (bRecalculate)
                {
                    if (bRecalculate && !MelvaRo.Classes.clsObjectClass.objMDIMain.bIsFromOpeningUom)
                    {
                        ReCalculate(true);
                        if (IsGridFill)
                        {
                            FillSizingGrid();
                            ClearDatabasevalueOfGrid();
                        }
                    }
                }
                string ColName = "PulpTypeID";
                if (cmbPulpType.SelectedValue != null)
                {
                    SaveServiceAttributes(ref cmbPulpType, ColName);
                }
            }
        }

        #endregion methods for paper grid type
    }
}
