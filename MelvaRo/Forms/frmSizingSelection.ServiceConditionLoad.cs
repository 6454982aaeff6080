/*
 * Restores the sizing form from the saved service-condition row of the current line item.
 * SetServicrConditionValues first resets selections, the warning button and the grid helpers. It
 * then looks up that row in the global SERVICECONDITION table. When the row is found, it copies it
 * into a one-row dtServiceCondition, restores check boxes, units, pipe data and the per-condition
 * text boxes, and rebuilds the sizing grid and warning table from the stored results.
 * IsDataLoading is raised while the controls are being filled. The method ends by setting the
 * calculate state, the two-phase notes label and the changed flag in the ValveConfigStore
 * singleton, which also supplies the brand, the line item and the global data.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using MelvaRo.Classes;
using C1.Win.C1Input;
using static MelvaRo.Classes.clsObjectClass;
using melvoLin;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection
    {
        /// <summary>
        /// Reads the row whose LineItemID equals ValveConfigStore's CurrentLineItem. When no such
        /// row exists, only the reset steps, the blank-condition check, the two-phase label and the
        /// changed flag run. Errors inside the main try are shown in a message box, and the changed
        /// flag is still set afterwards.
        /// </summary>
        public void SetServicrConditionValues()
        {
            // The cast needs the parent form to be an MDIMain, since its calculation type combo
            // and SetMDISIZEValueFromDataBase are used below.
            MDIMain objFrmMDIMain = (MDIMain)this.ParentForm;

            // The first calculation type is selected only once the MDI combo has a data source.
            if (objFrmMDIMain.cboCalculationType.DataSource != null) {objFrmMDIMain.cboCalculationType.SelectedIndex = 0;
            }

            lblvisible.Visible = false;
            // CalculatedCV restarts at 0 because the grid loops below keep a running maximum in
            // it; a value left from another line item would otherwise win the comparison.
            CalculatedCV = 0;

            try
            {
                // Clearing the full Length resets every element of strarrGridvalues, across both
                // dimensions, to null, so cells not written below do not keep values from the
                // previous line item.
                Array.Clear(strarrGridvalues, 0, strarrGridvalues.Length);

                // The brand decides which of the two series combos goes back to its first entry;
                // the other combo is left as it is.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.ElsaTo)) {
                    if (cboValveSeries.DataSource != null) cboValveSeries.SelectedIndex = 0;
                }
                else {
                    if (cboCalrivanValveSeries.DataSource != null) cboCalrivanValveSeries.SelectedIndex = 0;
                }
                // IsDataLoading is set before any saved value is applied and is cleared only at
                // the end of the try block.
                IsDataLoading = true;
                DataRow dr = null;
                // bRecalculate starts false and is set true further down only when the saved grid
                // holds at least one uncorrected Cv value.
                bRecalculate = false;
                // These three calls run before the saved row is read, so every value restored
                // below is written after them.
                FillSizingGrid();
                ClearDatabasevalueOfGrid();
                ClearServiceConditionTxtBx();
                // The warning button is put into its neutral, disabled state and dtWarning is
                // dropped; a loaded row with stored warnings turns the button red later.
                btnWarning.VisualStyle = VisualStyle.Office2007Blue;
                btnWarning.UseVisualStyleBackColor = true;
                btnWarning.Text = "Warnings";
                btnWarning.BackColor = Color.FromArgb(224, 235, 252);
                btnWarning.Enabled = false;
                dtWarning = null;

                // ServiceCondition details
                if (ValveConfigStore.Instance().GlobalDataSet.Tables["SERVICECONDITION"].Rows.Count > 0)
                    dr = ValveConfigStore.Instance().GlobalDataSet.Tables["SERVICECONDITION"].Select("LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString()).FirstOrDefault();

                // Select() returns an empty array when no row matches the current LineItemID, so
                // dr stays null and the row-based loading below is skipped.
                clmelvoLinVeriables.objclmelvoLinVariables.G_CurrentLineItem = ValveConfigStore.Instance().CurrentLineItem;

                // First pass over the row: the Cv/Kv display mode, the NIST check box, the fluid
                // type and a working copy of the row.
                if (dr != null) {
                    // An empty IsCvKv counts as false, so the form falls back to Kv display; any
                    // non-empty value is cast to bool.
                    clmelvoLinVeriables.IsShowingCV = dr["IsCvKv"].ToString() == string.Empty ? false : (bool)dr["IsCvKv"];
                    if (clmelvoLinVeriables.IsShowingCV) {
                        cboCvKv.SelectedIndex = 0;
                        // This label is set again after the grid is filled, from the same
                        // IsShowingCV flag.
                        lblRatedCV.Text = "Rated Cv";
                    }
                    else {
                        cboCvKv.SelectedIndex = 1;
                        lblRatedCV.Text = "Kvs";
                    }
                    chkUseNISTFluid.Checked = dr["IsNISTFluidChecked"].ToString() == string.Empty ? false : (bool)dr["IsNISTFluidChecked"];

                    cboFluidType.SelectedValue = dr["FluidTypeID"];                                        
                    cboFluidType.SelectedValue = dr["FluidTypeID"];

                    // The WHERE 1 = 0 condition returns no rows, only the column layout of
                    // ServiceCondition, so dtServiceCondition gets that schema plus the single
                    // empty row added next.
                    sQuery = "SELECT * FROM ServiceCondition WHERE 1 = 0";
                    clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition = objclsCommon.FillDataTable(sQuery, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                    DataRow dtRw = clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.NewRow();
                    clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows.Add(dtRw);                   

                    // Columns are copied by position, not by name: column j of dr goes to column j
                    // of the copy. The SERVICECONDITION table in the global data set and the
                    // ServiceCondition table read through sTempConnString must therefore list
                    // their columns in the same order.
                    for (byte j = 0; j <= dr.Table.Columns.Count - 1; j++) {
                        clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][j] = dr[j];
                    }

                };

                // Second pass over the same row: flags, selections, pipe and unit data,
                // per-condition inputs and the stored results grid.
                if (dr != null) {
                    // The chained assignment stores the pulp flag in both the check box and
                    // bISPulpChecked. The pulp combos at the end of this block are enabled or
                    // cleared from that shared flag.
                    clmelvoLinVeriables.bISPulpChecked = chkPulp.Checked = dr["IsPulpChecked"].ToString() == string.Empty ? false : (bool)dr["IsPulpChecked"];
                    chkUseNISTFluid.Checked = dr["IsNISTFluidChecked"].ToString() == string.Empty ? false : (bool)dr["IsNISTFluidChecked"];
                    chkNoServiceConditions.Checked = dr["IsServiceConditionChecked"].ToString() == string.Empty ? false : (bool)dr["IsServiceConditionChecked"];
                    chkCustomFl.Checked = dr["IsCustomFl"].ToString() == string.Empty ? false : (bool)dr["IsCustomFl"];
                    // The text changes to a two-line "No Warnings" label, but the button stays
                    // disabled; the warning table built later decides whether it turns red.
                    btnWarning.VisualStyle = VisualStyle.Office2007Blue;
                    btnWarning.UseVisualStyleBackColor = true;
                    btnWarning.Text = "No\nWarnings";
                    btnWarning.BackColor = Color.FromArgb(224, 235, 252);
                    btnWarning.Enabled = false;

                    // When the application value is "33", the free-text application name is also
                    // restored; the test compares the string form of SelectedValue.
                    cboApplication.SelectedValue = dr["ApplicationID"];
                    if (cboApplication.SelectedValue.ToString() == "33") txtOtherApplication.Text = dr["OtherApplicationName"].ToString();

                    // Every fluid-type test below reads cboFluidType.SelectedValue after this
                    // assignment, converting it to an int or comparing its string form.
                    cboFluidType.SelectedValue = dr["FluidTypeID"];
                    cmbPulpType.SelectedValue = dr["PulpTypeID"];
                    cmbConsistency.SelectedValue = dr["ConsistencyID"];

                    // Two-phase rows skip cboFluidName here; their liquid and gas fluid names go
                    // into the two two-phase combos a few lines below.
                    if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase) {
                    }
                    else {
                        cboFluidName.SelectedValue = dr["FluidNameID"];
                    }

                    // The saved outlet unit ends up in both OutletVelocityUnit and
                    // PreferenceOutletVelocity.
                    OutletVelocityUnit = dr["OutletVelocityUnit"].ToString();

                    if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase) {
                        cboTwoPhaseLiqFluidName.SelectedValue = dr["TotalFlowrateFluidNameID"];
                        cboTwoPhaseGasFluidName.SelectedValue = dr["TwoPhaseGasFluidNameID"];
                    }


                    PreferenceOutletVelocity = OutletVelocityUnit;
                    lblBodyVelocity.Text = "Outlet Pipe Vel.";
                    // Gas and steam show the valve velocity as a Mach value. Every other fluid
                    // shows a velocity in the selected outlet unit. The outlet unit combo is
                    // restored from the row first, so this label shows the saved unit.
                    cboValveOutletUnit.SelectedValue = dr["OutletVelocityUnit"].ToString();
                    // Gas and steam are recognised by the combo's display text, not by its value.
                    if (cboFluidType.SelectedValue != null && (cboFluidType.Text == "Gas" || cboFluidType.Text == "Steam")) {
                        lblValveVelocity.Text = "Valve Mach(" + cboValveOutletUnit.Text + ")";
                    }
                    else {
                        lblValveVelocity.Text = "Valve Velocity(" + cboValveOutletUnit.Text + ")";
                    }

                    // A fluid name value of "41" also restores the free-text fluid name; the null
                    // check covers a fluid name combo with no selection.
                    if (cboFluidName.SelectedValue != null) { if (cboFluidName.SelectedValue.ToString() == "41") txtOtherFluidName.Text = dr["OtherFluidName"].ToString(); }

                    if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase) {
                        // An empty GasProperty becomes index -1, which clears the combo's
                        // selection. A stored number is used directly as the index, so it must lie
                        // within the combo's item range. Two-phase rows use the two-phase gas spec
                        // gravity combo instead of cboGasProperty.
                        cboTwoPhaseGasSpecGravity.SelectedIndex = Convert.ToInt16(dr["GasProperty"].ToString() == string.Empty ? "-1" : dr["GasProperty"].ToString());
                    }
                    else {
                        cboGasProperty.SelectedIndex = Convert.ToInt16(dr["GasProperty"].ToString() == string.Empty ? "-1" : dr["GasProperty"].ToString());
                    }

                    // These unit combos are set only when they already have a selection. If
                    // nothing is selected, or no critical pressure unit was saved, the saved unit
                    // is not applied.
                    if (cboCriticalPressUom.SelectedValue != null && dr["CriticalPressureUnit"].ToString() != "") {
                        cboCriticalPressUom.SelectedValue = dr["CriticalPressureUnit"].ToString();
                    }

                    // Unlike the critical pressure unit, the density unit is applied even when the
                    // saved value is empty, as long as the combo already has a selection.
                    if(cbodensityuom.SelectedValue != null)
                    {
                        cbodensityuom.SelectedValue = dr["densityuom"].ToString();
                    }

                    txtCriticalPressure.Text = dr["CriticalPressure"].ToString();
                    
                    // The size and schedule IDs pass through IdValue before being assigned, while
                    // the unit columns are assigned as their string form.
                    cboPipesizeuom.SelectedValue = dr["PipeSizeuom"].ToString();
                    cboOdWalluom.SelectedValue = dr["PipeODWalluom"].ToString();
                    cboValveOutletUnit.SelectedValue = dr["OutletVelocityUnit"].ToString();
                    cboPipeInSize.SelectedValue = IdValue(dr["PipeInSizeID"]);

                    // When the chosen inlet size equals OtherValveSize, the custom size text is
                    // restored, and the outlet size follows the same rule. Both tests need the
                    // combo to hold a selection after the assignment, because ToString is called
                    // on SelectedValue.
                    if (Convert.ToInt32(cboPipeInSize.SelectedValue.ToString()) == clmelvoLinVeriables.OtherValveSize) txtPipeInSize.Text = dr["CustomPipeInSize"].ToString();
                    cboPipeOutSize.SelectedValue = IdValue(dr["PipeOutSizeID"]);
                    if (Convert.ToInt32(cboPipeOutSize.SelectedValue.ToString()) == clmelvoLinVeriables.OtherValveSize) txtPipeOutSize.Text = dr["CustomPipeOutSize"].ToString();

                    // With a selection in the schedule combo, the saved schedule ID is applied and
                    // the custom text is filled only for ID "100". With no selection, the custom
                    // text is filled directly. The outlet schedule below follows the same rule.
                    if (cboPipeInSch.SelectedValue != null)
                    {
                        cboPipeInSch.SelectedValue = IdValue(dr["PipeInschID"]);
                        if (cboPipeInSch.SelectedValue.ToString() == "100") txtPipeInSch.Text = dr["CustomPipeInsch"].ToString();
                    }
                    else
                    {
                        txtPipeInSch.Text= dr["CustomPipeInsch"].ToString();
                    }

                    if (cboPipeOutSch.SelectedValue!=null)
                    {
                        cboPipeOutSch.SelectedValue = IdValue(dr["PipeOutschID"]);
                        if (cboPipeOutSch.SelectedValue.ToString() == "100") txtpipeOutSch.Text = dr["CustomPipeOutsch"].ToString();
                    }
                    else
                    {
                        txtpipeOutSch.Text = dr["CustomPipeOutsch"].ToString();
                    }
                    

                    txtPipeInOD.Focus();
                    // OD and wall thickness texts are copied as stored, with no unit conversion.
                    txtPipeInOD.Text = dr["PipeInOD"].ToString();
                    txtPipeOutOD.Text = dr["PipeOutOD"].ToString();
                    txtPipeInWall.Text = dr["PipeInWallThickness"].ToString();
                    txtPipeOutWall.Text = dr["PipeOutWallThickness"].ToString();
                    cboDesignTempUom.SelectedValue = dr["TempUOM"].ToString();
                    cboInletTempUOM.SelectedValue = dr["InletTempUom"].ToString();
                    cboDesignPressCombo.SelectedValue = dr["PressUOM"].ToString();
                    cboInletPressureUnit.SelectedValue = dr["InletPressUom"].ToString();
                    // FisrtPressUnit keeps the inlet pressure unit exactly as it was loaded from
                    // the row.
                    FisrtPressUnit = cboInletPressureUnit.SelectedValue.ToString();

                    txtMaxDesignTemperature.Text = dr["MaxDesignTemp"].ToString();
                    txtMinDesignTemperature.Text = dr["MinDesgnTemp"].ToString();
                    txtDesignPress.Text = dr["DesignPress"].ToString();
                    txtShutOffPress.Text = dr["ShutOffPress"].ToString();

                    // PrevShutoffPressure ends up in Psig or as 0. A non-empty value other than
                    // the exact text "0", in any other unit, is converted to bar A, then to Psig,
                    // and rounded to a whole number. A Psig value or the text "0" is stored
                    // unchanged, and an empty box stores 0. "0.0" does not equal "0", so it goes
                    // through the conversion.
                    if (txtShutOffPress.Text != "" && txtShutOffPress.Text != "0" && cboInletPressureUnit.Text != "Psig") { ValveConfigStore.Instance().PrevShutoffPressure = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(Convert.ToDouble(txtShutOffPress.Text == string.Empty ? "0" : txtShutOffPress.Text), cboInletPressureUnit.Text), "Psig"), 0); } else { ValveConfigStore.Instance().PrevShutoffPressure = Convert.ToDouble(txtShutOffPress.Text == string.Empty ? "0" : txtShutOffPress.Text); }
                    cboCalculationType.SelectedValue = IdValue(dr["CalculationType"]);

                    cboFlowRateUnit.SelectedValue = dr["FlowRateUom"].ToString();
                    cboViscosityUOM.SelectedValue = dr["ViscosityUOM"].ToString();
                    cboVapourPressUnit.SelectedValue = dr["VapourPressureUnit"].ToString();

                    // The total flow rate unit is restored only for two-phase rows.
                    if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase) {
                        cboLiqTwoPhasFlowRateUOM.SelectedValue = dr["TotalFlowrateUOM"].ToString();
                    }
                    // SC1 to SC5 are restored for every loaded row, whether or not the
                    // no-service-conditions box is set.
                    SC1.Text = dr["SC1"].ToString();
                    SC2.Text = dr["SC2"].ToString();
                    SC3.Text = dr["SC3"].ToString();
                    SC4.Text = dr["SC4"].ToString();
                    SC5.Text = dr["SC5"].ToString();

                    // An empty IsServiceConditionChecked counts as false, so rows without that
                    // flag take this full branch with per-condition inputs and the results grid.
                    if (!((dr["IsServiceConditionChecked"].ToString() == string.Empty ? false : (bool)dr["IsServiceConditionChecked"]))) {

                        // i runs from 1 to 5 to match the SC1 to SC5 column and control suffixes.
                        // ExistCondition is written for conditions 1 to 5.
                        for (byte i = 1; i < 6; i++) {
                            // ExistCondition is reset for each condition and set true only for
                            // two-phase rows that have a total flow rate; for other fluid types
                            // all five entries stay false here.
                            clmelvoLinVeriables.ExistCondition[i - 1] = false;
                            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase) {
                                // Controls are looked up by name inside pnlServiceCondition, so
                                // the panel needs one control of each name for every suffix 1 to
                                // 5. The test for an empty value yields the stored text in both
                                // cases.
                                pnlServiceCondition.Controls["txtTotalFlowrate" + i.ToString()].Text = dr["TotalFlowRateSC" + i.ToString()].ToString() == "" ? "" : dr["TotalFlowRateSC" + i.ToString()].ToString();
                                if (!string.IsNullOrEmpty(pnlServiceCondition.Controls["txtTotalFlowrate" + i.ToString()].Text)) {
                                    clmelvoLinVeriables.ExistCondition[i - 1] = true;
                                }
                            }
                            pnlServiceCondition.Controls["txtFlowrate" + i.ToString()].Text = dr["FlowRateSC" + i.ToString()].ToString() == "" ? "" : dr["FlowRateSC" + i.ToString()].ToString();
                            // For pressures and temperature, a stored "0" is shown as an empty
                            // box; for example, InletPressSC2 = "0" leaves txtInletPressure2
                            // blank, while "0.0" or any other text is shown as stored. Each
                            // original-value box gets the same text as its visible box.
                            pnlServiceCondition.Controls["txtInletPressure" + i.ToString()].Text = dr["InletPressSC" + i.ToString()].ToString() == "0" ? "" : dr["InletPressSC" + i.ToString()].ToString();
                            pnlServiceCondition.Controls["txtinletpressOriginalvalue" + i.ToString()].Text = dr["InletPressSC" + i.ToString()].ToString() == "0" ? "" : dr["InletPressSC" + i.ToString()].ToString();
                            pnlServiceCondition.Controls["txtOutletPressure" + i.ToString()].Text = dr["OutletPressSC" + i.ToString()].ToString() == "0" ? "" : dr["OutletPressSC" + i.ToString()].ToString();
                            pnlServiceCondition.Controls["txtoutletpreesureoriginalvalue" + i.ToString()].Text = dr["OutletPressSC" + i.ToString()].ToString() == "0" ? "" : dr["OutletPressSC" + i.ToString()].ToString();
                            pnlServiceCondition.Controls["txtPressureDrop" + i.ToString()].Text = dr["PressDropSC" + i.ToString()].ToString() == "0" ? "" : dr["PressDropSC" + i.ToString()].ToString();
                            pnlServiceCondition.Controls["txtPressureDropOriginalValue" + i.ToString()].Text = dr["PressDropSC" + i.ToString()].ToString() == "0" ? "" : dr["PressDropSC" + i.ToString()].ToString();
                            pnlServiceCondition.Controls["txtTemperature" + i.ToString()].Text = dr["TempSC" + i.ToString()].ToString() == "0" ? "" : dr["TempSC" + i.ToString()].ToString();

                            // The property boxes are shared, and what they hold depends on the
                            // fluid type. For value "1" they hold vapour pressure, critical
                            // pressure, viscosity and liquid GF, each from its own column.
                            if (cboFluidType.SelectedValue.ToString() == "1") {
                                pnlServiceCondition.Controls["txtVapourPressure" + i.ToString()].Text = dr["VapourPressSC" + i.ToString()].ToString() == "" ? "" : dr["VapourPressSC" + i.ToString()].ToString();
                                pnlServiceCondition.Controls["txtCriticalPressure" + i.ToString()].Text = dr["CriticalPressSC" + i.ToString()].ToString() == "0" ? "" : dr["CriticalPressSC" + i.ToString()].ToString();
                                pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text = dr["ViscositySC" + i.ToString()].ToString() == "0" ? "" : dr["ViscositySC" + i.ToString()].ToString();
                                pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text = dr["LiquidGFSC" + i.ToString()].ToString() == "0" ? "" : dr["LiquidGFSC" + i.ToString()].ToString();
                            }
                            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase) {
                                // Two-phase rows place LiquidGFSC in txtViscosity and
                                // MolecularWeightSC in txtLiquidGF, and also fill the specific
                                // heat and compressibility boxes.
                                pnlServiceCondition.Controls["txtVapourPressure" + i.ToString()].Text = dr["VapourPressSC" + i.ToString()].ToString() == "" ? "" : dr["VapourPressSC" + i.ToString()].ToString();
                                pnlServiceCondition.Controls["txtCriticalPressure" + i.ToString()].Text = dr["CriticalPressSC" + i.ToString()].ToString() == "0" ? "" : dr["CriticalPressSC" + i.ToString()].ToString();
                                pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text = dr["LiquidGFSC" + i.ToString()].ToString() == "0" ? "" : dr["LiquidGFSC" + i.ToString()].ToString();
                                pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text = dr["MolecularWeightSC" + i.ToString()].ToString() == "0" ? "" : dr["MolecularWeightSC" + i.ToString()].ToString();
                                pnlServiceCondition.Controls["txtSpecificHeat" + i.ToString()].Text = dr["SpHeatRatio" + i.ToString()].ToString() == "0" ? "" : dr["SpHeatRatio" + i.ToString()].ToString();
                                pnlServiceCondition.Controls["txtTwoPhaseCompFact" + i.ToString()].Text = dr["CompressFactor" + i.ToString()].ToString() == "0" ? "" : dr["CompressFactor" + i.ToString()].ToString();
                            }
                            else if (cboFluidType.SelectedValue.ToString() == "2") {
                                // For value "2" the same three boxes carry specific heat ratio,
                                // molecular weight and compressibility factor, and txtLiquidGF is
                                // not written. A fluid type matching none of the three cases
                                // writes no property box here.
                                pnlServiceCondition.Controls["txtVapourPressure" + i.ToString()].Text = dr["SpHeatRatio" + i.ToString()].ToString() == "0" ? "" : dr["SpHeatRatio" + i.ToString()].ToString();
                                pnlServiceCondition.Controls["txtCriticalPressure" + i.ToString()].Text = dr["MolecularWeightSC" + i.ToString()].ToString() == "0" ? "" : dr["MolecularWeightSC" + i.ToString()].ToString();
                                pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text = dr["CompressFactor" + i.ToString()].ToString() == "0" ? "" : dr["CompressFactor" + i.ToString()].ToString();
                            }
                        }

                        // An empty IsOpeningPercent value is treated as false, like the
                        // empty-string checks above.
                        if (dr["IsOpeningPercent"].ToString() != string.Empty && (bool)dr["IsOpeningPercent"]) {
                            Opening = clmelvoLinVeriables.e_CvType.Opening;
                            lblTravelPercent.Text = "Opening %";
                        }
                        else {
                            Opening = clmelvoLinVeriables.e_CvType.OpeningDeg;
                            lblTravelPercent.Text = "Opening Deg";
                        }

                        // The noise limit and the opening limits go to the MDI form as the raw
                        // strings from the row, empty ones included.
                        var MaxNoiseLevel = dr["MaxNoiseLevel"].ToString();
                        var MaxOpening = dr["MaxOpening"].ToString();
                        var MinOpening = dr["MinOpening"].ToString();

                        objFrmMDIMain.SetMDISIZEValueFromDataBase(MaxNoiseLevel, MaxOpening, MinOpening);
                        // The grid table has five string columns, one per service condition, named
                        // in the same order as strGridcol.
                        DataTable dt = null;
                        dt = new DataTable();
                        var strGridcol = "";
                        var Width = "";
                        var RowHeight = "";
                        // strGridcol, Width and RowHeight are comma lists handed to setXArrayTdb
                        // once the grid is bound; Width has one entry per column.
                        strGridcol = "Max,Norm,Min,Cond4,Cond5";
                        Width = "6,6,6,6,5";
                        RowHeight = "10,10,10,10";
                        double value = 0;
                        dt.Columns.Add("Max");
                        dt.Columns.Add("Norm");
                        dt.Columns.Add("Min");
                        dt.Columns.Add("Cond4");
                        dt.Columns.Add("Cond5");

                        // Each name in lstBox becomes one grid row, filled from the columns name1
                        // to name5 for the five conditions. Rows 0 to 6 come from lstBox and row 7
                        // holds warnings, so every branch yields eight rows. Liquid uses FLSC for
                        // row 4 and OutletVelocitySC for row 5.
                        if (Convert.ToInt32(cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.Liquid) {

                            var lstBox = new[] { "UnCorrectCVSC", "RatedCV", "TravelSC", "SPLNoiseSC", "FLSC", "OutletVelocitySC", "BodyVelocity" };
                            for (byte j = 0; j < lstBox.Length; j++) {
                                DataRow dr1 = dt.NewRow();
                                for (byte k = 1; k <= 5; k++) {
                                    // CalculatedCV keeps the largest uncorrected Cv across the
                                    // conditions. For example, "12.5", "" and "30" leave it at 30,
                                    // and empty values are skipped before conversion.
                                    if (j == 0) {
                                        if (HttpUtility.HtmlDecode((dr[lstBox[j] + k.ToString()].ToString())) != "")
                                            if (CalculatedCV < Convert.ToDouble(HttpUtility.HtmlDecode(dr[lstBox[j] + k.ToString()].ToString())))
                                                CalculatedCV =Convert.ToDouble(dr[lstBox[j] + k.ToString()].ToString());
                                    }
                                    // Row 5 values are rounded to three decimals unless they are
                                    // empty, "XX", or contain "N"; those are kept as text. For
                                    // example, "12.34567" becomes "12.346".
                                    if (j == 5) {
                                        dr1[k - 1] = HttpUtility.HtmlDecode((dr[lstBox[j] + k.ToString()].ToString()));
                                        if (dr1[k - 1].ToString() == "") {
                                            dr1[k - 1] = "";
                                        }
                                        else if (dr1[k - 1].ToString() == "XX") {
                                            dr1[k - 1] = "XX";
                                        }
                                        else if (!(dr1[k - 1].ToString().Contains("N"))) {
                                            value = (Math.Round(Convert.ToDouble(dr1[k - 1]), 3));
                                            dr1[k - 1] = value.ToString();
                                        }
                                    }
                                    else {
                                        dr1[k - 1] = HttpUtility.HtmlDecode((dr[lstBox[j] + k.ToString()].ToString()));
                                    }
                                    // With custom Fl checked, the row 4 value of each condition is
                                    // stored in the matching Fl_Xt1 to Fl_Xt5; an empty value
                                    // leaves that field as it was.
                                    if (chkCustomFl.Checked && j == 4) {
                                        if (k == 1 && dr[lstBox[j] + k.ToString()].ToString() != string.Empty) Fl_Xt1 = Convert.ToDouble(dr[lstBox[j] + k.ToString()]);
                                        else if (k == 2 && dr[lstBox[j] + k.ToString()].ToString() != string.Empty) Fl_Xt2 = Convert.ToDouble(dr[lstBox[j] + k.ToString()]);
                                        else if (k == 3 && dr[lstBox[j] + k.ToString()].ToString() != string.Empty) Fl_Xt3 = Convert.ToDouble(dr[lstBox[j] + k.ToString()]);
                                        else if (k == 4 && dr[lstBox[j] + k.ToString()].ToString() != string.Empty) Fl_Xt4 = Convert.ToDouble(dr[lstBox[j] + k.ToString()]);
                                        else if (k == 5 && dr[lstBox[j] + k.ToString()].ToString() != string.Empty) Fl_Xt5 = Convert.ToDouble(dr[lstBox[j] + k.ToString()]);
                                    }
                                    // InfiniteCv marks a condition whose uncorrected Cv is empty
                                    // while its rated Cv, the next name in lstBox, is not. The
                                    // flag is only ever set to true here.
                                    if (j == 0) {
                                        if (HttpUtility.HtmlDecode((dr[lstBox[j] + k.ToString()].ToString())) == "" && HttpUtility.HtmlDecode((dr[lstBox[j + 1] + k.ToString()].ToString())) != string.Empty) {
                                            InfiniteCv[k - 1] = true;
                                        }
                                    }
                                }
                                dt.Rows.Add(dr1);
                                dr1 = null;

                            }



                        }
                        else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase) {

                            // Two-phase uses XTSC in row 4 and OutletVelocitySC in row 5. The Cv
                            // maximum and InfiniteCv checks run after the cell is filled rather
                            // than before, which gives the same values.
                            var lstBox = new[] { "UnCorrectCVSC", "RatedCV", "TravelSC", "SPLNoiseSC", "XTSC", "OutletVelocitySC", "BodyVelocity" };
                            for (byte j = 0; j < lstBox.Length; j++) {
                                DataRow dr1 = dt.NewRow();
                                for (byte k = 1; k <= 5; k++) {

                                    if (j == 5) {
                                        dr1[k - 1] = HttpUtility.HtmlDecode((dr[lstBox[j] + k.ToString()].ToString()));
                                        if (dr1[k - 1].ToString() == "") {
                                            dr1[k - 1] = "";
                                        }
                                        else {
                                            if (!(dr1[k - 1].ToString().Contains("N"))) {
                                                value = (Math.Round(Convert.ToDouble(dr1[k - 1]), 3));
                                                dr1[k - 1] = value.ToString();
                                            }
                                        }
                                    }
                                    else {
                                        dr1[k - 1] = HttpUtility.HtmlDecode((dr[lstBox[j] + k.ToString()].ToString()));
                                    }
                                    if (chkCustomFl.Checked && j == 4) {
                                        if (k == 1 && dr[lstBox[j] + k.ToString()].ToString() != string.Empty) Fl_Xt1 = Convert.ToDouble(dr[lstBox[j] + k.ToString()]);
                                        else if (k == 2 && dr[lstBox[j] + k.ToString()].ToString() != string.Empty) Fl_Xt2 = Convert.ToDouble(dr[lstBox[j] + k.ToString()]);
                                        else if (k == 3 && dr[lstBox[j] + k.ToString()].ToString() != string.Empty) Fl_Xt3 = Convert.ToDouble(dr[lstBox[j] + k.ToString()]);
                                        else if (k == 4 && dr[lstBox[j] + k.ToString()].ToString() != string.Empty) Fl_Xt4 = Convert.ToDouble(dr[lstBox[j] + k.ToString()]);
                                        else if (k == 5 && dr[lstBox[j] + k.ToString()].ToString() != string.Empty) Fl_Xt5 = Convert.ToDouble(dr[lstBox[j] + k.ToString()]);
                                    }
                                    if (j == 0) {
                                        if (HttpUtility.HtmlDecode((dr[lstBox[j] + k.ToString()].ToString())) == "" && HttpUtility.HtmlDecode((dr[lstBox[j + 1] + k.ToString()].ToString())) != string.Empty) {
                                            InfiniteCv[k - 1] = true;
                                        }
                                        if (HttpUtility.HtmlDecode((dr[lstBox[j] + k.ToString()].ToString())) != "")
                                            if (CalculatedCV < Convert.ToDouble(HttpUtility.HtmlDecode(dr[lstBox[j] + k.ToString()].ToString())))
                                                CalculatedCV = Convert.ToDouble(dr[lstBox[j] + k.ToString()].ToString());
                                    }
                                }
                                dt.Rows.Add(dr1);
                                dr1 = null;
                            }
                        }
                        else {
                            // Every other fluid type uses XTSC in row 4 and Mach in row 5, with
                            // the same three-decimal rounding and the same handling of empty or
                            // "N" text.
                            var lstBox = new[] { "UnCorrectCVSC", "RatedCV", "TravelSC", "SPLNoiseSC", "XTSC", "Mach", "BodyVelocity" };
                            for (byte j = 0; j < lstBox.Length; j++) { 
                                DataRow dr1 = dt.NewRow();
                                for (byte k = 1; k <= 5; k++) {
                                    if (j == 5) {
                                        dr1[k - 1] = HttpUtility.HtmlDecode((dr[lstBox[j] + k.ToString()].ToString()));
                                        if (dr1[k - 1].ToString() == "") {
                                            dr1[k - 1] = "";
                                        }
                                        else {
                                            if (!(dr1[k - 1].ToString().Contains("N"))) {
                                                value = (Math.Round(Convert.ToDouble(dr1[k - 1]), 3));
                                                dr1[k - 1] = value.ToString();
                                            }
                                        }
                                    }
                                    else {
                                        dr1[k - 1] = HttpUtility.HtmlDecode((dr[lstBox[j] + k.ToString()].ToString()));
                                    }
                                    if (chkCustomFl.Checked && j == 4) {
                                        if (k == 1 && dr[lstBox[j] + k.ToString()].ToString() != string.Empty) Fl_Xt1 = Convert.ToDouble(dr[lstBox[j] + k.ToString()]);
                                        else if (k == 2 && dr[lstBox[j] + k.ToString()].ToString() != string.Empty) Fl_Xt2 = Convert.ToDouble(dr[lstBox[j] + k.ToString()]);
                                        else if (k == 3 && dr[lstBox[j] + k.ToString()].ToString() != string.Empty) Fl_Xt3 = Convert.ToDouble(dr[lstBox[j] + k.ToString()]);
                                        else if (k == 4 && dr[lstBox[j] + k.ToString()].ToString() != string.Empty) Fl_Xt4 = Convert.ToDouble(dr[lstBox[j] + k.ToString()]);
                                        else if (k == 5 && dr[lstBox[j] + k.ToString()].ToString() != string.Empty) Fl_Xt5 = Convert.ToDouble(dr[lstBox[j] + k.ToString()]);
                                    }
                                    if (j == 0) {
                                        if (HttpUtility.HtmlDecode((dr[lstBox[j] + k.ToString()].ToString())) == "" && HttpUtility.HtmlDecode((dr[lstBox[j + 1] + k.ToString()].ToString())) != string.Empty) {
                                            InfiniteCv[k - 1] = true;
                                        }
                                        if (HttpUtility.HtmlDecode((dr[lstBox[j] + k.ToString()].ToString())) != "")
                                            if (CalculatedCV < Convert.ToDouble(HttpUtility.HtmlDecode(dr[lstBox[j] + k.ToString()].ToString())))
                                                CalculatedCV = Convert.ToDouble(dr[lstBox[j] + k.ToString()].ToString());
                                    }
                                }
                                dt.Rows.Add(dr1);
                                dr1 = null;

                            }

                        }

                        // Row 7 carries only cavitation and flashing results. A warning string
                        // containing "Cavitation" is kept whole, one with only "Flashing" is
                        // reduced to that word, and any other leaves the cell empty; for example,
                        // "Flashing,High Noise" becomes "Flashing".
                        DataRow dr2 = dt.NewRow();
                        for (byte i = 1; i < 6; i++) {
                            string strValue = dr["Warnings" + i.ToString()].ToString();
                            if (strValue.Contains("Cavitation") || strValue.Contains("Flashing")) {
                                if (strValue.Contains("Cavitation")) dr2[(i - 1)] = strValue;
                                else if (strValue.Contains("Flashing")) dr2[(i - 1)] = "Flashing";
                            }
                        }
                        dt.Rows.Add(dr2);
                        dr2 = null;
                        // Any condition with an uncorrected Cv in row 0 marks the item for
                        // recalculation and sets IsGridFill. The button styling is repeated for
                        // each match with the same values.
                        for (byte i = 0; i <= 4; i++) {
                            if (dt.Rows[0][i].ToString() != string.Empty) {
                                bRecalculate = true;
                                ValveConfigStore.Instance().IsCalculate = true;
                                btnCalculate.VisualStyle = VisualStyle.Office2007Blue;
                                btnCalculate.UseVisualStyleBackColor = true;
                                btnCalculate.Text = "Calculate";
                                btnCalculate.BackColor = Color.FromArgb(224, 235, 252);
                                IsGridFill = true;
                            }
                        }
                        // The grid and dtSizing get separate copies of dt, so the Kv scaling done
                        // through grdSizing below changes neither dtSizing nor dt.
                        grdSizing.DataSource = dt.Copy();
                        dtSizing = dt.Copy();
                        objTDB.setXArrayTdb(grdSizing, strGridcol, Width, RowHeight);
                        grdSizing.RowHeight = 17;
                        // DoEvents lets pending window messages, such as the grid's repaint after
                        // binding and layout, run before the grid is read back.
                        Application.DoEvents();

                        try {
                            // strarrGridvalues[c, 0] takes condition c's uncorrected Cv from dt
                            // before any Kv scaling, so it stays in Cv units.
                            strarrGridvalues[0, 0] = dt.Rows[0][0].ToString();
                            strarrGridvalues[1, 0] = dt.Rows[0][1].ToString();
                            strarrGridvalues[2, 0] = dt.Rows[0][2].ToString();
                            strarrGridvalues[3, 0] = dt.Rows[0][3].ToString();
                            strarrGridvalues[4, 0] = dt.Rows[0][4].ToString();
                            // The label shows "Kvs" only after the whole Kv loop finishes. An
                            // exception in this block is swallowed, and the grid keeps whatever
                            // cells were already scaled.
                            lblRatedCV.Text = "Rated Cv";
                            if (!clmelvoLinVeriables.IsShowingCV) {
                                if (grdSizing.DataSource != null) {
                                  
                                    // In Kv mode, rows 0 and 1 are multiplied by 0.865 and rounded
                                    // to 2 decimals. For example, a Cv of 100 becomes 86.5. All
                                    // indexes 0 to 4 are visited, one per condition.
                                    for (int i = 0; i < 5; i++) {
                                        if (grdSizing[0, i].ToString() != string.Empty) {
                                            grdSizing[0, i] = Math.Round(Convert.ToDouble(grdSizing[0, i]) * 0.865, 2);
                                        }
                                        if (grdSizing[1, i].ToString() != string.Empty) {
                                            grdSizing[1, i] = Math.Round(Convert.ToDouble(grdSizing[1, i]) * 0.865, 2);
                                        }
                                    }
                                    lblRatedCV.Text = "Kvs";
                                }
                            }
                        }
                        catch (Exception) {
                        }

                        // Rebind and Refresh bring the scaled cell values onto the screen.
                        grdSizing.Rebind(true);
                        grdSizing.Refresh();

                        //For warning flag
                        clmelvoLinVeriables.objclmelvoLinVariables.dtWarning = CreateWarningTable();
                        int cnt = 0;
                        string[] arrWarn = new string[6];
                        string strWarn = string.Empty;
                        int row = -1;
                        // Each Warnings column is split on commas, and its parts go down column
                        // i-1, one part per row. For example, "Cavitation,High Noise" in Warnings2
                        // fills rows 0 and 1 of column 1. The number of parts must not exceed the
                        // table's rows. cnt counts the conditions with a non-empty string.
                        for (byte i = 1; i < 6; i++) {
                            row += 1;
                            strWarn = dr["Warnings" + i.ToString()].ToString();
                            arrWarn = strWarn.Split(',');
                            if (strWarn != "") {
                                cnt += 1;
                                int j = 0;
                                foreach (string Warn in arrWarn) {
                                    clmelvoLinVeriables.objclmelvoLinVariables.dtWarning.Rows[j][row] = Warn.ToString();
                                    j += 1;
                                }
                            }
                        }
                        // dtWarningSaved refers to the same DataTable object as dtWarning, not a
                        // copy.
                        dtWarningSaved = clmelvoLinVeriables.objclmelvoLinVariables.dtWarning;

                        // Any non-empty cell turns the warning button red and enables it.
                        for (byte i = 0; i < 5; i++) {
                            for (byte j = 0; j < 6; j++) {
                                if (clmelvoLinVeriables.objclmelvoLinVariables.dtWarning.Rows[j][i].ToString() != string.Empty) {
                                    btnWarning.VisualStyle = VisualStyle.System;
                                    btnWarning.UseVisualStyleBackColor = false;
                                    btnWarning.Text = "Warnings";
                                    btnWarning.BackColor = Color.FromArgb(255, 0, 0);
                                    btnWarning.Enabled = true;
                                }
                            }
                        }
                        // cnt also enables the button when a warnings string is non-empty but all
                        // its parts are empty, such as ","; the button then keeps its neutral
                        // color.
                        if (cnt > 0) btnWarning.Enabled = true;
                    }
                    else if ((bool)dr["IsServiceConditionChecked"]) {
                        chkNoServiceConditions.Checked = (bool)dr["IsServiceConditionChecked"];
                        if (dr["IsOpeningPercent"].ToString() != string.Empty && (bool)dr["IsOpeningPercent"]) {
                            Opening = clmelvoLinVeriables.e_CvType.Opening;
                            lblTravelPercent.Text = "Opening %";
                        }
                        else {
                            Opening = clmelvoLinVeriables.e_CvType.OpeningDeg;
                            lblTravelPercent.Text = "Opening Deg";
                        }

                        var MaxNoiseLevel = dr["MaxNoiseLevel"].ToString();
                        var MaxOpening = dr["MaxOpening"].ToString();
                        var MinOpening = dr["MinOpening"].ToString();
                        objFrmMDIMain.SetMDISIZEValueFromDataBase(MaxNoiseLevel, MaxOpening, MinOpening);
                    }
                    // Without pulp, the pulp combos are unbound and disabled, which also drops the
                    // PulpTypeID and ConsistencyID selections made above.
                    if (!(clmelvoLinVeriables.bISPulpChecked)) {
                        cmbConsistency.DataSource = null;
                        cmbPulpType.DataSource = null;
                        cmbConsistency.Enabled = false;
                        cmbPulpType.Enabled = false;
                    }
                    else {
                        cmbConsistency.Enabled = true;
                        cmbPulpType.Enabled = true;
                    }
                }
                    
                // This check runs whether or not a row was found; when it reports blank
                // conditions, the calculate flags set from the grid are cleared again.
                if (blankServiceCondition()) {
                    bRecalculate = false;
                    ValveConfigStore.Instance().IsCalculate = false;
                    btnCalculate.VisualStyle = VisualStyle.Office2007Blue;
                    btnCalculate.UseVisualStyleBackColor = true;
                    btnCalculate.Text = "Calculate";
                    btnCalculate.BackColor = Color.FromArgb(224, 235, 252);
                }

                // The notes label is shown at a fixed position for two-phase fluids and hidden
                // otherwise; these calls go through objfrmSizingSelection rather than through this
                // instance.
                if (Convert.ToInt32(objfrmSizingSelection.cboFluidType.SelectedValue) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase) {
                    objfrmSizingSelection.lblTwoPhaseNotes.Enabled = true;
                    objfrmSizingSelection.lblTwoPhaseNotes.Visible = true;
                    objfrmSizingSelection.lblTwoPhaseNotes.BringToFront();
                    objfrmSizingSelection.lblTwoPhaseNotes.Location = new Point(45, 460);
                    
                }
                else {
                    objfrmSizingSelection.lblTwoPhaseNotes.Enabled = false;
                    objfrmSizingSelection.lblTwoPhaseNotes.Visible = false;
                    objfrmSizingSelection.lblTwoPhaseNotes.SendToBack();
                }


                IsDataLoading = false;

            }
            catch (Exception ex) {
                // An exception anywhere in the try block skips its remaining steps, including the
                // reset of IsDataLoading. It is reported with the method label placed directly
                // before the message.
                frmMsgBox.Show("FrmSizingSelection->SetServiceCondition" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // This runs after the try and catch, so it also runs after an error. A load of saved
            // data clears IsSizingSelectionValuesChanged, and any other call sets it.
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
            else
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
        }
    }             
}
