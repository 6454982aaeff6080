/*
 * Reads the available torque of a rack-and-pinion actuator from a table into six form fields. It
 * picks label captions from the actuator type, fail position and display mode, and writes the
 * fields into six text boxes in the unit chosen in the torque-unit box. AvilableTorqueRP only
 * fills the fields and labels, so the boxes change only when AvilableTorqueRPUOMChange runs
 * afterwards and reads those same fields. Every text box here has a TextChanged handler that calls
 * SetValuesToProperty, so each write from these methods, and each user edit, is passed on through
 * that call. Errors in the three public methods are shown in a message box instead of being
 * thrown.
 */
using System;
using MelvaRo.Classes;

namespace MelvaRo.Forms
{
    public partial class frmActuator : System.Windows.Forms.Form
    {
        #region "METHODS - SCOCTH YOKE"
        /// <summary>
        /// Fills the six available-torque fields from dtAvilableTorqueSY, then sets the label
        /// captions. Spring-return types read columns 0 to 3 of the last row by position, and the
        /// double-acting type reads the "Torque" column of the first row. Any other actuator type,
        /// or a spring-return type whose fail position is neither Closed nor Open, leaves all six
        /// fields at zero and still reaches the caption code, which then changes nothing for it.
        /// </summary>
        public void AvilableTorqueRP(System.Data.DataTable dtAvilableTorqueSY)
        {
            try
            {
                // The fields are reset first, so an empty table or an unmatched type leaves zeros
                // rather than values from an earlier call, and AvilableTorqueRPUOMChange then
                // shows 0 in every box.
                dBTOAvailActTorque = 0.0d;
                dETOAvailActTorque = 0.0d;
                dRTOAvailActTorque = 0.0d;
                dBTCAvailActTorque = 0.0d;
                dETCAvailActTorque = 0.0d;
                dRTCAvailActTorque = 0.0d;

                // With no rows every field stays 0, but the caption code below still runs.
                if (dtAvilableTorqueSY.Rows.Count > 0)
                {
                    #region "DOUBLE - ACTING - RACK AND PINION"
                    // Convert.ToInt32 turns a null SelectedValue into 0, so a combo with nothing
                    // selected can only match an enum member whose value is 0.
                    if (System.Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return && System.Convert.ToInt32(cboFailPosition.SelectedValue) == (int)clsActuator.e_FailPosition.Closed)
                    {
                        // Fail-closed: columns 0 and 1 of the last row feed BTO and ETO. Each cell
                        // is converted to double, formatted as text and parsed again, with the
                        // current culture both ways.
                        dBTOAvailActTorque = System.Convert.ToDouble(System.Convert.ToDouble(dtAvilableTorqueSY.Rows[(dtAvilableTorqueSY.Rows.Count - 1)][0]).ToString());
                        dETOAvailActTorque = System.Convert.ToDouble(System.Convert.ToDouble(dtAvilableTorqueSY.Rows[(dtAvilableTorqueSY.Rows.Count - 1)][1]).ToString());

                        // Columns 2 and 3 of the same last row feed BTC and ETC; earlier rows are
                        // never read.
                        dBTCAvailActTorque = System.Convert.ToDouble(System.Convert.ToDouble(dtAvilableTorqueSY.Rows[(dtAvilableTorqueSY.Rows.Count - 1)][2]).ToString());
                        dETCAvailActTorque = System.Convert.ToDouble(System.Convert.ToDouble(dtAvilableTorqueSY.Rows[(dtAvilableTorqueSY.Rows.Count - 1)][3]).ToString());

                        // Run values are the mean of start and end, e.g. BTC 400 and ETC 300 give
                        // RTC 350.
                        dRTCAvailActTorque = (dBTCAvailActTorque + dETCAvailActTorque) / 2.0d;
                        dRTOAvailActTorque = (dBTOAvailActTorque + dETOAvailActTorque) / 2.0d;
                    }
                    else if (System.Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return && System.Convert.ToInt32(cboFailPosition.SelectedValue) == (int)clsActuator.e_FailPosition.Open)
                    {
                        // Fail-open swaps the column pairs of the fail-closed branch, so columns 2
                        // and 3 go to BTO and ETO and columns 0 and 1 go to BTC and ETC, and one
                        // table shape serves both fail positions.
                        dBTOAvailActTorque = System.Convert.ToDouble(System.Convert.ToDouble(dtAvilableTorqueSY.Rows[(dtAvilableTorqueSY.Rows.Count - 1)][2]).ToString());
                        dETOAvailActTorque = System.Convert.ToDouble(System.Convert.ToDouble(dtAvilableTorqueSY.Rows[(dtAvilableTorqueSY.Rows.Count - 1)][3]).ToString());

                        dBTCAvailActTorque = System.Convert.ToDouble(System.Convert.ToDouble(dtAvilableTorqueSY.Rows[(dtAvilableTorqueSY.Rows.Count - 1)][0]).ToString());
                        dETCAvailActTorque = System.Convert.ToDouble(System.Convert.ToDouble(dtAvilableTorqueSY.Rows[(dtAvilableTorqueSY.Rows.Count - 1)][1]).ToString());

                        // Same averaging, e.g. BTO 250 and ETO 150 give RTO 200.
                        dRTCAvailActTorque = (dBTCAvailActTorque + dETCAvailActTorque) / 2.0d;
                        dRTOAvailActTorque = (dBTOAvailActTorque + dETOAvailActTorque) / 2.0d;
                    }
                    #endregion
                    #region "SINGLE - ACTING - RACK AND PINION"
                    else if (System.Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
                    {
                        // All six fields get one value, the "Torque" cell of the first row, and
                        // other rows are ignored. A table without a "Torque" column makes the row
                        // indexer throw an ArgumentException, which the catch turns into a message
                        // box.
                        dBTOAvailActTorque = System.Convert.ToDouble(dtAvilableTorqueSY.Rows[0]["Torque"]);
                        dRTOAvailActTorque = System.Convert.ToDouble(dtAvilableTorqueSY.Rows[0]["Torque"]);
                        dETOAvailActTorque = System.Convert.ToDouble(dtAvilableTorqueSY.Rows[0]["Torque"]);

                        //FOR SINGLE ACTING WE NEED TO HAVE THE SAME AVILABLE STARING TORQUE VALUE
                        dBTCAvailActTorque = System.Convert.ToDouble(dtAvilableTorqueSY.Rows[0]["Torque"]);
                        // The run fields here are not averaged, so RTO and RTC equal the start and
                        // end values, e.g. all six read 500 for a Torque of 500.
                        dRTCAvailActTorque = System.Convert.ToDouble(dtAvilableTorqueSY.Rows[0]["Torque"]);
                        dETCAvailActTorque = System.Convert.ToDouble(dtAvilableTorqueSY.Rows[0]["Torque"]);
                    }
                    #endregion
                }

                #region "Pneumatic"
                // The double-acting captions are set here and the method returns, so the
                // spring-return caption code below never runs for this type.
                if (System.Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
                {
                    lblRPBTOAvlTqr.Text = "Pneumatic Start";
                    lblRPETOAvlTrq.Text = "Pneumatic End";
                    lblRPBTCAvlTrq.Text = "Pneumatic Start";
                    lblRPETCAvlTrq.Text = "Pneumatic End";

                    // The SelectedItem text of the display combo chooses the run caption. With any
                    // other text the run label keeps what it showed before, and a null
                    // SelectedItem throws, which ends in the message box.
                    if (cboRPDisplay.SelectedItem.ToString() == "3 Values")
                    {
                        lblRPRTOAvlTrq.Text = "Min Run";
                        lblRPETCAvlTrq.Text = "Pneumatic End";
                    }
                    if (cboRPDisplay.SelectedItem.ToString() == "6 Values")
                    {
                        lblRPRTOAvlTrq.Text = "Pneumatic Min";
                        lblRPETCAvlTrq.Text = "Pneumatic End2";
                    }

                    // These assignments come after the earlier ones, so lblRPBTCAvlTrq always ends
                    // as "Pneumatic Start2" and lblRPRTCAvlTrq as "Pneumatic Min2", whatever the
                    // display mode.
                    lblRPBTCAvlTrq.Text = "Pneumatic Start2";
                    lblRPRTCAvlTrq.Text = "Pneumatic Min2";

                    // The return is inside the try, so the catch still covers everything before
                    // it.
                    return;

                }
                #endregion

                // Fail-closed spring return: the BTO, RTO and ETO labels get pneumatic captions
                // and the BTC, RTC and ETC labels get spring captions. This matches the column
                // pairs read above for this case.
                if (System.Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return && System.Convert.ToInt32(cboFailPosition.SelectedValue) == (int)clsActuator.e_FailPosition.Closed)
                {
                    lblRPBTOAvlTqr.Text = "Pneumatic Start";
                    // In "3 Values" mode both run labels read "Min Run". In "6 Values" mode each
                    // gets its own pneumatic or spring caption, and any other text leaves them
                    // unchanged.
                    if (cboRPDisplay.SelectedItem.ToString() == "3 Values")
                        lblRPRTOAvlTrq.Text = "Min Run";
                    if (cboRPDisplay.SelectedItem.ToString() == "6 Values")
                        lblRPRTOAvlTrq.Text = "Pneumatic Min";
                    lblRPETOAvlTrq.Text = "Pneumatic End";
                    lblRPBTCAvlTrq.Text = "Spring Start";
                    if (cboRPDisplay.SelectedItem.ToString() == "3 Values")
                        lblRPRTCAvlTrq.Text = "Min Run";
                    if (cboRPDisplay.SelectedItem.ToString() == "6 Values")
                        lblRPRTCAvlTrq.Text = "Spring Min";
                    lblRPETCAvlTrq.Text = "Spring End";
                }
                else if (System.Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return && System.Convert.ToInt32(cboFailPosition.SelectedValue) == (int)clsActuator.e_FailPosition.Open)
                {
                    // Fail-open mirrors the fail-closed captions, with spring on the BTO side and
                    // pneumatic on the BTC side, following the swapped columns.
                    lblRPBTOAvlTqr.Text = "Spring Start";
                    if (cboRPDisplay.SelectedItem.ToString() == "3 Values")
                        lblRPRTOAvlTrq.Text = "Min Run";
                    if (cboRPDisplay.SelectedItem.ToString() == "6 Values")
                        lblRPRTOAvlTrq.Text = "Spring Min";
                    lblRPETOAvlTrq.Text = "Spring End";
                    lblRPBTCAvlTrq.Text = "Pneumatic Start";
                    if (cboRPDisplay.SelectedItem.ToString() == "3 Values")
                        lblRPRTCAvlTrq.Text = "Min Run";
                    if (cboRPDisplay.SelectedItem.ToString() == "6 Values")
                        lblRPRTCAvlTrq.Text = "Pneumatic Min";
                    lblRPETCAvlTrq.Text = "Pneumatic End";
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown after a fixed prefix. Fields assigned before the
                // failure keep their new values, and the rest stay at 0 from the reset.
                frmMsgBox.Show("frmActuator : AvilableTorqueScotchYoke -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Writes the six stored torque fields into the RP text boxes, converting or just rounding
        /// by the torque unit. Spring-return types are written only when the fail position is
        /// Closed or Open. Every other actuator type, double-acting included, goes to the else
        /// branch, which writes all six boxes without any fail-position check.
        /// </summary>
        public void AvilableTorqueRPUOMChange()
        {
            try
            {
                #region "RAKC AND PINION - DOUBLE ACTING"

                //Type 106					
                if (System.Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
                {
                    // A spring-return type with any other fail position writes nothing, so the
                    // boxes keep their previous text.
                    if (System.Convert.ToInt32(cboFailPosition.SelectedValue) == (int)clsActuator.e_FailPosition.Closed || System.Convert.ToInt32(cboFailPosition.SelectedValue) == (int)clsActuator.e_FailPosition.Open)
                    {
                        #region "BTO"
                        // Metric: the value is passed as text to ConvertStemThrust with "lbs-in"
                        // and "Nm", and the returned text is parsed as double and rounded.
                        // Imperial: the stored value is only rounded. If the unit combo holds
                        // neither value, the box is left unchanged.
                        if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtRPBTOAvailActTorque.Text = System.Convert.ToString(Math.Round(System.Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", System.Convert.ToString(dBTOAvailActTorque)))));
                        }
                        else if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            // Math.Round without a mode rounds halves to even, so 1234.5 shows as
                            // 1234, 1235.5 as 1236 and 1234.6 as 1235.
                            txtRPBTOAvailActTorque.Text = System.Convert.ToString(Math.Round(dBTOAvailActTorque));
                        }

                        #endregion "BTO"
                        #region "RTO"

                        if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            // Each assignment can raise the box's TextChanged handler, so
                            // SetValuesToProperty may run once for every box written here.
                            txtRPRTOAvailActTorque.Text = System.Convert.ToString(Math.Round(System.Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", System.Convert.ToString(dRTOAvailActTorque)))));
                        }
                        else if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtRPRTOAvailActTorque.Text = System.Convert.ToString(Math.Round(dRTOAvailActTorque));
                        }
                        #endregion "RTO"

                        #region "ETO"

                        if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtRPETOAvailActTorque.Text = System.Convert.ToString(Math.Round(System.Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", System.Convert.ToString(dETOAvailActTorque)))));
                        }
                        else if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtRPETOAvailActTorque.Text = System.Convert.ToString(Math.Round(dETOAvailActTorque));
                        }
                        #endregion "ETO"

                        #region "BTC"

                        if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtRPBTCAvailActTorque.Text = System.Convert.ToString(Math.Round(System.Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", System.Convert.ToString(dBTCAvailActTorque)))));
                        }
                        else if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtRPBTCAvailActTorque.Text = System.Convert.ToString(Math.Round(dBTCAvailActTorque));
                        }
                        #endregion "BTC"

                        #region "RTC"

                        if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtRPRTCAvailActTorque.Text = System.Convert.ToString(Math.Round(System.Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", System.Convert.ToString(dRTCAvailActTorque)))));
                        }
                        else if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtRPRTCAvailActTorque.Text = System.Convert.ToString(Math.Round(dRTCAvailActTorque));
                        }
                        #endregion "RTC"

                        #region "ETC"

                        if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtRPETCAvailActTorque.Text = System.Convert.ToString(Math.Round(System.Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", System.Convert.ToString(dETCAvailActTorque)))));
                        }
                        else if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtRPETCAvailActTorque.Text = System.Convert.ToString(Math.Round(dETCAvailActTorque));
                        }
                        #endregion "ETC"
                    }
                }
                #endregion
                #region "RAKC AND PINION - SINGLE ACTING"

                else
                {
                    #region "BTO"
                    if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        // Same conversion as the spring-return branch. Only the order of writes
                        // differs, ending with RTO, which changes the order of the
                        // SetValuesToProperty calls made by the TextChanged handlers.
                        txtRPBTOAvailActTorque.Text = System.Convert.ToString(Math.Round(System.Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", System.Convert.ToString(dBTOAvailActTorque)))));
                    }
                    else if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtRPBTOAvailActTorque.Text = System.Convert.ToString(Math.Round(dBTOAvailActTorque));
                    }

                    #endregion "BTO"

                    #region "ETO"
                    if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        txtRPETOAvailActTorque.Text = System.Convert.ToString(Math.Round(System.Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", System.Convert.ToString(dETOAvailActTorque)))));
                    }
                    else if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtRPETOAvailActTorque.Text = System.Convert.ToString(Math.Round(dETOAvailActTorque));
                    }

                    #endregion "ETO"

                    #region "BTC"
                    if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        txtRPBTCAvailActTorque.Text = System.Convert.ToString(Math.Round(System.Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", System.Convert.ToString(dBTCAvailActTorque)))));
                    }
                    else if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtRPBTCAvailActTorque.Text = System.Convert.ToString(Math.Round(dBTCAvailActTorque));
                    }

                    #endregion "BTC"

                    #region "ETC"
                    if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        txtRPETCAvailActTorque.Text = System.Convert.ToString(Math.Round(System.Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", System.Convert.ToString(dETCAvailActTorque)))));
                    }
                    else if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtRPETCAvailActTorque.Text = System.Convert.ToString(Math.Round(dETCAvailActTorque));
                    }

                    #endregion "ETC"

                    #region "RTC"
                    if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        // RTC is written here even for the double-acting type, and it shows the
                        // same number as the other boxes because AvilableTorqueRP gave all six
                        // fields one value.
                        txtRPRTCAvailActTorque.Text = System.Convert.ToString(Math.Round(System.Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", System.Convert.ToString(dRTCAvailActTorque)))));
                    }
                    else if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtRPRTCAvailActTorque.Text = System.Convert.ToString(Math.Round(dRTCAvailActTorque));
                    }

                    #endregion "RTC"

                    #region "RTO"
                    if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        txtRPRTOAvailActTorque.Text = System.Convert.ToString(Math.Round(System.Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", System.Convert.ToString(dRTOAvailActTorque)))));
                    }
                    else if (System.Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtRPRTOAvailActTorque.Text = System.Convert.ToString(Math.Round(dRTOAvailActTorque));
                    }
                }
                    #endregion "RTO"

                if (!bIsUnitChanged)
                {
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Reported like the errors in AvilableTorqueRP; boxes written before the failure
                // keep their new text.
                frmMsgBox.Show("frmActuator : AvilableTorqueScotchYokeUOMChange -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Empties the eighteen RP text boxes (safety factor, required torque with safety factor
        /// and available torque) without touching the stored torque fields, so a later
        /// AvilableTorqueRPUOMChange writes the old values back.
        /// </summary>
        public void ClearRP()
        {
            try
            {
                #region "Clear Actuator Tab"

                // Each emptied box raises its TextChanged handler and so SetValuesToProperty. An
                // empty required-torque box holds no dot, so its rounding step is skipped.
                txtRPBTOSafetyFactor.Text = "";
                txtRPETOSafetyFactor.Text = "";
                txtRPRTOSafetyFactor.Text = "";
                txtRPBTCSafetyFactor.Text = "";
                txtRPETCSafetyFactor.Text = "";
                txtRPRTCSafetyFactor.Text = "";

                txtRPBTOReqTorqueWithSF.Text = "";
                txtRPETOReqTorqueWithSF.Text = "";
                txtRPRTOReqTorqueWithSF.Text = "";
                txtRPBTCReqTorqueWithSF.Text = "";
                txtRPETCReqTorqueWithSF.Text = "";
                txtRPRTCReqTorqueWithSF.Text = "";

                txtRPBTOAvailActTorque.Text = "";
                txtRPETOAvailActTorque.Text = "";
                txtRPRTOAvailActTorque.Text = "";
                txtRPBTCAvailActTorque.Text = "";
                txtRPETCAvailActTorque.Text = "";
                txtRPRTCAvailActTorque.Text = "";

                #endregion


            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuator : ClearScotchYoke -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion "METHODS - SCOCTH YOKE"

        #region "SCOCTH YOKE - SAFETY FACTOR"
        /// <summary>
        /// Turns decimal text into the next integer above its whole part, then passes the value on.
        /// "123.4" splits into "123" and "4" and gives 124, and "123.0" also gives 124. Text
        /// without a dot, including an empty box, goes straight to SetValuesToProperty.
        /// </summary>
        private void txtRPBTOReqTorqueWithSF_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (txtRPBTOReqTorqueWithSF.Text.Contains("."))
            {
                string[] _with1 = txtRPBTOReqTorqueWithSF.Text.Split('.');
                // Writing the new text raises this handler again. The new text has no dot, so the
                // inner call only runs SetValuesToProperty, and the outer call then runs it a
                // second time. Only the part before the first dot is parsed, so "12.3.4" gives 13.
                txtRPBTOReqTorqueWithSF.Text = System.Convert.ToString(System.Convert.ToInt32(_with1[0]) + 1);
            }

            SetValuesToProperty();
        }

        /// <summary>
        /// Same rounding up as the BTO handler, applied to the RTO box, e.g. "88.2" becomes "89".
        /// </summary>
        private void txtRPRTOReqTorqueWithSF_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (txtRPRTOReqTorqueWithSF.Text.Contains("."))
            {
                string[] _with2 = txtRPRTOReqTorqueWithSF.Text.Split('.');
                txtRPRTOReqTorqueWithSF.Text = System.Convert.ToString(System.Convert.ToInt32(_with2[0]) + 1);
            }

            SetValuesToProperty();
        }

        /// <summary>
        /// Same rounding up for the ETO box; the rewritten text triggers one more pass through this
        /// handler.
        /// </summary>
        private void txtRPETOReqTorqueWithSF_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (txtRPETOReqTorqueWithSF.Text.Contains("."))
            {
                string[] _with3 = txtRPETOReqTorqueWithSF.Text.Split('.');
                txtRPETOReqTorqueWithSF.Text = System.Convert.ToString(System.Convert.ToInt32(_with3[0]) + 1);
            }

            SetValuesToProperty();
        }

        /// <summary>
        /// Same rounding up for the BTC box, e.g. "40.9" becomes "41".
        /// </summary>
        private void txtRPBTCReqTorqueWithSF_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (txtRPBTCReqTorqueWithSF.Text.Contains("."))
            {
                string[] _with4 = txtRPBTCReqTorqueWithSF.Text.Split('.');
                txtRPBTCReqTorqueWithSF.Text = System.Convert.ToString(System.Convert.ToInt32(_with4[0]) + 1);
            }

            SetValuesToProperty();
        }

        /// <summary>
        /// Same rounding up for the RTC box, followed by SetValuesToProperty after the text
        /// settles.
        /// </summary>
        private void txtRPRTCReqTorqueWithSF_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (txtRPRTCReqTorqueWithSF.Text.Contains("."))
            {
                string[] _with5 = txtRPRTCReqTorqueWithSF.Text.Split('.');
                txtRPRTCReqTorqueWithSF.Text = System.Convert.ToString(System.Convert.ToInt32(_with5[0]) + 1);
            }

            SetValuesToProperty();
        }

        /// <summary>
        /// Same rounding up for the ETC box, e.g. "7.01" becomes "8".
        /// </summary>
        private void txtRPETCReqTorqueWithSF_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (txtRPETCReqTorqueWithSF.Text.Contains("."))
            {
                string[] _with6 = txtRPETCReqTorqueWithSF.Text.Split('.');
                txtRPETCReqTorqueWithSF.Text = System.Convert.ToString(System.Convert.ToInt32(_with6[0]) + 1);
            }

            SetValuesToProperty();
        }
        #endregion "SCOCTH YOKE - SAFETY FACTOR"

        #region "SCOCTH YOKE - AVAILABLE ACTUAL TORQUE"

        /// <summary>
        /// Available-torque boxes pass every text change to SetValuesToProperty without rewriting
        /// the text, whether it was typed or written by AvilableTorqueRPUOMChange or ClearRP.
        /// </summary>
        private void txtRPBTOAvailActTorque_TextChanged(System.Object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtRPRTOAvailActTorque_TextChanged(System.Object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtRPETOAvailActTorque_TextChanged(System.Object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }
        private void txtRPBTCAvailActTorque_TextChanged(System.Object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtRPRTCAvailActTorque_TextChanged(System.Object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtRPETCAvailActTorque_TextChanged(System.Object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }


        #endregion "SCOCTH YOKE - AVAILABLE ACTUAL TORQUE"

        #region "SCOCTH YOKE - SAFETY FACTOR"

        /// <summary>
        /// Safety-factor boxes only pass each change on to SetValuesToProperty. Unlike the
        /// required-torque boxes, no rounding is applied to them.
        /// </summary>
        private void txtRPBTOSafetyFactor_TextChanged(System.Object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtRPRTOSafetyFactor_TextChanged(System.Object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtRPETOSafetyFactor_TextChanged(System.Object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtRPBTCSafetyFactor_TextChanged(System.Object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtRPRTCSafetyFactor_TextChanged(System.Object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtRPETCSafetyFactor_TextChanged(System.Object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }

        #endregion "SCOCTH YOKE - SAFETY FACTOR"


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components. disposing is false on
            // the finalizer path, where managed objects are not touched.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always continues to the Form base, so the form's own resources are released on both
            // paths.
            base.Dispose(disposing);
        }
    }
}
