/*
 * Handles edits on the sizing selection form's service-condition controls for consistency,
 * two-phase fluid names, flow rates and units, specific heat ratios and compressibility factors.
 * Each handler writes the control's value into a named column of the service record through
 * SaveServiceAttributes, and most pass that column name in the shared sColName field. Many
 * handlers act only when the selected fluid type is liquid two-phase. The two fluid-name handlers
 * share the bIsProcessing flag, so a call made while the other is running skips
 * DisplayTextAsFluidType.
 */
using System;
using System.Windows.Forms;
using melvoLin;
using MelvaRo.Classes;
using C1.Win.C1Input;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        #region "Control Events"
        /// <summary>
        /// The whole handler does nothing while IsDataLoading is true, so loading the form does not
        /// recalculate or save. Recalculation needs bRecalculate set and bIsFromOpeningUom false on
        /// the main window, and the grid is refilled and its database values cleared only when
        /// IsGridFill is true. Saving comes after recalculation and only when an item is selected,
        /// so typed text that matches no item is not stored.
        /// </summary>
        private void cmbConsistency_TextChanged(object sender, EventArgs e)
        {
            if (IsDataLoading == false)
            {
                if (bRecalculate==true )
                {
                    if (bRecalculate && clsObjectClass.objMDIMain.bIsFromOpeningUom == false)
                    {
                        ReCalculate(true);
                        if (IsGridFill == true)
                        {
                            FillSizingGrid();
                            ClearDatabasevalueOfGrid();
                        }

                    }
                }

                string sCol = "ConsistencyID";
                if (cmbConsistency.SelectedValue != null)
                {
                    SaveServiceAttributes(ref cmbConsistency, sCol);
                }

            }
        }        
        #endregion

        #region "Liquid Two Phase Control Events"
        private void btnSizingDetails_Click(System.Object sender, System.EventArgs e)
        {
            // Clicks have no effect unless the fluid type is liquid two-phase.
            if (Convert.ToInt32(cboFluidType.SelectedValue) == (int)Constants.FluidType.LiquiTwoPhase)
            {
                // The button text is read through the shared clsObjectClass.objfrmSizingSelection
                // instance, not through this, and a "ReCalc" caption stops the click here.
                if (clsObjectClass.objfrmSizingSelection.btnCalculate.Text == "ReCalc")
                { return; }

                // Both checks must pass; ValidSizing gets the calculate button. The details dialog
                // is modal and is disposed by the using block when it closes.
                if(ValidSizing(btnCalculate) && ValidPipeSizing())
                { 
                using (MelvaRo.Forms.frmTwoPhaseSizingDetails sizdtls = new MelvaRo.Forms.frmTwoPhaseSizingDetails())
                {
                    sizdtls.ShowDialog();
                }
                }
            }        
        }
        private void cboTwoPhaseGasSpecGravity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // If no fluid type is selected, SelectedValue.ToString() throws, and the catch
                // block passes the exception on unchanged.
                if ( Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)Constants.FluidType.LiquiTwoPhase)
                {
                    // Clears txtLiquidGF1 to txtLiquidGF4 first, so when neither option below
                    // matches, these boxes stay empty.
                    for (int i = 1; i < 5; i++)
                    {
                        pnlServiceCondition.Controls["txtLiquidGF"+ i.ToString()].Text = string.Empty;
                    }
                    // Option 0 writes the looked-up value as it is. Only the boxes whose matching
                    // txtTemperature box has text get a value.
                    if (cboTwoPhaseGasSpecGravity.SelectedIndex == 0)
                    {
                        for (int i = 1; i < 5; i++)
                            if (pnlServiceCondition.Controls["txtTemperature" + i.ToString()].Text != string.Empty) 
                                pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text = clsObjectClass.objclsSizingSelection.GetCriticalPressFromDatabase(Convert.ToInt32(cboFluidType.SelectedValue), Convert.ToDouble(cboTwoPhaseGasFluidName.SelectedValue)).ToString();
                    }
                    else if (cboTwoPhaseGasSpecGravity.SelectedIndex == 1)
                    {
                        // Option 1 writes the same looked-up value divided by 28.97 and rounded to
                        // three decimals; for example, 57.94 gives "2".
                        for (int i = 1; i < 5; i++)
                            if (pnlServiceCondition.Controls["txtTemperature" + i.ToString()].Text != string.Empty) pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text = 
                                   Convert.ToString(Math.Round(clsObjectClass.objclsSizingSelection.GetCriticalPressFromDatabase(Convert.ToInt32(cboFluidType.SelectedValue), Convert.ToDouble(cboTwoPhaseGasFluidName.SelectedValue)) / 28.97, 3));
                    }

                    sColName = "GasProperty";
                    // An index of -1 means nothing is selected, and the column keeps its old
                    // value. The index itself goes straight into row 0 of dtServiceCondition and
                    // does not pass through SaveServiceAttributes.
                    if (cboTwoPhaseGasSpecGravity.SelectedIndex != -1) 
                    {
                            clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][sColName] = cboTwoPhaseGasSpecGravity.SelectedIndex;
                    }

                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A lone "." becomes "0." with the caret after it, so typing can go on. Setting Text
        /// raises this handler again with "0.", and that call saves. The outer call then saves the
        /// same text.
        /// </summary>
        private void txtTotalFlowrate1_TextChanged(object sender, EventArgs e)
        {
            if (txtTotalFlowrate1.Text == ".")
            {
                txtTotalFlowrate1.Text = "0.";
                txtTotalFlowrate1.SelectionStart = 2;
            }

            sColName = "TotalFlowrateSC1";
            SaveServiceAttributes(ref txtTotalFlowrate1, sColName);
        }

        /// <summary>
        /// Same lone-dot handling as the first flow-rate box, saved to TotalFlowrateSC2.
        /// </summary>
        private void txtTotalFlowrate2_TextChanged(object sender, EventArgs e)
        {
            if (txtTotalFlowrate2.Text == ".")
            {
                txtTotalFlowrate2.Text = "0.";
                txtTotalFlowrate2.SelectionStart = 2;
            }

            sColName = "TotalFlowrateSC2";
            SaveServiceAttributes(ref txtTotalFlowrate2, sColName);
        }

        private void txtTotalFlowrate3_TextChanged(object sender, EventArgs e)
        {
            if (txtTotalFlowrate3.Text == ".")
            {
                txtTotalFlowrate3.Text = "0.";
                txtTotalFlowrate3.SelectionStart = 2;
            }

            sColName = "TotalFlowrateSC3";
            SaveServiceAttributes(ref txtTotalFlowrate3, sColName);
        }

        private void txtTotalFlowrate4_TextChanged(object sender, EventArgs e)
        {
            if (txtTotalFlowrate4.Text == ".")
            {
                txtTotalFlowrate4.Text = "0.";
                txtTotalFlowrate4.SelectionStart = 2;
            }

            sColName = "TotalFlowrateSC4";
            SaveServiceAttributes(ref txtTotalFlowrate4, sColName);
        }

        /// <summary>
        /// The fifth flow-rate box follows the same pattern, saved to TotalFlowrateSC5.
        /// </summary>
        private void txtTotalFlowrate5_TextChanged(object sender, EventArgs e)
        {
            if (txtTotalFlowrate5.Text == ".")
            {
                txtTotalFlowrate5.Text = "0.";
                txtTotalFlowrate5.SelectionStart = 2;
            }
            sColName = "TotalFlowrateSC5";
            SaveServiceAttributes(ref txtTotalFlowrate5, sColName);
        }

        private void cboLiqTwoPhasFlowRateUOM_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // setTotalFlowrate_onUnitChange runs before strOldcboTotalFlowUnit is updated, so
            // during that call the field still holds the previous unit while the combo shows the
            // new one.
            setTotalFlowrate_onUnitChange();
            if (cboLiqTwoPhasFlowRateUOM.SelectedValue != null)
                strOldcboTotalFlowUnit = cboLiqTwoPhasFlowRateUOM.SelectedValue.ToString();
            sColName = "TotalFlowrateUOM";
            SaveServiceAttributes(ref cboLiqTwoPhasFlowRateUOM, sColName);
            // The actuator status image is refreshed only when isFromTemperaturePressure is false,
            // and only when the brand ID is 101 and the trim type ID is 104. The
            // InValidateActuator result is converted to Int16 for SetImageStatus.
            if (!isFromTemperaturePressure)
            {
                MDIMain mdimain = (MDIMain)this.ParentForm;
                if (melvoLin.ValveConfigStore.Instance().BrandID == (int)melvoLin.clmelvoLinVeriables.e_Brand.Elsato && melvoLin.ValveConfigStore.Instance().TrimTypeID == (int)clmelvoLinVeriables.TrimType.Diaphragm)
                    mdimain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));
            }
        }

        private void cboTwoPhaseLiqFluidName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // bNestedCall records whether bIsProcessing was already set on entry. Only the outermost
            // call runs DisplayTextAsFluidType and clears the flag. A nested call still rebuilds
            // the combined name, saves and sets the tooltip.
            bool bNestedCall = false;
            if (bIsProcessing == false)
            {
                bIsProcessing = true;
            }
            else { bNestedCall = true; }
            // The combined name is liquid name, slash, gas name; for example, "Water" and "Air"
            // give "Water/Air".
            txtOtherFluidName.Text = cboTwoPhaseLiqFluidName.Text + "/" + cboTwoPhaseGasFluidName.Text;
            if (bNestedCall == false)
            {
                DisplayTextAsFluidType();
                bIsProcessing = false;
            }

            // The liquid name is saved under TotalFlowrateFluidNameID, while the gas name uses
            // TwoPhaseGasFluidNameID.
            sColName = "TotalFlowrateFluidNameID";
            SaveServiceAttributes(ref cboTwoPhaseLiqFluidName, sColName);
            ToolTip1.SetToolTip(cboTwoPhaseLiqFluidName, cboTwoPhaseLiqFluidName.Text);
        }

        /// <summary>
        /// Uses the same bIsProcessing guard and combined-name update as the liquid fluid-name
        /// handler.
        /// </summary>
        private void cboTwoPhaseGasFluidName_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bNestedCall = false;
            if (bIsProcessing == false)
            {
                bIsProcessing = true;
            }
            else { bNestedCall = true; }

            txtOtherFluidName.Text = cboTwoPhaseLiqFluidName.Text + "/" + cboTwoPhaseGasFluidName.Text;
            if (bNestedCall == false)
            {
                DisplayTextAsFluidType();
                bIsProcessing = false;
            }

            sColName = "TwoPhaseGasFluidNameID";
            SaveServiceAttributes(ref cboTwoPhaseGasFluidName, sColName);
            ToolTip1.SetToolTip(cboTwoPhaseGasFluidName, cboTwoPhaseGasFluidName.Text);
        }

        private void txtSpecificHeat1_TextChanged(object sender, EventArgs e)
        {
            // The ratio is saved only for liquid two-phase, so for other fluid types this handler
            // does not store edits. It throws if no fluid type is selected.
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)Constants.FluidType.LiquiTwoPhase)
            {
                sColName = "SpHeatRatio1";
                SaveServiceAttributes(ref txtSpecificHeat1, sColName);
            }
        }

        private void txtTwoPhaseCompFact1_TextChanged(object sender, EventArgs e)
        {
            // Compressibility boxes 1 to 5 map to CompressFactor1 to CompressFactor5, with the
            // same two-phase gate.
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)Constants.FluidType.LiquiTwoPhase)
            {
                sColName = "CompressFactor1";
                SaveServiceAttributes(ref txtTwoPhaseCompFact1, sColName);
            }
        }

        private void txtTwoPhaseCompFact2_TextChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)Constants.FluidType.LiquiTwoPhase)
            {
                sColName = "CompressFactor2";
                SaveServiceAttributes(ref txtTwoPhaseCompFact2, sColName);
            }
        }

        private void txtTwoPhaseCompFact3_TextChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)Constants.FluidType.LiquiTwoPhase)
            {
                sColName = "CompressFactor3";
                SaveServiceAttributes(ref txtTwoPhaseCompFact3, sColName);
            }
        }
        private void txtTwoPhaseCompFact4_TextChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)Constants.FluidType.LiquiTwoPhase)
            {
                sColName = "CompressFactor4";
                SaveServiceAttributes(ref txtTwoPhaseCompFact4, sColName);
            }
        }
        /// <summary>
        /// The fifth compressibility box saves to CompressFactor5 under the same gate.
        /// </summary>
        private void txtTwoPhaseCompFact5_TextChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)Constants.FluidType.LiquiTwoPhase)
            {
                sColName = "CompressFactor5";
                SaveServiceAttributes(ref txtTwoPhaseCompFact5, sColName);
            }
        }

        /// <summary>
        /// Specific heat boxes 2 to 5 save to SpHeatRatio2 to SpHeatRatio5, only for liquid
        /// two-phase.
        /// </summary>
        private void txtSpecificHeat2_TextChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)Constants.FluidType.LiquiTwoPhase)
            {
                sColName = "SpHeatRatio2";
                SaveServiceAttributes(ref txtSpecificHeat2, sColName);
            }
        }

        private void txtSpecificHeat3_TextChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)Constants.FluidType.LiquiTwoPhase)
            {
                sColName = "SpHeatRatio3";
                SaveServiceAttributes(ref txtSpecificHeat3, sColName);
            }
        }

        private void txtSpecificHeat4_TextChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)Constants.FluidType.LiquiTwoPhase)
            {
                sColName = "SpHeatRatio4";
                SaveServiceAttributes(ref txtSpecificHeat4, sColName);
            }
        }

        private void txtSpecificHeat5_TextChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)Constants.FluidType.LiquiTwoPhase)
            {
                sColName = "SpHeatRatio5";
                SaveServiceAttributes(ref txtSpecificHeat5, sColName);
            }
        }
        #endregion

        /// <summary>
        /// Designer components are disposed only when disposing is true. base.Dispose always runs
        /// afterwards, so the form's own handle is released in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
