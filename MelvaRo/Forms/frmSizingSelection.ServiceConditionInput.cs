/*
 * Handles edits on the service-conditions part of the sizing selection screen. These are unit
 * combos plus inlet pressure, temperature and flow rate textboxes for up to five condition
 * columns. Each edit converts or checks the value, runs the related pressure-drop or thermodynamic
 * routines, and then writes the value into row 0 of the shared dtServiceCondition table through
 * SaveServiceAttributes. Unless bIsTextBoxLeave is set, that save also drives recalculation, grid
 * refresh, the menu status icons and change tracking. The unit handlers need
 * stroldInletPressureUnit and strOldcboFlowUnit to still hold the previous unit while conversion
 * runs, and update them only afterwards.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Input;
using MelvaRo.Classes;
using C1.Win.C1FlexGrid;
using melvoLin;
using Excel = Microsoft.Office.Interop.Excel;
using System.Linq;
using MelvaRo.Forms;
using System.Resources;

#endregion

namespace MelvaRo.Forms
{
    /// <summary>
    /// This file defines different methods and events of the Sizing Selection screen.
    /// </summary>
    public partial class frmSizingSelection : Form
    {

        /// <summary>
        /// Builds output field names for one condition column. For iColumnNumber 1 to 5, each field
        /// gets the matching header word as a prefix: column 2 with "RequiredCv" gives
        /// "NormRequiredCv". A field whose name contains "warning" gets the column number as a
        /// suffix instead, e.g. "Warning2". Which field list is used depends on the selected fluid
        /// type, and any other column number builds nothing.
        /// </summary>
        private void ClearGridColumns(int iColumnNumber)
        {          
            // Errors in any branch are caught below and shown in a message box; nothing is
            // rethrown to the caller.
            try
            {
                string strTemp = "";
                string[] strcolHeaderPText;
                // Index 0 is empty so that header positions line up with column numbers 1 to 5;
                // index 5 names the shut-off column.
                strcolHeaderPText = new string[6] { "", "Max", "Norm", "Min", "Other", "ShutOff" };
                // Fluid type values 1 and 5 share the 18-field list that has FL and a Warning
                // entry. The cast expects SelectedValue to be a boxed int.
                if ((int)cboFluidType.SelectedValue == 1 || (int)cboFluidType.SelectedValue == 5)
                {
                    // The "warning" test runs on the lowercased name, so "Warning" is the only
                    // entry in this list that takes the column-number suffix.
                    string[] strOutputFields = new string[18] { "FlowCondition", "RequiredCv", "RatedCv", "Travel", "SoundLVL", "FL", "CalcVelocity", "IsBackPressureUsed", "InletVelocity", "BodyVelocity", "OutletVelocity", 
                        "VelocityLimit", "MachNo", "Warning", "OutletTemp", "SpecificHeat", "InletSpecVol","ActualCavitationNo"};
                    // The five column blocks below run the same loop; only the header index used
                    // as prefix differs.
                    if (iColumnNumber == 1)
                    {
                        // A byte index is enough here because no list in this method has more than
                        // 19 entries.
                        for (byte b = 0; b < strOutputFields.Length; b++)
                        {
                            if (!strOutputFields[b].ToLower().Contains("warning"))
                                strTemp = strcolHeaderPText[1] + strOutputFields[b];
                            else
                                strTemp = strOutputFields[b] + iColumnNumber.ToString();
                        }
                    }
                    if (iColumnNumber == 2)
                    {
                        for (byte b = 0; b < strOutputFields.Length; b++)
                        {
                            if (!strOutputFields[b].ToLower().Contains("warning"))
                                strTemp = strcolHeaderPText[2] + strOutputFields[b];
                            else
                                strTemp = strOutputFields[b] + iColumnNumber.ToString();
                        }
                    }
                    if (iColumnNumber == 3)
                    {
                        for (byte b = 0; b < strOutputFields.Length; b++)
                        {
                            if (!strOutputFields[b].ToLower().Contains("warning"))
                                strTemp = strcolHeaderPText[3] + strOutputFields[b];
                            else
                                strTemp = strOutputFields[b] + iColumnNumber.ToString();
                        }
                    }
                    if (iColumnNumber == 4)
                    {
                        for (byte b = 0; b < strOutputFields.Length; b++)
                        {
                            if (!strOutputFields[b].ToLower().Contains("warning"))
                                strTemp = strcolHeaderPText[4] + strOutputFields[b];
                            else
                                strTemp = strOutputFields[b] + iColumnNumber.ToString();
                        }
                    }
                    if (iColumnNumber == 5)
                    {
                        for (byte b = 0; b < strOutputFields.Length; b++)
                        {
                            if (!strOutputFields[b].ToLower().Contains("warning"))
                                strTemp = strcolHeaderPText[5] + strOutputFields[b];
                            else
                                strTemp = strOutputFields[b] + iColumnNumber.ToString();
                        }
                    }
                }
                else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
                {
                    // Two-phase fluid uses the same fields as above plus CompressFactor, 19
                    // entries in all.
                    string[] strOutputFields = new string[19] { "FlowCondition", "RequiredCv", "RatedCv", "Travel", "SoundLVL", "FL", "CalcVelocity", "IsBackPressureUsed", "InletVelocity", "BodyVelocity", "OutletVelocity", 
                        "VelocityLimit", "MachNo", "Warning", "OutletTemp", "SpecificHeat", "InletSpecVol","ActualCavitationNo","CompressFactor"};
                    if (iColumnNumber == 1)
                    {
                        for (byte b = 0; b < strOutputFields.Length; b++)
                        {
                            if (!strOutputFields[b].ToLower().Contains("warning"))
                                strTemp = strcolHeaderPText[1] + strOutputFields[b];
                            else
                                strTemp = strOutputFields[b] + iColumnNumber.ToString();
                        }
                    }
                    if (iColumnNumber == 2)
                    {
                        for (byte b = 0; b < strOutputFields.Length; b++)
                        {
                            if (!strOutputFields[b].ToLower().Contains("warning"))
                                strTemp = strcolHeaderPText[2] + strOutputFields[b];
                            else
                                strTemp = strOutputFields[b] + iColumnNumber.ToString();
                        }
                    }
                    if (iColumnNumber == 3)
                    {
                        for (byte b = 0; b < strOutputFields.Length; b++)
                        {
                            if (!strOutputFields[b].ToLower().Contains("warning"))
                                strTemp = strcolHeaderPText[3] + strOutputFields[b];
                            else
                                strTemp = strOutputFields[b] + iColumnNumber.ToString();
                        }
                    }
                    if (iColumnNumber == 4)
                    {
                        for (byte b = 0; b < strOutputFields.Length; b++)
                        {
                            if (!strOutputFields[b].ToLower().Contains("warning"))
                                strTemp = strcolHeaderPText[4] + strOutputFields[b];
                            else
                                strTemp = strOutputFields[b] + iColumnNumber.ToString();
                        }
                    }
                    if (iColumnNumber == 5)
                    {
                        for (byte b = 0; b < strOutputFields.Length; b++)
                        {
                            if (!strOutputFields[b].ToLower().Contains("warning"))
                                strTemp = strcolHeaderPText[5] + strOutputFields[b];
                            else
                                strTemp = strOutputFields[b] + iColumnNumber.ToString();
                        }
                    }
                }
                else
                {
                    // The remaining fluid types use XT in place of FL, add OutletSpecVol and have
                    // no Warning entry, so every name built in this branch takes the header
                    // prefix.
                    string[] strOutputFields = new string[18] {"FlowCondition", "RequiredCv", "RatedCv", "Travel", "SoundLVL", "XT", "CalcVelocity", "IsBackPressureUsed", "OutletTemp", "SpecificHeat",                       
                                                            "InletSpecVol", "InletVelocity", "BodyVelocity", "OutletVelocity", "ActualCavitationNo","OutletSpecVol",
                                                            "VelocityLimit", "MachNo"};

                    if (iColumnNumber == 1)
                    {
                        for (byte b = 0; b < strOutputFields.Length; b++)
                        {
                            if (!strOutputFields[b].ToLower().Contains("warning"))
                                strTemp = strcolHeaderPText[1] + strOutputFields[b];
                            else
                                strTemp = strOutputFields[b] + iColumnNumber.ToString();
                        }
                    }
                    if (iColumnNumber == 2)
                    {
                        for (byte b = 0; b < strOutputFields.Length; b++)
                        {
                            if (!strOutputFields[b].ToLower().Contains("warning"))
                                strTemp = strcolHeaderPText[2] + strOutputFields[b];
                            else
                                strTemp = strOutputFields[b] + iColumnNumber.ToString();
                        }
                    }
                    if (iColumnNumber == 3)
                    {
                        for (byte b = 0; b < strOutputFields.Length; b++)
                        {
                            if (!strOutputFields[b].ToLower().Contains("warning"))
                                strTemp = strcolHeaderPText[3] + strOutputFields[b];
                            else
                                strTemp = strOutputFields[b] + iColumnNumber.ToString();
                        }
                    }
                    if (iColumnNumber == 4)
                    {
                        for (byte b = 0; b < strOutputFields.Length; b++)
                        {
                            if (!strOutputFields[b].ToLower().Contains("warning"))
                                strTemp = strcolHeaderPText[4] + strOutputFields[b];
                            else
                                strTemp = strOutputFields[b] + iColumnNumber.ToString();
                        }
                    }
                    if (iColumnNumber == 5)
                    {
                        for (byte b = 0; b < strOutputFields.Length; b++)
                        {
                            if (!strOutputFields[b].ToLower().Contains("warning"))
                                strTemp = strcolHeaderPText[5] + strOutputFields[b];
                            else
                                strTemp = strOutputFields[b] + iColumnNumber.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
              
                // Any failure, for example a null SelectedValue on cboFluidType, is reported with
                // the method name in a message box, and the method then returns normally.
                frmMsgBox.Show("frmSizingSelection : ClearGridColumns(int iColumnNumber) -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        #region TextBoxEvents

        #region  Units Event'S
        /// <summary>
        /// This events simplifies and checks that the change in the unit for the temperature  in the combo box involves the change in units in the GUI and converts the corresponding values in the textboxes and updates the Database.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">EventArgs.</param>
        private void cboInletTempUOM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unit conversion of the displayed temperatures runs first; the new unit is saved only
            // after it.
            OnTemperatureUnitChange();

            // sColName is a form-level field shared by all handlers; each handler sets it
            // immediately before its save call.
            sColName = "InletTempUom";
            SaveServiceAttributes(ref cboInletTempUOM, sColName);
            // When the change comes through the temperature/pressure path
            // (isFromTemperaturePressure set), the actuator status refresh is skipped.
            if (!isFromTemperaturePressure)
            { 
                MDIMain objMDI = (MDIMain)this.ParentForm;
                // Actuator status is recomputed only for the one brand and diaphragm trim
                // combination tested here; the result of InValidateActuator is converted to Int16
                // for the status icon.
                if (melvoLin.ValveConfigStore.Instance().BrandID == (int)melvoLin.clmelvoLinVeriables.e_Brand.Elsato && melvoLin.ValveConfigStore.Instance().TrimTypeID == (int)clmelvoLinVeriables.TrimType.Diaphragm)
                    objMDI.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
            }

        }

        /// <summary>
        /// This events simplifies and checks that the change in the unit for the Inlet Pressure in the combo box involves the change in units in the GUI and converts the corresponding values in the textboxes and updates the Database.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">EventArgs.</param>
        private void cboInletPressureUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shut-off pressure is converted only when the box holds something other than empty or
            // "0".
            if (this.txtShutOffPress.Text != string.Empty && this.txtShutOffPress.Text != "0")
            {
                // Conversion goes from the old unit to bar a and then to the new unit, rounded to
                // 4 decimals. The source unit comes from stroldInletPressureUnit, which is why
                // that field must not be updated before this point.
                double shutoffpress = Math.Round(
                                    objUnitconv.convertPressureFromBarA(
                                    objUnitconv.convertPressureToBarA(System.Convert.ToDouble(this.txtShutOffPress.Text), this.stroldInletPressureUnit)
                                    , this.cboInletPressureUnit.SelectedValue.ToString()), 4); 
                // If the conversion gives infinity or NaN, the typed number is kept unchanged and
                // no invalid value is shown.
                if (Double.IsInfinity(shutoffpress) || Double.IsNaN(shutoffpress))
                {
                    shutoffpress = Convert.ToDouble(this.txtShutOffPress.Text);
                }
                
                    // The converted value replaces the shut-off text; the design-pressure test
                    // below reads this new text.
                    this.txtShutOffPress.Text = shutoffpress.ToString();
                    // Design pressure is converted into the inlet unit for the comparison. If it
                    // is lower than the shut-off pressure, it is raised to the shut-off value,
                    // expressed in the design-pressure unit and rounded to 4 decimals. This keeps
                    // design pressure from ending below shut-off after a unit change.
                    if (txtDesignPress.Text != string.Empty && this.PressureUnitChange(Convert.ToDouble(txtDesignPress.Text), this.cboDesignPressCombo.SelectedValue.ToString(), this.cboInletPressureUnit.SelectedValue.ToString()) < shutoffpress)
                        this.txtDesignPress.Text = Math.Round(this.PressureUnitChange(Convert.ToDouble(this.txtShutOffPress.Text), this.cboInletPressureUnit.SelectedValue.ToString(),this.cboDesignPressCombo.SelectedValue.ToString()), 4).ToString();
                
            }
            // Runs while stroldInletPressureUnit still holds the previous unit.
            InletPressureUnit_Change();

            // The previous-unit fields are updated only after all conversions; the null checks
            // cover a combo with no selection.
            if (this.cboInletPressureUnit.SelectedValue != null)
                this.stroldInletPressureUnit = this.cboInletPressureUnit.SelectedValue.ToString();

            //Actuator Inlet pressure
            if (this.cboInletPressureUnit.SelectedValue != null)
                this.stroldPressureInletForActuator = cboInletPressureUnit.SelectedValue.ToString();
            //to update Databse
            sColName = "InletPressUom";
            // The new unit is saved under InletPressUom only after the dependent values have been
            // converted.
            SaveServiceAttributes(ref cboInletPressureUnit, sColName);

            //To Update Actuator
            if (!isFromTemperaturePressure)
            {
                // Unlike the temperature and viscosity unit handlers, an inlet pressure unit
                // change refreshes actuator status for every brand and trim, unless
                // isFromTemperaturePressure is set.
                MDIMain objMDI = (MDIMain)this.ParentForm;
                objMDI.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
            }
        }


        /// <summary>
        /// This events simplifies and checks that the change in the unit for the Flowrate  in the combo box involves the change in units in the GUI and converts the corresponding values in the textboxes and updates the Database.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">EventArgs.</param>
        private void cboFlowRateUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both branches run the same steps in the same order. Flow values are converted from
            // strOldcboFlowUnit to the new unit, the new unit is recorded as the old one, and
            // FlowRateUom is saved.
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
            {
                // setFlowrate_onUnitChange runs before strOldcboFlowUnit is updated, so it still
                // sees the previous unit.
                setFlowrate_onUnitChange();
                if (this.cboFlowRateUnit.SelectedValue != null)
                    this.strOldcboFlowUnit = this.cboFlowRateUnit.SelectedValue.ToString();
                // to update the sColName
                sColName = "FlowRateUom";
                SaveServiceAttributes(ref cboFlowRateUnit, sColName);
            }
            else
            {
                // Same order as the two-phase branch: convert first, then record the unit, then
                // save.
                setFlowrate_onUnitChange();
                if (this.cboFlowRateUnit.SelectedValue != null)
                    this.strOldcboFlowUnit = this.cboFlowRateUnit.SelectedValue.ToString();
                // to update the sColName
                sColName = "FlowRateUom";
                SaveServiceAttributes(ref cboFlowRateUnit, sColName);

            }
        }


        /// <summary>
        /// This events simplifies and checks that the change in the unit for the viscosity in the combo box involves the change in units in the GUI and converts the corresponding values in the textboxes and updates the Database.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">EventArgs.</param>
        private void cboViscosityUOM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Viscosity values are converted first, then the ViscosityUOM column is saved.
            viscosityUomChange();
            sColName = "ViscosityUOM";
            SaveServiceAttributes(ref cboViscosityUOM, sColName);


            // Same actuator refresh rule as the temperature unit handler: only for the brand and
            // diaphragm trim tested, and not during a temperature/pressure driven change.
            if (!isFromTemperaturePressure)
            {
                MDIMain objMDI = (MDIMain)this.ParentForm;
                if (melvoLin.ValveConfigStore.Instance().BrandID == (int)melvoLin.clmelvoLinVeriables.e_Brand.Elsato && melvoLin.ValveConfigStore.Instance().TrimTypeID == (int)clmelvoLinVeriables.TrimType.Diaphragm)
                    objMDI.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
            }

        }

        #endregion

        #region inletPress
        /// <summary>
        /// This events allows the user to only insert one decimal point and does not allows the user to insert more then one decimal point.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">EventArgs.</param>
        private void txtInletPressure1_Leave(object sender, EventArgs e)
        {
            // P1ValueChanged is true while the dependent calculations below run and is set back to
            // false at the end of the handler.
            P1ValueChanged = true;
            // The decimal entry is normalised before the range check reads the text.
            textboxCheckdecimalonLeave(sender, e);
            // Unparseable text, including empty text, fails silently. Out-of-range values fail
            // after a message.
            if (IsPressureInrange(((TextBox)sender).Text))
            {
                // Pressure drop is recomputed only when the calculation type is neither P1 nor P2;
                // OnInletPressureLeave runs for every type except P1.
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P1 && melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P2) { CalculateDP(1); }
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P1) this.OnInletPressureLeave(1);
                // Temperature-dependent values and the vapour pressure check run after the
                // pressure steps, so they see the new inlet pressure.
                onTempLeave(1);
                ChkVapourPressure(1);
            }
            else
            {
                // A rejected value is cleared, not kept.
                txtInletPressure1.Text = "";
            }
            // txtinletpressOriginalvalue1 mirrors the final text, which is empty when the value
            // was rejected.
            txtinletpressOriginalvalue1.Text = txtInletPressure1.Text;

            // Records the unit the pressure was entered in, read from the inlet pressure combo.
            FisrtPressUnit = this.cboInletPressureUnit.SelectedValue.ToString();
            P1ValueChanged = false;
        }
        /// <summary>
        /// This events allows the user to only insert one decimal point and does not allows the user to insert more then one decimal point.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">EventArgs.</param>
        private void txtInletPressure2_Leave(object sender, EventArgs e)
        {
            // Same steps as txtInletPressure1_Leave, with index 2 passed to each calculation and
            // the column-2 boxes updated.
            P1ValueChanged = true;
            textboxCheckdecimalonLeave(sender, e);
            if (IsPressureInrange(((TextBox)sender).Text))
            {
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P1 && melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P2) { CalculateDP(2); }
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P1) this.OnInletPressureLeave(2);
                onTempLeave(2);
                ChkVapourPressure(2);
            }
            else
            {
                txtInletPressure2.Text = "";
            }
            txtinletpressOriginalvalue2.Text = txtInletPressure2.Text;

            FisrtPressUnit = this.cboInletPressureUnit.SelectedValue.ToString();
            P1ValueChanged = false;
        }
        /// <summary>
        /// This events allows the user to only insert one decimal point and does not allows the user to insert more then one decimal point.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">EventArgs.</param>
        private void txtInletPressure3_Leave(object sender, EventArgs e)
        {
            // Same steps as column 1, for column 3.
            P1ValueChanged = true;
            textboxCheckdecimalonLeave(sender, e);
            if (IsPressureInrange(((TextBox)sender).Text))
            {
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P1 && melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P2) { CalculateDP(3); }
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P1) this.OnInletPressureLeave(3);
                onTempLeave(3);
                ChkVapourPressure(3);
            }
            else
            {
                txtInletPressure3.Text = "";
            }
            txtinletpressOriginalvalue3.Text = txtInletPressure3.Text;

            FisrtPressUnit = this.cboInletPressureUnit.SelectedValue.ToString();
            P1ValueChanged = false;
        }
        /// <summary>
        /// This events allows the user to only insert one decimal point and does not allows the user to insert more then one decimal point.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">EventArgs.</param>
        private void txtInletPressure4_Leave(object sender, EventArgs e)
        {
            // Same steps as column 1, for column 4.
            P1ValueChanged = true;
            textboxCheckdecimalonLeave(sender, e);
            if (IsPressureInrange(((TextBox)sender).Text))
            {
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P1 && melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P2) { CalculateDP(4); }
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P1) this.OnInletPressureLeave(4);
                onTempLeave(4);
                ChkVapourPressure(4);
            }
            else
            {
                txtInletPressure4.Text = "";
            }
            txtinletpressOriginalvalue4.Text = txtInletPressure4.Text;

            FisrtPressUnit = this.cboInletPressureUnit.SelectedValue.ToString();
            P1ValueChanged = false;
        }
        /// <summary>
        /// This events allows the user to only insert one decimal point and does not allows the user to insert more then one decimal point.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">EventArgs.</param>
        private void txtInletPressure5_Leave(object sender, EventArgs e)
        {
            // Column 5 runs the calculation steps directly, without P1ValueChanged, decimal
            // normalisation or IsPressureInrange, so its text is never cleared here.
            if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P1 && melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P2) { CalculateDP(5); }
            if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P1) this.OnInletPressureLeave(5);
            onTempLeave(5);
            ChkVapourPressure(5);
            // The original-value box and FisrtPressUnit are updated just as for columns 1 to 4.
            txtinletpressOriginalvalue5.Text = txtInletPressure5.Text;
            FisrtPressUnit = this.cboInletPressureUnit.SelectedValue.ToString();
        }

        /// <summary>
        /// Method for validating inlet pressure inserted by user in textbox.
        /// </summary>
        /// <param name="Pressure">Pressure.</param>
        /// <returns></returns>
        public bool IsPressureInrange(string Pressure)
        {
            // Defaults to false, so text that does not parse gives false without any message.
            bool inletPressInRange = false;
            double dblPressure = 0.0;
            if (double.TryParse(Pressure, out dblPressure))
            {
                // The value is converted from the inlet unit to "psi g" and must lie within
                // -14.695 to 99983.4 inclusive. A value converting to -15 psi g is rejected, while
                // exactly -14.695 is accepted.
                if (PressureUnitChange(dblPressure, this.cboInletPressureUnit.SelectedValue.ToString(), "psi g") < (Double)(-14.695) || PressureUnitChange(dblPressure, this.cboInletPressureUnit.SelectedValue.ToString(), "psi g") > (Double)99983.4)
                {
                    frmMsgBox.Show("Inlet Pressure must be in range of -14.695 Psig TO 99983.4 Psig", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                    inletPressInRange = false;
                }
                else inletPressInRange = true;
            }
            return inletPressInRange;
        }
        #endregion

        #region temp
        /// <summary>
        /// This events overrides the OnTextChanged virtual method for display of the percentages of the Gas and Liquid present in the combobox of Multi phase fluid type.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">EventArgs.</param>
        private void txtTemperature1_TextChanged(object sender, EventArgs e)
        {
            // A lone "." becomes "0." with the caret after it. Assigning Text raises TextChanged
            // again, so the later steps run in the nested call and then again in this one.
            if (txtTemperature1.Text == ".")
            {
                txtTemperature1.Text = "0.";
                txtTemperature1.SelectionStart = 2;
            }
            
            //Steam(Sat)
            if (((TextBox)sender).Text == "(Sat)" || ((TextBox)sender).Text == "(Sat" || ((TextBox)sender).Text == "(Sa" || ((TextBox)sender).Text == "(S" || ((TextBox)sender).Text == "(" || (((TextBox)sender).Text.Contains("Sat)") && !((TextBox)sender).Text.Contains("(")) || ((TextBox)sender).Text == "at)" || ((TextBox)sender).Text == "t)" || ((TextBox)sender).Text == ")" || ((TextBox)sender).Text == "(St)" || ((TextBox)sender).Text == "(at)" || ((TextBox)sender).Text == "(Sa)")
            {
                ((TextBox)sender).Text = string.Empty;
            }

            // Fragments of "(Sat)" were just cleared, so they skip the calculations. A lone "-" is
            // also skipped because it is not yet a number.
            if (txtTemperature1.Text != string.Empty && txtTemperature1.Text != "-")
            {
                // Both branches call the same routines for column 1: OnTemperaturechange, then
                // CommonThermodynamicPropCalc unless the fluid type text is exactly "Steam".
                if (txtTemperature1.Text.Contains("(Sat)"))
                {
                    OnTemperaturechange(1);
                    if (cboFluidType.Text != "Steam")
                    {
                        CommonThermodynamicPropCalc(1);
                    }

                }
                else
                {
                    OnTemperaturechange(1);
                    if (cboFluidType.Text != "Steam")
                    {
                        CommonThermodynamicPropCalc(1);
                    }
                }

            }
            // Saved on every text change. Empty text is stored as DBNull, and text like "120(Sat)"
            // is stored as the number before the parenthesis.
            sColName = "TempSC1";
            SaveServiceAttributes(ref txtTemperature1, sColName);
        }

        /// <summary>
        /// This events overrides the OnTextChanged virtual method for display of the percentages of the Gas and Liquid present in the combobox of Multi phase fluid type.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void txtTemperature2_TextChanged(object sender, EventArgs e)
        {
            // Same "." to "0." handling as column 1.
            if (txtTemperature2.Text == ".")
            {
                txtTemperature2.Text = "0.";
                txtTemperature2.SelectionStart = 2;
            }

            // Clears leftovers of a "(Sat)" suffix, such as "(Sa" or "t)", so no partial marker
            // reaches the calculations or the table.
            if (((TextBox)sender).Text == "(Sat)" || ((TextBox)sender).Text == "(Sat" || ((TextBox)sender).Text == "(Sa" || ((TextBox)sender).Text == "(S" || ((TextBox)sender).Text == "(" || (((TextBox)sender).Text.Contains("Sat)") && !((TextBox)sender).Text.Contains("(")) || ((TextBox)sender).Text == "at)" || ((TextBox)sender).Text == "t)" || ((TextBox)sender).Text == ")" || ((TextBox)sender).Text == "(St)" || ((TextBox)sender).Text == "(at)" || ((TextBox)sender).Text == "(Sa)")
            {
                ((TextBox)sender).Text = string.Empty;
            }

            // Same skip rule as column 1 for empty text and a lone "-".
            if (txtTemperature2.Text != string.Empty && txtTemperature2.Text != "-")
            {
                if (txtTemperature2.Text.Contains("(Sat)"))
                {
                    OnTemperaturechange(2);
                    if (cboFluidType.Text != "Steam")
                    {
                        CommonThermodynamicPropCalc(2);
                    }
                    
                }
                else
                {
                    OnTemperaturechange(2);
                    if (cboFluidType.Text != "Steam")
                    {
                        CommonThermodynamicPropCalc(2);
                    }
                }
            }
            // Column 2 temperature is stored under TempSC2, empty text as DBNull.
            sColName = "TempSC2";
            SaveServiceAttributes(ref txtTemperature2, sColName);
        }

        /// <summary>
        /// This events overrides the OnTextChanged virtual method for display of the percentages of the Gas and Liquid present in the combobox of Multi phase fluid type.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTemperature3_TextChanged(object sender, EventArgs e)
        {
            // Same handling as the other temperature boxes, for column 3.
            if (txtTemperature3.Text == ".")
            {
                txtTemperature3.Text = "0.";
                txtTemperature3.SelectionStart = 2;
            }

            //Steam(Sat)
            if (((TextBox)sender).Text == "(Sat)" || ((TextBox)sender).Text == "(Sat" || ((TextBox)sender).Text == "(Sa" || ((TextBox)sender).Text == "(S" || ((TextBox)sender).Text == "(" || (((TextBox)sender).Text.Contains("Sat)") && !((TextBox)sender).Text.Contains("(")) || ((TextBox)sender).Text == "at)" || ((TextBox)sender).Text == "t)" || ((TextBox)sender).Text == ")" || ((TextBox)sender).Text == "(St)" || ((TextBox)sender).Text == "(at)" || ((TextBox)sender).Text == "(Sa)")
            {
                ((TextBox)sender).Text = string.Empty;
            }

            if (txtTemperature3.Text != string.Empty && txtTemperature3.Text != "-")
            {
                if (txtTemperature3.Text.Contains("(Sat)"))
                {
                    OnTemperaturechange(3);
                    if (cboFluidType.Text != "Steam")
                    {
                        CommonThermodynamicPropCalc(3);
                    }
                    
                }
                else
                {
                    OnTemperaturechange(3);
                    if (cboFluidType.Text != "Steam")
                    {
                        CommonThermodynamicPropCalc(3);
                    }
                }
            }
            // Column 3 temperature is stored under TempSC3.
            sColName = "TempSC3";
            SaveServiceAttributes(ref txtTemperature3, sColName);
        }

        /// <summary>
        /// This events overrides the OnTextChanged virtual method for display of the percentages of the Gas and Liquid present in the combobox of Multi phase fluid type.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void txtTemperature4_TextChanged(object sender, EventArgs e)
        {
            // Same handling as the other temperature boxes, for column 4.
            if (txtTemperature4.Text == ".")
            {
                txtTemperature4.Text = "0.";
                txtTemperature4.SelectionStart = 2;
            }

            //Steam(Sat)
            if (((TextBox)sender).Text == "(Sat)" || ((TextBox)sender).Text == "(Sat" || ((TextBox)sender).Text == "(Sa" || ((TextBox)sender).Text == "(S" || ((TextBox)sender).Text == "(" || (((TextBox)sender).Text.Contains("Sat)") && !((TextBox)sender).Text.Contains("(")) || ((TextBox)sender).Text == "at)" || ((TextBox)sender).Text == "t)" || ((TextBox)sender).Text == ")" || ((TextBox)sender).Text == "(St)" || ((TextBox)sender).Text == "(at)" || ((TextBox)sender).Text == "(Sa)")
            {
                ((TextBox)sender).Text = string.Empty;
            }

            if (txtTemperature4.Text != string.Empty && txtTemperature4.Text != "-")
            {
                if (txtTemperature4.Text.Contains("(Sat)"))
                {
                    OnTemperaturechange(4);
                    if (cboFluidType.Text != "Steam")
                    {
                        CommonThermodynamicPropCalc(4);
                    }
                    
                }
                else
                {
                    OnTemperaturechange(4);
                    if (cboFluidType.Text != "Steam")
                    {
                        CommonThermodynamicPropCalc(4);
                    }
                }
            }
            // Column 4 temperature is stored under TempSC4.
            sColName = "TempSC4";
            SaveServiceAttributes(ref txtTemperature4, sColName);
        }

        /// <summary>
        /// This events overrides the OnTextChanged virtual method for display of the percentages of the Gas and Liquid present in the combobox of Multi phase fluid type.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void txtTemperature5_TextChanged(object sender, EventArgs e)
        {
            // Same "." to "0." handling, for column 5.
            if (txtTemperature5.Text == ".")
            {
                txtTemperature5.Text = "0.";
                txtTemperature5.SelectionStart = 2;
            }
            // For column 5 only the exact text "Sat)" is cleared, not any text that merely
            // contains it.
            if (((TextBox)sender).Text == "(Sat)" || ((TextBox)sender).Text == "(Sat" || ((TextBox)sender).Text == "(Sa" || ((TextBox)sender).Text == "(S" || ((TextBox)sender).Text == "(" || ((TextBox)sender).Text == "Sat)" || ((TextBox)sender).Text == "at)" || ((TextBox)sender).Text == "t)" || ((TextBox)sender).Text == ")" || ((TextBox)sender).Text == "(St)" || ((TextBox)sender).Text == "(at)" || ((TextBox)sender).Text == "(Sa)")
            {
                ((TextBox)sender).Text = string.Empty;
            }

            if (((TextBox)sender).Text == "(Sat)" || ((TextBox)sender).Text == "(Sat" || ((TextBox)sender).Text == "(Sa" || ((TextBox)sender).Text == "(S" || ((TextBox)sender).Text == "(" || ((TextBox)sender).Text == "Sat)" || ((TextBox)sender).Text == "at)" || ((TextBox)sender).Text == "t)" || ((TextBox)sender).Text == ")" || ((TextBox)sender).Text == "(St)" || ((TextBox)sender).Text == "(at)" || ((TextBox)sender).Text == "(Sa)")
            {
                ((TextBox)sender).Text = string.Empty;
            }

            // Same skip rule and routine order as the other columns, with index 5.
            if (txtTemperature5.Text != string.Empty && txtTemperature5.Text != "-")
            {
                if (txtTemperature5.Text.Contains("(Sat)"))
                {
                    OnTemperaturechange(5);
                    if (cboFluidType.Text != "Steam")
                    {
                        CommonThermodynamicPropCalc(5);
                    }
                 }
                else
                {
                    OnTemperaturechange(5);
                    if (cboFluidType.Text != "Steam")
                    {
                        CommonThermodynamicPropCalc(5);
                    }
                }
            }
            // Column 5 temperature is stored under TempSC5.
            sColName = "TempSC5";
            SaveServiceAttributes(ref txtTemperature5, sColName); 
        }

        #endregion
        
        #region Flowrate
        /// <summary>
        /// This events allows user to enter the valid value in the total flowrate textbox for twophase fluid type for conventional control valve
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">KeyEventArgs.</param>
        private void txtTotalFlowrate1_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            // Builds the text as it would be after this key: a selection is replaced by the
            // character, otherwise the character is inserted at the caret. For example, text
            // "12.5" with "2" selected and key "7" gives "17.5".
            String StrTemp;
            //function to insert a text in c# textbox at a selected position or replace the text if a part of the Text is selected
            if (txtTotalFlowrate1.SelectionLength > 0)
            {
                StrTemp = txtTotalFlowrate1.Text.Remove(txtTotalFlowrate1.SelectionStart, txtTotalFlowrate1.SelectionLength).Insert(txtTotalFlowrate1.SelectionStart, e.KeyChar.ToString());
            }
            else
            {
                StrTemp = txtTotalFlowrate1.Text.Insert(txtTotalFlowrate1.SelectionStart, e.KeyChar.ToString());
            }
            // validateDecimal receives the candidate text, the current text, the caret position,
            // the limits 9 and 4 and the key code; setting e.Handled to true stops the character
            // from being entered.
            e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(StrTemp, txtTotalFlowrate1.Text, txtTotalFlowrate1.SelectionStart, 9, 4, (int)e.KeyChar, false);

            // Enter (character 13) moves focus to the column-1 flow rate box.
            if (e.KeyChar == (char)13)
            {
                txtFlowrate1.Focus();
            }

        }

        private void txtFlowrate1_TextChanged(object sender, EventArgs e)
        {
            // A lone "." becomes "0." with the caret placed after the point.
            if (txtFlowrate1.Text == ".")
            {
                txtFlowrate1.Text = "0.";
                txtFlowrate1.SelectionStart = 2;
            }

            // Every change, including clearing the box, is saved to FlowRateSC1.
            sColName = "FlowRateSC1";
            SaveServiceAttributes(ref txtFlowrate1, sColName);
        }

        /// <summary>
        /// This method helps to save the Service Attributes value
        /// </summary>
        /// <param name="txtBox">Name of the textbox</param>
        /// <param name="sColName">Column name</param>
        private void SaveServiceAttributes(ref TextBox txtBox, string sColName)
        {
            // Writes the textbox value into row 0 of dtServiceCondition under sColName. Unless
            // bIsTextBoxLeave is set, it then runs recalculation, status and change-tracking
            // updates. Any exception, such as a table with no rows or an unknown column, is shown
            // in a message box.
            try
            {
                // Empty text stores DBNull.Value, so the column is cleared, not set to zero.
                if (txtBox.Text != "")
                {
                    double temp = 0;

                    // Convert.ToInt32 of a null value gives 0, so a null selection already fails
                    // the test against 35. When either two-phase fluid combo holds 35, "(Sat)"
                    // text is not stripped and goes through the plain write rules.
                    if ((System.Convert.ToInt32(cboTwoPhaseGasFluidName.SelectedValue) == 35 && cboTwoPhaseGasFluidName.SelectedValue != null) || (System.Convert.ToInt32(cboTwoPhaseLiqFluidName.SelectedValue) == 35 && cboTwoPhaseLiqFluidName.SelectedValue != null))
                    {
                        // Text "-" or "-." is an unfinished number and is not written, so the row
                        // keeps its previous value. Non-double columns take the trimmed text as
                        // is.
                        if (txtBox.Text != "-" && txtBox.Text != "-." && IsDoubleColumn(sColName) == false)
                        {
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][sColName] = txtBox.Text.Trim();
                        }
                        else if (txtBox.Text != "-" && txtBox.Text != "-." && IsDoubleColumn(sColName) == true)
                        {
                            // Double columns are written only when the text parses; otherwise the
                            // previous value stays.
                            if (Double.TryParse(txtBox.Text, out temp))
                            {
                                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][sColName] = txtBox.Text.Trim();
                            }

                        }
                    }
                    else
                    {
                        // The "sat" test ignores case. An entry like "120(Sat)" is cut before "("
                        // to "120" and stored only for a double column that parses. Otherwise,
                        // including text with "sat" but no "(", which leaves an empty part, the
                        // textbox is cleared.
                        if (txtBox.Text.ToLower().Contains("sat"))
                        {
                            string strTemp;
                            strTemp = txtBox.Text;
                            strTemp = strTemp.IndexOf('(') >= 0 ? strTemp.Remove(strTemp.IndexOf('(')) : string.Empty;
                            if (strTemp != string.Empty && IsDoubleColumn(sColName) == true && double.TryParse(strTemp, out temp))
                            {
                                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][sColName] = strTemp;
                            }
                            else { txtBox.Text = ""; }
                        }
                        else
                        {
                            // Same write rules as the branch for value 35: skip "-" and "-.",
                            // store text as is for non-double columns, and store only parseable
                            // text for double columns.
                            if (txtBox.Text != "-" && txtBox.Text != "-." && IsDoubleColumn(sColName) == false)
                            {
                                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][sColName] = txtBox.Text.Trim();
                            }
                            else if (txtBox.Text != "-" && txtBox.Text != "-." && IsDoubleColumn(sColName) == true)
                            {
                                if (Double.TryParse(txtBox.Text, out temp))
                                {
                                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][sColName] = txtBox.Text.Trim();
                                }

                            }
                        }

                    }

                }
                else
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][sColName] = DBNull.Value;


                // The follow-up steps run only when the save does not come from a textbox-leave
                // path, that is when bIsTextBoxLeave is false.
                if (!bIsTextBoxLeave)
                {
                    // With bRecalculate set, results are recalculated. If the grid has been
                    // filled, the sizing grid is then rebuilt and its stored database values
                    // cleared, in that order.
                    if (bRecalculate)
                    {
                        ReCalculate(true);
                        if (IsGridFill)
                        {
                            FillSizingGrid();
                            ClearDatabasevalueOfGrid();
                        }
                    }

                    // Any service change marks the sizing selection valid again unless the series
                    // text is "Initial Calculation"; the status icon below then shows the result
                    // of ValidSizingSelection.
                    if (!melvoLin.ValveConfigStore.Instance().IsSizingSelectionValid && cboValveSeries.Text != "Initial Calculation")
                        melvoLin.ValveConfigStore.Instance().IsSizingSelectionValid = true;

                    // ParentForm is cast to MDIMain, so the form must be hosted in that MDI
                    // parent.
                    MDIMain objMDI = (MDIMain)this.ParentForm;
                    objMDI.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, ValidSizingSelection());                   

                    #region for tracking changes
                    // Change tracking applies only once a valve series is selected. Edits made
                    // while saved data is loading (G_IsSavedDataLoading) reset the flag; any other
                    // edit sets it.
                    if (cboValveSeries.SelectedValue != null)
                    {
                        if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                        {
                            melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                        }
                    }
                    // Material validity is checked again after every service change that reaches
                    // this point.
                    MelvaRo.Classes.clsObjectClass.objfrmMaterial.ValidMaterial();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // The error text is followed by the method signature so the source can be
                // identified in the message.
                frmMsgBox.Show(ex.Message + "SaveServiceAttributes(ref TextBox,sColName)", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }


        /// <summary>
        /// This method defines the datatype of the sColName
        /// </summary>
        /// <param name="sCol">DataColumn</param>
        /// <returns>Returns true if it is double else returns false</returns>
        public bool IsDoubleColumn(string sCol)
        {
            // Returns true only when dtServiceCondition exists, has a column named sCol, and that
            // column's type name is "Double"; a missing table or column gives false.
            try
            {
                bool ret = false;
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition != null)
                {
                    DataColumn dc = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Columns[sCol];
                    if (dc != null)
                    {
                        // Compares the CLR type name, so a System.Double column matches while
                        // float or decimal columns do not.
                        if (dc.DataType.Name == "Double")
                            ret = true;
                        else
                            ret = false;
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                // On error the message is shown and false is returned, so SaveServiceAttributes
                // then treats the column as non-double.
                frmMsgBox.Show(ex.Message + "DataTpye(string sCol)", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                return false;
            }
        }



        /// <summary>
        /// /// This events allows the user to go the next textbox when entered by an 'Enter' key
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">KeyPressEventArgs</param> 
        private void txtFlowrate1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same candidate-text check as the total flow rate box, with the same limits 9 and 4
            // passed to validateDecimal.
            string StrTemp;
            //function to insert a text in c# textbox at a selected position or replace the text if a part of the Text is selected
            if (txtFlowrate1.SelectionLength > 0)
            {
                StrTemp = txtFlowrate1.Text.Remove(txtFlowrate1.SelectionStart, txtFlowrate1.SelectionLength).Insert(txtFlowrate1.SelectionStart, e.KeyChar.ToString());
            }
            else
            {
                StrTemp = txtFlowrate1.Text.Insert(txtFlowrate1.SelectionStart, e.KeyChar.ToString());
            }
            e.Handled = MelvaRo.Classes.clsObjectClass.objclsCommon.validateDecimal(StrTemp, txtFlowrate1.Text, txtFlowrate1.SelectionStart, 9, 4, (int)e.KeyChar, false);

            // Enter moves focus from column-1 flow rate to the column-1 inlet pressure box.
            if (e.KeyChar == (char)13)
            {
                txtInletPressure1.Focus();
            }
        }

        #endregion

        #endregion

    }
}
