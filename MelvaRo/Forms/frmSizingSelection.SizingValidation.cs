/*
 * Resets, filters and validates the service-condition inputs of the sizing form, and keeps its
 * labels in step with the chosen calculation type. ClearSizing empties the five numbered columns
 * of panel text boxes, rebuilds the grid, and returns units, combos and design fields to their
 * defaults. The key-press handlers build the text a key would produce and let validateDecimal veto
 * the key. The fluid-name and application handlers swap each combo with its free-text "other" box
 * and persist the choice through SaveServiceAttributes. ValidSizing walks the same five columns
 * and, on the first failed pressure or missing-data check, returns false and leaves a message in
 * the warning field. ChangeCalculationType relabels rows and can trigger a recalculation and a
 * status update on the MDI parent.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MelvaRo.Classes;

using melvoLin;

namespace MelvaRo.Forms
{
    /// <summary>
    /// This form is used to get input about the some properties of the process fluid
    /// </summary>

    public partial class frmSizingSelection : Form
    {
        #region "Public Methods"


        /// <summary>
        /// Clear user entered constants
        /// </summary>
        public void ClearSizing()
        {
            // The direct cast throws InvalidCastException if the parent form is of another type.
            // With no parent at all, objMDIMain is null and the ChangeCalculationtype call further
            // down throws NullReferenceException.
            MDIMain objMDIMain = (MDIMain)this.ParentForm;

            this.SC1.Text = string.Empty;
            this.SC2.Text = string.Empty;
            this.SC3.Text = string.Empty;
            this.SC4.Text = string.Empty;
            this.SC5.Text = string.Empty;
            // Columns are numbered 1 to 5 and found by name, so i = 3 gives "txtFlowrate3". The
            // string indexer of Controls looks only at direct children of pnlServiceCondition and
            // yields null for an unknown name, so each of these ten boxes must exist there for
            // every suffix or the .Text access throws.
            for (byte i = 1; i < 6; i++)
            {
                this.pnlServiceCondition.Controls["txtFlowrate" + i.ToString()].Text = string.Empty;
                this.pnlServiceCondition.Controls["txtInletPressure" + i.ToString()].Text = string.Empty;
                this.pnlServiceCondition.Controls["txtOutletPressure" + i.ToString()].Text = string.Empty;
                this.pnlServiceCondition.Controls["txtPressureDrop" + i.ToString()].Text = string.Empty;
                this.pnlServiceCondition.Controls["txtTemperature" + i.ToString()].Text = string.Empty;
                this.pnlServiceCondition.Controls["txtVapourPressure" + i.ToString()].Text = string.Empty;
                this.pnlServiceCondition.Controls["txtCriticalPressure" + i.ToString()].Text = string.Empty;
                this.pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text = string.Empty;
                this.pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text = string.Empty;
                this.pnlServiceCondition.Controls["txtSpecificHeat" + i.ToString()].Text = string.Empty;
            }


            // The grid is rebuilt from GetGridSource(false) and sized only after all column boxes
            // above have been emptied.
            DataTable dt = this.GetGridSource(false);
            this.SetGridDimensions(dt);

            //Set Default Values Of UOM
            this.cboFlowRateUnit.SelectedValue = "gpm";
            // Each SelectedValue assignment selects the list item whose value member equals the
            // given string, so these strings must match the values the combos are bound to.
            cboViscosityUOM.SelectedValue = "Centipoise";
            cboPipesizeuom.SelectedValue = "mm";
            cboOdWalluom.SelectedValue = "mm";
            this.cboDesignTempUom.SelectedValue = "deg F";
            this.cboDesignPressCombo.SelectedValue = "psi g";
            // ChangeCalculationtype on the parent runs after the unit defaults are in place and
            // before the application and fluid combos are reset.
            objMDIMain.ChangeCalculationtype();
            // Assigning SelectedValue raises SelectedIndexChanged whenever the selected index
            // actually changes, so any handlers attached to these combos run here one after
            // another in this order. Fluid name 38 is not the custom value 41, so
            // cboFluidName_SelectedIndexChanged would take its standard-fluid branch.
            this.cboApplication.SelectedValue = 1;
            this.cboFluidType.SelectedValue = 1;
            this.cboFluidName.SelectedValue = 38;
            this.cboPipeInSize.SelectedValue = 0;

            // Each design field is set to "0", and the isFromTemperaturePressure flag is cleared
            // after every assignment. While saved data is loading (G_IsSavedDataLoading), the flag
            // is left untouched.
            txtMinDesignTemperature.Text = "0";
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                this.isFromTemperaturePressure = false;

            txtMaxDesignTemperature.Text = "0";
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                this.isFromTemperaturePressure = false;

            txtShutOffPress.Text = "0";
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                this.isFromTemperaturePressure = false;

            txtDesignPress.Text = "0";

            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                this.isFromTemperaturePressure = false;
        }
        #endregion

        #region--Control Event--

        #region--KeyPress--

        /// <summary>
        /// txtMinDesignTemperature_KeyPress used to take decimal type input
        /// </summary>
        /// <param name="sender">sender is object contains reference of control 
        ///						 where exception is thrown</param>
        /// <param name="e">e is keypress event</param>

        private void txtMinDesignTemperature_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region --Variable declaration and initialization--
            // Holds the whole candidate text, not a single character.
            string isKeyChar; ;
            #endregion
            // The candidate text is built as it would look after this key, replacing the selection
            // or inserting at the caret, and is then validated as a whole. validateDecimal gets
            // the limits 9 and 4 and decides whether the key is rejected.
            if (this.txtMinDesignTemperature.SelectionLength > 0)
            {
                // Worked example: Text "12.5" with "2." selected (start 1, length 2) and key '7'
                // gives Remove → "15", then Insert at 1 → "175". With no selection and the caret
                // at the end of "12", key '.' gives "12.".
                isKeyChar = this.txtMinDesignTemperature.Text.Remove(this.txtMinDesignTemperature.SelectionStart, this.txtMinDesignTemperature.SelectionLength).Insert(this.txtMinDesignTemperature.SelectionStart, e.KeyChar.ToString());
            }
            else
                isKeyChar = this.txtMinDesignTemperature.Text.Insert(this.txtMinDesignTemperature.SelectionStart, e.KeyChar.ToString());

            // Setting e.Handled to true stops the TextBox from taking the key. Control keys follow
            // the same path: Backspace arrives as char 8 and is inserted into the candidate, and
            // the raw key code is passed alongside it.
            e.Handled = clsObjectClass.objclsCommon.validateDecimal(isKeyChar, this.txtMinDesignTemperature.Text, this.txtMinDesignTemperature.SelectionStart, 9, 4, (int)e.KeyChar, true);
        }
        #endregion

        /// <summary>
        /// Uses the same candidate-text check and the same limits as the minimum temperature box,
        /// so both ends of the design temperature range accept identical input.
        /// </summary>
        private void txtMaxDesignTemperature_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region --Variable declaration and initialization--
            string isKeyChar; ;
            #endregion
            // Replaces the selection if there is one, otherwise inserts at the caret, exactly as
            // the minimum temperature handler does.
            if (this.txtMaxDesignTemperature.SelectionLength > 0)
            {
                isKeyChar = this.txtMaxDesignTemperature.Text.Remove(this.txtMaxDesignTemperature.SelectionStart, this.txtMaxDesignTemperature.SelectionLength).Insert(this.txtMaxDesignTemperature.SelectionStart, e.KeyChar.ToString());
            }
            else
                isKeyChar = this.txtMaxDesignTemperature.Text.Insert(this.txtMaxDesignTemperature.SelectionStart, e.KeyChar.ToString());

            e.Handled = clsObjectClass.objclsCommon.validateDecimal(isKeyChar, this.txtMaxDesignTemperature.Text, this.txtMaxDesignTemperature.SelectionStart, 9, 4, (int)e.KeyChar, true);
        }
        /// <summary>
        /// cboFluidName_SelectedIndexChanged method checks the Fluidname user has selected 
        /// if other is selected then contol refocus on txtOtherfluidname
        /// </summary>
        /// <param name="sender">sender is object contains reference of control
        /// where exception is thrown</param>
        /// <param name="e">e is provides data for selected index changed event</param>
        private void cboFluidName_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Check for Fluid Type
            // SelectedValue is null while the combo has no selection, and the event is then
            // ignored.
            if (cboFluidName.SelectedValue != null)
            {
                // dFluidNameID caches the last fluid handled. When the event fires again for the
                // same value, nothing is redone, so recalculation and saving do not repeat for one
                // pick.
                if (this.dFluidNameID == Convert.ToDouble(cboFluidName.SelectedValue))
                    return;
                else
                {
                    // bIsFromFluidname is raised for the whole update and lowered at the end of
                    // this branch, so every method called in between runs while it is true.
                    bIsFromFluidname = true;
                    sColName = "FluidNameID";
                    // FluidNameID is saved here, before the property recalculation, and saved
                    // again after it.
                    SaveServiceAttributes(ref cboFluidName, sColName);

                    // 41 is the value that opens the custom-name box, and it is the same value for
                    // which ValidSizing demands a custom name. Convert.ToInt16 throws if
                    // SelectedValue holds something not convertible to a 16-bit integer.
                    if (Convert.ToInt16(cboFluidName.SelectedValue) != 41)
                    {
                        // The custom-name box and the combo share one spot. Hiding the box,
                        // clearing its text and bringing the combo forward returns to choosing
                        // from the list.
                        this.txtOtherFluidName.Visible = false;
                        this.txtOtherFluidName.SendToBack();
                        this.txtOtherFluidName.Text = string.Empty;
                        this.cboFluidName.BringToFront();
                        if (cboFluidType.SelectedValue.ToString() != "3")
                        {
                           
                        }
                        for (byte i = 1; i <= 5; i++)
                        {
                            // Only columns whose temperature is neither empty nor a lone "-" are
                            // recalculated; blank columns keep their state.
                            if (this.pnlServiceCondition.Controls["txtTemperature" + i.ToString()].Text != string.Empty && this.pnlServiceCondition.Controls["txtTemperature" + i.ToString()].Text != "-")
                            {
                                // Both branches of the "(Sat)" test run the same steps in the same
                                // order: temperature update, then inlet-pressure update, then the
                                // common thermodynamic property calculation. That last step is
                                // skipped when the fluid type text is "Steam".
                                if (this.pnlServiceCondition.Controls["txtTemperature" + i.ToString()].Text.Contains("(Sat)"))
                                {
                                    OnTemperaturechange(i);
                                    OnInletPressureLeave(i);
                                    if (cboFluidType.Text != "Steam")
                                    {
                                        CommonThermodynamicPropCalc(i);
                                    }
                                }
                                else
                                {
                                    OnTemperaturechange(i);
                                    OnInletPressureLeave(i);
                                    if (cboFluidType.Text != "Steam")
                                    {
                                        CommonThermodynamicPropCalc(i);
                                    }
                                }
                            }
                        }
                        // The cache is updated only after the columns have been recalculated. The
                        // custom branch below sets it to 41 directly.
                        if (cboFluidName.SelectedValue != null)
                            dFluidNameID = Convert.ToDouble(cboFluidName.SelectedValue.ToString());
                    }
                    else if (Convert.ToInt16(cboFluidName.SelectedValue) == 41)
                    {
                        // Switching to the custom fluid clears the fluid-dependent property boxes
                        // in all five columns: vapour pressure, critical pressure, viscosity and
                        // liquid GF.
                        for (byte i = 1; i <= 5; i++)
                        {
                            this.pnlServiceCondition.Controls["txtVapourPressure" + i.ToString()].Text = string.Empty;
                            this.pnlServiceCondition.Controls["txtCriticalPressure" + i.ToString()].Text = string.Empty;
                            this.pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text = string.Empty;
                            this.pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text = string.Empty;
                        }
                        // Set directly, so picking 41 again is stopped by the early return above
                        // while the custom box stays shown.
                        dFluidNameID = 41.0;
                        // FluidNameSelection reads SelectedValue again and, for 41, enables the
                        // per-column critical pressure, viscosity and LiquidGF boxes.
                        FluidNameSelection();
                        this.txtOtherFluidName.Visible = true;
                        this.txtOtherFluidName.BringToFront();
                        this.cboFluidName.SendToBack();
                        txtOtherFluidName.Enabled = true;
                        sColName = "FluidNameID";
                        txtOtherFluidName.BackColor = Color.FromArgb(255, 215, 150);
                        this.txtCriticalPressure.Text = string.Empty;
                    }
                    // Second save of FluidNameID. It runs for both branches, after their changes.
                    sColName = "FluidNameID";
                    SaveServiceAttributes(ref cboFluidName, sColName);

                    // Focus is requested on the custom-name box in both branches. In the standard
                    // branch the box is hidden, and Control.Focus returns false without moving
                    // focus for a control that cannot take it.
                    resetBackcolor();
                    this.txtOtherFluidName.Focus();
                    bIsFromFluidname = false;
                }
            }
            #endregion
        }



        #region"--New Private Methods--


        /// <summary>
        /// Enables the per-column property boxes when the custom fluid value 41 is selected. Any
        /// other value changes nothing; no box is disabled here.
        /// </summary>
        private void FluidNameSelection()
        {
            try
            {
                #region --If other fluidname is selected enable text boxes of service condition--

                // The (int) unbox succeeds only when SelectedValue holds a boxed Int32. Another
                // boxed type throws InvalidCastException and null throws NullReferenceException,
                // and both are reported by the catch below.
                if ((int)cboFluidName.SelectedValue == 41)
                {
                    this.txtCriticalPressure1.Enabled = true;
                    this.txtCriticalPressure2.Enabled = true;
                    this.txtCriticalPressure3.Enabled = true;
                    this.txtCriticalPressure4.Enabled = true;
                    this.txtCriticalPressure5.Enabled = true;

                    this.txtViscosity1.Enabled = true;
                    this.txtViscosity2.Enabled = true;
                    this.txtViscosity3.Enabled = true;
                    this.txtViscosity4.Enabled = true;
                    this.txtViscosity5.Enabled = true;
                    this.txtLiquidGF1.Enabled = true;
                    this.txtLiquidGF2.Enabled = true;
                    this.txtLiquidGF3.Enabled = true;
                    this.txtLiquidGF4.Enabled = true;
                    this.txtLiquidGF5.Enabled = true;

                    this.txtViscosity1.Enabled = true;
                    this.txtViscosity2.Enabled = true;
                    this.txtViscosity3.Enabled = true;
                    this.txtViscosity4.Enabled = true;
                    this.txtViscosity5.Enabled = true;
                    this.txtLiquidGF1.Enabled = true;
                    this.txtLiquidGF2.Enabled = true;
                    this.txtLiquidGF3.Enabled = true;
                    this.txtLiquidGF4.Enabled = true;
                    this.txtLiquidGF5.Enabled = true;
                }
                #endregion

            }
            catch (Exception Ex)
            {
                // Any exception is shown in a message box prefixed with the form and method name,
                // and it is not rethrown.
                frmMsgBox.Show("frmSizingSelection : FluidNameSelection() -" + Ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        #endregion

        /// <summary>
        /// Shows the free-text application box when the selected entry's text equals the shared
        /// "other" description; otherwise it hides and empties that box. In both cases
        /// ApplicationID is then saved.
        /// </summary>
        private void cboApplication_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no application selected the entry falls back to 33 (Other), which loading a
            // saved item reads back; a user's pick is kept.
            if (this.cboApplication.SelectedValue == null)
                this.cboApplication.SelectedValue = 33;
            // Setting SelectedValue above raises this event again if the index changes, so a
            // nested run completes before this one continues. The "other" entry is recognised by
            // its display text matching G_sOtherDesc, not by its id.
            if (cboApplication.Text == melvoLin.clmelvoLinVeriables.G_sOtherDesc)
            {
                // As with the fluid name, the combo and the text box share one spot, and the one
                // in front is the one in use.
                this.cboApplication.SendToBack();
                this.txtOtherApplication.BringToFront();
                this.txtOtherApplication.Enabled = true;
                this.txtOtherApplication.Visible = true;
            }
            else
            {
                this.cboApplication.BringToFront();
                this.txtOtherApplication.SendToBack();
                this.txtOtherApplication.Enabled = false;
                this.txtOtherApplication.Visible = false;
                // Leaving the other-application mode discards the typed name.
                this.txtOtherApplication.Text = string.Empty;
            }
           
            // Runs on every change, including the fallback assignment and any nested run that
            // assignment causes.
            SaveServiceAttributes(ref cboApplication, "ApplicationID");
        }

        #region -- Design data tab --

        /// <summary>
        /// Validate Shut Off Pressure while typing
        /// </summary>
        /// <param name="sender">contains reference of control where exception is thrown</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void txtShutOffPress_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region --Variable declaration and initialization--
            // The empty initial value is always replaced below.
            string isKeyChar = string.Empty;
            #endregion
            // Worked example: Text "-" with the caret at 1 and key '5' gives candidate "-5". With
            // all of "120" selected, pressing '9' gives "9".
            if (this.txtShutOffPress.SelectionLength > 0)
                isKeyChar = this.txtShutOffPress.Text.Remove(this.txtShutOffPress.SelectionStart, this.txtShutOffPress.SelectionLength).Insert(this.txtShutOffPress.SelectionStart, e.KeyChar.ToString());
            else
                isKeyChar = this.txtShutOffPress.Text.Insert(this.txtShutOffPress.SelectionStart, e.KeyChar.ToString());

            // Uses the same limits as the temperature boxes; the key is dropped when
            // validateDecimal returns true.
            e.Handled = clsObjectClass.objclsCommon.validateDecimal(isKeyChar, this.txtShutOffPress.Text, this.txtShutOffPress.SelectionStart, 9, 4, (int)e.KeyChar, true);
        }

        /// <summary>
        /// Validate Design pressure while typing
        /// </summary>
        /// <param name="sender">contains reference of control where exception is thrown</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void txtDesignPress_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region --Variable declaration and initialization--
            string isKeyChar = string.Empty;
            #endregion
            // Design pressure uses exactly the same candidate rule and limits as shut-off
            // pressure.
            if (this.txtDesignPress.SelectionLength > 0)
            {
                isKeyChar = this.txtDesignPress.Text.Remove(this.txtDesignPress.SelectionStart, this.txtDesignPress.SelectionLength).Insert(this.txtDesignPress.SelectionStart, e.KeyChar.ToString());
            }
            else
                isKeyChar = this.txtDesignPress.Text.Insert(this.txtDesignPress.SelectionStart, e.KeyChar.ToString());

            e.Handled = clsObjectClass.objclsCommon.validateDecimal(isKeyChar, this.txtDesignPress.Text, this.txtDesignPress.SelectionStart, 9, 4, (int)e.KeyChar, true);
        }

        #endregion

        #endregion

        #region--Method Declaration--

        /// <summary>
        /// Returns whether the service conditions can be sized and leaves the reason for failure in
        /// the warning field. Checks run only when ctrl is a Button; for any other control the
        /// result is false and warning stays empty. ctrl's name must also name a direct child of
        /// pnlServiceCondition, because the failing pressure checks colour that child red.
        /// </summary>
        public bool ValidSizing(Control ctrl)
        {
            // Number of leading ControlNameArray entries that every used column must have filled.
            // The fluid type below decides the count.
            byte Number_Of_ConditionenteredByUser = 0;
            // One flag per column, true until a required field of that column turns out unfilled.
            bool[] ValidSizeCondition = new bool[5];
            bool retvalu;
            for (byte loopIndex = 0; loopIndex < 5; loopIndex++)
                ValidSizeCondition[loopIndex] = true;
            retvalu = false;
            warning = string.Empty;

            #region --If Gollobal variables of byte Type Added then Change this type--

            if (ctrl is Button)
            {
                // If fluid is seleccted as othdr then select a custom fluid name

                if((cboFluidName.SelectedValue != null) && (cboFluidName.SelectedValue.ToString() == "41") && (txtOtherFluidName.Text == ""))
                {
                    // A custom fluid (41) without a name fails before any column is examined.
                    retvalu = false;
                    warning = "Please Enter a Custom Fluid Name";
                    return retvalu;
                }

                // Index order matters: 0 Flowrate, 1 InletPressure, 2 OutletPressure, 3
                // Temperature, 4 PressureDrop, 5 VapourPressure, 6 CriticalPressure, 7 Viscosity,
                // 8 LiquidGF, 9 SpecificHeat, 10 TwoPhaseCompFact, 11 TotalFlowrate. The checks
                // below use the fixed indexes 1, 2, 4 and 5, and the required count selects a
                // prefix of this list.
                string[] ControlNameArray = { "txtFlowrate", "txtInletPressure", "txtOutletPressure", "txtTemperature", "txtPressureDrop", "txtVapourPressure", "txtCriticalPressure", "txtViscosity", "txtLiquidGF", "txtSpecificHeat", "txtTwoPhaseCompFact", "txtTotalFlowrate" };

                // Counts by fluid: Steam 5 (through pressure drop); Gas 8 (through viscosity), or
                // 7 (through critical pressure) when cboGasProperty has index 2; Liquid 9 (through
                // LiquidGF); two-phase 5 when its gas part is Steam, otherwise 12. If nothing
                // matches, the count stays 0 and the field walk requires nothing. Reaching the
                // two-phase tests with a null SelectedValue throws.
                if (cboFluidType.Text == "Steam")
                    Number_Of_ConditionenteredByUser = 5;
                else if ((cboFluidType.Text == "Gas") && (cboGasProperty.SelectedIndex != 2))
                    Number_Of_ConditionenteredByUser = 8;
                else if ((cboFluidType.Text == "Gas") && (cboGasProperty.SelectedIndex == 2))
                    Number_Of_ConditionenteredByUser = 7;
                else if (cboFluidType.Text == "Liquid")
                    Number_Of_ConditionenteredByUser = 9;
                else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase && cboTwoPhaseGasFluidName.Text == "Steam")
                    Number_Of_ConditionenteredByUser = 5;
                else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
                    Number_Of_ConditionenteredByUser = 12;

                // Filled flags for the current column only, reset at the start of each column's
                // field walk.
                bool[] ValidSizing = new bool[Number_Of_ConditionenteredByUser];

                #region --Validate P1 P2 while change the units ----

                // Columns are processed one at a time, pressure checks first and then the field
                // walk. A fault in column 3 is therefore reported only if columns 1 and 2 passed.
                for (byte i = 1; i <= 5; i++)
                {
                    // Pressure relations are skipped when the string calculation type is "P1" or
                    // "P2". The field walk below reads the numeric G_CalcType instead.
                    if ((melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType != "P1") && (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType != "P2"))
                    {
                        double StrRes;
                        #region If sDefaultFluidType(1 = Steam) updaated using 1 because default constant can't be edited in run times
                        // Runs only when inlet, outlet and pressure drop of this column all hold
                        // parseable numbers. The parsed values are discarded; only the success of
                        // TryParse matters.
                        if (this.pnlServiceCondition.Controls[ControlNameArray[1] + i.ToString()].Text != string.Empty 
                            && this.pnlServiceCondition.Controls[ControlNameArray[2] + i.ToString()].Text != string.Empty 
                            && this.pnlServiceCondition.Controls[ControlNameArray[4] + i.ToString()].Text != string.Empty
                            && double.TryParse(this.pnlServiceCondition.Controls[ControlNameArray[1] + i.ToString()].Text, out StrRes) 
                            && double.TryParse(this.pnlServiceCondition.Controls[ControlNameArray[2] + i.ToString()].Text, out StrRes) 
                            && double.TryParse(this.pnlServiceCondition.Controls[ControlNameArray[4] + i.ToString()].Text, out StrRes))
                        {
                            // Floor for the outlet in psi g: a converted outlet of -14.7 fails and
                            // -14.6 passes.
                            double Vacuum_Conversion = -14.6; // direct conversion of absolute 0 pressure to g psi unit.
                            double OutletValueToPSI = 0;
                            double OutletPressConvertedint = 0;
                            // PressureUnit holds the current inlet unit text that selects the
                            // conversion path below.
                            string PressureUnit = cboInletPressureUnit.SelectedValue.ToString();
                            
                            // The outlet text is re-expressed from stroldInletPressureUnit into
                            // the current inlet unit by going through bar a, then rounded to 4
                            // places.
                            OutletPressConvertedint = Math.Round((objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(Convert.ToDouble(
                                        this.pnlServiceCondition.Controls[ControlNameArray[2] + i.ToString()].Text)
                                        , stroldInletPressureUnit), cboInletPressureUnit.SelectedValue.ToString())),4);
                            // OutletValueToPSI is the outlet in psi g, rounded to 1 place. In
                            // outlet-pressure mode, psi g text is taken as is and psi a starts
                            // from the typed text in the current unit. MPa a, MPa g, bar g and
                            // kgf/cm2 g start from the hidden original-value box in
                            // FisrtPressUnit, and all other units start from
                            // OutletPressConvertedint. In pressure-drop mode the hidden box is
                            // always used.
                            if (!this.rbPressureDrop.Checked)
                            {
                                if (cboInletPressureUnit.SelectedValue.ToString() != "psi g")
                                {
                                    if (PressureUnit == "kPa a" || PressureUnit == "cmH2O g" || PressureUnit == "inH2O g" || PressureUnit == "inHg g")
                                    {
                                        OutletValueToPSI = Math.Round((objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(OutletPressConvertedint, cboInletPressureUnit.SelectedValue.ToString()), "psi g")),1);
                                    }
                                    else if (PressureUnit == "psi a")
                                    {
                                        OutletValueToPSI = Math.Round((objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA((Convert.ToDouble(
                                        this.pnlServiceCondition.Controls[ControlNameArray[2] + i.ToString()].Text)), cboInletPressureUnit.SelectedValue.ToString()), "psi g")), 1);
                                    }
                                    else if (PressureUnit == "MPa a" || PressureUnit == "MPa g" || PressureUnit == "bar g" || PressureUnit == "kgf/cm2 g")
                                    {
                                        // The hidden per-column box, for example
                                        // txtoutletpreesureoriginalvalue2, is read as a value in
                                        // FisrtPressUnit; an empty box counts as 0.
                                        String hiddenControlName = "txtoutletpreesureoriginalvalue" + i.ToString();
                                        string oothervalue = this.pnlServiceCondition.Controls[hiddenControlName].Text;
                                        if (string.IsNullOrEmpty(oothervalue))
                                        {
                                            oothervalue = "0";
                                        }
                                        double outlet = 0.0;
                                        // The hidden value goes from FisrtPressUnit to the current
                                        // inlet unit (4 places), then to psi g (1 place).
                                        outlet = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(Convert.ToDouble(oothervalue), FisrtPressUnit),
                                          cboInletPressureUnit.SelectedValue.ToString()), 4);
                                        OutletValueToPSI = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(outlet, cboInletPressureUnit.SelectedValue.ToString()), "psi g"), 1);
                                    }
                                    else
                                        OutletValueToPSI = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(OutletPressConvertedint,
                                           cboInletPressureUnit.SelectedValue.ToString()), "psi g"), 1);
                                }
                                else
                                    OutletValueToPSI = Convert.ToDouble(this.pnlServiceCondition.Controls[ControlNameArray[2] + i.ToString()].Text);
                            }
                            else
                            {
                                // Same hidden-box path as above, used for every unit while the
                                // pressure-drop option is checked.
                                String hiddenControlName = "txtoutletpreesureoriginalvalue" + i.ToString();
                                string oothervalue = this.pnlServiceCondition.Controls[hiddenControlName].Text;
                                if (string.IsNullOrEmpty(oothervalue))
                                {
                                    oothervalue = "0";
                                }
                                double outlet = 0.0;
                                outlet = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(Convert.ToDouble(oothervalue), FisrtPressUnit),
                                  cboInletPressureUnit.SelectedValue.ToString()), 4);
                                OutletValueToPSI = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(outlet, cboInletPressureUnit.SelectedValue.ToString()), "psi g"), 1);
                            }
                            // Inlet and outlet are compared as typed, without conversion, and
                            // equal values fail: inlet 50 with outlet 50 is rejected.
                            if (Convert.ToDouble(this.pnlServiceCondition.Controls[ControlNameArray[1] + i.ToString()].Text) <=
                                    Convert.ToDouble(this.pnlServiceCondition.Controls[ControlNameArray[2] + i.ToString()].Text))
                            {
                                retvalu = false;
                                warning = "Inlet Pressure Must be Greater Than Outlet Pressure.";
                                // On the first pressure failure, the control named like ctrl and
                                // the outlet box of this column turn red.
                                this.pnlServiceCondition.Controls[ctrl.Name.ToString()].BackColor = System.Drawing.Color.Red;
                                this.pnlServiceCondition.Controls[ControlNameArray[2] + i.ToString()].BackColor = System.Drawing.Color.Red;

                                return retvalu;
                            }

                            else if ((OutletValueToPSI < Vacuum_Conversion) && (rbOutletPressure.Checked))
                            {
                                retvalu = false;
                                warning = "Check Pressure drop data. The Max P2 value must be -14.6 Psig”. You must decrease the dp value or increase the P2.";
                                this.pnlServiceCondition.Controls[ctrl.Name.ToString()].BackColor = System.Drawing.Color.Red;
                                this.pnlServiceCondition.Controls[ControlNameArray[2] + i.ToString()].BackColor = System.Drawing.Color.Red;

                                return retvalu;
                            }
                            else if ((OutletValueToPSI < Vacuum_Conversion) && (rbPressureDrop.Checked))
                            {
                                // Carries the same message as the outlet-mode case above; only the
                                // checked radio button differs.
                                retvalu = false;
                                warning = "Check Pressure drop data. The Max P2 value must be -14.6 Psig”. You must decrease the dp value or increase the P2.";
                                this.pnlServiceCondition.Controls[ctrl.Name.ToString()].BackColor = System.Drawing.Color.Red;
                                this.pnlServiceCondition.Controls[ControlNameArray[2] + i.ToString()].BackColor = System.Drawing.Color.Red;

                                return retvalu;
                            }

                            else if ((Convert.ToDouble(this.pnlServiceCondition.Controls[ControlNameArray[4] + i.ToString()].Text) == 0) && (rbPressureDrop.Checked))
                            {
                                // A zero drop fails only in pressure-drop mode; in outlet mode the
                                // drop box only has to parse.
                                retvalu = false;
                                warning = "Pressure Drop Pressure Must Not be Zero";
                                this.pnlServiceCondition.Controls[ctrl.Name.ToString()].BackColor = System.Drawing.Color.Red;
                                this.pnlServiceCondition.Controls[ControlNameArray[2] + i.ToString()].BackColor = System.Drawing.Color.Red;

                                return retvalu;
                            }
                            // A passing column sets the result to true here and clears the red on
                            // its inlet and outlet boxes. This true stays unless a later check
                            // returns false.
                            retvalu = true;
                            this.pnlServiceCondition.Controls[ControlNameArray[1] + i.ToString()].BackColor = System.Drawing.Color.White;
                            this.pnlServiceCondition.Controls[ControlNameArray[2] + i.ToString()].BackColor = System.Drawing.Color.White;
                        }
                        #endregion

                        #region for Validate InletPressures with vapourPressure
                        // Liquids only: the inlet must exceed the vapour pressure after
                        // PressureUnitChange converts it from cboVapourPressUnit into the inlet
                        // unit. The (int) unbox requires SelectedValue to be a boxed Int32.
                        if (cboFluidType.SelectedValue != null && (int)cboFluidType.SelectedValue == (int)clmelvoLinVeriables.e_FluidType.Liquid)
                        {
                            // Half-typed entries ".", "-" and "-." in either box skip this check
                            // rather than being treated as numbers.
                            if (this.pnlServiceCondition.Controls[ControlNameArray[1] + i.ToString()].Text != string.Empty && this.pnlServiceCondition.Controls[ControlNameArray[5] + i.ToString()].Text != string.Empty
                                && this.pnlServiceCondition.Controls[ControlNameArray[5] + i.ToString()].Text != "." && this.pnlServiceCondition.Controls[ControlNameArray[5] + i.ToString()].Text != "-"
                                && this.pnlServiceCondition.Controls[ControlNameArray[5] + i.ToString()].Text != "-." && this.pnlServiceCondition.Controls[ControlNameArray[1] + i.ToString()].Text != "."
                                && this.pnlServiceCondition.Controls[ControlNameArray[1] + i.ToString()].Text != "-" && this.pnlServiceCondition.Controls[ControlNameArray[1] + i.ToString()].Text != "-.")
                            {
                                // Example: inlet 30 with a converted vapour pressure of 30 fails,
                                // because equality counts as failure.
                                if (double.TryParse(this.pnlServiceCondition.Controls[ControlNameArray[1] + i.ToString()].Text, out StrRes)
                                    && double.TryParse(this.pnlServiceCondition.Controls[ControlNameArray[5] + i.ToString()].Text, out StrRes)
                                    && Convert.ToDouble(this.pnlServiceCondition.Controls[ControlNameArray[1] + i.ToString()].Text) <=
                                         PressureUnitChange(Convert.ToDouble(this.pnlServiceCondition.Controls[ControlNameArray[5] + i.ToString()].Text), cboVapourPressUnit.SelectedValue.ToString()
                                                              , cboInletPressureUnit.SelectedValue.ToString()))
                                {
                                    retvalu = false;
                                    if (warning == string.Empty)
                                        warning = "Inlet Pressure Must be Greater Than Vapour Pressure";
                                    else
                                        warning += " And Vapour Pressure";

                                    this.pnlServiceCondition.Controls[ctrl.Name.ToString()].BackColor = System.Drawing.Color.Red;
                                    this.pnlServiceCondition.Controls[ControlNameArray[1] + i.ToString()].BackColor = System.Drawing.Color.Red;
                                    return retvalu;
                                }
                                retvalu = true;
                                this.pnlServiceCondition.Controls[ControlNameArray[1] + i.ToString()].BackColor = System.Drawing.Color.White;
                                this.pnlServiceCondition.Controls[ControlNameArray[2] + i.ToString()].BackColor = System.Drawing.Color.White;
                            }
                        }
                        #endregion

                    }
                    // Flags start false for each column.
                    for (byte j = 0; j < Number_Of_ConditionenteredByUser; j++)
                        ValidSizing[j] = false;

                    for (byte j = 0; j < Number_Of_ConditionenteredByUser; j++)
                    {
                        // In P1 and P2 (numeric G_CalcType), the pressure-drop entry at index 4 is
                        // not read. It counts as filled when outlet (index 2) and temperature
                        // (index 3) are both filled.
                        if ((melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == (int)e_CalculationTypeIndex.P1 || melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType == (int)e_CalculationTypeIndex.P2) && j == 4)
                        {
                            if (ValidSizing[j - 1] == true && ValidSizing[j - 2] == true)
                                ValidSizing[j] = true;
                        }
                        else
                        {
                            // A field counts as filled when it is not empty, "-", "." or "-.".
                            // Filled fields must form an unbroken run from index 0: a filled field
                            // after an unfilled one, or an unfilled one after a filled one, fails
                            // at once. Each column is therefore either complete up to the required
                            // count or blank across it.
                            if (this.pnlServiceCondition.Controls[ControlNameArray[j] + i.ToString()].Text != string.Empty
                                && this.pnlServiceCondition.Controls[ControlNameArray[j] + i.ToString()].Text != "-"
                                && this.pnlServiceCondition.Controls[ControlNameArray[j] + i.ToString()].Text != "."
                                && this.pnlServiceCondition.Controls[ControlNameArray[j] + i.ToString()].Text != "-.")
                            {
                                if (j != 0 && ValidSizing[j - 1] == false)
                                {
                                    warning = "Enter Missing Data For Service Condition";
                                    retvalu = false;
                                    return retvalu;
                                }
                                ValidSizing[j] = true;
                                ValidSizing[j] = true;
                            }
                            else
                            {
                                // Example, Liquid: a column filled through pressure drop but with
                                // vapour pressure empty fails at j = 5, because index 4 is filled.
                                if (j != 0 && ValidSizing[j - 1] == true)
                                {
                                    warning = "Enter Missing Data For Service Condition";
                                    retvalu = false;
                                    return retvalu;
                                }
                                // For the first field the check looks ahead. An empty flow rate
                                // with a filled inlet names the column in the message, for example
                                // "Enter Missing Data For Service Condition 2". If both are empty,
                                // the flag simply stays false.
                                if (j == 0)
                                {
                                    if ((this.pnlServiceCondition.Controls[ControlNameArray[j] + i.ToString()].Text == string.Empty
                                            || this.pnlServiceCondition.Controls[ControlNameArray[j] + i.ToString()].Text == "-"
                                            || this.pnlServiceCondition.Controls[ControlNameArray[j] + i.ToString()].Text == "."
                                            || this.pnlServiceCondition.Controls[ControlNameArray[j] + i.ToString()].Text == "-.")
                                        && (this.pnlServiceCondition.Controls[ControlNameArray[j + 1] + i.ToString()].Text == string.Empty
                                            || this.pnlServiceCondition.Controls[ControlNameArray[j + 1] + i.ToString()].Text == "-"
                                            || this.pnlServiceCondition.Controls[ControlNameArray[j + 1] + i.ToString()].Text == "."
                                            || this.pnlServiceCondition.Controls[ControlNameArray[j + 1] + i.ToString()].Text == "-."))
                                    {
                                        ValidSizing[j] = false;
                                    }
                                    else
                                    {
                                        warning = "Enter Missing Data For Service Condition " + i.ToString();
                                        retvalu = false;
                                        return retvalu;
                                    }
                                }
                            }
                        }
                    }
                    // Any unfilled required field marks the whole column as unusable, so a blank
                    // column is skipped rather than treated as an error.
                    for (byte j = 0; j < Number_Of_ConditionenteredByUser; j++)
                    {
                        if (ValidSizing[j] == false)
                            ValidSizeCondition[i - 1] = false;
                    }
                }
                #endregion
                // Any column whose required fields were all filled raises the result. If the
                // result is still false after this loop, the warning is set to the generic request
                // for a service condition.
                for (byte loopIndex = 0; loopIndex < 5; loopIndex++)
                {
                    if (ValidSizeCondition[loopIndex])
                        retvalu = true;
                }
                if (retvalu == false)
                    warning = "Enter Service Condition";
            }
            #endregion
            return retvalu;
        }

        /// <summary>
        /// ChangeCalculationType method changes the calculationtype depending on selection of Cv , flowrate, Inlet pressure and outletpressure radio button 
        /// </summary>
        /// <param name="CalculationType">CalculationType specifies selected calculationtype</param>

        public void ChangeCalculationType(string CalculationType)
        {
            // Nothing happens for a two-phase fluid or when no fluid type is selected; even the
            // change flag is not set.
            if (cboFluidType.SelectedValue != null && Convert.ToInt32(cboFluidType.SelectedValue.ToString()) != (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                // In Flow, P1 and P2, the flow-rate, inlet or outlet row respectively is labelled
                // "Cv" and its unit controls are hidden, while in Cv every row keeps its quantity
                // name. The pressure-drop option stays enabled only for Cv and Flow. Any other
                // string changes no labels but still runs the steps after these branches.
                if (CalculationType == "Cv")
                {
                    lblFlowRate.Text = "Flow Rate";
                    cboFlowRateUnit.Visible = true;
                    lblInletPressure.Text = "Inlet Pressure, P";
                    lblInletPressUom.Visible = true;
                    label1.Visible = true;
                    rbOutletPressure.Text = "Outlet Pressure, P";
                    lblOutletPressUOM.Visible = true;
                    label4.Visible = true;
                    rbPressureDrop.Enabled = true;
                }
                else if (CalculationType == "Flow")
                {
                    lblFlowRate.Text = "Cv";
                    cboFlowRateUnit.Visible = false;
                    lblInletPressure.Text = "Inlet Pressure, P";
                    lblInletPressUom.Visible = true;
                    label1.Visible = true;
                    rbOutletPressure.Text = "Outlet Pressure, P";
                    lblOutletPressUOM.Visible = true;
                    label4.Visible = true;
                    rbPressureDrop.Enabled = true;
                }
                else if (CalculationType == "P1")
                {
                    lblFlowRate.Text = "Flow Rate";
                    cboFlowRateUnit.Visible = true;
                    lblInletPressure.Text = "Cv";
                    lblInletPressUom.Visible = false;
                    label1.Visible = false;
                    rbOutletPressure.Text = "Outlet Pressure, P";
                    lblOutletPressUOM.Visible = true;
                    label4.Visible = true;
                    rbPressureDrop.Enabled = false;
                }
                else if (CalculationType == "P2")
                {
                    lblFlowRate.Text = "Flow Rate";
                    cboFlowRateUnit.Visible = true;
                    lblInletPressure.Text = "Inlet Pressure, P";
                    lblInletPressUom.Visible = true;
                    lbl1.Visible = true;
                    rbOutletPressure.Text = "Cv";
                    lblOutletPressUOM.Visible = false;
                    label4.Visible = false;
                    rbPressureDrop.Enabled = false;
                    label1.Visible = true;
                }

                // With bRecalculate set, results are recomputed first. Then, if IsGridFill is set,
                // the grid is refilled and its database values cleared, in that order.
                if (bRecalculate)
                {
                    ReCalculate(true);
                    if (IsGridFill)
                    {
                        FillSizingGrid();
                        ClearDatabasevalueOfGrid();
                    }
                }
                // Marked as changed on every call that gets this far, whether or not a
                // recalculation ran.
                melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                if (bRecalculate)
                {
                    // Refreshes the parent's size-selection status image from
                    // ValidSizingSelection. As in ClearSizing, the cast requires the parent to be
                    // an MDIMain.
                    MDIMain mdimain = (MDIMain)this.ParentForm;
                    mdimain.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, ValidSizingSelection());
                }
            }

        }
        #endregion

    }
}
