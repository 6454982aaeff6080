/*
 * Manages the per-case service-condition columns on the sizing form. It recolours and enables the
 * text boxes, rounds Cv results by size, writes the computed sizing factors for one case into the
 * shared service-condition table, and copies one column into a buffer so it can be pasted into
 * another. Text boxes are found by a name prefix plus a column number, so the same code serves
 * every column. CopySeriveCondition and PasteSeriveCondition share the strSerCondData array and
 * must agree on its slot order. SaveCalculatedData reads _sizingParameters, so those values must
 * already hold the results for case i when it is called.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1TrueDBGrid;
using OVT.CustomControls;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using C1.Win.C1FlexGrid;
using SSizing;
using SPLPDFMerger;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        #region "Color scheme changing function"
        //Water , steam gas menu names mentione the FluidType and FluidName
        //Changing the back color of the surrounding cells which stoe the service condition values.
        private void resetBackcolor()
        {
            //============= Available, Visible and Rquired cells backcolor Changing =================
            txtFlowrate1.BackColor = Color.White; txtFlowrate2.BackColor = Color.White; txtFlowrate3.BackColor = Color.White;
            // In every row set here, columns 1 to 4 get a white background and column 5 gets
            // Gainsboro. The same split between columns 1–4 and column 5 recurs in every block
            // below.
            txtFlowrate4.BackColor = Color.White; txtFlowrate5.BackColor = Color.Gainsboro;
            txtTwoPhaseCompFact1.BackColor = Color.White; txtTwoPhaseCompFact2.BackColor = Color.White; txtTwoPhaseCompFact3.BackColor = Color.White; txtTwoPhaseCompFact4.BackColor = Color.White; txtTwoPhaseCompFact5.BackColor = Color.Gainsboro;

            txtSpecificHeat1.BackColor = Color.White; txtSpecificHeat2.BackColor = Color.White; txtSpecificHeat3.BackColor = Color.White; txtSpecificHeat4.BackColor = Color.White; txtSpecificHeat5.BackColor = Color.Gainsboro;
            txtTotalFlowrate1.BackColor = Color.White; txtTotalFlowrate2.BackColor = Color.White; txtTotalFlowrate3.BackColor = Color.White; txtTotalFlowrate4.BackColor = Color.White; txtTotalFlowrate5.BackColor = Color.Gainsboro;
            txtInletPressure1.BackColor = Color.White; txtInletPressure2.BackColor = Color.White; txtInletPressure3.BackColor = Color.White; txtInletPressure4.BackColor = Color.White; txtInletPressure5.BackColor = Color.Gainsboro;
            txtTemperature1.BackColor = Color.White; txtTemperature2.BackColor = Color.White; txtTemperature3.BackColor = Color.White; txtTemperature4.BackColor = Color.White; txtTemperature5.BackColor = Color.Gainsboro;

            #region "Outlet Pressure and Pressure Drop"

            // Exactly one of these two rows gets white columns 1 to 4, chosen by rbOutletPressure,
            // while the other row is Gainsboro in all five columns. Only BackColor changes here;
            // each box's Enabled state is left as it was.
            if (rbOutletPressure.Checked == true)
            {

                txtPressureDrop1.BackColor = Color.Gainsboro; txtPressureDrop2.BackColor = Color.Gainsboro; txtPressureDrop3.BackColor = Color.Gainsboro; txtPressureDrop4.BackColor = Color.Gainsboro; txtPressureDrop5.BackColor = Color.Gainsboro;
                txtOutletPressure1.BackColor = Color.White; txtOutletPressure2.BackColor = Color.White; txtOutletPressure3.BackColor = Color.White; txtOutletPressure4.BackColor = Color.White; txtOutletPressure5.BackColor = Color.Gainsboro;
            }
            else
            {

                txtOutletPressure1.BackColor = Color.Gainsboro; txtOutletPressure2.BackColor = Color.Gainsboro; txtOutletPressure3.BackColor = Color.Gainsboro; txtOutletPressure4.BackColor = Color.Gainsboro; txtOutletPressure5.BackColor = Color.Gainsboro;
                txtPressureDrop1.BackColor = Color.White; txtPressureDrop2.BackColor = Color.White; txtPressureDrop3.BackColor = Color.White; txtPressureDrop4.BackColor = Color.White; txtPressureDrop5.BackColor = Color.Gainsboro;
            }
            #endregion

            int p = 0;
            //============ 
            //To handle the critical pressure textbox for the special cases like steam , water and gas
            //============
            if (cboFluidType.SelectedValue.ToString() == "1" && cboFluidName.Text == "Water")
            {

            }
            // Sets both colour and Enabled for the vapour pressure, critical pressure, viscosity
            // and liquid GF rows, so unlike the rows above, these also change whether the user can
            // type into them.
            switch (p)
            {
                case 5:
                    // In case 5, the vapour pressure, critical pressure and viscosity rows are
                    // greyed and disabled in all five columns. Liquid GF stays white and editable
                    // in columns 1 to 4.
                    txtVapourPressure1.BackColor = System.Drawing.Color.Gainsboro; txtVapourPressure2.BackColor = System.Drawing.Color.Gainsboro; txtVapourPressure3.BackColor = System.Drawing.Color.Gainsboro; txtVapourPressure4.BackColor = System.Drawing.Color.Gainsboro; txtVapourPressure5.BackColor = System.Drawing.Color.Gainsboro;
                    txtVapourPressure1.Enabled = false; txtVapourPressure2.Enabled = false; txtVapourPressure3.Enabled = false; txtVapourPressure4.Enabled = false; txtVapourPressure5.Enabled = false;
                    txtCriticalPressure1.BackColor = System.Drawing.Color.Gainsboro; txtCriticalPressure2.BackColor = System.Drawing.Color.Gainsboro; txtCriticalPressure3.BackColor = System.Drawing.Color.Gainsboro; txtCriticalPressure4.BackColor = System.Drawing.Color.Gainsboro; txtCriticalPressure5.BackColor = System.Drawing.Color.Gainsboro;
                    txtCriticalPressure1.Enabled = false; txtCriticalPressure2.Enabled = false; txtCriticalPressure3.Enabled = false; txtCriticalPressure4.Enabled = false; txtCriticalPressure5.Enabled = false;
                    txtViscosity1.BackColor = System.Drawing.Color.Gainsboro; txtViscosity2.BackColor = System.Drawing.Color.Gainsboro; txtViscosity3.BackColor = System.Drawing.Color.Gainsboro; txtViscosity4.BackColor = System.Drawing.Color.Gainsboro; txtViscosity5.BackColor = System.Drawing.Color.Gainsboro;
                    txtViscosity1.Enabled = false; txtViscosity2.Enabled = false; txtViscosity3.Enabled = false; txtViscosity4.Enabled = false; txtViscosity5.Enabled = false;
                    txtLiquidGF1.BackColor = System.Drawing.Color.White; txtLiquidGF2.BackColor = System.Drawing.Color.White; txtLiquidGF3.BackColor = System.Drawing.Color.White; txtLiquidGF4.BackColor = System.Drawing.Color.White; txtLiquidGF5.BackColor = System.Drawing.Color.Gainsboro;
                    txtLiquidGF1.Enabled = true; txtLiquidGF2.Enabled = true; txtLiquidGF3.Enabled = true; txtLiquidGF4.Enabled = true; txtLiquidGF5.Enabled = false;
                    break;

                //For Liquid,gas,Steam
                default:
                    // The default branch makes all four rows white and enabled in columns 1 to 4,
                    // while column 5 stays Gainsboro and disabled, matching the column-5 rule used
                    // for the other rows.
                    txtVapourPressure1.BackColor = System.Drawing.Color.White; txtVapourPressure2.BackColor = System.Drawing.Color.White; txtVapourPressure3.BackColor = System.Drawing.Color.White; txtVapourPressure4.BackColor = System.Drawing.Color.White; txtVapourPressure5.BackColor = System.Drawing.Color.Gainsboro;
                    txtVapourPressure1.Enabled = true; txtVapourPressure2.Enabled = true; txtVapourPressure3.Enabled = true; txtVapourPressure4.Enabled = true; txtVapourPressure5.Enabled = false;
                    txtCriticalPressure1.BackColor = System.Drawing.Color.White; txtCriticalPressure2.BackColor = System.Drawing.Color.White; txtCriticalPressure3.BackColor = System.Drawing.Color.White; txtCriticalPressure4.BackColor = System.Drawing.Color.White; txtCriticalPressure5.BackColor = System.Drawing.Color.Gainsboro;
                    txtCriticalPressure1.Enabled = true; txtCriticalPressure2.Enabled = true; txtCriticalPressure3.Enabled = true; txtCriticalPressure4.Enabled = true; txtCriticalPressure5.Enabled = false;
                    txtViscosity1.BackColor = System.Drawing.Color.White; txtViscosity2.BackColor = System.Drawing.Color.White; txtViscosity3.BackColor = System.Drawing.Color.White; txtViscosity4.BackColor = System.Drawing.Color.White; txtViscosity5.BackColor = System.Drawing.Color.Gainsboro;
                    txtViscosity1.Enabled = true; txtViscosity2.Enabled = true; txtViscosity3.Enabled = true; txtViscosity4.Enabled = true; txtViscosity5.Enabled = false;
                    txtLiquidGF1.BackColor = System.Drawing.Color.White; txtLiquidGF2.BackColor = System.Drawing.Color.White; txtLiquidGF3.BackColor = System.Drawing.Color.White; txtLiquidGF4.BackColor = System.Drawing.Color.White; txtLiquidGF5.BackColor = System.Drawing.Color.Gainsboro;
                    txtLiquidGF1.Enabled = true; txtLiquidGF2.Enabled = true; txtLiquidGF3.Enabled = true; txtLiquidGF4.Enabled = true; txtLiquidGF5.Enabled = false;
                    break;
            }

        }

        //Format the Cv Values 
        private double CvRounding(double Cv)
        {
            // Starts at 0, which is what the caller gets back when Cv falls in none of the ranges
            // below.
            double CvValue = 0;
            if (Cv == double.NaN || double.IsInfinity(Cv))
            {
                CvValue = 0;
            }
            // Precision drops as Cv grows: up to 5 it keeps two decimals (3.14159 gives 3.14),
            // above 5 up to 100 one decimal (47.36 gives 47.4), and above 100 none (123.6 gives
            // 124). Math.Round defaults to banker's rounding, so 124.5 gives 124 and 125.5 gives
            // 126.
            if (Cv >= 0 && Cv <= 5d)
            {
                // A small Cv that would show as 0 at two decimals keeps a third one. For example,
                // 0.0042 rounds to 0.00, so 0.004 is returned instead. A value such as 0.0004
                // still returns 0.
                if (Math.Round(Cv, 2) == 0)
                    CvValue = Math.Round(Cv, 3);
                else
                    CvValue = Math.Round(Cv, 2);

            }
            else if (Cv > 5d && Cv <= 100d)
                CvValue = Math.Round(Cv, 1);
            else if (Cv > 100d)
                CvValue = Math.Round(Cv, 0);
            // A negative Cv matches no range and returns the initial 0. NaN does the same, because
            // every comparison with NaN is false.
            return CvValue;
        }
        /// <summary>
        /// save the calculation results in the dataset;
        /// </summary>
        public void SaveCalculatedData(int i)
        {
            // Every value goes into row 0 of the shared dtServiceCondition table, in columns whose
            // names end with the case number i. For example, i = 2 writes Fd2 and Xt2. A column
            // name that does not exist for that i throws and ends in the catch below.
            try
            {

                if (cboFluidType.Text == "Steam")
                {
                    // For steam, the molecular weight for case i is fixed at 18.016, and the
                    // specific heat ratio and compressibility factor come from k and Z of the last
                    // calculation.
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["MolecularWeightSC" + i] = 18.016;
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["CriticalPressure"] = 18.016;
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["SpHeatRatio" + i] = _sizingParameters.k; 
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["CompressFactor" + i] = _sizingParameters.Z;
                }
                else if (cboFluidType.Text == "Gas")
                {
                    // For gas, Z is stored only when the third gas-property option (index 2) is
                    // selected. Other gas options leave CompressFactor for this case unchanged.
                    if (cboGasProperty.SelectedIndex == 2)
                        melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["CompressFactor" + i] = _sizingParameters.Z;
                }

                // Results are converted from bar absolute, so a gauge unit is turned into its
                // absolute form by replacing the final g or G with a; for example, barg becomes
                // bara. Units that do not end in g are used as they are.
                string strDestPressure = cboInletPressureUnit.SelectedValue.ToString();
                if (strDestPressure.EndsWith("g") || strDestPressure.EndsWith("G"))
                {
                    strDestPressure = strDestPressure.Substring(0, strDestPressure.Length - 1) + "a";
                }

                // An infinite, NaN or zero DeltaPMax is written back as 0 into _sizingParameters
                // itself, not only into the table, so later readers of the shared object also see
                // 0.
                if (double.IsInfinity(_sizingParameters.DeltaPMax) || double.IsNaN(_sizingParameters.DeltaPMax) || _sizingParameters.DeltaPMax == 0)
                {
                    _sizingParameters.DeltaPMax = 0;
                }

                // DpCavitation gets the same treatment, which also affects the ChokeDrop and
                // DpCavitation columns written below.
                if (double.IsInfinity(_sizingParameters.DpCavitation) || double.IsNaN(_sizingParameters.DpCavitation) || _sizingParameters.DpCavitation == 0)
                {
                    _sizingParameters.DpCavitation = 0;
                }


                //sets Z
                if (System.Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
                {
                    // For two-phase fluids the compressibility factor is stored as well, in the
                    // same column the steam and gas branches use.
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["CompressFactor" + i] = _sizingParameters.Z;
                }

                // ChokeDrop takes DeltaPMax for liquid and DpCavitation for every other fluid
                // type, converted into the absolute unit built above.
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["ChokeDrop" + i] = (cboFluidType.Text == "Liquid") ? objUnitconv.convertPressureFromBarA(_sizingParameters.DeltaPMax, strDestPressure) : objUnitconv.convertPressureFromBarA(_sizingParameters.DpCavitation, strDestPressure);
                // Each factor is compared as text with the string form of NaN. When it is NaN it
                // is stored as 0; otherwise the raw double is stored.
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["InletVelocity" + i] = (_sizingParameters.InletVelocity.ToString() != double.NaN.ToString()) ? _sizingParameters.InletVelocity : 0;
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["BodyVelocity" + i] = (_sizingParameters.BodyVelocity.ToString() != double.NaN.ToString()) ? _sizingParameters.BodyVelocity : 0;

                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["Fd" + i] = (_sizingParameters.Fd.ToString() != double.NaN.ToString()) ? _sizingParameters.Fd : 0;
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["Flp" + i] = (_sizingParameters.FLp.ToString() != double.NaN.ToString()) ? _sizingParameters.FLp : 0;
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["Fp" + i] = (_sizingParameters.Fp.ToString() != double.NaN.ToString()) ? _sizingParameters.Fp : 0;


                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["Ff" + i] = (_sizingParameters.Ff.ToString() != double.NaN.ToString()) ? _sizingParameters.Ff : 0;
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["Kc" + i] = (_sizingParameters.Kc.ToString() != double.NaN.ToString()) ? _sizingParameters.Kc : 0;

                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["Y" + i] = (_sizingParameters.Y.ToString() != double.NaN.ToString()) ? _sizingParameters.Y : 0;
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["Xtp" + i] = (_sizingParameters.Xtp.ToString() != double.NaN.ToString()) ? _sizingParameters.Xtp : 0;
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["Xt" + i] = (_sizingParameters.Xt.ToString() != double.NaN.ToString()) ? _sizingParameters.Xt : 0;
                // Unlike ChokeDrop, DpCavitation is converted with the selected inlet unit string
                // exactly as it stands, not the absolute form held in strDestPressure.
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["DpCavitation" + i] = (_sizingParameters.DpCavitation.ToString() != double.NaN.ToString()) ? objUnitconv.convertPressureFromBarA(_sizingParameters.DpCavitation, cboInletPressureUnit.SelectedValue.ToString()) : 0;

            }
            catch (Exception Ex)
            {
                // Any failure is shown in a message box and not rethrown, so the caller continues.
                // Columns written before the failure keep their new values.
                frmMsgBox.Show("frmSizingSelection : SaveCalculaedData -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Reads the fifteen boxes of column iColumn into strSerCondData as text, from slot 0
        /// (total flow rate) to slot 14 (two-phase factor). PasteSeriveCondition reads the slots by
        /// the same indices, so the two methods must change together.
        /// </summary>
        private void CopySeriveCondition(int iColumn)
        {
            try
            {
                 // Controls[name] returns null when no control has that name, so a missing box
                 // throws here and the catch reports it. Slots filled before the failure already
                 // hold the new column's values; later slots keep the previous copy.
                 strSerCondData[0] = pnlServiceCondition.Controls["txtTotalFlowrate" + iColumn].Text;
                 strSerCondData[1] = pnlServiceCondition.Controls["txtFlowrate" + iColumn].Text;
                 strSerCondData[2] = pnlServiceCondition.Controls["txtInletPressure" + iColumn].Text;
                    strSerCondData[3] = pnlServiceCondition.Controls["txtOutletPressure" + iColumn].Text;
                    strSerCondData[4] = pnlServiceCondition.Controls["txtPressureDrop" + iColumn].Text;
                    strSerCondData[5] = pnlServiceCondition.Controls["txtTemperature" + iColumn].Text;
                    strSerCondData[6] = pnlServiceCondition.Controls["txtVapourPressure" + iColumn].Text;
                    strSerCondData[7] = pnlServiceCondition.Controls["txtCriticalPressure" + iColumn].Text;
                    strSerCondData[8] = pnlServiceCondition.Controls["txtViscosity" + iColumn].Text;
                    strSerCondData[9] = pnlServiceCondition.Controls["txtLiquidGF" + iColumn].Text;
                    strSerCondData[10] = pnlServiceCondition.Controls["txtSpecificHeat" + iColumn].Text;
                    strSerCondData[11] = pnlServiceCondition.Controls["txtinletpressOriginalvalue" + iColumn].Text;
                    strSerCondData[12] = pnlServiceCondition.Controls["txtoutletpreesureoriginalvalue" + iColumn].Text;
                    strSerCondData[13] = pnlServiceCondition.Controls["txtPressureDropOriginalValue" + iColumn].Text;
                    strSerCondData[14] = pnlServiceCondition.Controls["txtTwoPhaseCompFact" + iColumn].Text;
                


            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmSizingSelection : CopySeriveCondition() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Writes the buffer filled by CopySeriveCondition into column iColumn, then clears that
        /// column's grid data if the buffer is empty. There is no try/catch here, so a missing
        /// control throws to the caller.
        /// </summary>
        private void PasteSeriveCondition(int iColumn)
        {

                 // Total flow rate is written only when its box is visible. A hidden box keeps its
                 // existing text.
                 if (pnlServiceCondition.Controls["txtTotalFlowrate" + iColumn].Visible)
                {
                    pnlServiceCondition.Controls["txtTotalFlowrate" + iColumn].Text = strSerCondData[0];
                }
                    // Flow rate, inlet pressure, outlet pressure, pressure drop and temperature
                    // are written whether or not they are visible. The original-value boxes are
                    // written next to their matching pressures.
                    pnlServiceCondition.Controls["txtFlowrate" + iColumn].Text = strSerCondData[1];

                    pnlServiceCondition.Controls["txtInletPressure" + iColumn].Text = strSerCondData[2];
                    pnlServiceCondition.Controls["txtinletpressOriginalvalue" + iColumn].Text = strSerCondData[11];

                    // A disabled box is enabled just long enough to take the text and then
                    // disabled again, so every box ends in the same Enabled state it had before
                    // the paste.
                    if (!pnlServiceCondition.Controls["txtOutletPressure" + iColumn].Enabled)
                    {
                        pnlServiceCondition.Controls["txtOutletPressure" + iColumn].Enabled = true;
                        pnlServiceCondition.Controls["txtOutletPressure" + iColumn].Text = strSerCondData[3];
                        pnlServiceCondition.Controls["txtOutletPressure" + iColumn].Enabled = false;
                    }
                    else
                        pnlServiceCondition.Controls["txtOutletPressure" + iColumn].Text = strSerCondData[3];

                    pnlServiceCondition.Controls["txtoutletpreesureoriginalvalue" + iColumn].Text = strSerCondData[12];

                    if (!pnlServiceCondition.Controls["txtPressureDrop" + iColumn].Enabled)
                    {
                        pnlServiceCondition.Controls["txtPressureDrop" + iColumn].Enabled = true;
                        pnlServiceCondition.Controls["txtPressureDrop" + iColumn].Text = strSerCondData[4];
                        pnlServiceCondition.Controls["txtPressureDrop" + iColumn].Enabled = false;
                    }
                    else
                        pnlServiceCondition.Controls["txtPressureDrop" + iColumn].Text = strSerCondData[4];

                    pnlServiceCondition.Controls["txtPressureDropOriginalValue" + iColumn].Text = strSerCondData[13];
                    pnlServiceCondition.Controls["txtTemperature" + iColumn].Text = strSerCondData[5];


                    // The property rows from vapour pressure to specific heat are written only
                    // when visible, each using the same enable, write, disable pattern.
                    if (pnlServiceCondition.Controls["txtVapourPressure" + iColumn].Visible)
                    {
                        if (!pnlServiceCondition.Controls["txtVapourPressure" + iColumn].Enabled)
                        {
                            pnlServiceCondition.Controls["txtVapourPressure" + iColumn].Enabled = true;
                            pnlServiceCondition.Controls["txtVapourPressure" + iColumn].Text = strSerCondData[6];
                            pnlServiceCondition.Controls["txtVapourPressure" + iColumn].Enabled = false;
                        }
                        else
                            pnlServiceCondition.Controls["txtVapourPressure" + iColumn].Text = strSerCondData[6];
                    }

                    if (pnlServiceCondition.Controls["txtCriticalPressure" + iColumn].Visible)
                    {
                        if (!pnlServiceCondition.Controls["txtCriticalPressure" + iColumn].Enabled)
                        {
                            pnlServiceCondition.Controls["txtCriticalPressure" + iColumn].Enabled = true;
                            pnlServiceCondition.Controls["txtCriticalPressure" + iColumn].Text = strSerCondData[7];
                            pnlServiceCondition.Controls["txtCriticalPressure" + iColumn].Enabled = false;
                        }
                        else
                            pnlServiceCondition.Controls["txtCriticalPressure" + iColumn].Text = strSerCondData[7];
                    }

                    if (pnlServiceCondition.Controls["txtViscosity" + iColumn].Visible)
                    {
                        if (!pnlServiceCondition.Controls["txtViscosity" + iColumn].Enabled)
                        {
                            pnlServiceCondition.Controls["txtViscosity" + iColumn].Enabled = true;
                            pnlServiceCondition.Controls["txtViscosity" + iColumn].Text = strSerCondData[8];
                            pnlServiceCondition.Controls["txtViscosity" + iColumn].Enabled = false;
                        }
                        else
                            pnlServiceCondition.Controls["txtViscosity" + iColumn].Text = strSerCondData[8];
                    }

                    if (pnlServiceCondition.Controls["txtLiquidGF" + iColumn].Visible)
                    {
                        if (!pnlServiceCondition.Controls["txtLiquidGF" + iColumn].Enabled)
                        {
                            pnlServiceCondition.Controls["txtLiquidGF" + iColumn].Enabled = true;
                            pnlServiceCondition.Controls["txtLiquidGF" + iColumn].Text = strSerCondData[9];
                            pnlServiceCondition.Controls["txtLiquidGF" + iColumn].Enabled = false;
                        }
                        else
                            pnlServiceCondition.Controls["txtLiquidGF" + iColumn].Text = strSerCondData[9];
                    }

                    if (pnlServiceCondition.Controls["txtSpecificHeat" + iColumn].Visible)
                    {
                        if (!pnlServiceCondition.Controls["txtSpecificHeat" + iColumn].Enabled)
                        {
                            pnlServiceCondition.Controls["txtSpecificHeat" + iColumn].Enabled = true;
                            pnlServiceCondition.Controls["txtSpecificHeat" + iColumn].Text = strSerCondData[10];
                            pnlServiceCondition.Controls["txtSpecificHeat" + iColumn].Enabled = false;
                        }
                        else
                            pnlServiceCondition.Controls["txtSpecificHeat" + iColumn].Text = strSerCondData[10];
                    }


                    // The two-phase compressibility factor is pasted only when the fluid type is
                    // TwoPhase. For other fluids the box keeps its text even if the buffer holds a
                    // value.
                    if (System.Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
                    {
                        if (!pnlServiceCondition.Controls["txtTwoPhaseCompFact" + iColumn].Enabled)
                        {
                            pnlServiceCondition.Controls["txtTwoPhaseCompFact" + iColumn].Enabled = true;
                            pnlServiceCondition.Controls["txtTwoPhaseCompFact" + iColumn].Text = strSerCondData[14];
                            pnlServiceCondition.Controls["txtTwoPhaseCompFact" + iColumn].Enabled = false;
                        }
                        else
                        {
                            pnlServiceCondition.Controls["txtTwoPhaseCompFact" + iColumn].Text = strSerCondData[14];
                        }
                    }


                // Scans the buffer for any non-empty text and stops at the first one found. The
                // loop bound is str.Length, so that many leading slots of strSerCondData are
                // checked.
                bool IscopiedDateIsEmpty = true;
                for (byte i = 0; i < str.Length; i++)
                {
                    if (strSerCondData[i] != "")
                    {
                        IscopiedDateIsEmpty = false;
                        break;
                    }
                }
                // If every checked slot is empty, for example after copying a blank column,
                // ClearGridColumns also runs for the target column, after the boxes have been
                // written.
                if (IscopiedDateIsEmpty)
                    ClearGridColumns(iColumn);

        }
    }
    #endregion
}
