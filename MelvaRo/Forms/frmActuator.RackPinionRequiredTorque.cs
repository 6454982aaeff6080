/*
 * Computes the six rack-and-pinion required torques (break, running and end torque, each to open
 * and to close) into text boxes, converting from lbs-in to Nm when the metric unit is selected.
 * Each figure, multiplied by a safety factor, is then written into static fields. The figures come
 * from brand-specific fractions of dBasicTorque or, for ZENRIRO series 230, from the cached
 * Torque_OT, Torque_RT and Torque_CT strings. A MAST check compares the largest available actuator
 * torque with the MAST entry, and a third method divides each available torque by its required
 * torque to fill the safety-factor boxes. All three methods read and write form controls directly
 * and share their state through them.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;
using System.Data.SqlClient;
using MelvaRo.Classes;
using melvoLin;
using Microsoft.Win32;

namespace MelvaRo.Forms
{
    public partial class frmActuator : System.Windows.Forms.Form
    {

        #region :::::::::::::::::::::::::::::::::::::::::::::::: FUNCTIONS ::::::::::::::::::::::::::::::::::::::::::::::::

        /// <summary>
        /// Fills the six RP required-torque boxes and then writes each one, times the safety
        /// factor, into clsActuator's static torque fields. A box is set only when cboActTorqueUnit
        /// holds the metric or the imperial unit value; for any other selection the boxes keep
        /// their previous text. In metric, values go through ConvertStemThrust from lbs-in to Nm
        /// and are rounded to whole numbers. This means dBasicTorque and the cached Torque_*
        /// strings are treated as lbs-in.
        /// </summary>
        public void RequiredTorqueWithSafetyFactorRPUOMChange()
        {
            try
            {
                // Only the ZENRIRO and BELRINIX brands are handled. For any other brand the boxes
                // are not touched, and the store block at the end reuses whatever text they
                // already held.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.ZENRIRO))
                {
                    // Series 230 is the only ZENRIRO series that uses the separately looked-up
                    // open, running and close torques instead of fixed fractions of dBasicTorque.
                    // It is also the only path that fills the clmelvoLinVeriables store as well as
                    // the clsActuator one.
                    if (ValveConfigStore.Instance().ValveSeriesID == 230)
                    {
                        // The cached OT/RT/CT values are used only while the valve torque box is
                        // disabled and OT still matches the basic torque. Typing in a valve torque
                        // or a new basic torque forces a fresh lookup in the else branch.
                        if (!string.IsNullOrEmpty(Torque_OT) && !string.IsNullOrEmpty(Torque_RT) && !string.IsNullOrEmpty(Torque_CT) && txtValveTorque.Enabled == false && Torque_OT == Math.Round(dBasicTorque).ToString())
                        {
                            //OT & RT
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                            {
                                // Break-to-open shows the cached open torque, converted and
                                // rounded in metric and copied as-is in imperial.
                                txtRPBTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_OT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                            {
                                txtRPBTOReqTorqueWithSF.Text = Torque_OT;
                            }

                            //RPRTO
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                            {
                                txtRPRTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_RT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                            {
                                txtRPRTOReqTorqueWithSF.Text = Torque_RT;
                            }

                            #region ::RPETO::

                            // End-to-open is one eighth of the sum of the open and running
                            // torques, rounded to a whole number before any unit conversion.
                            // Example: OT 400 and RT 240 give (400 + 240) / 8 = 80 lbs-in. Parsing
                            // the cached strings works here because the guard above has already
                            // checked that both are non-empty.
                            double dsum = Math.Round(((Convert.ToDouble(Torque_OT)) + (Convert.ToDouble(Torque_RT))) / 8);
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                            {
                                // Metric ETO converts the already-rounded lbs-in sum and rounds
                                // again, so the box holds a whole number of Nm.
                                txtRPETOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dsum)))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                            {
                                txtRPETOReqTorqueWithSF.Text = Convert.ToString(dsum);
                            }
                            #endregion

                            //RPBTC
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                            {
                                // Break-to-close equals end-to-open, converted from its lbs-in value.
                                txtRPBTCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dsum)))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                            {
                                // Imperial BTC copies the ETO text written just above, which is
                                // the same rounded dsum string. This line must therefore stay
                                // after the ETO assignment.
                                txtRPBTCReqTorqueWithSF.Text = txtRPETOReqTorqueWithSF.Text;
                            }

                            //RPETC
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                            {
                                // End-to-close shows the cached close torque unchanged in imperial
                                // and converted in metric.
                                txtRPETCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_CT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                            {
                                txtRPETCReqTorqueWithSF.Text = Torque_CT;
                            }

                            //RPRTC
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                            {
                                // Running-to-close reuses the running torque, so the RTO and RTC
                                // boxes show the same number on this path.
                                txtRPRTCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_RT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                            {
                                txtRPRTCReqTorqueWithSF.Text = Torque_RT;
                            }

                        }
                        else
                        {
                            // The cached OT/RT/CT strings are cleared whenever the guard above
                            // fails. They are only filled again by
                            // GetBasicTorqueFor_CustomBelrinix, and that call is made only when a
                            // non-zero valve torque has been typed.
                            Torque_CT = string.Empty;
                            Torque_OT = string.Empty;
                            Torque_RT = string.Empty;
                            if (!string.IsNullOrEmpty(txtValveTorque.Text) && txtValveTorque.Text != "0")
                                GetBasicTorqueFor_CustomBelrinix();
                            //OT & RT
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                            {
                                txtRPBTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_OT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                            {
                                txtRPBTOReqTorqueWithSF.Text = Torque_OT;
                            }

                            //RPRTO
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                            {
                                txtRPRTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_RT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                            {
                                txtRPRTOReqTorqueWithSF.Text = Torque_RT;
                            }

                            #region ::RPETO::
                            // Dsum starts at zero so that, when either cached torque is missing,
                            // the ETO and BTC boxes show 0 instead of parsing an empty string.
                            // With OT 400 and RT 240 it is 80, as in the cached branch.
                            double Dsum = 0.0;
                            if (!string.IsNullOrEmpty(Torque_OT) && !string.IsNullOrEmpty(Torque_RT))
                            {
                                Dsum = Math.Round(((Convert.ToDouble(Torque_OT)) + (Convert.ToDouble(Torque_RT))) / 8);
                            }
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                            {
                                txtRPETOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(Dsum)))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                            {
                                txtRPETOReqTorqueWithSF.Text = Dsum.ToString();
                            }
                            #endregion

                            //RPBTC
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                            {
                                // As in the branch above, break-to-close equals end-to-open,
                                // converted from its lbs-in value.
                                txtRPBTCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(Dsum)))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                            {
                                // Imperial BTC copies the ETO text written just above, so the two
                                // boxes match on this path too.
                                txtRPBTCReqTorqueWithSF.Text = txtRPETOReqTorqueWithSF.Text;
                            }

                            //RPETC
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                            {
                                // End-to-close comes from Torque_CT, which is empty unless the
                                // lookup filled it.
                                txtRPETCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_CT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                            {
                                txtRPETCReqTorqueWithSF.Text = Torque_CT;
                            }

                            //RPRTC
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                            {
                                txtRPRTCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Torque_RT))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                            {
                                txtRPRTCReqTorqueWithSF.Text = Torque_RT;
                            }
                        }
                        #region   ::Store In Global Variable::
                        // Each box is stored only when it is non-empty. An empty box leaves the
                        // matching clmelvoLinVeriables field holding its earlier value rather than
                        // resetting it to zero.
                        if (!string.IsNullOrEmpty(txtRPBTOReqTorqueWithSF.Text))
                        {
                            // These values go into clmelvoLinVeriables and use dSafetyFactor. The
                            // block at the end of the method writes the same six values to
                            // clsActuator using txtSafetyFactor.Text, so the two stores can hold
                            // different values.
                            clmelvoLinVeriables.dValveTorquOpen = Convert.ToDouble(txtRPBTOReqTorqueWithSF.Text) * dSafetyFactor;
                        }
                        if (!string.IsNullOrEmpty(txtRPRTOReqTorqueWithSF.Text))
                        {
                            // Example: an RTO box of 240 with dSafetyFactor 1.25 stores 300 in
                            // dRun1.
                            clmelvoLinVeriables.dRun1 = Convert.ToDouble(txtRPRTOReqTorqueWithSF.Text) * dSafetyFactor;
                        }
                        if (!string.IsNullOrEmpty(txtRPETOReqTorqueWithSF.Text))
                        {
                            clmelvoLinVeriables.dvalveEndOpen = Convert.ToDouble(txtRPETOReqTorqueWithSF.Text) * dSafetyFactor;
                        }
                        if (!string.IsNullOrEmpty(txtRPBTCReqTorqueWithSF.Text))
                        {
                            clmelvoLinVeriables.dBreakOut = Convert.ToDouble(txtRPBTCReqTorqueWithSF.Text) * dSafetyFactor;
                        }
                        if (!string.IsNullOrEmpty(txtRPRTCReqTorqueWithSF.Text))
                        {
                            clmelvoLinVeriables.dRun2 = Convert.ToDouble(txtRPRTCReqTorqueWithSF.Text) * dSafetyFactor;
                        }
                        if (!string.IsNullOrEmpty(txtRPETCReqTorqueWithSF.Text))
                        {
                            // The end-to-close box feeds dSeatingActuator and break-to-close feeds
                            // dBreakOut, the same pairing the clsActuator store below uses.
                            clmelvoLinVeriables.dSeatingActuator = Convert.ToDouble(txtRPETCReqTorqueWithSF.Text) * dSafetyFactor;
                        }
                        #endregion
                    }
                    else
                    {
                        // For ZENRIRO series other than 230, each torque is a fixed fraction of
                        // dBasicTorque: break-to-open and end-to-close at 1.0, and the other four
                        // at 0.3. Example: a basic torque of 500 gives 500 and 150.
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtRPBTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString((dBasicTorque * 1))))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            // Imperial ZENRIRO values are rounded to whole numbers, so a basic
                            // torque of 412.6 shows as 413.
                            txtRPBTOReqTorqueWithSF.Text = Math.Round(dBasicTorque * 1).ToString();
                        }


                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtRPETOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString((dBasicTorque * 0.3))))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtRPETOReqTorqueWithSF.Text = Math.Round(dBasicTorque * 0.3).ToString();
                        }

                        // Only series 248 can reach the first arm here, because series 230 took
                        // the branch above. Both arms set the same 0.3 fraction, so the series
                        // does not change the RTO value.
                        if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                        {
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                            {
                                txtRPRTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString((dBasicTorque * 0.3))))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                            {
                                txtRPRTOReqTorqueWithSF.Text = Math.Round(dBasicTorque * 0.3).ToString();
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                            {
                                txtRPRTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 0.3)))).ToString();
                            }
                            else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                            {
                                txtRPRTOReqTorqueWithSF.Text = Math.Round(dBasicTorque * 0.3).ToString();
                            }
                        }

                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtRPBTCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString((dBasicTorque * 0.3))))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtRPBTCReqTorqueWithSF.Text = Math.Round(dBasicTorque * 0.3).ToString();
                        }

                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            // End-to-close uses the full basic torque, the same as break-to-open.
                            txtRPETCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString((dBasicTorque * 1))))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtRPETCReqTorqueWithSF.Text = Math.Round(dBasicTorque * 1).ToString();
                        }

                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtRPRTCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString(dBasicTorque * 0.3)))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtRPRTCReqTorqueWithSF.Text = Math.Round(dBasicTorque * 0.3).ToString();
                        }
                    }
                }
                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.BELRINIX))
                {

                    // BELRINIX fractions of dBasicTorque: break-to-open and break-to-close at 1.0,
                    // end-to-open and end-to-close at 0.9, and running at 0.75. Example: a basic
                    // torque of 400 gives 400, 360 and 300. Unlike ZENRIRO, the unit-101 path
                    // here does not round.
                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        txtRPBTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString((dBasicTorque * 1))))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        // Imperial BELRINIX text is the raw product written with ToString, so
                        // fractional results keep their decimals.
                        txtRPBTOReqTorqueWithSF.Text = (dBasicTorque * 1).ToString();
                    }


                    // End-to-open is 0.9 of the basic torque. In imperial the unrounded product
                    // can carry decimals.
                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        txtRPETOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString((dBasicTorque * 0.9))))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtRPETOReqTorqueWithSF.Text = (dBasicTorque * 0.9).ToString();
                    }

                    // Both arms set the same 0.75 fraction, so the series 230 or 248 test does not
                    // change the RTO value for this brand.
                    if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                    {
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtRPRTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString((dBasicTorque * 0.75))))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtRPRTOReqTorqueWithSF.Text = (dBasicTorque * 0.75).ToString();
                        }
                    }
                    else
                    {
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            txtRPRTOReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString((dBasicTorque * 0.75))))).ToString();
                        }
                        else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                        {
                            txtRPRTOReqTorqueWithSF.Text = (dBasicTorque * 0.75).ToString();
                        }
                    }

                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        txtRPBTCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString((dBasicTorque * 1))))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtRPBTCReqTorqueWithSF.Text = (dBasicTorque * 1).ToString();
                    }

                    // End-to-close matches end-to-open at 0.9 of the basic torque.
                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        txtRPETCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString((dBasicTorque * 0.9))))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtRPETCReqTorqueWithSF.Text = (dBasicTorque * 0.9).ToString();
                    }

                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    {
                        txtRPRTCReqTorqueWithSF.Text = Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToString((dBasicTorque * 0.75))))).ToString();
                    }
                    else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    {
                        txtRPRTCReqTorqueWithSF.Text = (dBasicTorque * 0.75).ToString();
                    }
                }
                #region   ::Store In Global Variable::
                if (!string.IsNullOrEmpty(txtRPBTOReqTorqueWithSF.Text))
                {
                    // Example: a BTO box of 120 with a safety-factor text of 1.5 stores 180.
                    MelvaRo.Classes.clsActuator.dValveTorquOpen = Convert.ToDouble(txtRPBTOReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                }
                else
                {
                    MelvaRo.Classes.clsActuator.dValveTorquOpen = 0;
                }
                if (!string.IsNullOrEmpty(txtRPRTOReqTorqueWithSF.Text))
                {
                    MelvaRo.Classes.clsActuator.dRun1 = Convert.ToDouble(txtRPRTOReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                }
                else
                {
                    MelvaRo.Classes.clsActuator.dRun1 = 0;
                }
                if (!string.IsNullOrEmpty(txtRPETOReqTorqueWithSF.Text))
                {
                    MelvaRo.Classes.clsActuator.dvalveEndOpen = Convert.ToDouble(txtRPETOReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                }
                else
                {
                    MelvaRo.Classes.clsActuator.dvalveEndOpen = 0;
                }
                if (!string.IsNullOrEmpty(txtRPBTCReqTorqueWithSF.Text))
                {
                    // dBreakOut takes the break-to-close box.
                    MelvaRo.Classes.clsActuator.dBreakOut = Convert.ToDouble(txtRPBTCReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                }
                else
                {
                    MelvaRo.Classes.clsActuator.dBreakOut = 0;
                }
                if (!string.IsNullOrEmpty(txtRPRTCReqTorqueWithSF.Text))
                {
                    MelvaRo.Classes.clsActuator.dRun2 = Convert.ToDouble(txtRPRTCReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                }
                else
                {
                    MelvaRo.Classes.clsActuator.dRun2 = 0;
                }
                if (!string.IsNullOrEmpty(txtRPETCReqTorqueWithSF.Text))
                {
                    // dSeatingActuator takes the end-to-close box.
                    MelvaRo.Classes.clsActuator.dSeatingActuator = Convert.ToDouble(txtRPETCReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                }
                else
                {
                    MelvaRo.Classes.clsActuator.dSeatingActuator = 0;
                }
                #endregion
            }
            catch(Exception e)
            {
                // The error is reported and swallowed, so callers carry on with whatever boxes and
                // fields were updated before the failure.
                frmMsgBox.Show("frmActuator : RequiredTorqueWithSafetyFactorScotchYokeUOMChange -" + e.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Warns when the MAST entry is not greater than the largest available actuator torque. The
        /// check runs only while MDIMain.bIsActMastHigher is false. The rack-and-pinion and
        /// scotch-yoke checks are separate blocks that read different box sets, chosen by the
        /// actuator-type combo. Nothing is returned or stored; the only effect is the info message.
        /// </summary>
        public void CheckTorqueMastValue()
        {
            try
            {
                // When the flag is true the whole check is skipped and no message can appear.
                if (MDIMain.bIsActMastHigher == false)
                {
                    if (cboActuatorType.SelectedValue != null)
                    {
                        // Both the double-acting and the spring-return rack-and-pinion types use
                        // the RP box set.
                        if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
                        {
                            if (!string.IsNullOrEmpty(txtRPBTOReqTorqueWithSF.Text) && !string.IsNullOrEmpty(txtRPBTOAvailActTorque.Text))
                            {
                                // iGrMax starts at zero and keeps the largest of the six available
                                // torques, so it is never negative. Example: 450, 300, 380, 420,
                                // 500 and 310 give 500.
                                var iGrMax = 0.0;
                                iGrMax = Math.Max(iGrMax, Convert.ToDouble(txtRPBTOAvailActTorque.Text));
                                iGrMax = Math.Max(iGrMax, Convert.ToDouble(txtRPETOAvailActTorque.Text));
                                iGrMax = Math.Max(iGrMax, Convert.ToDouble(txtRPRTOAvailActTorque.Text));
                                iGrMax = Math.Max(iGrMax, Convert.ToDouble(txtRPBTCAvailActTorque.Text));
                                iGrMax = Math.Max(iGrMax, Convert.ToDouble(txtRPETCAvailActTorque.Text));
                                iGrMax = Math.Max(iGrMax, Convert.ToDouble(txtRPRTCAvailActTorque.Text));

                                double dTorqueWithVAlveTorque = 0;

                                // An empty MAST box counts as 0; any other non-numeric text
                                // throws.
                                dTorqueWithVAlveTorque = txtMast.Text == string.Empty ? 0 : Convert.ToDouble(txtMast.Text);

                                // The empty first arm means a MAST strictly above the largest
                                // available torque passes silently, while an equal or lower MAST
                                // falls to the warning. Example: with a largest available torque
                                // of 500, a MAST of 480 or 500 warns and 520 does not.
                                if (dTorqueWithVAlveTorque > iGrMax)
                                {
                                }
                                else
                                {
                                    // A blank MAST or the literal "0" counts as not entered, so no
                                    // warning is shown. Other zero spellings such as "0.0" still
                                    // warn, because iGrMax is never below zero.
                                    if (!string.IsNullOrEmpty(txtMast.Text) && txtMast.Text != "0")
                                        frmMsgBox.Show("Actuator Torque is higher than MAST", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                }
                            }
                        }
                    }
                    // This second type test runs after the first whatever its outcome. It repeats
                    // the same max, compare and message steps on the scotch-yoke boxes, which have
                    // no RP prefix.
                    if (cboActuatorType.SelectedValue != null)
                    {
                        if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                        {
                            if (!string.IsNullOrEmpty(txtBTOReqTorqueWithSF.Text) && !string.IsNullOrEmpty(txtBTOAvailActTorque.Text))
                            {
                                var iGrMax = 0.0;
                                iGrMax = Math.Max(iGrMax, Convert.ToDouble(txtBTOAvailActTorque.Text));
                                iGrMax = Math.Max(iGrMax, Convert.ToDouble(txtETOAvailActTorque.Text));
                                iGrMax = Math.Max(iGrMax, Convert.ToDouble(txtRTOAvailActTorque.Text));
                                iGrMax = Math.Max(iGrMax, Convert.ToDouble(txtBTCAvailActTorque.Text));
                                iGrMax = Math.Max(iGrMax, Convert.ToDouble(txtETCAvailActTorque.Text));
                                iGrMax = Math.Max(iGrMax, Convert.ToDouble(txtRTCAvailActTorque.Text));

                                double dTorqueWithVAlveTorque = 0;

                                dTorqueWithVAlveTorque = txtMast.Text == string.Empty ? 0 : Convert.ToDouble(txtMast.Text);

                                if (dTorqueWithVAlveTorque > iGrMax)
                                {
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(txtMast.Text) && txtMast.Text != "0")
                                        frmMsgBox.Show("Actuator Torque is higher than MAST", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                }
                            }
                        }
                    }
                }

            }
            catch
            {
                // The catch only rethrows with the original stack, so any exception, such as a
                // parse failure above, reaches the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Fills the six RP safety-factor boxes with available torque divided by required torque.
        /// For spring-return actuators shown as "3 Values", it then folds the two running-torque
        /// rows into one. Finally it enables or disables the spring-count combo based on the
        /// actuator type.
        /// </summary>
        public void SafetyFactorRP()
        {
            try
            {
                // Only the BTO pair is checked for text. An empty box among the other ten throws
                // FormatException, which the catch reports. In that case the failing ratio and the
                // ones after it are not written.
                if (!string.IsNullOrEmpty(txtRPBTOReqTorqueWithSF.Text) && !string.IsNullOrEmpty(txtRPBTOAvailActTorque.Text))
                {
                    // Ratios are rounded to two places with banker's rounding: 500 over 400 gives
                    // 1.25, and 450 over 400 gives 1.125, which rounds to 1.12. A required torque
                    // of 0 does not throw. Double division yields infinity, or NaN for 0 over 0,
                    // and that text is shown.
                    txtRPBTOSafetyFactor.Text = Math.Round((Convert.ToDouble(txtRPBTOAvailActTorque.Text) / Convert.ToDouble(txtRPBTOReqTorqueWithSF.Text)), 2, MidpointRounding.ToEven).ToString();
                    txtRPETOSafetyFactor.Text = Math.Round((Convert.ToDouble(txtRPETOAvailActTorque.Text) / Convert.ToDouble(txtRPETOReqTorqueWithSF.Text)), 2, MidpointRounding.ToEven).ToString();
                    txtRPRTOSafetyFactor.Text = Math.Round((Convert.ToDouble(txtRPRTOAvailActTorque.Text) / Convert.ToDouble(txtRPRTOReqTorqueWithSF.Text)), 2, MidpointRounding.ToEven).ToString();
                    txtRPBTCSafetyFactor.Text = Math.Round((Convert.ToDouble(txtRPBTCAvailActTorque.Text) / Convert.ToDouble(txtRPBTCReqTorqueWithSF.Text)), 2, MidpointRounding.ToEven).ToString();
                    txtRPETCSafetyFactor.Text = Math.Round((Convert.ToDouble(txtRPETCAvailActTorque.Text) / Convert.ToDouble(txtRPETCReqTorqueWithSF.Text)), 2, MidpointRounding.ToEven).ToString();
                    txtRPRTCSafetyFactor.Text = Math.Round((Convert.ToDouble(txtRPRTCAvailActTorque.Text) / Convert.ToDouble(txtRPRTCReqTorqueWithSF.Text)), 2, MidpointRounding.ToEven).ToString();

                    // The "3 Values" view applies only to spring-return rack-and-pinion; any other
                    // display choice or type leaves all six rows as computed. A null SelectedItem
                    // on cboRPDisplay throws, and the catch reports it.
                    if (cboRPDisplay.SelectedItem.ToString() == "3 Values" && Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
                    {
                        // The running-to-open row stays visible and shows the lower of the two
                        // running available torques, along with that torque's safety factor.
                        // Example: RTO 300 and RTC 250 make the row show 250 and the RTC factor.
                        if (Convert.ToDouble(txtRPRTOAvailActTorque.Text) > Convert.ToDouble(txtRPRTCAvailActTorque.Text))
                        {
                            // Because the RTO available box itself is overwritten, a later call
                            // reads 250 as the running-to-open available torque and recomputes its
                            // factor from it.
                            txtRPRTOAvailActTorque.Text = txtRPRTCAvailActTorque.Text;
                            txtRPRTOSafetyFactor.Text = txtRPRTCSafetyFactor.Text;
                            txtRPRTOSafetyFactor.Visible = true;
                            txtRPRTCSafetyFactor.Visible = false;
                            txtRPRTOAvailActTorque.Visible = true;
                            txtRPRTCAvailActTorque.Visible = false;
                        }
                        else
                        {
                            // RTO already holds the lower or equal value, so its text stays and
                            // only the visibility changes.
                            txtRPRTOAvailActTorque.Text = txtRPRTOAvailActTorque.Text;
                            txtRPRTOSafetyFactor.Text = txtRPRTOSafetyFactor.Text;
                            txtRPRTOSafetyFactor.Visible = true;
                            txtRPRTCSafetyFactor.Visible = false;
                            txtRPRTOAvailActTorque.Visible = true;
                            txtRPRTCAvailActTorque.Visible = false;
                        }
                    }
                    else
                    {

                    }

                }
                // This runs even when the ratio block above was skipped. Spring-return disables
                // cboNoOfSpring, and any other type value enables it.
                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
                {
                    cboNoOfSpring.Enabled = false;
                }
                else
                {
                    cboNoOfSpring.Enabled = true;
                }

            }
            catch (Exception e)
            {
                // The message names the method and includes the exception text. The error is not
                // rethrown, so the caller continues.
                frmMsgBox.Show("frmActuator : SafetyFactorRack&Pinion -" + e.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        #endregion



    }
}
