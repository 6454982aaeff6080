/*
 * Handles the sizing form's service-condition column menu (copy, paste, paste to another column,
 * clear), the no-service-conditions check box, and the per-column pressure and flow text boxes.
 * The menu clear and the check box take the same path: blank entries in the shared
 * strarrGridvalues array and the on-screen boxes, rebuild the sizing grid, then refill the valve
 * series combo for the current brand. They then restore the earlier series if it survived the
 * filter, or call SetValveConfigStore if it did not. A bIsProcessing flag is set for the duration
 * and released only by the call that set it. Text-change handlers turn a lone dot into "0." and
 * save the box under its column name, and the leave handler blanks or reformats numeric input.
 */
using System;
using System.Windows.Forms;
using MelvaRo.Classes;
namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        #region Menu Event Click
        /// <summary>
        /// Runs when an item on the column context menu is chosen, and columnNumber names the
        /// service-condition column (1 to 5) the menu was opened on. Item texts are upper-cased and
        /// tested in separate if statements, not else-if, so every branch whose text matches runs
        /// in turn.
        /// </summary>
        private void cntMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // oldProcessVal is true when an outer handler already set bIsProcessing. Only when it
            // is false does this call clear the flag at the end or in the catch, so a nested call
            // cannot release the outer one's flag early.
            bool oldProcessVal = false;
            if (!bIsProcessing)
                bIsProcessing = true;
            else
                oldProcessVal = true;

            try
            {
                // Controls["name"] returns null for an unknown key, so a columnNumber with no
                // matching SC control throws here and lands in the catch before any item is
                // handled.
                pnlServiceCondition.Controls["SC" + columnNumber.ToString()].Focus();
                if (e.ClickedItem.Text.ToUpper() == "COPY")
                {
                    // COPY only stores this column's condition through CopySeriveCondition; no
                    // grid or box is changed.
                    CopySeriveCondition(columnNumber);
                }
                if (e.ClickedItem.Text.ToUpper() == "CLEAR")
                {
                    // Column 11 of strarrGridvalues is indexed by a row that is not columnNumber -
                    // 1: column 1 maps to row 2, column 2 to row 1, column 3 to row 0, and columns
                    // 4 and 5 to rows 3 and 4. Only column 1 also sets ExistCondition[0] to false.
                    switch (columnNumber)
                    {
                        case 1:
                            strarrGridvalues[2, 11] = null;
                            melvoLin.clmelvoLinVeriables.ExistCondition[0] = false;
                            break;
                        case 2:
                            strarrGridvalues[1, 11] = null;
                            break;
                        case 3:
                            strarrGridvalues[0, 11] = null;
                            break;
                        case 4:
                            strarrGridvalues[3, 11] = null;
                            break;
                        case 5:
                            strarrGridvalues[4, 11] = null;
                            break;
                    }

                    // bIsServiceCondCleared stays true while the clear rebuilds the grid and the
                    // series combo. It is set back to false at the end of this branch, or in the
                    // catch if anything throws.
                    bIsServiceCondCleared = true;

                    // The total flow box is blanked only while it is visible, and the flow and
                    // inlet boxes are always blanked.
                    if (pnlServiceCondition.Controls["txtTotalFlowrate" + columnNumber.ToString()].Visible)
                        pnlServiceCondition.Controls["txtTotalFlowrate" + columnNumber.ToString()].Text = "";

                    pnlServiceCondition.Controls["txtFlowrate" + columnNumber.ToString()].Text = "";
                    pnlServiceCondition.Controls["txtInletPressure" + columnNumber.ToString()].Text = "";

                    // Nulls rows 1 to 4 of strarrGridvalues at index columnNumber. Here
                    // columnNumber is the second index, unlike the column-11 switch above.
                    strarrGridvalues[1, columnNumber] = null;
                    strarrGridvalues[1, columnNumber] = null;
                    strarrGridvalues[2, columnNumber] = null;
                    strarrGridvalues[3, columnNumber] = null;
                    strarrGridvalues[4, columnNumber] = null;

                    // A disabled box is enabled just long enough to blank its text and is then
                    // disabled again, so it ends in the same enabled state it started in. The same
                    // pattern repeats for each pressure and fluid-property box below.
                    if (!pnlServiceCondition.Controls["txtOutletPressure" + columnNumber.ToString()].Enabled)
                    {
                        pnlServiceCondition.Controls["txtOutletPressure" + columnNumber.ToString()].Enabled = true;
                        pnlServiceCondition.Controls["txtOutletPressure" + columnNumber.ToString()].Text = "";
                        pnlServiceCondition.Controls["txtOutletPressure" + columnNumber.ToString()].Enabled = false;
                    }
                    else
                    {
                        pnlServiceCondition.Controls["txtOutletPressure" + columnNumber.ToString()].Text = "";
                    }
                    if (!pnlServiceCondition.Controls["txtPressureDrop" + columnNumber.ToString()].Enabled)
                    {
                        pnlServiceCondition.Controls["txtPressureDrop" + columnNumber.ToString()].Enabled = true;
                        pnlServiceCondition.Controls["txtPressureDrop" + columnNumber.ToString()].Text = "";
                        pnlServiceCondition.Controls["txtPressureDrop" + columnNumber.ToString()].Enabled = false;
                    }
                    else
                        pnlServiceCondition.Controls["txtPressureDrop" + columnNumber.ToString()].Text = "";

                    // Temperature is blanked directly, with no enabled check.
                    pnlServiceCondition.Controls["txtTemperature" + columnNumber.ToString()].Text = "";

                    if (!pnlServiceCondition.Controls["txtVapourPressure" + columnNumber.ToString()].Enabled)
                    {
                        pnlServiceCondition.Controls["txtVapourPressure" + columnNumber.ToString()].Enabled = true;
                        pnlServiceCondition.Controls["txtVapourPressure" + columnNumber.ToString()].Text = "";
                        pnlServiceCondition.Controls["txtVapourPressure" + columnNumber.ToString()].Enabled = false;
                    }
                    else
                        pnlServiceCondition.Controls["txtVapourPressure" + columnNumber.ToString()].Text = "";

                    if (!pnlServiceCondition.Controls["txtCriticalPressure" + columnNumber.ToString()].Enabled)
                    {
                        pnlServiceCondition.Controls["txtCriticalPressure" + columnNumber.ToString()].Enabled = true;
                        pnlServiceCondition.Controls["txtCriticalPressure" + columnNumber.ToString()].Text = "";
                        pnlServiceCondition.Controls["txtCriticalPressure" + columnNumber.ToString()].Enabled = false;
                    }
                    else
                        pnlServiceCondition.Controls["txtCriticalPressure" + columnNumber.ToString()].Text = "";

                    if (!pnlServiceCondition.Controls["txtViscosity" + columnNumber.ToString()].Enabled)
                    {
                        pnlServiceCondition.Controls["txtViscosity" + columnNumber.ToString()].Enabled = true;
                        pnlServiceCondition.Controls["txtViscosity" + columnNumber.ToString()].Text = "";
                        pnlServiceCondition.Controls["txtViscosity" + columnNumber.ToString()].Enabled = false;
                    }
                    else
                        pnlServiceCondition.Controls["txtViscosity" + columnNumber.ToString()].Text = "";

                    if (!pnlServiceCondition.Controls["txtLiquidGF" + columnNumber.ToString()].Enabled)
                    {
                        pnlServiceCondition.Controls["txtLiquidGF" + columnNumber.ToString()].Enabled = true;
                        pnlServiceCondition.Controls["txtLiquidGF" + columnNumber.ToString()].Text = "";
                        pnlServiceCondition.Controls["txtLiquidGF" + columnNumber.ToString()].Enabled = false;
                    }
                    else
                        pnlServiceCondition.Controls["txtLiquidGF" + columnNumber.ToString()].Text = "";

                    if (!pnlServiceCondition.Controls["txtSpecificHeat" + columnNumber.ToString()].Enabled)
                    {
                        pnlServiceCondition.Controls["txtSpecificHeat" + columnNumber.ToString()].Enabled = true;
                        pnlServiceCondition.Controls["txtSpecificHeat" + columnNumber.ToString()].Text = "";
                        pnlServiceCondition.Controls["txtSpecificHeat" + columnNumber.ToString()].Enabled = false;
                    }
                    else
                        pnlServiceCondition.Controls["txtSpecificHeat" + columnNumber.ToString()].Text = "";

                    if (!pnlServiceCondition.Controls["txtTwoPhaseCompFact" + columnNumber.ToString()].Enabled)
                    {
                        pnlServiceCondition.Controls["txtTwoPhaseCompFact" + columnNumber.ToString()].Enabled = true;
                        pnlServiceCondition.Controls["txtTwoPhaseCompFact" + columnNumber.ToString()].Text = "";
                        pnlServiceCondition.Controls["txtTwoPhaseCompFact" + columnNumber.ToString()].Enabled = false;
                    }
                    else
                        pnlServiceCondition.Controls["txtTwoPhaseCompFact" + columnNumber.ToString()].Text = "";

                    // Here columnNumber - 1 is the first index, so clearing column 3 sets
                    // strarrGridvalues[2, 0]. This slot gets an empty string, not null.
                    strarrGridvalues[columnNumber - 1, 0] = "";
                    // Grid columns are cleared before FillSizingGrid rebuilds the grid from the
                    // now-blank values.
                    ClearGridColumns(columnNumber);
                    FillSizingGrid();
                    // ReCalculate gets true only when ValidSizing passes and bRecalculate is
                    // already true. An invalid sizing, or bRecalculate false, passes false.
                    if (!ValidSizing(btnCalculate) || !bRecalculate)
                        ReCalculate(false);
                    else
                        ReCalculate(true);

                    // Both branches assign the same values, so after a clear bRecalculate and the
                    // store's IsCalculate are false whether or not any condition is left.
                    if (blankServiceCondition())
                    {
                        bRecalculate = false;
                        melvoLin.ValveConfigStore.Instance().IsCalculate = false;
                    }
                    else if (!blankServiceCondition())
                    {
                        bRecalculate = false;
                        melvoLin.ValveConfigStore.Instance().IsCalculate = false;
                    }

                    // Database grid values and background colours are reset, and the warning
                    // button is disabled with its default caption.
                    ClearDatabasevalueOfGrid();
                    resetBackcolor();
                    btnWarning.Enabled = false;
                    btnWarning.Text = "Warning";

                    // Zeroes slots 0 and 1 of each of the three first-index groups of
                    // arrServicePara for this column. The middle index is columnNumber - 1, so
                    // column 1 uses index 0.
                    arrServicePara[0, columnNumber - 1, 0] = 0;
                    arrServicePara[0, columnNumber - 1, 1] = 0;
                    arrServicePara[1, columnNumber - 1, 0] = 0;
                    arrServicePara[1, columnNumber - 1, 1] = 0;
                    arrServicePara[2, columnNumber - 1, 0] = 0;
                    arrServicePara[2, columnNumber - 1, 1] = 0;

                    // CalculatedCV is zeroed only when no condition is left, so clearing one of
                    // several filled columns keeps the last CV. That value is passed to
                    // PopValveModel below.
                    if (blankServiceCondition()) // if servie condition is blank
                        CalculatedCV = 0.0;

                    // isFromTemperaturePressure is true only while the series combo is refilled
                    // and is set back to false on each of the four paths below. oldSeriesID holds
                    // the series chosen before the refill so it can be looked up afterwards.
                    isFromTemperaturePressure = true;
                    int oldSeriesID = melvoLin.ValveConfigStore.Instance().ValveSeriesID;

                    // For Calrivan the series list comes from the selected valve type and is
                    // refilled only when a type is selected. Otherwise it comes from body design,
                    // port type and trim type. PopValveModel then filters the list by the
                    // attribute table, temperature bounds in °F, Pressure, trim type and
                    // CalculatedCV.
                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        if (cboSelCalrivanValveType.SelectedIndex > -1)
                        {
                            MelvaRo.Classes.clsObjectClass.objclsSizingSelection.fn_FillCalrivanValveModel(ref cboCalrivanValveSeries, Convert.ToInt16(cboSelCalrivanValveType.SelectedValue));
                            MelvaRo.Classes.clsObjectClass.objclsSizingSelection.PopValveModel(Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan), ref cboCalrivanValveSeries, dtAttribute, dMAXTemperatureInF, dMINTemperatureInF, Pressure, -1, iTrimTypeID, CalculatedCV);
                        }
                    }
                    else
                    {
                        MelvaRo.Classes.clsObjectClass.objclsSizingSelection.fn_FillValveModel(ref cboValveSeries, Convert.ToInt16(cboSelBodyDesign.SelectedValue), Convert.ToInt16(cboSelPortType.SelectedValue), Convert.ToInt16(cboSelTrimType.SelectedValue));
                        MelvaRo.Classes.clsObjectClass.objclsSizingSelection.PopValveModel(Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Zaldenex), ref cboValveSeries, dtAttribute, dMAXTemperatureInF, dMINTemperatureInF, Pressure, -1, iTrimTypeID, CalculatedCV);
                    }

                    // If the old series is still in the refilled combo, setLastSelectedValues
                    // restores the earlier choices. If the filter removed it, SetValveConfigStore
                    // is called instead.
                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        if (FindInCombo(ref cboCalrivanValveSeries, oldSeriesID))
                        {
                            setLastSelectedValues();
                            isFromTemperaturePressure = false;
                        }
                        else
                        {
                            SetValveConfigStore();
                            isFromTemperaturePressure = false;
                        }
                    }
                    else
                    {
                        if (FindInCombo(ref cboValveSeries, oldSeriesID))
                        {
                            setLastSelectedValues();
                            isFromTemperaturePressure = false;
                        }
                        else
                        {
                            SetValveConfigStore();
                            isFromTemperaturePressure = false;
                        }
                    }

                    bIsServiceCondCleared = false;
                }
                if (e.ClickedItem.Text.ToUpper() == "PASTE")
                {
                    // Every paste item first nulls rows 0 to 4 at index 0 of strarrGridvalues,
                    // then fills the target column through PasteSeriveCondition and clears the
                    // database grid values.
                    strarrGridvalues[0, 0] = null;
                    strarrGridvalues[1, 0] = null;
                    strarrGridvalues[2, 0] = null;
                    strarrGridvalues[3, 0] = null;
                    strarrGridvalues[4, 0] = null;
                    // Plain PASTE writes whatever CopySeriveCondition last stored into the column
                    // the menu was opened on.
                    PasteSeriveCondition(columnNumber);
                    if (!IsServiceConditionEntered())
                    {
                    }
                    ClearDatabasevalueOfGrid();
                }
                // Copies this column and pastes it into the next one. From column 5 the copy still
                // happens but nothing is pasted, and the database values are cleared either way.
                if (e.ClickedItem.Text.ToUpper() == "PASTE TO NEXT")
                {
                    CopySeriveCondition(columnNumber);
                    strarrGridvalues[0, 0] = null;
                    strarrGridvalues[1, 0] = null;
                    strarrGridvalues[2, 0] = null;
                    strarrGridvalues[3, 0] = null;
                    strarrGridvalues[4, 0] = null;
                    if (columnNumber != 5)
                        PasteSeriveCondition(columnNumber + 1);
                    ClearDatabasevalueOfGrid();
                }
                // The target is found by matching "PASTETO CONDITION " plus a header label's
                // upper-cased text. For example, with SC2 showing "Max", the item "Pasteto
                // condition max" pastes into column 2. If two headers show the same text, each
                // matching branch copies and pastes in turn.
                if (e.ClickedItem.Text.ToUpper() == "PASTETO CONDITION " + SC1.Text.ToUpper())
                {
                    CopySeriveCondition(columnNumber);
                    strarrGridvalues[0, 0] = null;
                    strarrGridvalues[1, 0] = null;
                    strarrGridvalues[2, 0] = null;
                    strarrGridvalues[3, 0] = null;
                    strarrGridvalues[4, 0] = null;
                    PasteSeriveCondition(1);
                    ClearDatabasevalueOfGrid();
                }
                if (e.ClickedItem.Text.ToUpper() == "PASTETO CONDITION " + SC2.Text.ToUpper())
                {
                    CopySeriveCondition(columnNumber);
                    strarrGridvalues[0, 0] = null;
                    strarrGridvalues[1, 0] = null;
                    strarrGridvalues[2, 0] = null;
                    strarrGridvalues[3, 0] = null;
                    strarrGridvalues[4, 0] = null;
                    PasteSeriveCondition(2);
                    ClearDatabasevalueOfGrid();
                }
                if (e.ClickedItem.Text.ToUpper() == "PASTETO CONDITION " + SC3.Text.ToUpper())
                {
                    CopySeriveCondition(columnNumber);
                    strarrGridvalues[0, 0] = null;
                    strarrGridvalues[1, 0] = null;
                    strarrGridvalues[2, 0] = null;
                    strarrGridvalues[3, 0] = null;
                    strarrGridvalues[4, 0] = null;
                    PasteSeriveCondition(3);
                    ClearDatabasevalueOfGrid();
                }
                if (e.ClickedItem.Text.ToUpper() == "PASTETO CONDITION " + SC4.Text.ToUpper())
                {
                    CopySeriveCondition(columnNumber);
                    strarrGridvalues[0, 0] = null;
                    strarrGridvalues[1, 0] = null;
                    strarrGridvalues[2, 0] = null;
                    strarrGridvalues[3, 0] = null;
                    strarrGridvalues[4, 0] = null;
                    PasteSeriveCondition(4);
                    ClearDatabasevalueOfGrid();
                }
                // The fifth target is matched against the literal text "5" rather than a header
                // label.
                if (e.ClickedItem.Text.ToUpper() == "PASTETO CONDITION 5")
                {
                    CopySeriveCondition(columnNumber);
                    strarrGridvalues[0, 0] = null;
                    strarrGridvalues[1, 0] = null;
                    strarrGridvalues[2, 0] = null;
                    strarrGridvalues[3, 0] = null;
                    strarrGridvalues[4, 0] = null;
                    PasteSeriveCondition(5);
                    ClearDatabasevalueOfGrid();
                }
                // Runs for any clicked item, including ones no branch matched. It marks the sizing
                // values as changed unless saved data is being loaded, when the flag is forced to
                // false.
                if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                {
                    melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                }
                else
                {
                    melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                }

                // Only the call that set bIsProcessing releases it.
                if (!oldProcessVal)
                {
                    bIsProcessing = false;
                }
            }
            catch (Exception ex)
            {
                // Resets the clear flag, and the processing flag if this call owns it, before
                // showing the error, so a failed clear does not leave bIsServiceCondCleared set.
                bIsServiceCondCleared = false;
                if (!oldProcessVal)
                {
                    bIsProcessing = false;
                }
                frmMsgBox.Show("frmSizingSelection : cntMenu_ItemClicked() -" + ex.Message,
                    frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion

        #region check change events
        /// <summary>
        /// Switches between sizing with service conditions and sizing without them. Checking
        /// disables the condition controls, blanks the index-0 grid entries and the text boxes,
        /// sets IsServicecondChecked and IsCalculate true, and zeroes CalculatedCV. Unchecking
        /// re-enables the controls and sets both store flags false. Both paths reset the Calculate
        /// button and bRecalculate, refill the series combo as the menu clear does, and refresh the
        /// main window's status images.
        /// </summary>
        private void chkNoServiceConditions_CheckedChanged(object sender, EventArgs e)
        {
            // Grid database values are cleared only for user changes, not while IsDataLoading is
            // set.
            if (!IsDataLoading)
                ClearDatabasevalueOfGrid();


            // Same ownership rule for bIsProcessing as the menu handler: only the call that set it
            // clears it.
            bool oldProcessVal = false;
            if (!bIsProcessing)
                bIsProcessing = true;
            else
                oldProcessVal = true;

            if (chkNoServiceConditions.Checked)
            {
                changeControlStatus(false);
                strarrGridvalues[0, 0] = null;
                strarrGridvalues[1, 0] = null;
                strarrGridvalues[2, 0] = null;
                strarrGridvalues[3, 0] = null;
                strarrGridvalues[4, 0] = null;
                FillSizingGrid();
                ClearServiceConditionTxtBx();
                melvoLin.ValveConfigStore.Instance().IsServicecondChecked = true;
                melvoLin.ValveConfigStore.Instance().IsCalculate = true;
                // Clears the actuator form's previous-calculation flag.
                MelvaRo.Classes.clsObjectClass.objfrmActuator.bIsPrevCalculated = false;

                // Returns the button to its Calculate look with a fixed ARGB back colour. The
                // caption is assigned twice, with the same text both times.
                btnCalculate.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
                btnCalculate.UseVisualStyleBackColor = true;
                btnCalculate.Text = "Calculate";

                btnCalculate.BackColor = System.Drawing.Color.FromArgb(255, 224, 235, 252);
                btnCalculate.Text = "Calculate";
                bRecalculate = false;
                // Writes the check state into row 0 of dtServiceCondition, so that table needs at
                // least one row here or Rows[0] throws.
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"] = true;
                CalculatedCV = 0.0;
            }
            else
            {
                // Unchecking re-enables the condition controls but does not restore any values
                // blanked when the box was checked.
                changeControlStatus(true);
                melvoLin.ValveConfigStore.Instance().IsServicecondChecked = false;
                melvoLin.ValveConfigStore.Instance().IsCalculate = false;
                btnCalculate.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
                btnCalculate.UseVisualStyleBackColor = true;
                btnCalculate.Text = "Calculate";

                btnCalculate.BackColor = System.Drawing.Color.FromArgb(255, 224, 235, 252);

                bRecalculate = false;
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"] = false;
            }
            // On the uncheck path, CalculatedCV is zeroed only if every condition is still blank.
            // On the check path it is already 0.
            if (blankServiceCondition()) // if servie condition is blank
                CalculatedCV = 0.0;

            isFromTemperaturePressure = true;
            // oldSeriesID is read before the combo is refilled, so the earlier series can be
            // searched for in the new list below.
            int oldSeriesID = melvoLin.ValveConfigStore.Instance().ValveSeriesID;
            // Same brand-dependent refill and PopValveModel filter as the menu clear, here using
            // the CalculatedCV set just above.
            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
            {
                if (cboSelCalrivanValveType.SelectedIndex > -1)
                {
                    MelvaRo.Classes.clsObjectClass.objclsSizingSelection.fn_FillCalrivanValveModel(ref cboCalrivanValveSeries, Convert.ToInt16(cboSelCalrivanValveType.SelectedValue));
                    MelvaRo.Classes.clsObjectClass.objclsSizingSelection.PopValveModel(Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan), ref cboCalrivanValveSeries, dtAttribute, dMAXTemperatureInF, dMINTemperatureInF, Pressure, -1, iTrimTypeID, CalculatedCV);
                }
            }
            else
            {
                MelvaRo.Classes.clsObjectClass.objclsSizingSelection.fn_FillValveModel(ref cboValveSeries, Convert.ToInt16(cboSelBodyDesign.SelectedValue), Convert.ToInt16(cboSelPortType.SelectedValue), Convert.ToInt16(cboSelTrimType.SelectedValue));
                MelvaRo.Classes.clsObjectClass.objclsSizingSelection.PopValveModel(Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Zaldenex), ref cboValveSeries, dtAttribute, dMAXTemperatureInF, dMINTemperatureInF, Pressure, -1, iTrimTypeID, CalculatedCV);
            }

            // Restores the earlier selections when the old series survived the filter, otherwise
            // calls SetValveConfigStore.
            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
            {
                if (FindInCombo(ref cboCalrivanValveSeries, oldSeriesID))
                {
                    setLastSelectedValues();
                    isFromTemperaturePressure = false;
                }
                else
                {
                    SetValveConfigStore();
                    isFromTemperaturePressure = false;
                }
            }
            else
            {
                if (FindInCombo(ref cboValveSeries, oldSeriesID))
                {
                    setLastSelectedValues();
                    isFromTemperaturePressure = false;
                }
                else
                {
                    SetValveConfigStore();
                    isFromTemperaturePressure = false;
                }
            }

            // The cast assumes the form's parent is MDIMain. Any other parent form throws
            // InvalidCastException, and a null parent makes the next call throw.
            MDIMain mainFrm = (MDIMain)this.ParentForm;

            // Updates the main window's size-selection status image from the result of
            // ValidSizingSelection().
            mainFrm.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, ValidSizingSelection());

            // By this point isFromTemperaturePressure is always false, so the actuator status is
            // refreshed for Calrivan, or for Zaldenex when the trim type ID is 104.
            if (!(isFromTemperaturePressure || melvoLin.ValveConfigStore.Instance().BrandID != Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Zaldenex) || melvoLin.ValveConfigStore.Instance().TrimTypeID != (int)melvoLin.clmelvoLinVeriables.TrimType.Diaphragm) || melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
            {
                // InValidateActuator's bool result is converted to an int (1 for true, 0 for
                // false) for the actuator status image.
                mainFrm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt32(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
            }

            // Marks the sizing values as changed unless saved data is loading, as the menu handler
            // does.
            if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
            }
            else
            {
                melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
            }

            // The warning button is always disabled after a toggle, whichever way the box went.
            btnWarning.Enabled = false;
            if (!oldProcessVal)
            {
                bIsProcessing = false;
            }
        }
        #endregion


        #region Text change events
        /// <summary>
        /// Shows the shared text-change pattern. A lone "." becomes "0." with the caret placed
        /// after the dot. sColName is a form field that names the service column, set just before
        /// SaveServiceAttributes so the save goes to this box's column. The other outlet,
        /// pressure-drop, flow and inlet handlers differ only in box and column name.
        /// </summary>
        private void txtOutletPressure1_TextChanged(object sender, EventArgs e)
        {
            // Assigning "0." raises TextChanged again. The nested call saves "0." under this
            // column, and this call then saves it again.
            if (txtOutletPressure1.Text == ".")
            {
                txtOutletPressure1.Text = "0.";
                txtOutletPressure1.SelectionStart = 2;
            }
            sColName = "OutletPressSC1";
            SaveServiceAttributes(ref txtOutletPressure1, sColName);
        }

        private void txtOutletPressure2_TextChanged(object sender, EventArgs e)
        {
            if (txtOutletPressure2.Text == ".")
            {
                txtOutletPressure2.Text = "0.";
                txtOutletPressure2.SelectionStart = 2;
            }
            sColName = "OutletPressSC2";
            SaveServiceAttributes(ref txtOutletPressure2, sColName);
        }

        private void txtOutletPressure3_TextChanged(object sender, EventArgs e)
        {
            if (txtOutletPressure3.Text == ".")
            {
                txtOutletPressure3.Text = "0.";
                txtOutletPressure3.SelectionStart = 2;
            }
            sColName = "OutletPressSC3";
            SaveServiceAttributes(ref txtOutletPressure3, sColName);
        }

        private void txtOutletPressure4_TextChanged(object sender, EventArgs e)
        {
            if (txtOutletPressure4.Text == ".")
            {
                txtOutletPressure4.Text = "0.";
                txtOutletPressure4.SelectionStart = 2;
            }
            sColName = "OutletPressSC4";
            SaveServiceAttributes(ref txtOutletPressure4, sColName);
        }
        private void txtOutletPressure5_TextChanged(object sender, EventArgs e)
        {
            if (txtOutletPressure5.Text == ".")
            {
                txtOutletPressure5.Text = "0.";
                txtOutletPressure5.SelectionStart = 2;
            }
            sColName = "OutletPressSC5";
            SaveServiceAttributes(ref txtOutletPressure5, sColName);
        }
        /// <summary>
        /// Pressure-drop handlers also copy the text into a matching original-value box, but only
        /// while rbPressureDrop is unchecked.
        /// </summary>
        private void txtPressureDrop1_TextChanged(object sender, EventArgs e)
        {
            if (txtPressureDrop1.Text == ".")
            {
                txtPressureDrop1.Text = "0.";
                txtPressureDrop1.SelectionStart = 2;
            }
            // While rbPressureDrop is checked, edits are not mirrored, so
            // txtPressureDropOriginalValue1 keeps the last value typed while it was unchecked.
            if (!rbPressureDrop.Checked)
            {
                txtPressureDropOriginalValue1.Text = txtPressureDrop1.Text;
            }

            sColName = "PressDropSC1";
            SaveServiceAttributes(ref txtPressureDrop1, sColName);
        }

        private void txtPressureDrop2_TextChanged(object sender, EventArgs e)
        {
            if (txtPressureDrop2.Text == ".")
            {
                txtPressureDrop2.Text = "0.";
                txtPressureDrop2.SelectionStart = 2;
            }
            // Same mirroring rule as column 1, into txtPressureDropOriginalValue2.
            if (!rbPressureDrop.Checked)
            {
                txtPressureDropOriginalValue2.Text = txtPressureDrop2.Text;
            }

            sColName = "PressDropSC2";
            SaveServiceAttributes(ref txtPressureDrop2, sColName);
        }

        private void txtPressureDrop3_TextChanged(object sender, EventArgs e)
        {
            if (txtPressureDrop3.Text == ".")
            {
                txtPressureDrop3.Text = "0.";
                txtPressureDrop3.SelectionStart = 2;
            }
            if (!rbPressureDrop.Checked)
            {
                // Same mirroring rule, into txtPressureDropOriginalValue3.
                txtPressureDropOriginalValue3.Text = txtPressureDrop3.Text;
            }
            sColName = "PressDropSC3";
            SaveServiceAttributes(ref txtPressureDrop3, sColName);
        }

        private void txtPressureDrop4_TextChanged(object sender, EventArgs e)
        {
            if (txtPressureDrop4.Text == ".")
            {
                txtPressureDrop4.Text = "0.";
                txtPressureDrop4.SelectionStart = 2;
            }
            if (!rbPressureDrop.Checked)
            {
                // Same mirroring rule, into txtPressureDropOriginalValue4.
                txtPressureDropOriginalValue4.Text = txtPressureDrop4.Text;
            }
            sColName = "PressDropSC4";
            SaveServiceAttributes(ref txtPressureDrop4, sColName);
        }

        private void txtPressureDrop5_TextChanged(object sender, EventArgs e)
        {
            if (txtPressureDrop5.Text == ".")
            {
                txtPressureDrop5.Text = "0.";
                txtPressureDrop5.SelectionStart = 2;
            }

            if (!rbPressureDrop.Checked)
            {
                // Same mirroring rule, into txtPressureDropOriginalValue5.
                txtPressureDropOriginalValue5.Text = txtPressureDrop5.Text;
            }

            sColName = "PressDropSC5";
            SaveServiceAttributes(ref txtPressureDrop5, sColName);
        }

        private void txtFlowrate2_TextChanged(object sender, EventArgs e)
        {
            if (txtFlowrate2.Text == ".")
            {
                txtFlowrate2.Text = "0.";
                txtFlowrate2.SelectionStart = 2;
            }
            // Flow-rate handlers save under FlowRateSCn names, with the same dot handling as the
            // pressure boxes.
            sColName = "FlowRateSC2";
            SaveServiceAttributes(ref txtFlowrate2, sColName);
        }

        private void txtFlowrate3_TextChanged(object sender, EventArgs e)
        {
            if (txtFlowrate3.Text == ".")
            {
                txtFlowrate3.Text = "0.";
                txtFlowrate3.SelectionStart = 2;
            }
            sColName = "FlowRateSC3";
            SaveServiceAttributes(ref txtFlowrate3, sColName);
        }

        private void txtFlowrate4_TextChanged(object sender, EventArgs e)
        {
            if (txtFlowrate4.Text == ".")
            {
                txtFlowrate4.Text = "0.";
                txtFlowrate4.SelectionStart = 2;
            }
            sColName = "FlowRateSC4";
            SaveServiceAttributes(ref txtFlowrate4, sColName);
        }

        private void txtFlowrate5_TextChanged(object sender, EventArgs e)
        {

            if (txtFlowrate5.Text == ".")
            {
                txtFlowrate5.Text = "0.";
                txtFlowrate5.SelectionStart = 2;
            }
            sColName = "FlowRateSC5";
            SaveServiceAttributes(ref txtFlowrate5, sColName);
        }

        private void txtInletPressure1_TextChanged(object sender, EventArgs e)
        {
            if (txtInletPressure1.Text == ".")
            {
                txtInletPressure1.Text = "0.";
                txtInletPressure1.SelectionStart = 2;
            }
            // Inlet-pressure handlers save under InletPressSCn names, with the same dot handling.
            sColName = "InletPressSC1";
            SaveServiceAttributes(ref txtInletPressure1, sColName);
        }

        private void txtInletPressure2_TextChanged(object sender, EventArgs e)
        {
            if (txtInletPressure2.Text == ".")
            {
                txtInletPressure2.Text = "0.";
                txtInletPressure2.SelectionStart = 2;
            }
            sColName = "InletPressSC2";
            SaveServiceAttributes(ref txtInletPressure2, sColName);
        }

        private void txtInletPressure3_TextChanged(object sender, EventArgs e)
        {
            if (txtInletPressure3.Text == ".")
            {
                txtInletPressure3.Text = "0.";
                txtInletPressure3.SelectionStart = 2;
            }
            sColName = "InletPressSC3";
            SaveServiceAttributes(ref txtInletPressure3, sColName);
        }

        private void txtInletPressure4_TextChanged(object sender, EventArgs e)
        {
            if (txtInletPressure4.Text == ".")
            {
                txtInletPressure4.Text = "0.";
                txtInletPressure4.SelectionStart = 2;
            }
            sColName = "InletPressSC4";
            SaveServiceAttributes(ref txtInletPressure4, sColName);
        }

        private void txtInletPressure5_TextChanged(object sender, EventArgs e)
        {
            if (txtInletPressure5.Text == ".")
            {
                txtInletPressure5.Text = "0.";
                txtInletPressure5.SelectionStart = 2;
            }
            sColName = "InletPressSC5";
            SaveServiceAttributes(ref txtInletPressure5, sColName);
        }




        /// <summary>
        /// Leave handler shared by numeric boxes. The sender must be a TextBox, or the casts throw
        /// InvalidCastException. It first blanks text that fails the pattern, then applies
        /// setDecimalText formatting.
        /// </summary>
        private void textboxCheckdecimalonLeave(object sender, EventArgs e)
        {

            // bIsTextBoxLeave is true only while this handler may rewrite the box's text, and is
            // reset at the end.
            bIsTextBoxLeave = true;

            // Accepts an optional minus, up to nine digits, and optionally a dot with up to four
            // decimals. For example, "12.3456" and "-7" pass. "12.34567" (five decimals) and
            // "1234567890" (ten digits) fail and are blanked. An empty string, "." and "-" also
            // match, so they are kept.
            if (!System.Text.RegularExpressions.Regex.IsMatch(((TextBox)sender).Text, @"^-?[0-9]{0,9}(\.[0-9]{0,4})?$|^-?(100)(\.[0]{1,2})?$"))
            {
                ((TextBox)sender).Text = string.Empty;
            }

            // setDecimalText works on a scratch TextBox holding a copy of the text. The sender is
            // written back only when the formatted text differs from what it already holds.
            TextBox txt = new TextBox();
            txt.Text = ((TextBox)sender).Text;
            MelvaRo.Classes.clsObjectClass.objclsCommon.setDecimalText(txt);
            if (txt.Text != ((TextBox)sender).Text)
                ((TextBox)sender).Text = txt.Text;
            bIsTextBoxLeave = false;
        }

        #endregion

    }
}
