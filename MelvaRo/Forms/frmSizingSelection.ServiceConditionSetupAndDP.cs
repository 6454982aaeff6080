/*
 * Fills and manages the service-condition part of the sizing form. It loads heading captions from
 * ProjectPreferences, fills unit-of-measure combos and builds a blank result grid. It also derives
 * outlet pressure or pressure drop, derives the steam or water saturation temperature when the
 * inlet pressure field is left, and enables or disables the panel. FormLoading drives setup in a
 * fixed order: fluid type is filled before PopulateUOM and GetGridSource read it, and unit combos
 * are filled before their selected values are read. Per-condition controls are found in
 * pnlServiceCondition by a base name plus a condition number, so CalculateDP and
 * OnInletPressureLeave work on one condition column at a time.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1TrueDBGrid;
using MelvaRo.Classes;
using melvoLin;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        #region special Function

        /// <summary>
        /// Copies the five service-condition captions from the first ProjectPreferences row into
        /// SC1 to SC5. A null or empty result leaves the captions as they were, and any exception
        /// is swallowed, so a failed query changes nothing on screen.
        /// </summary>
        internal void PopSerConHeading()
        {
            DataTable dtCondition = new DataTable();
            try
            {
                // The query has no filter, so only the first returned row is used.
                sQuery = "SELECT UP_SCFirstHeading , UP_SCSecondHeading , UP_SCThirdHeading , UP_SCFourthHeading , UP_SCFifthHeading " +
                         "FROM ProjectPreferences ";
                dtCondition = clsObjectClass.objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                if (dtCondition != null)
                {
                    if (dtCondition.Rows.Count > 0)
                    {
                        SC1.Text = dtCondition.Rows[0]["UP_SCFirstHeading"].ToString();
                        SC2.Text = dtCondition.Rows[0]["UP_SCSecondHeading"].ToString();
                        SC3.Text = dtCondition.Rows[0]["UP_SCThirdHeading"].ToString();
                        SC4.Text = dtCondition.Rows[0]["UP_SCFourthHeading"].ToString();
                        SC5.Text = dtCondition.Rows[0]["UP_SCFifthHeading"].ToString();
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Fills each unit combo through objclsSizingSelection, then picks the flow-rate unit list
        /// by fluid type. All calls share one try with an empty catch, so an exception stops the
        /// sequence and the combos after the failing call, viscosity included, stay unfilled.
        /// </summary>
        internal void PopulateUOM()
        {
            try
            {


                clsObjectClass.objclsSizingSelection.PopTemperatureUOMTable(ref cboInletTempUOM);  //Inlet Temp. 
                clsObjectClass.objclsSizingSelection.PopPressureUOMTable(ref cboInletPressureUnit); //Inlet Pressure.
                clsObjectClass.objclsSizingSelection.PopPressureUOMTable(ref cboOutletPressUom);  //Outlet Pressure
                clsObjectClass.objclsSizingSelection.PopTemperatureUOMTable(ref cboDesignTempUom); //Design Temp 
                clsObjectClass.objclsSizingSelection.PopPressureUOMTable(ref cboDesignPressCombo); //Design Pressure 
                clsObjectClass.objclsSizingSelection.PopPressureUOMTable(ref cboVapourPressUnit);  //Vapour Pressure
                clsObjectClass.objclsSizingSelection.PopPipeSizeuom(ref cboPipesizeuom);          //Size Uom
                clsObjectClass.objclsSizingSelection.PopPipeSizeuomOD_Wall(ref cboOdWalluom);     //Size Uom OD/Wall


                // Gas, Liquid and Steam are matched on display text, and two-phase on
                // SelectedValue. Two-phase fills the separate two-phase liquid combo with the
                // steam flow list and leaves cboFlowRateUnit untouched. Water is checked last, so
                // it is reached only when the text matches none of the earlier names and the value
                // is not two-phase.
                if (cboFluidType.Text == "Gas")
                   clsObjectClass.objclsSizingSelection.PopGasFlowUOMTable(ref cboFlowRateUnit);  
                else if (cboFluidType.Text == "Liquid" )
                    clsObjectClass.objclsSizingSelection.PopLiquidFlowUOMTable(ref cboFlowRateUnit);
                else if (cboFluidType.Text == "Steam")
                    clsObjectClass.objclsSizingSelection.PopSteamFlowUOMTable(ref cboFlowRateUnit);
                else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
                    clsObjectClass.objclsSizingSelection.PopSteamFlowUOMTable(ref cboLiqTwoPhasFlowRateUOM);
                else if (cboFluidType.Text == "Water")
                    clsObjectClass.objclsSizingSelection.PopWaterFlowUOMTable(ref cboFlowRateUnit);


                clsObjectClass.objclsSizingSelection.PopViscosityUOMTable(ref cboViscosityUOM);  //Viscosity 

            }
            catch (Exception)
            {
            }
            finally
            {

            }

        }

        // Function for Form Loading Event
        private void FormLoading()
        {
             // Order matters here. PopFluidType must run before PopulateUOM and GetGridSource
             // because both read cboFluidType. PopulateUOM must run before the unit values and
             // pipe sizes are read from the combos it fills. Any exception is reported in a
             // message box naming this method, and the steps after it are skipped.
             try 
             {
                 clsObjectClass.objclsSizingSelection.PopPressureUOMTable(ref cboCriticalPressUom);
                 clsObjectClass.objclsSizingSelection.PopFluidType(ref cboFluidType);
                 clsObjectClass.objclsSizingSelection.popAplication(ref cboApplication);
                 clsObjectClass.objclsSizingSelection.popOutletVelocity(ref cboValveOutletUnit);   
                 
                 PopSerConHeading();
                 PopulateUOM();
                 
                 // Records the current inlet and design temperature units in strOldTemperatureUnit
                 // and strOldDesignTempUnit. A combo with nothing selected leaves the stored value
                 // unchanged.
                 if (cboInletTempUOM.SelectedValue != null)
                     strOldTemperatureUnit = cboInletTempUOM.SelectedValue.ToString();

                 if (cboDesignTempUom.SelectedValue != null)
                     strOldDesignTempUnit = cboDesignTempUom.SelectedValue.ToString();

                 // Both pipe-size lists are filled for the unit chosen in cboPipesizeuom. If that
                 // combo has no selection, ToString on null throws and the handler below reports
                 // it.
                 clsObjectClass.objclsSizingSelection.PopPipeInOutSize(ref cboPipeInSize, (cboPipesizeuom.SelectedValue).ToString());
                 clsObjectClass.objclsSizingSelection.PopPipeInOutSize(ref cboPipeOutSize, (cboPipesizeuom.SelectedValue).ToString());
                 clsObjectClass.objclsSizingSelection.PopDensityUOMTable(ref cbodensityuom);

                 // GetGridSource yields a table of blank cells. SetGridDimensions binds a copy to
                 // grdSizing and then clears and disposes the table, so dtSCGrid must not be used
                 // after this call.
                 DataTable dtSCGrid = GetGridSource(false);
                 SetGridDimensions(dtSCGrid);
                 FillSizingGrid();

                 // DoEvents processes pending window messages so the newly bound grid and combos
                 // can paint before the remaining setup.
                 Application.DoEvents();

                 btnWarning.Enabled = false;

                 // Row 0 of the shared dtServiceCondition must already exist here. CalculationType
                 // is set to "101", and IsCvKv is set to true only if the table has that column.
                 clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["CalculationType"] = "101";
                 if (clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Contains("IsCvKv"))
                 {
                     clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsCvKv"] = true;
                 }
                 
             }
            catch (Exception excep)
            {
                frmMsgBox.Show("frmSizingSelection : FormLoading() -" + excep.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
      

        /// <summary>
        /// Builds the grid's backing table: five text columns, one per service condition, plus one
        /// row per result line, with every cell an empty string.
        /// </summary>
        private DataTable GetGridSource(bool isOrifice)
        {
            DataTable dtGrid = null;
            try
            {
                dtGrid = new DataTable();
                dtGrid.Columns.Add("Max");
                dtGrid.Columns.Add("Norm");
                dtGrid.Columns.Add("Min");
                dtGrid.Columns.Add("Other");
                dtGrid.Columns.Add("ShutOff");
                string[] newarr = { "Max", "Norm", "Min", "Other", "ShutOff"};

                // The condition is true when the fluid type value is 1, equals
                // eFluidTypes.TwoPhase, or is 5. Those types get eight rows and all others get
                // seven; for example, value 1 gives eight rows.
                if (!(Convert.ToInt32(cboFluidType.SelectedValue) != 1 && Convert.ToInt32(cboFluidType.SelectedValue.ToString()) != (int)eFluidTypes.TwoPhase) || Convert.ToInt32(cboFluidType.SelectedValue) == 5)
                {
                    // The label arrays only set the row count and order; the labels themselves are
                    // never written into the table. In both lists index 3 is SoundLVL, the row
                    // that SetGridDimensions adjusts.
                    string[] strNewArr = { "RequiredCV","RatedCv", "Travel", "SoundLVL", "FL", "CalcVelocity", "BodyVelocity", "FlowCondition"};

                    for (byte i = 0; i < strNewArr.Length; i++)
                    {
                        DataRow dtrow = dtGrid.NewRow();
                        for (byte j = 0; j < newarr.Length; j++)
                        {
                            // Cells are filled by position across the five columns, so newarr must
                            // stay the same length as the column list.
                            dtrow[j] = string.Empty;
                        }
                        dtGrid.Rows.Add(dtrow);
                        dtrow = null;
                    }
                }
                else
                {
                    string[] strNewArr = { "RequiredCV","RatedCv", "Travel", "SoundLVL", "XT", "CalcVelocity","FlowCondition"};

                    for (byte i = 0; i < strNewArr.Length; i++)
                    {
                        DataRow dtrow = dtGrid.NewRow();
                        for (byte j = 0; j < newarr.Length; j++)
                        {
                            dtrow[j] = string.Empty;
                        }
                        dtGrid.Rows.Add(dtrow);
                    }
                }
            }
            catch (Exception)
            {
            }

            // If building fails part way, the swallowed exception leaves whatever was built,
            // possibly columns with fewer rows, and that partial table is returned.
            return (dtGrid);
        }

        //function foe Sizing Grid header properties
        private void SetGridDimensions(System.Data.DataTable dtSCGrid)
        {
            // Rewrites low sound levels in row 3, binds a copy of the table to grdSizing and fixes
            // the layout of its five columns. Exceptions are swallowed, so a failure leaves the
            // grid as it was before.
            try
            {
                string strDataField = string.Empty;
                string strColWidth = string.Empty;
                string strDataColWidth = string.Empty;

                strDataField = "Max,Norm,Min,Cond4,Cond5";
                strColWidth = "1,1,1,1,1";
                strDataColWidth = "1,1,1,1,1";

                for (int i = 0; i <= 4; i++)
                {
                    if (Convert.ToString(dtSCGrid.Rows[3][i]) != string.Empty)
                    {
                        if ((Convert.ToString(dtSCGrid.Rows[3][i]).Contains("<")) == false)
                        {
                            if (Convert.ToString(dtSCGrid.Rows[3][i]) != "XX")
                            {
                                if (Convert.ToDouble(dtSCGrid.Rows[3][i]) < 70)
                                {
                                    dtSCGrid.Rows[3][i] = "< 70";
                                }
                            }
                        }
                    }
                }
                // The grid is bound to a copy so that clearing and disposing dtSCGrid at the end
                // does not empty what the grid shows.
                grdSizing.DataSource = dtSCGrid.Copy();
                grdSizing.Rebind(true);
                grdSizing.Refresh();

                // Columns are locked against user resizing. FetchStyle turns on per-cell styling
                // through the grid's FetchCellStyle event for each of the five columns.
                grdSizing.Splits[0].DisplayColumns[0].AllowSizing = false;
                grdSizing.Splits[0].DisplayColumns[1].AllowSizing = false;
                grdSizing.Splits[0].DisplayColumns[2].AllowSizing = false;
                grdSizing.Splits[0].DisplayColumns[3].AllowSizing = false;
                grdSizing.Splits[0].DisplayColumns[4].AllowSizing = false;
                grdSizing.Splits[0].DisplayColumns[0].FetchStyle = true;
                grdSizing.Splits[0].DisplayColumns[1].FetchStyle = true;
                grdSizing.Splits[0].DisplayColumns[2].FetchStyle = true;
                grdSizing.Splits[0].DisplayColumns[3].FetchStyle = true;
                grdSizing.Splits[0].DisplayColumns[4].FetchStyle = true;
                // Each display width is matched by its data width; the fifth column is 58 instead
                // of 60.
                grdSizing.Splits[0].DisplayColumns[0].Width = 60;
                grdSizing.Splits[0].DisplayColumns[0].DataColumn.DataWidth = 60;
                grdSizing.Splits[0].DisplayColumns[1].Width = 60;
                grdSizing.Splits[0].DisplayColumns[1].DataColumn.DataWidth = 60;
                grdSizing.Splits[0].DisplayColumns[2].Width = 60;
                grdSizing.Splits[0].DisplayColumns[2].DataColumn.DataWidth = 60;
                grdSizing.Splits[0].DisplayColumns[3].Width = 60;
                grdSizing.Splits[0].DisplayColumns[3].DataColumn.DataWidth = 60;
                grdSizing.Splits[0].DisplayColumns[4].Width = 58;
                grdSizing.Splits[0].DisplayColumns[4].DataColumn.DataWidth = 58;
                grdSizing.RowHeight = 17;
                // Clearing and nulling affect only this parameter; the caller's variable still
                // points at the emptied, disposed table.
                dtSCGrid.Clear();
                dtSCGrid.Dispose();
                dtSCGrid = null;
            }
            catch (Exception)
            {
            }
        }
        //while Pressure drop value Changed
        private void CalculateDP(byte txtNo)
        {
           
            // Fetches the boxes for condition txtNo by name from pnlServiceCondition. A name with
            // no matching control gives null, and the later Text reads would then throw. Depending
            // on the checked radio button, the method derives outlet pressure from the drop or the
            // drop from the outlet, and shows at most one message per call.
            TextBox txtFlowRate = (TextBox)pnlServiceCondition.Controls["txtFlowrate" + txtNo.ToString()];
            TextBox txtInletPressure = (TextBox)pnlServiceCondition.Controls["txtInletPressure" + txtNo.ToString()];
            TextBox txtOutletPressure = (TextBox)pnlServiceCondition.Controls["txtOutletPressure" + txtNo.ToString()];
            TextBox txtDelPress = (TextBox)pnlServiceCondition.Controls["txtPressureDrop" + txtNo.ToString()];
            TextBox txtVapourPressure = (TextBox)pnlServiceCondition.Controls["txtVapourPressure" + txtNo.ToString()];

            // Nothing is derived or checked while G_CalCulationType is "P1" or "P2".
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType != "P1" && clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType != "P2")
            {
                //flag can set  1->for "Inlet Pressure Should be greater than Outlet Pressure" message,2-> for Differenzial pressure not equal Zero
                messageflag = 0; 
                // With an empty flow rate nothing is recalculated and messageflag stays 0, so no
                // message is shown.
                if (txtFlowRate.Text != string.Empty)
                {
                    // Blank fields count as 0. Inlet pressure is rounded to 2 decimals before use,
                    // while outlet and drop are used as typed. Vapour pressure is converted from
                    // its own unit to the inlet pressure unit so the two can be compared.
                    Double inP = Math.Round(txtInletPressure.Text != string.Empty ? Convert.ToDouble(txtInletPressure.Text) : 0, 2);
                    Double outP = txtOutletPressure.Text != string.Empty ? Convert.ToDouble(txtOutletPressure.Text) : 0;
                    Double diffPress = txtDelPress.Text != string.Empty ? Convert.ToDouble(txtDelPress.Text) : 0;
                    Double VapourPress = Math.Round(PressureUnitChange(txtVapourPressure.Text != string.Empty ? Convert.ToDouble(txtVapourPressure.Text) : 0, cboVapourPressUnit.SelectedValue.ToString(),
                                                    cboInletPressureUnit.SelectedValue.ToString()), 2);

                    // In outlet-pressure mode the drop is inlet minus outlet, rounded to 4
                    // decimals. For example, inlet 10.004 rounds to 10.00, and outlet 7.5 then
                    // gives a drop of 2.5. An outlet at or above the inlet turns the outlet box
                    // red, clears the drop and sets messageflag 1. If either pressure is blank,
                    // the drop is cleared.
                    if (rbOutletPressure.Checked == true)
                    {
                        if (txtInletPressure.Text != string.Empty && txtOutletPressure.Text != string.Empty)
                        {
                            // The box is set to white first so an earlier error colour clears once
                            // the values become valid.
                            txtOutletPressure.BackColor = Color.White;
                            if (inP <= outP)
                            {
                                txtOutletPressure.BackColor = Color.Red;
                                txtDelPress.Text = string.Empty;
                                messageflag = 1;
                            }
                            else
                                txtDelPress.Text = (Math.Round(inP - outP, 4)).ToString();

                        }
                        else
                        {
                            txtDelPress.Text = string.Empty;
                        }
                    }
                    else if (rbPressureDrop.Checked == true)
                    {
                        // In pressure-drop mode a zero drop turns the drop box red, clears the
                        // outlet and sets messageflag 2. A negative drop does the same but raises
                        // no message. A positive drop gives outlet = inlet minus drop; for
                        // example, inlet 10 and drop 2.5 give 7.5.
                        if (txtInletPressure.Text != string.Empty && txtDelPress.Text != string.Empty)
                        {
                            txtDelPress.BackColor = Color.White;
                            if (diffPress == 0.0)
                            {
                                txtDelPress.BackColor = Color.Red;
                                txtOutletPressure.Text = string.Empty;
                                messageflag = 2;
                            }
                            else if (diffPress < 0.0)
                            {
                                txtDelPress.BackColor = Color.Red;
                                txtOutletPressure.Text = string.Empty;
                            }
                            else
                            {


                                if (rbPressureDrop.Checked)
                                {
                                    // The hidden original-outlet box for this condition is written
                                    // when it is still empty, or when P1ValueChanged or
                                    // PressureDropValueChanged is set. Otherwise it keeps its
                                    // earlier value while the visible outlet box is recalculated.
                                    if ((((Control)pnlServiceCondition).Controls["txtoutletpreesureoriginalvalue" + txtNo.ToString()].Text == ""
                                         || P1ValueChanged) || PressureDropValueChanged)
                                        ((Control)pnlServiceCondition).Controls["txtoutletpreesureoriginalvalue" + txtNo.ToString()].Text =
                                            (Math.Round(inP - diffPress, 4)).ToString();
                                }
                                txtOutletPressure.Text = Math.Round((inP - diffPress), 4).ToString();
                            }

                        }
                        else
                        {
                            txtOutletPressure.Text = string.Empty;
                        }



                    }
                    // The vapour check runs only for fluid type value "1" and only while
                    // IsVapourPressLess is set; the flag is cleared afterwards whether or not a
                    // message results. When vapour pressure exceeds the rounded inlet pressure,
                    // the flag is combined with any pressure error: 1 becomes 3, 2 becomes 4, and
                    // 0 becomes 5. For example, vapour 12 with inlet 10 and no other error gives
                    // 5.
                    if (cboFluidType.SelectedValue.ToString() == "1" && IsVapourPressLess == true)
                    {
                        if (!string.IsNullOrEmpty(((Control)pnlServiceCondition).Controls["txtVapourPressure" + txtNo.ToString()].Text))
                        {
                            if (VapourPress > inP)
                            {
                                if (messageflag == 1)
                                    messageflag = 3;
                                else if (messageflag == 2)
                                    messageflag = 4;
                                else
                                    messageflag = 5;
                            }
                        }
                        IsVapourPressLess = false;
                    }
                }
                // Each flag value maps to one message, and 0 shows none.
                switch (messageflag)
                {
                    case 1:
                        frmMsgBox.Show("Inlet Pressure Should be greater than Outlet Pressure", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                        break;
                    case 2:
                        frmMsgBox.Show("Diff.Pressure can not be Zero", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                        break;
                    //checking vapour pressure
                    case 3:
                        frmMsgBox.Show("Inlet Pressure Must be greater than Outlet Pressure and Vapour Pressure", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                        break;
                    case 4:
                        frmMsgBox.Show("Diff.Pressure can not be Zero And Inlet Pressure Must be greater than Vapour Pressure", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                        break;
                    case 5:
                        frmMsgBox.Show("Inlet Pressure Must be greater than Vapour Pressure", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                        break;
                }
            }

            txtFlowRate = null;
            txtInletPressure = null;
            txtOutletPressure = null;
            txtDelPress = null;
        }
        //Enhansment for steam(Cv upper limit) for power plants parameter
        private void OnInletPressureLeave(int txtno)
        {
            // Runs when the user leaves the inlet pressure of condition txtno. For liquid water or
            // steam it derives the saturation temperature and adjusts that condition's temperature
            // box; for gas it hands off to CommonThermodynamicPropCalc. Nothing happens when the
            // inlet text is blank or no pressure unit is selected.
            string strinlet = ((Control)pnlServiceCondition).Controls["txtInletPressure" + txtno.ToString()].Text;
            double satTemp = 0;
            string strInletTemp = ((Control)pnlServiceCondition).Controls["txtTemperature" + txtno.ToString()].Text;
            if (strinlet != string.Empty && cboInletPressureUnit.SelectedValue != null)
            {
                if ((cboFluidType.Text == "Liquid" && cboFluidName.Text == "Water") || cboFluidType.Text == "Steam")
                {
                    // Pressure is converted to "MPa a" for TBP. Its result is treated as kelvin,
                    // stored in the form field temp, and -99999 is taken to mean no result.
                    double dblin = objUnitconv.ConvertPressure(Convert.ToDouble(strinlet), cboInletPressureUnit.SelectedValue.ToString(), "MPa a");
                    temp = melvoLin.clmelvoLinVeriables.TBP(ref dblin);
                    double maximumwaterTemp = 0;
                    if (temp != -99999)
                    {
                        // The saturation temperature and the 647.04 K ceiling are both converted
                        // to the user's temperature unit. The saturation value is capped at the
                        // ceiling; otherwise it is rounded to one decimal.
                        satTemp = objUnitconv.convertTemperatureFromDegK(temp, cboInletTempUOM.SelectedValue.ToString());
                        maximumwaterTemp = objUnitconv.convertTemperatureFromDegK(647.04, cboInletTempUOM.SelectedValue.ToString());
                        if (satTemp > maximumwaterTemp)
                        {
                            satTemp = maximumwaterTemp;
                        }
                        else
                        {
                            satTemp = Math.Round(satTemp, 1);
                        }
                        // For liquid water only the ceiling is enforced. When isTempFlg is set
                        // after getTempfromText, a temperature above the ceiling is replaced by
                        // the ceiling and a message shows the saturation value. The early return
                        // skips the dbloldInletPress update at the end.
                        if (cboFluidType.Text == "Liquid" && cboFluidName.Text == "Water")
                        {
                            if (strInletTemp != string.Empty)
                            {
                                strInletTemp = getTempfromText(strInletTemp);
                                if (isTempFlg)
                                {
                                    if (Convert.ToDouble(strInletTemp) > maximumwaterTemp)
                                    {
                                        frmMsgBox.Show("Inlet Temperature must be less then Saturated Temperature(" + Math.Round(satTemp, 2).ToString() + cboInletTempUOM.SelectedValue.ToString() + ")", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                        ((Control)pnlServiceCondition).Controls["txtTemperature" + txtno.ToString()].Text = maximumwaterTemp.ToString();
                                        return;
                                    }
                                }
                            }
                        }
                        else if (cboFluidType.Text.ToLower() == "steam")
                        {

                            // For steam, dbloldInletPress holds the inlet pressure from the
                            // previous leave. When the new pressure is lower and a temperature is
                            // present, the typed temperature is kept rather than reset to
                            // saturation, or "0" is written if isTempFlg is not set.
                            if ((Convert.ToDouble(strinlet) < dbloldInletPress) && (strInletTemp != string.Empty))
                            {
                                dbloldInletPress = Convert.ToDouble(strinlet);
                                strInletTemp = getTempfromText(strInletTemp);
                                if (isTempFlg)
                                {
                                    ((Control)pnlServiceCondition).Controls["txtTemperature" + txtno.ToString()].Text = strInletTemp;
                                    return;
                                }
                                else
                                {
                                    ((Control)pnlServiceCondition).Controls["txtTemperature" + txtno.ToString()].Text = "0";
                                    return;
                                }
                            }
                            else
                            {
                                // Otherwise the temperature becomes the saturation value tagged
                                // "(Sat)" when it is blank or at or below saturation, and stays as
                                // typed when above. For example, with saturation 179.9 a typed 150
                                // becomes "179.9(Sat)" and a typed 200 stays 200.
                                dbloldInletPress = Convert.ToDouble(strinlet);
                                strInletTemp = getTempfromText(strInletTemp);
                                if (isTempFlg)
                                {
                                    if (strInletTemp == string.Empty)
                                    {
                                        ((Control)pnlServiceCondition).Controls["txtTemperature" + txtno.ToString()].Text = satTemp.ToString() + "(Sat)";
                                        return;
                                    }
                                    else
                                    {
                                        if (Convert.ToDouble(strInletTemp) <= satTemp)
                                        {
                                            ((Control)pnlServiceCondition).Controls["txtTemperature" + txtno.ToString()].Text = satTemp.ToString() + "(Sat)";
                                            return;
                                        }
                                        else
                                        {
                                            ((Control)pnlServiceCondition).Controls["txtTemperature" + txtno.ToString()].Text = strInletTemp;
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    ((Control)pnlServiceCondition).Controls["txtTemperature" + txtno.ToString()].Text = "0";
                                    return;
                                }
                            }
                        }
                        else
                        {


                            if (cboFluidName.Text != "Water")
                                ((Control)pnlServiceCondition).Controls["txtTemperature" + txtno.ToString()].Text = satTemp.ToString() + "(Sat)";
                        }

                    }
                    else
                    {
                        // When no saturation temperature was found and the temperature box is
                        // blank, the dependent property boxes are cleared, enabled and set to
                        // white so they can be entered by hand.
                        if (((Control)pnlServiceCondition).Controls["txtTemperature" + txtno.ToString()].Text == "")
                        {
                            ((Control)pnlServiceCondition).Controls["txtTemperature" + txtno.ToString()].Text = string.Empty;
                            ((Control)pnlServiceCondition).Controls["txtVapourPressure" + txtno.ToString()].Text = string.Empty;
                            ((Control)pnlServiceCondition).Controls["txtViscosity" + txtno.ToString()].Text = string.Empty;
                            ((Control)pnlServiceCondition).Controls["txtCriticalPressure" + txtno.ToString()].Text = string.Empty;
                            ((Control)pnlServiceCondition).Controls["txtLiquidGF" + txtno.ToString()].Text = string.Empty;
                            ((Control)pnlServiceCondition).Controls["txtVapourPressure" + txtno.ToString()].Enabled = true;
                            ((Control)pnlServiceCondition).Controls["txtViscosity" + txtno.ToString()].Enabled = true;
                            ((Control)pnlServiceCondition).Controls["txtCriticalPressure" + txtno.ToString()].Enabled = true;
                            ((Control)pnlServiceCondition).Controls["txtLiquidGF" + txtno.ToString()].Enabled = true;

                            ((TextBox)pnlServiceCondition.Controls["txtVapourPressure" + txtno.ToString()]).BackColor = Color.White;
                            ((TextBox)pnlServiceCondition.Controls["txtViscosity" + txtno.ToString()]).BackColor = Color.White;
                            ((TextBox)pnlServiceCondition.Controls["txtCriticalPressure" + txtno.ToString()]).BackColor = Color.White;
                            ((TextBox)pnlServiceCondition.Controls["txtLiquidGF" + txtno.ToString()]).BackColor = Color.White;
                        }
                    }

                }
                else if (cboFluidType.Text.ToLower() == "gas")
                {
                    // Gas inlet pressure changes go through the shared thermodynamic property
                    // calculation instead.
                    CommonThermodynamicPropCalc(txtno);
                }
                // Stores this pressure for the next steam comparison. This runs for gas and for
                // the water paths that do not return early.
                dbloldInletPress = Convert.ToDouble(strinlet);
            }
        }


        //Enable/Disable servicecondition Control
        private void changeControlStatus(bool status)
        {
            // Enables or disables the panel's controls as a group, with some exceptions. The loop
            // reaches only direct children of pnlServiceCondition.
            foreach (Control ctrl in pnlServiceCondition.Controls)
            {
                //if Control is Textbox
                if (ctrl is TextBox)
                {
                    // When disabling, a red error colour is reset to white before any skip, so
                    // even boxes whose enabled state is kept lose their error colour.
                    if (ctrl.BackColor == Color.Red && status == false)
                        ctrl.BackColor = Color.White;
                    // The shut-off pressure box and any box whose name contains "5" keep their
                    // current enabled state.
                    if (((TextBox)ctrl).Name == "txtShutOffPress" ||
                        ((TextBox)ctrl).Name.Contains("5"))
                        continue;
                    // The box computed from the other is left alone: pressure-drop boxes in
                    // outlet-pressure mode and outlet boxes in pressure-drop mode.
                    if (rbOutletPressure.Checked)
                    {
                        if (ctrl.Name.Contains("txtPressureDrop") == true)
                        {
                            continue;
                        }
                        ctrl.Enabled = status;
                    }
                    else
                    {
                        if (ctrl.Name.Contains("txtOutletPressure") == true)
                        {
                            continue;
                        }
                        ctrl.Enabled = status;
                    }
                }
                //if control is RadioButton
                if (ctrl is RadioButton)
                    ctrl.Enabled = status;
                //If control is button
                if (ctrl is System.Windows.Forms.Button)
                    ctrl.Enabled = status;
                //if control is combo
                if (ctrl is ComboBox)
                {
                    // The inlet pressure unit combo keeps its state; the continue also skips the
                    // later type checks, which cannot match a combo anyway.
                    if (((ComboBox)ctrl).Name == "cboInletPressureUnit")
                    {
                        continue;
                    }
                    ctrl.Enabled = status;
                }
                //Other controlS
                if (ctrl is Label)
                    ctrl.Enabled = status;

                if (ctrl is RadioButton)
                    ctrl.Enabled = status;
            }

            // These controls are set after the loop so they follow the status whether or not they
            // are direct children of the panel.
            cboLiqTwoPhasFlowRateUOM.Enabled = status;
            cboFlowRateUnit.Enabled = status;
            cboInletTempUOM.Enabled = status;
            cboViscosityUOM.Enabled = status;
            cmdClearServiceCond.Enabled = status;
            grdSizing.Enabled = status;

        }



        #endregion special Function
    }
}
