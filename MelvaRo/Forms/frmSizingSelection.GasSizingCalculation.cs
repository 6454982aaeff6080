/*
 * Clears the service-condition inputs, rebuilds the result grid, and runs gas and two-phase gas
 * sizing for up to five service conditions. Each calculation loops over conditions 1 to 5 and
 * skips any whose flow-rate box is empty. For each remaining condition it reads that condition's
 * panel text boxes into the shared _sizingParameters and related structures. It then passes them
 * by ref to the SSizing gas routine and writes derived pressures and flows back to the panel. The
 * gas path pushes each condition's results to the grid and database, while the two-phase path
 * keeps per-condition Cv, Xt and steam properties in shared static arrays. Both keep a step log
 * that is rewritten to a text file beside the project file after each condition.
 */
#region "Imports..."
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using MelvaRo.Classes;
using melvoLin;
using C1.Win.C1Input;
using C1.Win.C1TrueDBGrid;
using static SSizing.Sizing_DataStructures;
using System.Data;
using System.CodeDom.Compiler;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;
using System.Web.UI;
using OVT.CustomControls;
using System.Security.Cryptography;
#endregion

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        #region "Clear All Controls..."
        /// <summary>
        /// Clear int needed controls in the Service Condition
        /// </summary> 
        public void ClearServiceConditionTxtBx()
        {
            // For every prefix in sPrefix, the five boxes named prefix plus 1 to 5 are emptied,
            // one per service condition. If a named control is missing from pnlServiceCondition,
            // the indexer gives null and setting Text throws. The catch then reports it, and any
            // prefixes after that one stay uncleared.
            try
            {
                for (byte i = 0; i < sPrefix.Length; i++)
                {
                    for (byte j = 1; j <= 5; j++)
                    {
                        // DoEvents before and after each box lets the form process pending
                        // messages and repaint while the boxes are cleared one by one.
                        Application.DoEvents();
                        // The name is the prefix followed by the condition number, so a prefix p
                        // with j = 3 looks up the control "p3".
                        TextBox t = (TextBox)pnlServiceCondition.Controls[sPrefix[i] + j];
                        t.Text = "";
                        t = null;
                        Application.DoEvents();
                    }
                }
                // With every input cleared, the warning button goes back to its plain caption and
                // is disabled.
                btnWarning.Text = "Warning";
                btnWarning.Enabled = false;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmSizingSelection : ClearServiceConditionTxtBx() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        /// <summary>
        /// Builds a fresh four-column table for the sizing grid and binds a copy of it. It clears
        /// saved warnings and the sizing table, then runs ReCalculate with the current bRecalculate
        /// flag. Afterward it resets the grid-fill and calculate flags and zeroes the five custom
        /// Fl/Xt values. The savage-message label is hidden at the end whether or not an error
        /// occurred.
        /// </summary>
        public void FillSizingGrid()
        {

            try
            {

                DataTable dt = new DataTable();

                DataRow dr;

                string strHide = "";

                string strHidePosition = "";

                string strColumnWidth = "";

                // One column per displayed condition, in the order Max, Norm, Min, Cond4.
                dt.Columns.Add("Max");
                dt.Columns.Add("Norm");
                dt.Columns.Add("Min");
                dt.Columns.Add("Cond4");

                // The first row takes row 0 of conditions 1 to 4 from strarrGridvalues. When the
                // service conditions are flagged as clear, a blank row takes its place so the row
                // count stays the same.
                if (!isServiceConditionClear)
                    dt.Rows.Add(strarrGridvalues[0, 0], strarrGridvalues[1, 0], strarrGridvalues[2, 0], strarrGridvalues[3, 0]);
                else
                {
                    dr = dt.NewRow();
                    dt.Rows.Add(dr);
                }
                // Seven blank rows follow the first row, giving eight rows so far.
                dr = dt.NewRow();
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dt.Rows.Add(dr);
                dr = dt.NewRow();
                dt.Rows.Add(dr);

                // Every fluid type except Steam gets one more blank row, so Steam ends with 8 rows
                // and, for example, Gas ends with 9.
                if (cboFluidType.Text != "Steam")
                {
                    dr = dt.NewRow();
                    dt.Rows.Add(dr);
                }

                // These three comma-separated strings are handed unchanged to objTDB.setXArrayTdb
                // together with the grid.
                strHide = "Max,Norm,Min,Cond4,Cond5";

                strHidePosition = "6,6,6,6";

                strColumnWidth = "10,10,10,10";

                // The grid is unbound first and then bound to a copy of dt, so dt can be cleared
                // and disposed below without emptying what the grid shows.
                grdSizing.DataSource = null;

                grdSizing.DataSource = dt.Copy();


                // The first four display columns cannot be resized by the user. FetchStyle makes
                // the C1 grid raise its cell-style fetch event for these columns, so their look
                // can be set per cell.
                grdSizing.Splits[0].DisplayColumns[0].AllowSizing = false;
                grdSizing.Splits[0].DisplayColumns[1].AllowSizing = false;
                grdSizing.Splits[0].DisplayColumns[2].AllowSizing = false;
                grdSizing.Splits[0].DisplayColumns[3].AllowSizing = false;
                grdSizing.Splits[0].DisplayColumns[0].FetchStyle = true;
                grdSizing.Splits[0].DisplayColumns[1].FetchStyle = true;
                grdSizing.Splits[0].DisplayColumns[2].FetchStyle = true;
                grdSizing.Splits[0].DisplayColumns[3].FetchStyle = true;

                // This runs after binding because it works on the grid's columns as they stand
                // after the new table is bound.
                objTDB.setXArrayTdb(grdSizing, strHide, strHidePosition, strColumnWidth);

                grdSizing.RowHeight = 17;
                dr = null;
                // Saved warnings and dtSizing are dropped before ReCalculate, so the recalculation
                // starts without them.
                dtWarningSaved.Clear();
                dt.Clear();
                dt.Dispose();
                dt = null;
                dtSizing = null;
                // This passes the current value of bRecalculate straight through; both branches
                // call the same method.
                if (bRecalculate)
                    ReCalculate(true);
                else
                    ReCalculate(false);
                // After recalculation, the five custom Fl/Xt values are zeroed. The gas
                // calculation then applies no custom Xt to any condition until these fields are
                // set again, because a zero value counts as "not set" there.
                IsGridFill = false;
                ValveConfigStore.Instance().IsCalculate = false;
                Fl_Xt1 = 0;
                Fl_Xt2 = 0;
                Fl_Xt3 = 0;
                Fl_Xt4 = 0;
                Fl_Xt5 = 0;
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmSizingSelection : FillSizingGrid() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // This runs after the try/catch, so the label is hidden and emptied even when filling
            // the grid failed.
            lblSevegeMessage.Visible = false;
            lblSevegeMessage.Text = "";
        }

        #region "Calculation functions..."

        /// <summary>
        /// Runs gas sizing for each filled service condition in turn, from 1 to 5. For each one it
        /// loads the inputs, calls the SSizing gas routine, writes results back to the panel,
        /// tracks running maxima, fills the grid and database for that condition, and rewrites the
        /// log file. After the loop it binds the grid once. A DPsizing result whose outlet pressure
        /// is not below the inlet stops the whole run early.
        /// </summary>
        private void GetInitialDataForGasCalculation(object sender, EventArgs e)
        {
            // The log collects the steps for all conditions in order. Each write puts the whole
            // log so far into the file, so the file shows progress up to the last finished
            // condition.
            StringBuilder sbCal = new StringBuilder();
            sbCal.Append("Gas-Sizing" + "\r\n");
            sbCal.Append("\r\n");
            // A new warning table replaces the shared one before any condition runs. This line
            // sits outside the try, so a failure here is not caught by this method.
            clmelvoLinVeriables.objclmelvoLinVariables.dtWarning = CreateWarningTable();
            try
            {

                // Results are reset to a blank array of 5 conditions by 15 values before sizing
                // starts.
                strarrGridvalues = new string[5, 15];

                string sStartTime = System.DateTime.Now.ToString();

                SSizing.clsGetObjectsClass _clsGetObjectsClass = new SSizing.clsGetObjectsClass();

                sbCal.Append("create object of Sizing_CalculateThermoDynamicProperties\r\n");
                SSizing.Sizing_CalculateThermoDynamicProperties _clsThDynamciProperties = _clsGetObjectsClass.clsPvCalculation_Instance();

                sbCal.Append("create object of Sizing_GasSizingCalculations\r\n");
                SSizing.Sizing_GasSizingCalculations _clsGasSizingCalculations = _clsGetObjectsClass.clsGasSizingCalculations_Instance();

                // These start at zero, so the first condition with a positive value sets each one;
                // dSplCVTable simply keeps the last condition's curve id.
                double dKc = 0;
                double dDeltaP = 0;
                double dDeltaPOverP1 = 0;
                double dSplCVTable = 0;

                sbCal.Append("\r\n");
                // Nothing is calculated until a flow-rate unit is selected; otherwise only an
                // error box is shown.
                if (cboFlowRateUnit.SelectedValue != null)
                {
                    // Calculation Start for Five Service Condition....
                    for (byte iIndex = 1; iIndex <= 5; iIndex++)
                    {
                        sbCal.Append("Calculation For Condition:-" + iIndex.ToString() + "\r\n");
                        // Previous data is cleared and the per-condition flags are set at the
                        // start of every condition, before any of that condition's input is read.
                        ClearPreviousData();
                        _sizingDataFromUserInput.isRevisedNoiseCalculation = chkRevisedNoiseCalc.Checked;
                        _sizingParameters.IsBackPressure = false;

                        // A condition with an empty flow-rate box is skipped entirely: it is not
                        // calculated, logged, put in the grid or saved. For example, with only
                        // boxes 1 and 2 filled, conditions 3 to 5 are skipped.
                        if (pnlServiceCondition.Controls["txtFlowrate" + iIndex.ToString()].Text != string.Empty)
                        {
                            SetDataFromUserSelection(iIndex);
                            // The five custom values are indexed by iIndex - 1, so condition 2
                            // uses Fl_Xt2. A custom Xt applies only when the checkbox is ticked
                            // and that condition's value is non-zero.
                            double[] dCustom = { Fl_Xt1, Fl_Xt2, Fl_Xt3, Fl_Xt4, Fl_Xt5 };
                            _sizingParameters.IsCustomFl_Xt = chkCustomFl.Checked && dCustom[iIndex - 1] != 0;
                            if (_sizingParameters.IsCustomFl_Xt) _sizingParameters.Xt = dCustom[iIndex - 1];
                            sbCal.Append("Gas Property set for molecular weight\r\n");
                            // For Gas, cboGasProperty decides what the txtCriticalPressure box
                            // holds: index 0 is molecular weight, 1 is specific gravity and 2 is
                            // density. In every case k comes from txtVapourPressure, and Z comes
                            // from txtViscosity for indexes 0 and 1. Other fluid types skip this
                            // block.
                            if (cboFluidType.Text == "Gas")
                            {
                                if (cboGasProperty.SelectedIndex == 0)
                                {
                                    _sizingParameters.IsMolecularWeightAvail = true;
                                    _sizingParameters.IsSpecificGravityAvail = false;
                                    _sizingParameters.IsDensityAvail = false;
                                    _sizingParameters.Z =
                                        Convert.ToDouble(pnlServiceCondition.Controls["txtViscosity" + iIndex.ToString()].Text);
                                    _sizingParameters.Mw =
                                        Convert.ToDouble(pnlServiceCondition.Controls["txtCriticalPressure" + iIndex.ToString()].Text);
                                    _sizingParameters.k =
                                        Convert.ToDouble(pnlServiceCondition.Controls["txtVapourPressure" + iIndex.ToString()].Text);
                                }
                                else if (cboGasProperty.SelectedIndex == 1)
                                {
                                    _sizingParameters.IsMolecularWeightAvail = false;
                                    _sizingParameters.IsSpecificGravityAvail = true;
                                    _sizingParameters.IsDensityAvail = false;
                                    _sizingParameters.Gg =
                                        Convert.ToDouble(pnlServiceCondition.Controls["txtCriticalPressure" + iIndex.ToString()].Text);
                                    _sizingParameters.k =
                                        Convert.ToDouble(pnlServiceCondition.Controls["txtVapourPressure" + iIndex.ToString()].Text);
                                    _sizingParameters.Z =
                                        Convert.ToDouble(pnlServiceCondition.Controls["txtViscosity" + iIndex.ToString()].Text);
                                }
                                else if (cboGasProperty.SelectedIndex == 2)
                                {
                                    _sizingParameters.IsMolecularWeightAvail = false;
                                    _sizingParameters.IsSpecificGravityAvail = false;
                                    _sizingParameters.IsDensityAvail = true;
                                    // Any density unit other than kg/m³ is treated as lb/ft³ and
                                    // converted to kg/m³ before it is stored in rho1.
                                    if (cbodensityuom.Text != "kg/m³")
                                        _sizingParameters.rho1 =
                                            objUnitconv.convertDensityToKg3H(
                                                Convert.ToDouble(
                                                    pnlServiceCondition.Controls["txtCriticalPressure" + iIndex.ToString()].Text),
                                                "lb/ft³");
                                    else
                                        _sizingParameters.rho1 =
                                            Convert.ToDouble(pnlServiceCondition.Controls["txtCriticalPressure" + iIndex.ToString()].Text);
                                    _sizingParameters.k =
                                        Convert.ToDouble(pnlServiceCondition.Controls["txtVapourPressure" + iIndex.ToString()].Text);
                                }
                            }
                            // The calculation type decides which box goes into Cv: the flow rate
                            // for "Flow", the inlet pressure for "P1" and the outlet pressure for
                            // "P2". Any other value leaves Cv untouched here.
                            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType == "Flow")
                            {
                                _sizingParameters.Cv =
                                  Convert.ToDouble(pnlServiceCondition.Controls["txtFlowrate" + iIndex.ToString()].Text);
                            }
                            else if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType == "P1")
                            {
                                _sizingParameters.Cv =
                                    Convert.ToDouble(pnlServiceCondition.Controls["txtInletPressure" + iIndex.ToString()].Text);
                            }
                            else if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType == "P2")
                            {
                                _sizingParameters.Cv =
                                   Convert.ToDouble(pnlServiceCondition.Controls["txtOutletPressure" + iIndex.ToString()].Text);
                            }

                            // A non-zero Mw is copied into both Gg and rho, overriding whatever
                            // those held.
                            if (_sizingParameters.Mw != 0)
                            {
                                _sizingParameters.Gg = _sizingParameters.Mw;
                                _sizingParameters.rho = _sizingParameters.Mw;
                            }

                            if (_sizingParameters.P2 != 0)
                            {
                                pnlServiceCondition.Controls["txtOutletPressure" + iIndex.ToString()].Text =
                                   Convert.ToString(Math.Round(_sizingParameters.P2, 3));
                            }

                            sbCal.Append("Calculation  from sizing dll \r\n");
                            // The log records whether SSizing.dll is in the startup folder, but
                            // sizing is called either way.
                            if (File.Exists(Application.StartupPath + "\\SSizing.dll"))
                                sbCal.Append("Sizing dll is Present At " + Application.StartupPath + "\\SSizing.dll\r\n");
                            else
                                sbCal.Append("Sizing dll is Not Present");
                            // All four structures go by ref. The routine reads inputs from them
                            // and writes results back, and everything below reads those results
                            // from _sizingParameters and _sizingDataFromDatabase.
                            _clsGasSizingCalculations.CalculateSizingParameters(ref  _sizingDataFromUserInput,
                                                                                ref _sizingDataFromDatabase,
                                                                                ref _sizingParameters,
                                                                                ref _defaultData, false);

                            sbCal.Append("Calculation from Sizing dll Completed \r\n");
                            // The Xt case is checked before Fl. Once either message is shown,
                            // isFlNotPresent is true, so no further default-value message appears
                            // in this or later conditions until the flag is reset.
                            if (_sizingParameters.IsXtFromdatabase & !isFlNotPresent)
                            {
                                isFlNotPresent = true;
                                frmMsgBox.Show("Xt Value for current selection is not available.Application Using defalut Xt value.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                            }
                            else if (_sizingParameters.IsFlFromdatabase & !isFlNotPresent)
                            {
                                isFlNotPresent = true;
                                frmMsgBox.Show("Fl Value for current selection is not available.Application Using defalut Fl value.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                            }


                            if (_sizingParameters.P2 != 0)
                                pnlServiceCondition.Controls["txtOutletPressure" + iIndex.ToString()].Text =
                                   Convert.ToString(Math.Round(_sizingParameters.P2, 4));

                            // The pressure drop is P1 - P2. When rounded P1 is not above P2 it is
                            // shown at 3 decimals, otherwise at 4. For example, P1 = 10.5 and P2 =
                            // 3.25 gives "7.25".
                            if (_sizingParameters.P1 != 0 && _sizingParameters.P2 != 0)
                            {
                                if (Math.Round(_sizingParameters.P1, 4) <= Math.Round(_sizingParameters.P2, 4))
                                {
                                    pnlServiceCondition.Controls["txtPressureDrop" + iIndex.ToString()].Text =
                                       Convert.ToString(Math.Round(_sizingParameters.P1 - _sizingParameters.P2, 3));
                                }
                                else
                                {
                                    pnlServiceCondition.Controls["txtPressureDrop" + iIndex.ToString()].Text =
                                       Convert.ToString(Math.Round(_sizingParameters.P1 - _sizingParameters.P2, 4));
                                }
                            }

                            // G_CalcType 102 writes the computed flow back: mass flow W when
                            // Q_InStandardUnit is 0, otherwise volumetric Q, both at 3 decimals.
                            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == 102)
                            {
                                if (_sizingParameters.Q_InStandardUnit == 0)
                                {
                                    pnlServiceCondition.Controls["txtFlowrate" + iIndex.ToString()].Text =
                                       Convert.ToString(Math.Round(_sizingParameters.W, 3));
                                }
                                else
                                {
                                    pnlServiceCondition.Controls["txtFlowrate" + iIndex.ToString()].Text =
                                       Convert.ToString(Math.Round(_sizingParameters.Q, 3));
                                }
                            }
                            else
                            {
                                // Type 103 writes the computed inlet pressure back and then calls
                                // SetDesigneShutoffPressTemp. The pressure drop is refreshed here
                                // only when rounded P1 is not above P2.
                                if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == 103)
                                {

                                    if (Math.Round(_sizingParameters.P1, 4) <= Math.Round(_sizingParameters.P2, 4))
                                    {
                                        pnlServiceCondition.Controls["txtInletPressure" + iIndex.ToString()].Text =
                                            Convert.ToString(Math.Round(_sizingParameters.P1, 3));
                                        SetDesigneShutoffPressTemp();
                                        pnlServiceCondition.Controls["txtPressureDrop" + iIndex.ToString()].Text =
                                           Convert.ToString(Math.Round((_sizingParameters.P1 - _sizingParameters.P2), 3));
                                    }
                                    else
                                    {
                                        pnlServiceCondition.Controls["txtInletPressure" + iIndex.ToString()].Text =
                                          Convert.ToString(Math.Round(_sizingParameters.P1, 4));
                                        SetDesigneShutoffPressTemp();
                                    }
                                }
                                else if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == (int)eCalcType.DPsizing)
                                {
                                    // For DPsizing, a computed P2 (rounded to 4) at or above the
                                    // entered inlet pressure clears the outlet and drop boxes and
                                    // turns Calculate red. It then returns at once: later
                                    // conditions, this condition's grid, database and log writes,
                                    // and the final grid binding are all skipped. For example, an
                                    // inlet of 5 with P2 = 5.2 stops the run.
                                    if (Math.Round(_sizingParameters.P2, 4) >= Convert.ToDouble(pnlServiceCondition.Controls["txtInletPressure" + iIndex.ToString()].Text))
                                    {
                                        pnlServiceCondition.Controls["txtOutletPressure" + iIndex.ToString()].Text = string.Empty;
                                        pnlServiceCondition.Controls["txtPressureDrop" + iIndex.ToString()].Text = string.Empty;
                                        btnCalculate.VisualStyle = C1.Win.C1Input.VisualStyle.System;
                                        btnCalculate.UseVisualStyleBackColor = false;
                                        this.btnCalculate.BackColor = System.Drawing.Color.Red;
                                        return;
                                    }
                                    else
                                    {
                                        pnlServiceCondition.Controls["txtOutletPressure" + iIndex.ToString()].Text =
                                          Convert.ToString(Math.Round(_sizingParameters.P2, 4));
                                    }
                                }
                            }

                            // Kc, the pressure drop, the drop-to-inlet ratio and Cv are each kept
                            // as their largest value across the calculated conditions.
                            if (_sizingParameters.Kc > dKc)
                            {
                                dKc = _sizingParameters.Kc;
                            }

                            // The comparison uses the standard-unit drop converted from bar a to
                            // psi a, while the value stored is DeltaP as returned by sizing.
                            if (objUnitconv.convertPressureFromBarA(_sizingParameters.DeltaP_InStandardUnit, "psi a") >
                                dDeltaP)
                            {
                                dDeltaP = _sizingParameters.DeltaP;
                            }

                            // The ratio divides a drop by P1_Inpsia; for example, 20 psi over 100
                            // psia gives 0.2. Because these are doubles, a zero P1_Inpsia gives
                            // infinity or NaN rather than an exception.
                            if (((_sizingParameters.DeltaP) / (_sizingParameters.P1_Inpsia)) > dDeltaPOverP1)
                            {

                                double CalculatedDeltaP = objUnitconv.convertPressureFromBarA(_sizingParameters.DeltaP_InStandardUnit, "psi a");
                                dDeltaPOverP1 = (CalculatedDeltaP) / _sizingParameters.P1_Inpsia;
                            }

                            // CalculatedCV is a field and is not reset in this method, so it keeps
                            // the largest Cv, including values from earlier runs.
                            if (_sizingParameters.Cv > CalculatedCV)
                            {
                                CalculatedCV = _sizingParameters.Cv;
                            }


                            dSplCVTable = _sizingDataFromDatabase.cvCurveID;

                            sbCal.Append("Calculated values set to grid \r\n");
                            // The grid values are set before the database save for the same
                            // condition.
                            ValuesToSetInGrid(iIndex);
                            sbCal.Append("Calculated values set to database \r\n");
                            SaveGridToDataBase(iIndex);

                            try
                            {
                                // The log path is the project path with ".ssp" removed plus
                                // "_GasCalculation.txt"; for example, A.ssp gives
                                // A_GasCalculation.txt. The StreamWriter replaces any existing
                                // file. If the write fails, it is retried once, and a second
                                // failure goes to the outer catch.
                                StreamWriter objstreamWriter = new StreamWriter(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "_GasCalculation.txt");
                                objstreamWriter.Write(sbCal.ToString());
                                objstreamWriter.Close();
                            }
                            catch
                            {
                                StreamWriter objstreamWriter = new StreamWriter(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "_GasCalculation.txt");
                                objstreamWriter.Write(sbCal.ToString());
                                objstreamWriter.Close();
                            }


                        }
                    }
                    // The grid is bound once after all conditions, so conditions skipped for an
                    // empty flow rate contribute nothing to it.
                    bindSizingGridData();

                }
                else
                    MessageBox.Show(" Error:");
            }
            catch (Exception ex)
            {
                // The exception text is appended to the log and the log file is written again. A
                // failure while writing here is ignored.
                frmMsgBox.Show("frmSizingSelection : GetInitialDataForGasCalculation() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                // On an exception, its text is added to the log and the log file is rewritten. A
                // failure while writing is ignored.
                try
                {
                    StreamWriter objstreamWriter = new StreamWriter(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "_GasCalculation.txt");
                    sbCal.Append("Exception :" + "\r\n");
                    sbCal.Append(ex.Message + "\r\n");
                    objstreamWriter.Write(sbCal.ToString());
                    objstreamWriter.Close();
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Sizes the gas phase of a two-phase fluid for each filled condition. It marks which
        /// conditions exist and calls the SSizing gas routine for each. It stores the rounded Cv
        /// and Xt and, for steam, k, Z, Gg and rho1 in shared per-condition arrays. Nothing goes to
        /// the grid or database here. Finally it joins the stored Cv values into row 0 of the
        /// service-condition table.
        /// </summary>
        private void GetInitialDataForTwoPhaseGasCalculation(object sender, EventArgs e)
        {
            // CV collects the comma-joined gas Cv values after the loop.
            string CV = string.Empty;
            StringBuilder sbCal = new StringBuilder();
            sbCal.Append("Gas-Sizing" + "\r\n");
            sbCal.Append("\r\n");
            clmelvoLinVeriables.objclmelvoLinVariables.dtWarning = CreateWarningTable();
            try
            {

                strarrGridvalues = new string[5, 15];

                string sStartTime = System.DateTime.Now.ToString();

                SSizing.clsGetObjectsClass _clsGetObjectsClass = new SSizing.clsGetObjectsClass();

                sbCal.Append("create object of Sizing_CalculateThermoDynamicProperties\r\n");
                SSizing.Sizing_CalculateThermoDynamicProperties _clsThDynamciProperties = _clsGetObjectsClass.clsPvCalculation_Instance();

                sbCal.Append("create object of Sizing_GasSizingCalculations\r\n");
                SSizing.Sizing_GasSizingCalculations _clsGasSizingCalculations = _clsGetObjectsClass.clsGasSizingCalculations_Instance();

                sbCal.Append("\r\n");
                if (cboFlowRateUnit.SelectedValue != null)
                {
                    // Calculation Start for Five Service Condition....
                    for (byte iIndex = 1; iIndex <= 5; iIndex++)
                    {
                        sbCal.Append("Calculation For Condition:-" + iIndex.ToString() + "\r\n");
                        ClearPreviousData();
                        _sizingDataFromUserInput.isRevisedNoiseCalculation = chkRevisedNoiseCalc.Checked;
                        _sizingParameters.IsBackPressure = false;
                        // Each condition's flag is reset to false before the check below.
                        clmelvoLinVeriables.ExistCondition[iIndex - 1] = false;
                        if (pnlServiceCondition.Controls["txtFlowrate" + iIndex.ToString()].Text != string.Empty)
                        {
                            clmelvoLinVeriables.ExistCondition[iIndex - 1] = true;
                            // This passes the flow-rate unit combo and the two-phase gas fluid
                            // combo by ref as well as the condition number.
                            SetDataFromUserSelectionForTwoPhase(iIndex, ref cboFlowRateUnit, ref cboTwoPhaseGasFluidName);
                            sbCal.Append("Gas Property set for molecular weight\r\n");
                            // The value is parsed from SelectedValue text. A null selection throws
                            // here and is reported by the outer catch.
                            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
                            {
                                // Index 0 takes molecular weight from txtLiquidGF unless the gas
                                // fluid is Steam, in which case Mw is not set here. Index 1 sets
                                // only the flags, and index 2 reads density and k as in the gas
                                // path.
                                if (cboTwoPhaseGasSpecGravity.SelectedIndex == 0)
                                {
                                    _sizingParameters.IsMolecularWeightAvail = true;
                                    _sizingParameters.IsSpecificGravityAvail = false;
                                    _sizingParameters.IsDensityAvail = false;
                                    if (cboTwoPhaseGasFluidName.Text == "Steam")
                                    {
                                    }
                                    else
                                    {
                                        _sizingParameters.Mw =
                                            Convert.ToDouble(pnlServiceCondition.Controls["txtLiquidGF" + iIndex.ToString()].Text);
                                    }
                                }
                                else if (cboTwoPhaseGasSpecGravity.SelectedIndex == 1)
                                {
                                    _sizingParameters.IsMolecularWeightAvail = false;
                                    _sizingParameters.IsSpecificGravityAvail = true;
                                    _sizingParameters.IsDensityAvail = false;
                                }
                                else if (cboTwoPhaseGasSpecGravity.SelectedIndex == 2)
                                {
                                    _sizingParameters.IsMolecularWeightAvail = false;
                                    _sizingParameters.IsSpecificGravityAvail = false;
                                    _sizingParameters.IsDensityAvail = true;
                                    if (cbodensityuom.Text != "kg/m³")
                                        _sizingParameters.rho1 =
                                            objUnitconv.convertDensityToKg3H(
                                                Convert.ToDouble(
                                                    pnlServiceCondition.Controls["txtCriticalPressure" + iIndex.ToString()].Text),
                                                "lb/ft³");
                                    else
                                        _sizingParameters.rho1 =
                                            Convert.ToDouble(pnlServiceCondition.Controls["txtCriticalPressure" + iIndex.ToString()].Text);
                                    _sizingParameters.k =
                                        Convert.ToDouble(pnlServiceCondition.Controls["txtVapourPressure" + iIndex.ToString()].Text);
                                }
                            }
                            // Cv is chosen from the flow, inlet or outlet box by calculation type,
                            // as in the gas path.
                            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType == "Flow")
                            {
                                _sizingParameters.Cv =
                                  Convert.ToDouble(pnlServiceCondition.Controls["txtFlowrate" + iIndex.ToString()].Text);
                            }
                            else if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType == "P1")
                            {
                                _sizingParameters.Cv =
                                    Convert.ToDouble(pnlServiceCondition.Controls["txtInletPressure" + iIndex.ToString()].Text);
                            }
                            else if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType == "P2")
                            {
                                _sizingParameters.Cv =
                                   Convert.ToDouble(pnlServiceCondition.Controls["txtOutletPressure" + iIndex.ToString()].Text);
                            }

                            if (_sizingParameters.Mw != 0)
                            {
                                _sizingParameters.Gg = _sizingParameters.Mw;
                                _sizingParameters.rho = _sizingParameters.Mw;
                            }

                            if (_sizingParameters.P2 != 0)
                            {
                                pnlServiceCondition.Controls["txtOutletPressure" + iIndex.ToString()].Text =
                                   Convert.ToString(Math.Round(_sizingParameters.P2, 3));
                            }

                            sbCal.Append("Calculation  from sizing dll \r\n");
                            if (File.Exists(Application.StartupPath + "\\SSizing.dll"))
                                sbCal.Append("Sizing dll is Present At " + Application.StartupPath + "\\SSizing.dll\r\n");
                            else
                                sbCal.Append("Sizing dll is Not Present");
                            // The same gas routine is used as in single-phase gas sizing, and its
                            // results come back in the ref structures.
                            _clsGasSizingCalculations.CalculateSizingParameters(ref  _sizingDataFromUserInput,
                                                                                ref _sizingDataFromDatabase,
                                                                                ref _sizingParameters,
                                                                                ref _defaultData, false);

                            sbCal.Append("Calculation from Sizing dll Completed \r\n");
                            // These values are stored per condition at index iIndex - 1 and are
                            // read later through the shared clmelvoLinVeriables arrays.
                            clmelvoLinVeriables._SizingInputGasCVForTwoPhase[iIndex - 1] = Math.Round(_sizingParameters.Cv, 3);
                            clmelvoLinVeriables._SizingInputXTForTwoPhase[iIndex - 1] = Math.Round(_sizingParameters.Xt, 3);

                            // Steam properties are stored only when the gas fluid is Steam; for
                            // other gases these four entries keep whatever they held before.
                            if (_sizingParameters.TwoPhaseGasFluidName == "Steam")
                            {
                                clmelvoLinVeriables._TwoPhaseSpHeatRatioTemp[iIndex - 1] = _sizingParameters.k;
                                clmelvoLinVeriables._TwoPhaseCompressFactTemp[iIndex - 1] = _sizingParameters.Z;
                                clmelvoLinVeriables._TwoPhaseGgTemp[iIndex - 1] = _sizingParameters.Gg;
                                clmelvoLinVeriables._TwophaseRho1Temp[iIndex - 1] = _sizingParameters.rho1;
                            }
                            // These log lines are added, but this method does not write to the
                            // grid or database itself.
                            sbCal.Append("Calculated values set to grid \r\n");
                            sbCal.Append("Calculated values set to database \r\n");

                            try
                            {
                                // The log file is rewritten with the same path and single retry as
                                // in the gas calculation.
                                StreamWriter objstreamWriter = new StreamWriter(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "_GasCalculation.txt");
                                objstreamWriter.Write(sbCal.ToString());
                                objstreamWriter.Close();
                            }
                            catch
                            {
                                StreamWriter objstreamWriter = new StreamWriter(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "_GasCalculation.txt");
                                objstreamWriter.Write(sbCal.ToString());
                                objstreamWriter.Close();
                            }


                        }
                    }
                    // For every array entry a comma and its value are appended, so the string
                    // begins with a comma. Entries for skipped conditions are not reset here and
                    // keep their earlier values. For example, Cv values 12.5, 8.1, 0, 0 and 0 give
                    // ",12.5,8.1,0,0,0".
                    for (int i = 0; i < clmelvoLinVeriables._SizingInputGasCVForTwoPhase.Length; i++)
                    {
                        CV = CV + "," + clmelvoLinVeriables._SizingInputGasCVForTwoPhase[i];
                    }
                    // The joined string is passed to ReplaceFirst with "," and an empty
                    // replacement. The result is stored in the TwoPhaseCVForGas column of row 0,
                    // which must already exist.
                    clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["TwoPhaseCVForGas"] = ReplaceFirst(CV, ",", "");

                }
                else
                    MessageBox.Show(" Error:");
            }
            catch (Exception ex)
            {
                // The message names the gas method even though it is raised by the two-phase
                // calculation.
                frmMsgBox.Show("frmSizingSelection : GetInitialDataForGasCalculation() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                try
                {
                    StreamWriter objstreamWriter = new StreamWriter(clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + "_GasCalculation.txt");
                    sbCal.Append("Exception :" + "\r\n");
                    sbCal.Append(ex.Message + "\r\n");
                    objstreamWriter.Write(sbCal.ToString());
                    objstreamWriter.Close();
                }
                catch
                {
                }

            }
        }

        #endregion
    }



}
