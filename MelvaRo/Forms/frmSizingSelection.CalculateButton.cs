/*
 * Runs a full sizing recalculation when the Calculate button is clicked. It clears the previous
 * results and shared tables, then validates valve size, rating, vapour pressure and pipe sizing.
 * If validation passes, it dispatches to the liquid, gas, two-phase or NIST fluid routines.
 * Afterwards it refreshes the valve series and body material combos, may step the rated Cv up to
 * the next seat, and writes everything back to the shared ValveConfigStore. If that rated Cv step
 * changes the selection, the handler calls itself once more so the results match the new seat.
 * Finally it updates the MDI status image and shows the noise tab only for fluid type 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using C1.Win.C1Input;
using MelvaRo.Classes;
using melvoLin;
using C1.Win.C1Command;
using System.Linq;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : System.Windows.Forms.Form
    {
        #region Methods
        /// <summary>
        /// Also called directly with null sender and args near the end of a successful run, so
        /// nothing in here may rely on sender or e being set.
        /// </summary>
        private void btnCalculate_Click(System.Object sender, System.EventArgs e)
        {
            // Flushes pending UI messages before the long calculation starts and the wait cursor
            // is shown.
            Application.DoEvents();
            lblSevegeMessage.Text = "";
            lblSevegeMessage.Visible = false;

            this.Cursor = Cursors.WaitCursor;

            lblDensityValue.Text = string.Empty;

            // Empty the Dt excel table as we have recalculated it
            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtExcel = new DataTable();
            // The shared Excel table and condition counter are reset so this run starts from
            // empty. The noise grid at the end binds to this same dtExcel table.
            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount = 1;

            int i = 0;

            // The companion text file sits beside the project file with ".ssp" removed and ".txt"
            // appended. For example, job.ssp maps to job.txt, and any such file is deleted before
            // recalculating.
            if (System.IO.File.Exists(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + ".txt"))
            {
                System.IO.File.Delete(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + ".txt");
            }
            // The cast requires this form to be hosted in an MDIMain parent; objMDIMain is used
            // later for the status image and calculation type.
            MDIMain objMDIMain = (MDIMain)this.ParentForm;

            // To check valve size and rating against each other
            DataTable dt = new DataTable();
            DataTable dtToValidate = new DataTable();

            // Size-against-rating validation runs only when the rating standard is not CUSTOM and
            // the store's series is 110 or 248.
            if (melvoLin.ValveConfigStore.Instance().RatingStdID != (int)clmelvoLinVeriables.enumRatingStdID.CUSTOM && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248))
            {
                if (cboRating.DataSource != null)
                {
                    // A DataView's ToString returns its type name, so this test tells a DataView
                    // source apart from a DataTable source.
                    if (cboRating.DataSource != null && Convert.ToString(cboRating.DataSource) == "System.Data.DataView")
                    {
                        System.Data.DataView dv = (System.Data.DataView)cboRating.DataSource;
                        dt = dv.ToTable();
                    }
                    else
                        dt = cboRating.DataSource as System.Data.DataTable;

                    int iRating = Convert.ToInt32(cboRating.SelectedValue);
                    // The selected rating's row is copied into a one-row clone of the table, so
                    // the validator sees only that rating. If no row has this RatingID, validation
                    // is skipped.
                    DataRow[] dr = dt.Select("RatingID = " + iRating);
                    if (dr.Count() > 0)
                    {
                        dtToValidate = dt.Clone();
                        dtToValidate.ImportRow(dr[0]);
                        ValidateValveSizeFlowTek(dtToValidate);
                    }
                }
                // When bGretShutOffPress is set after validation, the handler clears the flag,
                // restores the cursor and stops before any calculation.
                if (bGretShutOffPress)
                {
                    this.Cursor = Cursors.Default;
                    bGretShutOffPress = false;
                    return;
                }

            }

            // Empty temperature and pressure boxes are passed as 0 rather than failing the double
            // conversion.
            FilterValveSizeForS19(Convert.ToInt32(this.cboService.SelectedValue), Convert.ToDouble(this.txtMaxDesignTemperature.Text == "" ? "0" : this.txtMaxDesignTemperature.Text), Convert.ToDouble(this.txtDesignPress.Text == "" ? "0" : this.txtDesignPress.Text), Convert.ToDouble(this.cboValveSize.SelectedValue));

            // Vapour pressure is checked for indexes 1 through 5 only when the fluid type value is
            // "1".
            if (cboFluidType.SelectedValue.ToString() == "1")
            {
                // Check Vapour Pressure
                for (Byte j = 1; j < 6; j++)
                    ChkVapourPressure(j);
            }

            // Validate on Valve selction
            if (ValidSizing(this.btnCalculate) && ValidPipeSizing())
            {
                // The calculated Cv is zeroed before the fluid routines run, so a stale value from
                // the previous click cannot carry over.
                CalculatedCV = 0;

                if (CalculatedCV == double.PositiveInfinity || CalculatedCV == double.NegativeInfinity)
                    CalculatedCV = 0;

                SetDesigneShutoffPressTemp();

                // The current body material id is captured per brand so it can be reselected after
                // the series combo is repopulated below. For any other brand, i stays 0.
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Solreria))
                {
                    i = Convert.ToInt32(cboBodyMaterial.SelectedValue);
                }
                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Brav))
                {
                    i = Convert.ToInt32(cboCalrivanBodyMaterial.SelectedValue);
                }
                // Dependent values are repopulated only if design pressure, shut-off pressure, or
                // max or min temperature differ from the stored values. Empty boxes count as 0
                // here, and bIsProcessing is held true for the duration of that call.
                if ((Convert.ToDouble((txtDesignPress.Text == "") ? "0" : txtDesignPress.Text) != dDesignPress) || (Convert.ToDouble((txtShutOffPress.Text == "") ? "0" : txtShutOffPress.Text) != dShutPress) || (Convert.ToDouble((txtMaxDesignTemperature.Text == "") ? "0" : txtMaxDesignTemperature.Text) != melvoLin.ValveConfigStore.Instance().MaxTemp) || (Convert.ToDouble((txtMinDesignTemperature.Text == "") ? "0" : txtMinDesignTemperature.Text) != melvoLin.ValveConfigStore.Instance().MinTemp))
                {
                    bIsProcessing = true;
                    this.PopulateValuesOnTempChange();
                    bIsProcessing = false;
                }

                // The Cv/Kv combo's choice is what the results below are shown and saved as.
                clmelvoLinVeriables.IsShowingCV = cboCvKv.Text == "Cv";
                // The label is set here only for Cv; the Kv branch below sets it to "Kvs".
                if (clmelvoLinVeriables.IsShowingCV) lblRatedCV.Text = "Rated Cv";
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsCvKv"] = clmelvoLinVeriables.IsShowingCV;
                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsCustomFl"] = chkCustomFl.Checked;
                if (chkUseNISTFluid.Checked)
                {
                    // Call NIST Fluid calculation
                    GetNISTFluidCalculation(sender, e);
                }
                else
                {
                    // Values 2 and 3 both use the gas routine. Value 4 runs the liquid, gas and
                    // combined two-phase routines in that order, since the last one comes after
                    // the two per-phase passes. Any other value runs no calculation.
                    switch (Convert.ToInt16(cboFluidType.SelectedValue))
                    {
                        case 1:
                        case 5:

                            // Liquid Calculations
                            GetInitialDataForLiquidCalculation(sender, e);
                            break;
                        case 2:

                            // Gas Calculations
                            GetInitialDataForGasCalculation(sender, e);
                            break;
                        case 3:

                            // Gas Calculations
                            GetInitialDataForGasCalculation(sender, e);
                            break;
                        case 4:

                            // 2-phase Calculations
                            GetInitialDataForTwoPhaseLiquidCalculation(sender, e);
                            GetInitialDataForTwoPhaseGasCalculation(sender, e);
                            GetInitialDataForTwoPhaseCalculation(sender, e);
                            break;
                    }

                    // When Kv is chosen, the first two grid columns are rescaled from Cv to Kv by
                    // the factor 0.865. For example, a cell holding 10 becomes 8.65.
                    if (clmelvoLinVeriables.IsShowingCV == false)
                    {
                        try
                        {
                            clmelvoLinVeriables.IsShowingCV = false;
                            if (clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Contains("IsCvKv"))
                            {
                                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsCvKv"] = false;
                            }
                            lblRatedCV.Text = "Kvs";

                            if (grdSizing.DataSource != null)
                            {
                                // Only rows 0 to 3 are converted, and empty cells are left
                                // untouched.
                                for (int k = 0; k < 4; k++)
                                {
                                    if (grdSizing[0, k].ToString() != string.Empty)
                                    {
                                        grdSizing[0, k] = Math.Round(Convert.ToDouble(grdSizing[0, k]) * 0.865, 2);
                                    }
                                    if (grdSizing[1, k].ToString() != string.Empty)
                                    {
                                        // RatedCv keeps the unscaled Cv value read before
                                        // rounding. After the loop it holds the value from the
                                        // last non-empty row.
                                        RatedCv = Convert.ToDouble(grdSizing[1, k].ToString());
                                        grdSizing[1, k] = Math.Round(Convert.ToDouble(grdSizing[1, k]) * 0.865, 2);
                                    }
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // A conversion error is reported but does not stop the handler. The
                            // flag and dtServiceCondition are still re-synced from the combo text
                            // below.
                            frmMsgBox.Show(ex.Message + " Cbocvkv_SelectedindexChange ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                        }

                        // IsShowingCV and the IsCvKv column are set again from the combo text, so
                        // they match it even if the try block threw partway through.
                        if (cboCvKv.Text == "Cv")
                        {
                            clmelvoLinVeriables.IsShowingCV = true;
                            if (clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Contains("IsCvKv"))
                            {
                                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsCvKv"] = true;
                            }
                        }
                        else
                        {
                            clmelvoLinVeriables.IsShowingCV = false;
                            if (clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns.Contains("IsCvKv"))
                            {
                                clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsCvKv"] = false;
                            }
                        }
                    }
                }

                Application.DoEvents();
                // Marks this run as finished. The block further down uses the cleared flag to
                // reset the button and set the store's IsCalculate.
                bRecalculate = false;

                if (CalculatedCV == double.PositiveInfinity || CalculatedCV == double.NegativeInfinity)
                    CalculatedCV = 0;
                bIsCalculating = true;

                // Valve Series for Calculted CV
                if (melvoLin.ValveConfigStore.Instance().BrandID == (Convert.ToInt16(clmelvoLinVeriables.e_Brand.Solreria)))
                {
                    // PopValveModel rebuilds the series combo passed by ref, so the current
                    // selection is saved first and restored afterwards. If nothing ends up
                    // selected, the first entry is chosen. This brand gets CalculatedCV unrounded.
                    object vSeries = cboValveSeries.SelectedValue;
                    MelvaRo.Classes.clsObjectClass.objclsSizingSelection.PopValveModel(Convert.ToInt32(clmelvoLinVeriables.e_Brand.Solreria), ref cboValveSeries, dtAttribute, dMAXTemperatureInF, dMINTemperatureInF,
                            Pressure, iFluidTypeID, iTrimTypeID, CalculatedCV);
                    cboValveSeries.SelectedValue = vSeries;
                    bIsCalculating = false;
                    if (cboValveSeries.SelectedIndex == 0 || cboValveSeries.SelectedIndex == -1)
                        cboValveSeries.SelectedIndex = 0;
                }
                else
                {
                    object vSeries = cboCalrivanValveSeries.SelectedValue;
                    // This branch passes CalculatedCV through Math.Round, which uses banker's
                    // rounding. For example, 2.5 becomes 2 and 3.5 becomes 4.
                    MelvaRo.Classes.clsObjectClass.objclsSizingSelection.PopValveModel(Convert.ToInt32(clmelvoLinVeriables.e_Brand.Brav), ref cboCalrivanValveSeries, dtAttribute, dMAXTemperatureInF, dMINTemperatureInF,
                            Pressure, iFluidTypeID, iTrimTypeID, Math.Round(CalculatedCV));
                    cboCalrivanValveSeries.SelectedValue = vSeries;

                    // Materials are refreshed for Brav only while bIsCalculating is still true,
                    // and the flag is cleared straight after.
                    if (bIsCalculating == true)
                    {
                        if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Brav))
                        {
                            MelvaRo.Classes.clsObjectClass.objfrmMaterial.PopMaterialOnTempChange();
                        }
                    }
                    bIsCalculating = false;
                    if (cboCalrivanValveSeries.SelectedIndex == 0 || cboCalrivanValveSeries.SelectedIndex == -1)
                        cboCalrivanValveSeries.SelectedIndex = 0;

                    // The actuator form is flagged for recalculation unless the series value is
                    // 227, or is 230 while the store's series is 248.
                    if (Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 227 && !(Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) == 230 && melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248))
                    {
                        MelvaRo.Classes.clsObjectClass.objfrmActuator.bIscalculatedhit = true;
                    }
                }

                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Solreria))
                {
                    // Reselects the body material captured before the series combo was rebuilt.
                    FindInCombo(ref cboBodyMaterial, i);
                }
                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Brav))
                {
                    FindInCombo(ref cboCalrivanBodyMaterial, i);
                }

                // Unless the calculation type is FromCvKv, the MDI calculation type is switched
                // and dependent values are repopulated again.
                if (!(clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == clmelvoLinVeriables.E_UsCalcType.FromCvKv))
                {
                    objMDIMain.ChangeCalculationtype();
                    PopulateValuesOnTempChange();
                }

                isFromTemperaturePressure = false;

                //if cvkv calculated less then valve seat cv or kv then it autometically set to next higher seat cv of rated cv in setvalveoconfig store
                //if value not changed through the code then following code excuted to set rated cv higher values as calculated

                #region "Code to change ratedcv on the base of Calculated Cv "
                if (!IsRatedCvChanged)
                {
                    // Automatic rated Cv stepping applies only to series other than 110 and 248,
                    // with trim type 102 and a bound rated Cv combo. The combo source may be a
                    // DataTable or a DataView.
                    if ((melvoLin.ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 && melvoLin.ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_248) && melvoLin.ValveConfigStore.Instance().TrimTypeID == 102 && cboRatedCv.DataSource != null)
                    {
                        DataView dv = new DataView();
                        DataTable dtRatedCv = new DataTable();

                        Int32 iCtr = 0;
                        dtRatedCv = cboRatedCv.DataSource as System.Data.DataTable;
                        if (dtRatedCv == null)
                        {
                            dv = (System.Data.DataView)cboRatedCv.DataSource;
                            dtRatedCv = dv.ToTable();
                        }

                        // Each rated Cv row's first column is text whose part before '-' is the
                        // seat value. The row matching the current selection gives
                        // iPreviousRatedCV.
                        foreach (DataRow dr in dtRatedCv.Rows)
                        {
                            if (dr["RatedCVID"].ToString() == cboRatedCv.SelectedValue.ToString())
                            {
                                string[] Values = new string[2];
                                Values = dr[0].ToString().Split('-');
                                iPreviousRatedCV = Convert.ToDouble(Values[0]);
                            }
                        }

                        // A change is recorded only when the calculated Cv exceeds the currently
                        // selected seat's value.
                        if (CalculatedCV > iPreviousRatedCV)
                        {
                            iPreviousRatedCV = CalculatedCV;
                            bRatedCVChanged = true;
                        }
                        else
                        {
                            bRatedCVChanged = false;
                        }

                        int ireturnvalue = 0;
                        int iCount = 1;

                        #region " reset cboRatedCv.SelectedValue with next higher index if CalculatedCv is not match with rated seat Cv in previous ratedCv"
                        if (dtRatedCv.Rows.Count > 0)
                        {
                            // Picks the first row whose seat value exceeds CalculatedCV, taking
                            // its id from column 1. For example, with seats 5, 10 and 20 and a
                            // calculated Cv of 12, the row for 20 is chosen. iCtr counts the rows
                            // visited.
                            foreach (DataRow dr in dtRatedCv.Rows)
                            {
                                iCtr++;
                                string[] Values = new string[2];
                                Values = dr[0].ToString().Split('-');
                                if (Convert.ToDouble(Values[0]) > CalculatedCV && iCount == 1)
                                {
                                    iCount++;
                                    ireturnvalue = Convert.ToInt16(dr[1]);
                                    break;
                                }
                            }
                            if ((bRatedCVChanged == true))
                            {
                                // When no seat is large enough, the loop has visited every row, so
                                // iCtr-1 indexes the last and largest row. For example, with seats
                                // 5, 10 and 20 and a calculated Cv of 25, row 2 is selected.
                                if (ireturnvalue == 0)
                                {
                                    cboRatedCv.SelectedValue = Convert.ToInt16(dtRatedCv.Rows[iCtr - 1][1]);
                                    IsRatedCvChanged = true;
                                }
                                else
                                {
                                    // IsRatedCvChanged is set only if the chosen id differs from
                                    // the current selection, and that flag is what triggers the
                                    // recursive recalculation below.
                                    if (!(Convert.ToInt16(cboRatedCv.SelectedValue) == ireturnvalue))
                                    {
                                        cboRatedCv.SelectedValue = ireturnvalue.ToString();
                                        IsRatedCvChanged = true;
                                    }
                                    else
                                        IsRatedCvChanged = false;
                                }

                            }
                        }
                        #endregion
                    }
                }
                else
                {
                    // On the recursive pass IsRatedCvChanged is true on entry, so stepping is
                    // skipped and the flag is cleared here. Because of this the recursion stops
                    // after one extra run.
                    IsRatedCvChanged = false;
                }

                #endregion


                #region"code to change ratedcv and customvalue based on calculatedcv on manifold,in line and other types"
                // For series 110 and 248, the rated Cv combo is reselected from the store's
                // RatedCVID. The custom rated Cv string read before FindInCombo is then written
                // back when the selected value is 100.
                if ((melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248) && cboValveSeries.DataSource != null)
                {
                    Int32 ratedcv = melvoLin.ValveConfigStore.Instance().RatedCVID;
                    string customratedcv = melvoLin.ValveConfigStore.Instance().CustomRatedCV;
                    isFromValidateValveSize = true;
                    isFromValidateValveSize = false;
                    FindInCombo(ref cboRatedCv, ratedcv);
                    if (Convert.ToInt32(cboRatedCv.SelectedValue) == 100)
                    {
                        melvoLin.ValveConfigStore.Instance().CustomRatedCV = customratedcv;
                        txtRatedCv.Text = melvoLin.ValveConfigStore.Instance().CustomRatedCV;
                    }
                }
                #endregion

                // Pushes the form's current selections into the shared ValveConfigStore before the
                // button and status updates.
                SetValveConfigStore();
                // With bRecalculate cleared above, this block resets the button caption and style
                // and marks the store as calculated.
                if (!(bRecalculate))
                {
                    bRecalculate = true;

                    btnCalculate.Text = "Calculate";

                    melvoLin.ValveConfigStore.Instance().IsCalculate = true;

                    this.btnCalculate.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
                    this.btnCalculate.UseVisualStyleBackColor = true;
                }

                IsGridFill = true;

                // The label reads "Calculated" when the active brand's series combo shows a real
                // series. It reads "Estimated" while it still shows "Initial Calculation", or for
                // any other brand.
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Solreria) && (cboValveSeries.Text != "Initial Calculation"))
                    lblUnCorrectedCv.Text = "Calculated";
                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Brav) && (cboCalrivanValveSeries.Text != "Initial Calculation"))
                    lblUnCorrectedCv.Text = "Calculated";
                else
                    lblUnCorrectedCv.Text = "Estimated";

                IsVapourPressLess = true;
                // An enabled warning button is painted solid red so outstanding warnings stand out
                // after the calculation.
                if (btnWarning.Enabled)
                {
                    btnWarning.VisualStyle = C1.Win.C1Input.VisualStyle.System;
                    btnWarning.UseVisualStyleBackColor = false;
                    btnWarning.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);

                }
                // Results produced while saved data is being loaded are not counted as user
                // changes.
                if (!(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading))
                {
                    melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                }
                else
                {
                    melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                }
                // Keeps a reference to the shared warning table as it stands after this
                // calculation.
                dtWarningSaved = clmelvoLinVeriables.objclmelvoLinVariables.dtWarning;
                objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, ValidSizingSelection());

                // A stepped-up rated Cv means the results were computed for the old seat, so the
                // whole handler runs once more with null arguments.
                if (IsRatedCvChanged == true)
                {
                    btnCalculate_Click(null, null);
                    IsRatedCvChanged = false;
                }
            }
            else
            {
                // If Msg found
                if (warning != "Enter ")
                {
                    #region "Top Page"
                    frmMsgBox.Show(warning, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);

                    this.Cursor = Cursors.Default;
                    return;
                    #endregion
                }
                //"Gage Wall" warning
                if (OdWallWarning != string.Empty)
                    frmMsgBox.Show(OdWallWarning, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            // For series 110 or 248 with an unbound size combo and size 0, the status image is
            // forced to 0 instead of being validated.
            if (cboValveSize.DataSource == null && Convert.ToInt32(cboValveSize.SelectedValue) == 0 && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248))
            {

                objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, 0);
            }
            else
            {
                objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, ValidSizingSelection());
            }

            lblvisible.Visible = true;
            this.Cursor = Cursors.Default;

            #region "Calculate Noise level"
            isFlNotPresent = false;

            // The noise tab is shown only for fluid type "1". Setting the data source to null
            // first makes the grid rebind to the dtExcel table reset at the top of this handler.
            if (cboFluidType.SelectedValue.ToString() == "1")
            {
                tabSizing.TabPages[1].TabVisible = true;

                dtGdNoise.DataSource = null;
                dtGdNoise.DataSource = clmelvoLinVeriables.objclmelvoLinVariables.dtExcel;

                // The first column is widened only when the bound table actually has columns.
                if (dtGdNoise.ColumnCount > 0)
                    dtGdNoise.Columns[0].Width = 260;

            }
            else
            {
                // For other fluid types the noise tab is hidden and its grid is unbound.
                tabSizing.TabPages[1].TabVisible = false;
                dtGdNoise.DataSource = null;
            }
            #endregion
        }
        #endregion
    }
}
