/*
 * Filters typing in the numeric and text fields of the sizing form's service-condition and pipe
 * panels, reacts to leaving the pressure-drop boxes, clears the service conditions, and checks
 * S-19 valve size limits. Most key handlers build the text as it would look after the key and pass
 * it to validateDecimal; a true result sets e.Handled, which makes WinForms drop the key. For many
 * fields, Enter moves focus to the next field in a fixed chain. The pressure-drop Leave handlers
 * share the FisrtPressUnit and PressureDropValueChanged fields with CalculateDP. The clear routine
 * raises isServiceConditionClear while it resets the grid, boxes, buttons and arrServicePara.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using MelvaRo.Classes;
using C1.Win.C1Input;
using C1.Win.C1SuperTooltip;
using melvoLin;
using C1.Win.C1TrueDBGrid;
using System.Security.Cryptography;
using System.Drawing;
using System.Linq.Expressions;

using System.Runtime.Remoting.Lifetime;

using OVT.CustomControls;


namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {

        #region "USER CONTROL"

        /// <summary>
        /// Every validateDecimal handler below follows this pattern: build the candidate text, let
        /// the validator decide whether to drop the key, then move focus on Enter.
        /// </summary>
        private void txtCriticalPressure4_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            // If text is selected, the key replaces it. For example, with "12.5", SelectionStart 1
            // and SelectionLength 2, Remove(1,2) gives "15" and Insert(1,"7") gives "175". With no
            // selection, "12" with the caret at 2 and the key '3' gives "123".
            if (txtCriticalPressure4.SelectionLength > 0)
            {
                str = txtCriticalPressure4.Text.Remove(txtCriticalPressure4.SelectionStart, txtCriticalPressure4.SelectionLength).Insert(txtCriticalPressure4.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtCriticalPressure4.Text.Insert(txtCriticalPressure4.SelectionStart, e.KeyChar.ToString());
            // The validator gets the candidate text, the unchanged text, the caret position and
            // the raw key, so it can judge the key in context. The arguments 9, 4 and false match
            // those of the other critical-pressure, viscosity and gravity boxes.
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtCriticalPressure4.Text),
                    (txtCriticalPressure4.SelectionStart),
                    9, 4, e.KeyChar, false);

            // This check does not depend on the validation result, so Enter moves focus whether or
            // not the key was dropped.
            if (e.KeyChar == '\r')
            {
                txtViscosity4.Focus();
            }
        }

        /// <summary>
        /// Same pattern as the critical-pressure box of this column, with the same 9, 4 and false
        /// arguments; Enter moves on to txtLiquidGF4.
        /// </summary>
        private void txtViscosity4_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtViscosity4.SelectionLength > 0)
            {
                str = txtViscosity4.Text.Remove(txtViscosity4.SelectionStart, txtViscosity4.SelectionLength).Insert(txtViscosity4.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtViscosity4.Text.Insert(txtViscosity4.SelectionStart, e.KeyChar.ToString());
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtViscosity4.Text),
                    (txtViscosity4.SelectionStart),
                    9, 4, e.KeyChar, false);
            if (e.KeyChar == '\r')
            {
                txtLiquidGF4.Focus();
            }
        }

        /// <summary>
        /// Same pattern; Enter continues the column-4 chain to txtSpecificHeat4.
        /// </summary>
        private void txtLiquidGF4_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtLiquidGF4.SelectionLength > 0)
            {
                str = txtLiquidGF4.Text.Remove(txtLiquidGF4.SelectionStart, txtLiquidGF4.SelectionLength).Insert(txtLiquidGF4.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtLiquidGF4.Text.Insert(txtLiquidGF4.SelectionStart, e.KeyChar.ToString());
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtLiquidGF4.Text),
                    (txtLiquidGF4.SelectionStart),
                    9, 4, e.KeyChar, false);

            if (e.KeyChar == '\r')
            {
                txtSpecificHeat4.Focus();
            }
        }

        /// <summary>
        /// Same pattern; Enter moves on to txtTwoPhaseCompFact4, which ends the column-4 handlers
        /// shown here.
        /// </summary>
        private void txtSpecificHeat4_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtSpecificHeat4.SelectionLength > 0)
            {
                str = txtSpecificHeat4.Text.Remove(txtSpecificHeat4.SelectionStart, txtSpecificHeat4.SelectionLength).Insert(txtSpecificHeat4.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtSpecificHeat4.Text.Insert(txtSpecificHeat4.SelectionStart, e.KeyChar.ToString());
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtSpecificHeat4.Text),
                    (txtSpecificHeat4.SelectionStart),
                    9, 4, e.KeyChar, false);

            if (e.KeyChar == '\r')
            {
                txtTwoPhaseCompFact4.Focus();
            }
        }

        /// <summary>
        /// Starts the column-5 chain: total flow rate, then flow rate, then inlet pressure. The
        /// arguments are the same as in column 4.
        /// </summary>
        private void txtTotalFlowrate5_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtTotalFlowrate5.SelectionLength > 0)
            {
                str = txtTotalFlowrate5.Text.Remove(txtTotalFlowrate5.SelectionStart, txtTotalFlowrate5.SelectionLength).Insert(txtTotalFlowrate5.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtTotalFlowrate5.Text.Insert(txtTotalFlowrate5.SelectionStart, e.KeyChar.ToString());
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtTotalFlowrate5.Text),
                    (txtTotalFlowrate5.SelectionStart),
                    9, 4, e.KeyChar, false);
            if (e.KeyChar == '\r')
            {
                txtFlowrate5.Focus();
            }
        }

        /// <summary>
        /// Same validation; Enter moves on to txtInletPressure5.
        /// </summary>
        private void txtFlowrate5_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtFlowrate5.SelectionLength > 0)
            {
                str = txtFlowrate5.Text.Remove(txtFlowrate5.SelectionStart, txtFlowrate5.SelectionLength).Insert(txtFlowrate5.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtFlowrate5.Text.Insert(txtFlowrate5.SelectionStart, e.KeyChar.ToString());
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtFlowrate5.Text),
                    (txtFlowrate5.SelectionStart),
                    9, 4, e.KeyChar, false);
            if (e.KeyChar == '\r')
            {
                txtInletPressure5.Focus();
            }
        }

        private void txtInletPressure5_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtInletPressure5.SelectionLength > 0)
            {
                str = txtInletPressure5.Text.Remove(txtInletPressure5.SelectionStart, txtInletPressure5.SelectionLength).Insert(txtInletPressure5.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtInletPressure5.Text.Insert(txtInletPressure5.SelectionStart, e.KeyChar.ToString());
            // The last argument is true here, as for the outlet pressure, temperature and vapour
            // pressure boxes, and false for the other fluid fields.
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtInletPressure5.Text),
                    (txtInletPressure5.SelectionStart),
                    9, 4, e.KeyChar, true);

            // Enter skips the outlet-pressure box when it is disabled or hidden and goes to the
            // pressure-drop box instead, so focus never lands on a control the user cannot edit.
            if (e.KeyChar == '\r')
            {
                if ((txtOutletPressure5.Enabled && txtOutletPressure5.Visible))
                    txtOutletPressure5.Focus();
                else
                    txtPressureDrop5.Focus();
            }
        }

        private void txtOutletPressure5_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtOutletPressure5.SelectionLength > 0)
            {
                str = txtOutletPressure5.Text.Remove(txtOutletPressure5.SelectionStart, txtOutletPressure5.SelectionLength).Insert(txtOutletPressure5.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtOutletPressure5.Text.Insert(txtOutletPressure5.SelectionStart, e.KeyChar.ToString());
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtOutletPressure5.Text),
                    (txtOutletPressure5.SelectionStart),
                    9, 4, e.KeyChar, true);

            // The outlet-pressure and pressure-drop boxes both send Enter to txtTemperature5, so
            // the chain rejoins whichever branch the inlet box took.
            if (e.KeyChar == '\r')
            {
                txtTemperature5.Focus();
            }
        }

        private void txtPressureDrop5_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtPressureDrop5.SelectionLength > 0)
            {
                str = txtPressureDrop5.Text.Remove(txtPressureDrop5.SelectionStart, txtPressureDrop5.SelectionLength).Insert(txtPressureDrop5.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtPressureDrop5.Text.Insert(txtPressureDrop5.SelectionStart, e.KeyChar.ToString());
            // Passes false as the last argument, unlike the inlet and outlet pressure boxes.
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtPressureDrop5.Text),
                    (txtPressureDrop5.SelectionStart),
                    9, 4, e.KeyChar, false);

            if (e.KeyChar == '\r')
            {
                txtTemperature5.Focus();
            }
        }

        /// <summary>
        /// Unlike its neighbours, this handler has no Enter branch, so Enter leaves focus where it
        /// is.
        /// </summary>
        private void txtTemperature5_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtTemperature5.SelectionLength > 0)
            {
                str = txtTemperature5.Text.Remove(txtTemperature5.SelectionStart, txtTemperature5.SelectionLength).Insert(txtTemperature5.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtTemperature5.Text.Insert(txtTemperature5.SelectionStart, e.KeyChar.ToString());
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtTemperature5.Text),
                    (txtTemperature5.SelectionStart),
                    9, 4, e.KeyChar, true);

        }

        /// <summary>
        /// Validated with the true flag; Enter moves on to txtCriticalPressure5.
        /// </summary>
        private void txtVapourPressure5_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtVapourPressure5.SelectionLength > 0)
            {
                str = txtVapourPressure5.Text.Remove(txtVapourPressure5.SelectionStart, txtVapourPressure5.SelectionLength).Insert(txtVapourPressure5.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtVapourPressure5.Text.Insert(txtVapourPressure5.SelectionStart, e.KeyChar.ToString());
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtVapourPressure5.Text),
                    (txtVapourPressure5.SelectionStart),
                    9, 4, e.KeyChar, true);

            if (e.KeyChar == '\r')
            {
                txtCriticalPressure5.Focus();
            }
        }

        /// <summary>
        /// Same pattern as txtCriticalPressure4, with false as the last argument; Enter moves on to
        /// txtViscosity5.
        /// </summary>
        private void txtCriticalPressure5_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtCriticalPressure5.SelectionLength > 0)
            {
                str = txtCriticalPressure5.Text.Remove(txtCriticalPressure5.SelectionStart, txtCriticalPressure5.SelectionLength).Insert(txtCriticalPressure5.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtCriticalPressure5.Text.Insert(txtCriticalPressure5.SelectionStart, e.KeyChar.ToString());
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtCriticalPressure5.Text),
                    (txtCriticalPressure5.SelectionStart),
                    9, 4, e.KeyChar, false);

            if (e.KeyChar == '\r')
            {
                txtViscosity5.Focus();
            }

        }

        /// <summary>
        /// Same pattern; Enter moves on to txtLiquidGF5.
        /// </summary>
        private void txtViscosity5_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtViscosity5.SelectionLength > 0)
            {
                str = txtViscosity5.Text.Remove(txtViscosity5.SelectionStart, txtViscosity5.SelectionLength).Insert(txtViscosity5.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtViscosity5.Text.Insert(txtViscosity5.SelectionStart, e.KeyChar.ToString());
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtViscosity5.Text),
                    (txtViscosity5.SelectionStart),
                    9, 4, e.KeyChar, false);

            if (e.KeyChar == '\r')
            {
                txtLiquidGF5.Focus();
            }
        }

        /// <summary>
        /// Same pattern; Enter moves on to txtSpecificHeat5.
        /// </summary>
        private void txtLiquidGF5_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtLiquidGF5.SelectionLength > 0)
            {
                str = txtLiquidGF5.Text.Remove(txtLiquidGF5.SelectionStart, txtLiquidGF5.SelectionLength).Insert(txtLiquidGF5.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtLiquidGF5.Text.Insert(txtLiquidGF5.SelectionStart, e.KeyChar.ToString());
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtLiquidGF5.Text),
                    (txtLiquidGF5.SelectionStart),
                    9, 4, e.KeyChar, false);

            if (e.KeyChar == '\r')
            {
                txtSpecificHeat5.Focus();

            }
        }

        /// <summary>
        /// Uses a different validator that sees only the current Text and the key, not the
        /// candidate text, so replacing a selection is judged against the old text.
        /// </summary>
        private void txtRatedCv_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A nonzero return keeps the key and zero drops it, which inverts the boolean
            // convention of validateDecimal.
            if (clsObjectClass.objclsCommon.fn_ValidateDecimal_Minus((txtRatedCv).Text, 6, 4, e.KeyChar) != 0) e.Handled = false;
            else e.Handled = true;
        }

        private void txtFlowCharacteristics_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The result of OnlyChar is used as e.Handled as it stands, so true drops the key.
            e.Handled = (bool)clsObjectClass.objclsCommon.OnlyChar(e.KeyChar);
        }

        /// <summary>
        /// The four pipe dimension boxes use 6 and 3 instead of 9 and 4, and have no Enter
        /// navigation.
        /// </summary>
        private void txtPipeOutOD_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtPipeOutOD.SelectionLength > 0)
            {
                str = txtPipeOutOD.Text.Remove(txtPipeOutOD.SelectionStart, txtPipeOutOD.SelectionLength).Insert(txtPipeOutOD.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtPipeOutOD.Text.Insert(txtPipeOutOD.SelectionStart, e.KeyChar.ToString());
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtPipeOutOD.Text), (txtPipeOutOD.SelectionStart),
                    6, 3, e.KeyChar, false);
        }

        /// <summary>
        /// Same as the outlet outside-diameter box, with 6 and 3 as arguments.
        /// </summary>
        private void txtPipeInOD_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtPipeInOD.SelectionLength > 0)
            {
                str = txtPipeInOD.Text.Remove(txtPipeInOD.SelectionStart, txtPipeInOD.SelectionLength).Insert(txtPipeInOD.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtPipeInOD.Text.Insert(txtPipeInOD.SelectionStart, e.KeyChar.ToString());
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtPipeInOD.Text), (txtPipeInOD.SelectionStart), 6,
                    3, e.KeyChar, false);
        }

        /// <summary>
        /// Same candidate-text check with 6 and 3.
        /// </summary>
        private void txtPipeOutWall_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtPipeOutWall.SelectionLength > 0)
            {
                str = txtPipeOutWall.Text.Remove(txtPipeOutWall.SelectionStart, txtPipeOutWall.SelectionLength).Insert(txtPipeOutWall.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtPipeOutWall.Text.Insert(txtPipeOutWall.SelectionStart, e.KeyChar.ToString());
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtPipeOutWall.Text), (txtPipeOutWall.SelectionStart),
                    6, 3, e.KeyChar, false);

        }

        /// <summary>
        /// Same candidate-text check with 6 and 3.
        /// </summary>
        private void txtPipeInWall_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (txtPipeInWall.SelectionLength > 0)
            {
                str = txtPipeInWall.Text.Remove(txtPipeInWall.SelectionStart, txtPipeInWall.SelectionLength).Insert(txtPipeInWall.SelectionStart, e.KeyChar.ToString());
            }
            else
                str = txtPipeInWall.Text.Insert(txtPipeInWall.SelectionStart, e.KeyChar.ToString());
            e.Handled =
                (bool)
                clsObjectClass.objclsCommon.validateDecimal(str, (txtPipeInWall.Text), (txtPipeInWall.SelectionStart), 6,
                    3, e.KeyChar, false);

        }

        /// <summary>
        /// The five pressure-drop Leave handlers differ only in the row number passed to
        /// CalculateDP and in the boxes they read and write.
        /// </summary>
        private void txtPressureDrop1_Leave(object sender, EventArgs e)
        {
            // Records the inlet pressure unit before recalculating. A null SelectedValue makes
            // ToString throw, which ends the handler before the flag is set.
            FisrtPressUnit = cboInletPressureUnit.SelectedValue.ToString();
            // Stays true only for the span of this handler, so code reached through CalculateDP
            // sees that a pressure-drop edit is in progress.
            PressureDropValueChanged = true;
            // No recalculation happens when the calculation type is P1 or P2.
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P1 &&
                clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P2)
            {
                CalculateDP(1);
            }
            // The entered value is copied whether or not CalculateDP ran, so the original-value
            // box follows the last typed drop.
            txtPressureDropOriginalValue1.Text = txtPressureDrop1.Text;
            PressureDropValueChanged = false;
        }

        /// <summary>
        /// Row 2 version of the pressure-drop Leave handling.
        /// </summary>
        private void txtPressureDrop2_Leave(object sender, EventArgs e)
        {
            FisrtPressUnit = cboInletPressureUnit.SelectedValue.ToString();
            PressureDropValueChanged = true;
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P1 &&
                clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P2)
            {
                CalculateDP(2);
            }
            txtPressureDropOriginalValue2.Text = txtPressureDrop2.Text;
            PressureDropValueChanged = false;
        }

        /// <summary>
        /// Row 3 version of the pressure-drop Leave handling.
        /// </summary>
        private void txtPressureDrop3_Leave(object sender, EventArgs e)
        {
            FisrtPressUnit = cboInletPressureUnit.SelectedValue.ToString();
            PressureDropValueChanged = true;
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P1 &&
                clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P2)
            {
                CalculateDP(3);
            }
            txtPressureDropOriginalValue3.Text = txtPressureDrop3.Text;
            PressureDropValueChanged = false;
        }

        /// <summary>
        /// Row 4 version of the pressure-drop Leave handling.
        /// </summary>
        private void txtPressureDrop4_Leave(object sender, EventArgs e)
        {
            FisrtPressUnit = cboInletPressureUnit.SelectedValue.ToString();
            PressureDropValueChanged = true;
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P1 &&
                clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P2)
            {
                CalculateDP(4);
            }
            txtPressureDropOriginalValue4.Text = txtPressureDrop4.Text;
            PressureDropValueChanged = false;
        }

        /// <summary>
        /// Row 5 version of the pressure-drop Leave handling.
        /// </summary>
        private void txtPressureDrop5_Leave(object sender, EventArgs e)
        {
            FisrtPressUnit = cboInletPressureUnit.SelectedValue.ToString();
            PressureDropValueChanged = true;
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P1 &&
                clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)e_CalculationTypeIndex.P2)
            {
                CalculateDP(5);
            }
            txtPressureDropOriginalValue5.Text = txtPressureDrop5.Text;
            PressureDropValueChanged = false;
        }

        /// <summary>
        /// Resets all service-condition inputs, results and warning state to their starting values.
        /// </summary>
        private void cmdClearServiceCond_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Raised first so that handlers triggered by the resets below can see that a clear
                // is under way. It is lowered at the end and in the catch.
                isServiceConditionClear = true;
                // The grid is refilled before the text boxes and the database values of the grid
                // are cleared.
                FillSizingGrid();
                ClearServiceConditionTxtBx();
                ClearDatabasevalueOfGrid();
                resetBackcolor();
                // The design pressure and temperature fields are set to "0" rather than emptied.
                txtShutOffPress.Text = "0";
                txtDesignPress.Text = "0";
                txtMinDesignTemperature.Text = "0";
                txtMaxDesignTemperature.Text = "0";
                CalculatedCV = 0;
                chkCustomFl.Checked = false;

                // Runs after the boxes are cleared, so the repopulating and last-selected-value
                // steps work from the cleared state.
                ClearSelection();
                PopulateValuesOnTempChange();
                setLastSelectedValues();
                lblUnCorrectedCv.Text = "Estimated";

                // Marks the results as current: no recalculation is pending, and the calculate
                // button shows "Calculated" in its plain style.
                bRecalculate = false;
                btnCalculate.Text = "Calculated";
                btnCalculate.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
                btnCalculate.BackColor = Color.FromArgb(224, 235, 252);
                btnWarning.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
                btnWarning.BackColor = Color.FromArgb(224, 235, 252);
                // Empties the shared warning table and disables its button, so no warnings from
                // earlier inputs remain.
                clmelvoLinVeriables.objclmelvoLinVariables.dtWarning.Rows.Clear();
                btnWarning.Text = "Warning";
                btnWarning.Enabled = false;
                // Zeroes all 3 × 5 × 2 = 30 entries of arrServicePara. The bounds are written into
                // the loops, so they must match the array's declared size.
                for (int k = 0; k < 3; k++)
                {
                    for (byte i = 0; i < 5; i++)
                    {
                        for (byte j = 0; j < 2; j++)
                            arrServicePara[k, i, j] = 0;
                    }
                }
                // Lowered only after every reset has run.
                isServiceConditionClear = false;
            }
            catch (Exception ex)
            {
                // Shows the error and lowers the flag, so a failed clear does not leave
                // isServiceConditionClear stuck at true.
                frmMsgBox.Show("frmSizingSelection : cmdClearServiceCond_Click() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                isServiceConditionClear = false;
                return;
            }
        }

        /// <summary>
        /// Warns when the chosen size exceeds S-19 limits. The check uses each entered pressure
        /// drop when service conditions exist; otherwise it uses the deltap argument, but only
        /// after leaving the design-pressure box.
        /// </summary>
        public void FilterValveSizeForS19(int serviceId, double maxDesignTemp, double deltap, double valveSizeID)
        {
            //For Trim S-19 valves
            try
            {
                // Runs only for series 110 or 248 when the selected size is not OtherValveSize.
                // Convert.ToInt32 turns a null SelectedValue into 0.
                if ((ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248) && !(Convert.ToInt32(this.cboValveSize.SelectedValue) == clmelvoLinVeriables.OtherValveSize))
                {
                    Boolean isHandledDeltaP = false;

                    if (IsServiceConditionEntered())
                    {
                        double[] minMaxRange = new double[4];
                        DialogResult dlgResult = DialogResult.None;

                        // Walks rows 1 to 5 by looking up controls named txtPressureDrop1 to
                        // txtPressureDrop5 in pnlServiceCondition. A missing name would give a
                        // null control and throw.
                        for (Byte i = 1; i <= 5; i++)
                        {
                            // Blank rows are skipped, so only rows that have a drop are checked.
                            if (((TextBox)this.pnlServiceCondition.Controls["txtPressureDrop" + i.ToString()]).Text.Trim() != "")
                            {
                                // Overwrites the deltap parameter with the row's value. Text that
                                // is not a number throws FormatException, which goes to the
                                // caller.
                                deltap = Convert.ToDouble(((TextBox)this.pnlServiceCondition.Controls["txtPressureDrop" + i.ToString()]).Text);

                                // InterPolateSizeForS19 is evaluated before the flag, so every
                                // filled row is still checked, but isHandledDeltaP limits the
                                // message to one per call.
                                if (InterPolateSizeForS19(serviceId, maxDesignTemp, deltap, valveSizeID) && !isHandledDeltaP)
                                {
                                    string msg = "For the selected valve size, service duty, Pressure drop / Temperature limit is exceeding. Please consult factory.";
                                    dlgResult = frmMsgBox.Show(msg, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info, 150, 435);

                                    isHandledDeltaP = true;
                                }
                            }
                        }
                    }
                    else if (!IsServiceConditionEntered() && this.IstxtDesignPressLeave)
                    {
                        // Reached only when no service conditions are entered and
                        // IstxtDesignPressLeave is set; the deltap argument is checked as the
                        // caller passed it.
                        DialogResult dlgResult = DialogResult.None;
                        if (InterPolateSizeForS19(serviceId, maxDesignTemp, deltap, valveSizeID))
                        {
                            string msg = "For the selected valve size, service duty, Pressure drop / Temperature limit is exceeding. Please consult factory.";
                            dlgResult = frmMsgBox.Show(msg, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info, 150, 435);
                        }
                    }

                }
            }
            catch (Exception)
            {
                // Any exception is passed on to the caller with its original stack trace.
                throw;
            }
        }

        #endregion
    }
}
