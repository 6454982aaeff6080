/*
 * Fills and checks the Scotch Yoke available-torque section of the actuator form.
 * AvilableTorqueScotchYoke copies six rounded torque values from clmelvoLinVeriables into the
 * form's d*AvailActTorque fields and sets the captions of the matching labels. The choice depends
 * on actuator type, cylinder count and fail position. AvilableTorqueScotchYokeUOMChange then
 * writes those fields into the available-torque text boxes, in lbs-in or converted to Nm.
 * SafetyFactorScotchYoke divides each available torque by its required torque to fill the
 * safety-factor boxes, so it only gives current results after the boxes are filled.
 * ClearScotchYoke empties all eighteen boxes, and each method reports any exception through
 * frmMsgBox instead of rethrowing it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using melvoLin;
using System.Data.SqlClient;
using C1.Win.C1TrueDBGrid;
using MelvaRo.Classes;

namespace MelvaRo.Forms
{
    public partial class frmActuator : Form
    {
        /// <summary>
        /// To calculate Safety Factor
        /// </summary>
        public void SafetyFactorScotchYoke()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtBTOReqTorqueWithSF.Text) && !string.IsNullOrEmpty(txtBTOAvailActTorque.Text))
                {
                    // Each safety factor is available torque divided by required torque, rounded
                    // to two places with banker's rounding: 1500 / 1200 = 1.25, and 1.125 becomes
                    // 1.12. Dividing doubles by a required torque of 0 gives infinity instead of
                    // throwing.
                    txtBTOSafetyFactor.Text = Math.Round((Convert.ToDouble(txtBTOAvailActTorque.Text) / Convert.ToDouble(txtBTOReqTorqueWithSF.Text)), 2, MidpointRounding.ToEven).ToString();
                    // The ETO, RTO, ETC and RTC lines follow the same available-over-required
                    // formula, each with its own pair of boxes.
                    txtETOSafetyFactor.Text = Math.Round((Convert.ToDouble(txtETOAvailActTorque.Text) / Convert.ToDouble(txtETOReqTorqueWithSF.Text)), 2, MidpointRounding.ToEven).ToString();
                    txtRTOSafetyFactor.Text = Math.Round((Convert.ToDouble(txtRTOAvailActTorque.Text) / Convert.ToDouble(txtRTOReqTorqueWithSF.Text)), 2, MidpointRounding.ToEven).ToString();
                    // An empty BTC available box is read as 0.0, so its safety factor comes out as
                    // 0 instead of throwing; the required box on this line still has to hold a
                    // number.
                    txtBTCSafetyFactor.Text = Math.Round((Convert.ToDouble(txtBTCAvailActTorque.Text == string.Empty ? "0.0" : txtBTCAvailActTorque.Text) / Convert.ToDouble(txtBTCReqTorqueWithSF.Text)), 2, MidpointRounding.ToEven).ToString();
                    txtETCSafetyFactor.Text = Math.Round((Convert.ToDouble(txtETCAvailActTorque.Text) / Convert.ToDouble(txtETCReqTorqueWithSF.Text)), 2, MidpointRounding.ToEven).ToString();
                    txtRTCSafetyFactor.Text = Math.Round((Convert.ToDouble(txtRTCAvailActTorque.Text) / Convert.ToDouble(txtRTCReqTorqueWithSF.Text)), 2, MidpointRounding.ToEven).ToString();
                    // In "3 Values" mode a spring-return actuator shows one run torque, not two.
                    // The RTO boxes stay visible and the RTC boxes are hidden in both branches
                    // below. The match is on the exact item text, so any other item skips this
                    // block.
                    if (cmbValues.SelectedItem.ToString() == "3 Values" && Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                    {
                        // The lower run torque is kept: with RTO 900 and RTC 700, the RTO box
                        // takes 700 and the RTC safety factor. With RTO 700 and RTC 900, the RTO
                        // values stay as they are.
                        if (Convert.ToDouble(txtRTOAvailActTorque.Text) > Convert.ToDouble(txtRTCAvailActTorque.Text))
                        {
                            // The torque text is copied before the safety factor, and both come
                            // from the RTC boxes, which were filled above.
                            txtRTOAvailActTorque.Text = txtRTCAvailActTorque.Text;
                            txtRTOSafetyFactor.Text = txtRTCSafetyFactor.Text;
                            txtRTOSafetyFactor.Visible = true;
                            txtRTCSafetyFactor.Visible = false;
                            txtRTOAvailActTorque.Visible = true;
                            txtRTCAvailActTorque.Visible = false;
                        }
                        else
                        {
                            // These assignments leave the RTO text unchanged; this branch only
                            // sets visibility, the same way as the branch above.
                            txtRTOAvailActTorque.Text = txtRTOAvailActTorque.Text;
                            txtRTOSafetyFactor.Text = txtRTOSafetyFactor.Text;
                            txtRTOSafetyFactor.Visible = true;
                            txtRTCSafetyFactor.Visible = false;
                            txtRTOAvailActTorque.Visible = true;
                            txtRTCAvailActTorque.Visible = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message includes the form and method name so the failing step can be
                // identified.
                frmMsgBox.Show("frmActuator : SafetyFactorScotchYoke -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Function to set labels based on Actuator Type
        /// </summary>
        public void AvilableTorqueScotchYoke(DataTable dtAvilableTorqueSY)
        {
            // Exceptions are caught below and shown. Fields and labels set before the failure keep
            // their new values.
            try
            {
                #region Assign values for extending  variable
                // All six fields are reset first, so an empty table or an unmatched type and
                // fail-position combination leaves zeros, not torques from an earlier selection.
                dBTOAvailActTorque = 0;
                dETOAvailActTorque = 0;
                dRTOAvailActTorque = 0;
                dBTCAvailActTorque = 0;
                dETCAvailActTorque = 0;
                dRTCAvailActTorque = 0;
                // The table's rows are not read; a non-empty table only enables the copy from
                // clmelvoLinVeriables.
                if (dtAvilableTorqueSY.Rows.Count > 0)
                {
                    // For a double-acting actuator the open positions (BTO, RTO, ETO) take the
                    // first pneumatic set and the close positions take the set suffixed 2.
                    if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cboActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Single_Cylinder)
                    {
                        // Math.Round with no digits rounds to a whole number with banker's
                        // rounding, so 1234.5 becomes 1234 and 1235.5 becomes 1236.
                        dBTOAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuStart);
                        dRTOAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuMin);
                        dETOAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuEnd);

                        dBTCAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuStart2);
                        dRTCAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuMin2);
                        dETCAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuEnd2);
                    }
                    else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting && Convert.ToInt32(cboActNoOfCylinders.SelectedValue) == (int)clmelvoLin.enum_NumberOfCylinders.Double_Cylinder)
                    {
                        dBTOAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuStart);
                        dRTOAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuMin);
                        dETOAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuEnd);

                        dBTCAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuStart2);
                        dRTCAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuMin2);
                        dETCAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuEnd2);
                    }
                    else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return && Convert.ToInt32(cboFailPosition.SelectedValue) == (int)clsActuator.e_FailPosition.Closed)
                    {
                        dBTOAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuStart);
                        dRTOAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuMin);
                        dETOAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuEnd);

                        dBTCAvailActTorque = Math.Round(clmelvoLinVeriables.SYSpringStart);
                        dRTCAvailActTorque = Math.Round(clmelvoLinVeriables.SYSpringMin);
                        dETCAvailActTorque = Math.Round(clmelvoLinVeriables.SYSpringEnd);
                    }
                    else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return && Convert.ToInt32(cboFailPosition.SelectedValue) == (int)clsActuator.e_FailPosition.Open)
                    {
                        dBTOAvailActTorque = Math.Round(clmelvoLinVeriables.SYSpringStart);
                        dRTOAvailActTorque = Math.Round(clmelvoLinVeriables.SYSpringMin);
                        dETOAvailActTorque = Math.Round(clmelvoLinVeriables.SYSpringEnd);

                        dBTCAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuStart);
                        dRTCAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuMin);
                        dETCAvailActTorque = Math.Round(clmelvoLinVeriables.SYPneuEnd);
                    }
                }
                #endregion
                // The label captions are set even when the table is empty; only the torque values
                // depend on the row count.
                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                {
                    // The double-acting branch does not check the cylinder count, so both cylinder
                    // options get the same captions.
                    lblBTOAvlTqr.Text = "Pneumatic Start";
                    lblETOAvlTrq.Text = "Pneumatic End";
                    lblBTCAvlTrq.Text = "Pneumatic Start";
                    lblETCAvlTrq.Text = "Pneumatic End";
                    // If the selected item is neither "3 Values" nor "6 Values", the RTO caption
                    // keeps its earlier text.
                    if(cmbValues.SelectedItem.ToString()=="3 Values")
                    {
                        lblRTOAvlTrq.Text = "Min Run";
                        // "3 Values" mode keeps ETC as "Pneumatic End", and "6 Values" mode below
                        // changes it to "Pneumatic End2". ETC ends up with one of these texts,
                        // which replaces the caption set a few lines above.
                        lblETCAvlTrq.Text = "Pneumatic End";
                    }
                    if (cmbValues.SelectedItem.ToString() == "6 Values")
                    {
                        lblRTOAvlTrq.Text = "Pneumatic Min";
                        lblETCAvlTrq.Text = "Pneumatic End2";
                    }
                    // BTC and RTC captions are set after the mode checks, so they always read
                    // "Start2" and "Min2" for double acting in every mode.
                    lblBTCAvlTrq.Text = "Pneumatic Start2";
                    lblRTCAvlTrq.Text = "Pneumatic Min2";
                }
                else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return && Convert.ToInt32(cboFailPosition.SelectedValue) == (int)clsActuator.e_FailPosition.Closed)
                {
                    // For spring-return fail-closed, the open-side captions name pneumatic torques
                    // and the close-side captions name spring torques. This matches the value
                    // assignment above.
                    lblBTOAvlTqr.Text = "Pneumatic Start";
                    // In "3 Values" mode both run captions read "Min Run", because
                    // SafetyFactorScotchYoke then shows only one run value.
                    if (cmbValues.SelectedItem.ToString() == "3 Values")
                        lblRTOAvlTrq.Text = "Min Run";
                    if (cmbValues.SelectedItem.ToString() == "6 Values")
                        lblRTOAvlTrq.Text = "Pneumatic Min";
                    lblETOAvlTrq.Text = "Pneumatic End";
                    lblBTCAvlTrq.Text = "Spring Start";
                    if (cmbValues.SelectedItem.ToString() == "3 Values")
                        lblRTCAvlTrq.Text = "Min Run";
                    if (cmbValues.SelectedItem.ToString() == "6 Values")
                        lblRTCAvlTrq.Text = "Spring Min";
                    lblETCAvlTrq.Text = "Spring End";
                }
                else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return && Convert.ToInt32(cboFailPosition.SelectedValue) == (int)clsActuator.e_FailPosition.Open)
                {
                    lblBTOAvlTqr.Text = "Spring Start";
                    if (cmbValues.SelectedItem.ToString() == "3 Values")
                        lblRTOAvlTrq.Text = "Min Run";
                    if (cmbValues.SelectedItem.ToString() == "6 Values")
                        lblRTOAvlTrq.Text = "Spring Min";
                    lblETOAvlTrq.Text = "Spring End";
                    lblBTCAvlTrq.Text = "Pneumatic Start";
                    if (cmbValues.SelectedItem.ToString() == "3 Values")
                        lblRTCAvlTrq.Text = "Min Run";
                    if (cmbValues.SelectedItem.ToString() == "6 Values")
                        lblRTCAvlTrq.Text = "Pneumatic Min";
                    lblETCAvlTrq.Text = "Pneumatic End";
                }
            }
            catch (Exception ex)
            {
                // The label captions and fields set before a failure keep their new values; the
                // error is only reported.
                frmMsgBox.Show("frmActuator : AvilableTorqueScotchYoke -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Function to assign data to textboxes based on UOM Type
        /// </summary>
        public void AvilableTorqueScotchYokeUOMChange()
        {
            // The text boxes are filled from the d*AvailActTorque fields, so
            // AvilableTorqueScotchYoke must run first for the shown values to match the current
            // selection.
            try
            {
                // Spring-return actuators are written only for a closed or open fail position; any
                // other fail position leaves all six boxes unchanged. Every other actuator type
                // goes to the else branch.
                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                {
                    if (Convert.ToInt32(cboFailPosition.SelectedValue) == (int)clsActuator.e_FailPosition.Closed || Convert.ToInt32(cboFailPosition.SelectedValue) == (int)clsActuator.e_FailPosition.Open)
                    {
                        #region Available Torques
                        // The fields hold lbs-in values, so only the metric unit needs conversion;
                        // ConvertStemThrust is given the value as a string with "lbs-in" and "Nm"
                        // as the units.
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            // The converted result is rounded to a whole number with banker's
                            // rounding: a result of 112.98 is shown as 113.
                            txtBTOAvailActTorque.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBTOAvailActTorque)))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            // The imperial branch writes the field as is; it was already rounded
                            // to a whole number when it was set.
                            txtBTOAvailActTorque.Text = dBTOAvailActTorque.ToString();
                        }

                        // If the unit is neither metric nor imperial, the box keeps its earlier
                        // text. The same holds for each of the six boxes.
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtRTOAvailActTorque.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dRTOAvailActTorque)))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtRTOAvailActTorque.Text = dRTOAvailActTorque.ToString();
                        }

                        // Each of the six boxes is converted on its own with the same unit test. A
                        // failed conversion stops the method, and the boxes after it keep their
                        // old text.
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtETOAvailActTorque.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dETOAvailActTorque)))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtETOAvailActTorque.Text = dETOAvailActTorque.ToString();
                        }

                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtBTCAvailActTorque.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBTCAvailActTorque)))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtBTCAvailActTorque.Text = dBTCAvailActTorque.ToString();
                        }

                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtRTCAvailActTorque.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dRTCAvailActTorque)))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtRTCAvailActTorque.Text = dRTCAvailActTorque.ToString();
                        }

                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtETCAvailActTorque.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dETCAvailActTorque)))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtETCAvailActTorque.Text = dETCAvailActTorque.ToString();
                        }
                        #endregion
                    }
                }
                else
                {
                    #region Available Torques
                    // The else branch runs the same six conversions as the spring-return branch,
                    // in a different order; each write depends only on its own field, so the order
                    // does not change the result.
                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        txtBTOAvailActTorque.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBTOAvailActTorque)))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtBTOAvailActTorque.Text = dBTOAvailActTorque.ToString();
                    }

                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        txtETOAvailActTorque.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dETOAvailActTorque)))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtETOAvailActTorque.Text = dETOAvailActTorque.ToString();
                    }

                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        txtBTCAvailActTorque.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBTCAvailActTorque)))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtBTCAvailActTorque.Text = dBTCAvailActTorque.ToString();
                    }

                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        txtETCAvailActTorque.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dETCAvailActTorque)))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtETCAvailActTorque.Text = dETCAvailActTorque.ToString();
                    }

                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        txtRTCAvailActTorque.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dRTCAvailActTorque)))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtRTCAvailActTorque.Text = dRTCAvailActTorque.ToString();
                    }

                    // RTO is written last here. Code that reads the boxes before this method has
                    // finished sees the old RTO text.
                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        txtRTOAvailActTorque.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dRTOAvailActTorque)))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtRTOAvailActTorque.Text = dRTOAvailActTorque.ToString();
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
               // The error message names this method; the boxes written before the failure keep
               // their new values.
               frmMsgBox.Show("frmActuator : AvilableTorqueScotchYokeUOMChange -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Function to clear Scotch Yoke Controls
        /// </summary>
        public void ClearScotchYoke()
        {
            // The d*AvailActTorque fields, label captions and box visibility are left as they are,
            // so RTC boxes hidden by SafetyFactorScotchYoke stay hidden after clearing.
            try
            {
                #region Clear textboxes
                // With the required and available boxes empty, the guard in SafetyFactorScotchYoke
                // skips its calculation until both BTO boxes are filled again.
                txtBTOSafetyFactor.Text = "";
                txtETOSafetyFactor.Text = "";
                txtRTOSafetyFactor.Text = "";
                txtBTCSafetyFactor.Text = "";
                txtETCSafetyFactor.Text = "";
                txtRTCSafetyFactor.Text = "";

                // All six required-torque boxes are emptied along with the results that depend on
                // them.
                txtBTOReqTorqueWithSF.Text = "";
                txtETOReqTorqueWithSF.Text = "";
                txtRTOReqTorqueWithSF.Text = "";
                txtBTCReqTorqueWithSF.Text = "";
                txtETCReqTorqueWithSF.Text = "";
                txtRTCReqTorqueWithSF.Text = "";

                // Emptying the available boxes does not reset the fields behind them; calling
                // AvilableTorqueScotchYokeUOMChange again refills them from those fields.
                txtBTOAvailActTorque.Text = "";
                txtETOAvailActTorque.Text = "";
                txtRTOAvailActTorque.Text = "";
                txtBTCAvailActTorque.Text = "";
                txtETCAvailActTorque.Text = "";
                txtRTCAvailActTorque.Text = "";

                #endregion
            }
            catch (Exception ex)
            {
               // Only assignments of Text are made above, so this handler reports an exception
               // thrown by a text box.
               frmMsgBox.Show("frmActuator : ClearScotchYoke -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
    }
}
