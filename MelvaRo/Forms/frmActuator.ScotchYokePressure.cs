/*
 * Computes the MOP value for a Scotch-yoke actuator and compares the entered air supply with it.
 * For valve series 230 it also finds a regulated supply pressure between two required pressures,
 * then reloads available torque and safety factors at that pressure. Pressures are worked in a
 * base unit tied to the torque unit (psig for lbs-in, bar g for Nm), and SupplyInBaseUnit and
 * MopInSupplyUnit convert to and from the unit in the supply combo. The two SelectedIndexChanged
 * handlers repopulate sizes and torque, post warnings and call CalculateSYActPressure. They share
 * the bformdataloading flag, so only the outermost handler in a chain of nested events runs the
 * follow-up steps and clears it.
 */
using System;
using System.Data;
using System.Windows.Forms;

using MelvaRo.Classes;
using MelvaRo.Forms;
using SSizing;
using melvoLin;


namespace MelvaRo.Forms
{
    public partial class frmActuator : Form
    {
        /// <summary>
        /// Exceptions inside the two inner try blocks are shown in a message box and swallowed.
        /// Others reach the outer catch and are rethrown to the calling handler. These include bad
        /// torque text in the fail-open branch and non-numeric supply text outside series 230.
        /// Series other than 230 only get the MOP check and its dialog.
        /// </summary>
        public void CalculateSYActPressure()
        {
            try
            {
                // MOP_Value stays in the base unit and must be set first, because every ratio
                // below divides by it.
                MOP_Value = CalMOP();
                // The label first shows the base-unit value rounded to 2 places. It is overwritten
                // only when the supply combo shows a different unit.
                lbl_MOP.Text = Convert.ToString(Math.Round(MOP_Value, 2));
                // The torque unit picks the base pressure unit. With any other torque unit the
                // label keeps the base value.
                if (cboActTorqueUnit.Text.Trim() == "lbs-in")
                {
                    if (cboMinAirSupplyUom.Text != "psig")
                    {
                        lbl_MOP.Text = Convert.ToString(Math.Round(objUnitconversion.convertPressure(MOP_Value, "psig", Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 2));
                    }
                }
                else if (cboActTorqueUnit.Text.Trim() == "Nm")
                {
                    // The skip test compares the displayed text "bar[g]", while the converter gets
                    // the key "bar g" and the combo's SelectedValue as units.
                    if (cboMinAirSupplyUom.Text != "bar[g]")
                    {
                        lbl_MOP.Text = Convert.ToString(Math.Round(objUnitconversion.convertPressure(MOP_Value, "bar g", Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 2));
                    }
                }

                // Starts empty and is replaced only when a regulated pressure is found; it then
                // feeds AvilableTorqueScotchYoke.
                DataTable dtAvailableScotchYokeTorque = new DataTable();
                // Series 230 with a selected size gets the regulated-pressure work. A series 230
                // selection with a null size does nothing here. Any other series with a size falls
                // to the plain MOP check in the last branch.
                if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230 && cboActuatorSize.SelectedValue != null)
                {
                    if (!String.IsNullOrEmpty(cboActuatorSize.Text))
                    {
                        // Taken for the Scotch_Yoke_Pnuematic_Double_Acting type in any fail
                        // position. The regulated seating pressure is searched only when the
                        // supply does not exceed MOP.
                        if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting) // Spring Return
                        {
                            double dActAvailableAirSupply = 0;
                            double dEnteredSupply;
                            // Text that cannot be parsed gives a ratio of 0, which skips the
                            // dialog and goes on to the search. A parsed value is converted to the
                            // base unit first, so it is comparable with MOP_Value.
                            dActAvailableAirSupply = double.TryParse(txtAvailableAirSupply.Text, out dEnteredSupply) ? SupplyInBaseUnit(dEnteredSupply) / MOP_Value : 0;
                            dActAvailableAirSupply = dActAvailableAirSupply * 1.05;

                            // Scaling by 1.05 and testing against 1.05 amounts to testing for a
                            // supply above MOP. Example: supply 110 psig and MOP 100 psig give 1.1
                            // × 1.05 = 1.155, which opens the dialog. A supply equal to MOP gives
                            // exactly 1.05 and does not.
                            if (dActAvailableAirSupply > 1.05) // For Spring Return
                            {
                                // When bIsActMastHigher is set on MDIMain, no dialog appears and
                                // nothing else happens on this pass.
                                if (!MDIMain.bIsActMastHigher)
                                {
                                    clsObjectClass.objfrmExceedingMOP.lbSelectedModel.Text = cboActuatorSize.Text;
                                    // The caption reuses lbl_MOP, which already holds MOP in the
                                    // supply unit shown to the user.
                                    clsObjectClass.objfrmExceedingMOP.RbtnReducePr.Text = "Reduce Supply Pressure to " + lbl_MOP.Text + " " + cboMinAirSupplyUom.Text + " (Recommonded)";
                                    // The dialog is a shared instance shown modally, so its radio
                                    // buttons are read after it closes.
                                    clsObjectClass.objfrmExceedingMOP.ShowDialog();
                                    if (clsObjectClass.objfrmExceedingMOP.RbtnReducePr.Checked)
                                    {
                                        // Choosing to reduce replaces the entered supply with MOP
                                        // in the supply unit, rounded to 1 place. No regulated
                                        // pressure is computed on this pass.
                                        txtAvailableAirSupply.Text = Convert.ToString(Math.Round(MopInSupplyUnit(), 1));
                                    }
                                }
                            }
                            else
                            {

                                try
                                {
                                    // Dynamic factor is available BTO torque over dBasicTorque. A
                                    // zero divisor gives infinity or NaN rather than an exception,
                                    // and that value then flows into the end pressure.
                                    double dPrSafetyFactorDyn = dBTOAvailActTorque / dBasicTorque;

                                    double dReqSpgStart, dReqSpgEnd, dRoundOffData;
                                    string ReqAirSupToActuator = string.Empty;
                                    // Required ETC torque times the static safety factor is the
                                    // torque for the lower bound. Both CalculateReqPressure calls
                                    // in this branch pass 90 as the last argument, while the
                                    // fail-open branch passes 0.
                                    double dReqTorSafFactor = Convert.ToDouble(txtETCReqTorqueWithSF.Text) * dSafetyFactor;

                                    // dReqSpgStart is the pressure for the ETC torque under the
                                    // static factor. dReqSpgEnd below is the pressure for the same
                                    // torque under the dynamic factor. The regulated value must
                                    // fall strictly between them.
                                    dReqSpgStart = clsObjectClass.objclsActuator.CalculateReqPressure(cboActuatorSize.Text, cboActNoOfCylinders, cboFailPosition, cboActuatorType, cboActTorqueUnit, cboActYokeType, dReqTorSafFactor, 90);

                                    double dReqTorDynFactor = Convert.ToDouble(txtETCReqTorqueWithSF.Text) * dPrSafetyFactorDyn;

                                    dReqSpgEnd = clsObjectClass.objclsActuator.CalculateReqPressure(cboActuatorSize.Text, cboActNoOfCylinders, cboFailPosition, cboActuatorType, cboActTorqueUnit, cboActYokeType, dReqTorDynFactor, 90);

                                    double dAvlActSFETC = dETCAvailActTorque / Convert.ToDouble(txtETCReqTorqueWithSF.Text);
                                    double dAvlActSFBTO = dBTOAvailActTorque / Convert.ToDouble(txtBTOReqTorqueWithSF.Text);

                                    // A regulated seating pressure is suggested only when the BTO
                                    // safety factor is smaller than the ETC one and the start is
                                    // below the end. Otherwise nothing is recalculated.
                                    if (dAvlActSFBTO < dAvlActSFETC && dReqSpgStart < dReqSpgEnd)
                                    {
                                        int iRoundVar = 0;
                                        // Away-from-zero rounding turns a midpoint of 4.5 into 5
                                        // at precision 0, instead of the banker's rounding result
                                        // 4.
                                        dRoundOffData = Math.Round(((dReqSpgStart + dReqSpgEnd) / 2), iRoundVar, MidpointRounding.AwayFromZero);

                                        // Tries precision 0, 1, 2 and so on until the rounded
                                        // midpoint lies strictly between start and end. For
                                        // example, start 4.2 and end 4.6 give 4 at precision 0,
                                        // which is not above the start, then 4.4 at precision 1.
                                        // Start equal to or above end is excluded above, because
                                        // no value could pass.
                                        while (dRoundOffData <= dReqSpgStart || dRoundOffData >= dReqSpgEnd)
                                        {
                                            iRoundVar = iRoundVar + 1;
                                            dRoundOffData = Math.Round(((dReqSpgStart + dReqSpgEnd) / 2), iRoundVar, MidpointRounding.AwayFromZero);
                                        }
                                        // Both labels are shown here. Seating gets the regulated
                                        // midpoint, and unseating keeps the entered supply text.
                                        grpImpNote.Visible = true;
                                        LabSeatingPr.Visible = true;
                                        LabUnSeatingPr.Visible = true;
                                        LabSeatingPr.Text = "Regulate Supply Pr. Seating " + dRoundOffData.ToString() + " " + cboMinAirSupplyUom.Text;
                                        LabUnSeatingPr.Text = "Unseating " + txtAvailableAirSupply.Text + " " + cboMinAirSupplyUom.Text;
                                        // 14.50377 is psi per bar. With a stored actuator pressure
                                        // unit of "psi g" the midpoint passes unchanged. Any other
                                        // stored unit is treated as bar and scaled to psi.
                                        double dbarattopsi = 14.50377;
                                        if (melvoLin.ValveConfigStore.Instance().ActPressureUOM == "psi g")
                                        {
                                            ReqAirSupToActuator = dRoundOffData.ToString();
                                        }
                                        else
                                        {
                                            ReqAirSupToActuator = Convert.ToString(dRoundOffData * dbarattopsi);
                                        }

                                        // Available torque is recomputed at the regulated pressure
                                        // rather than the entered supply, using the d-prefixed
                                        // required torques.
                                        dtAvailableScotchYokeTorque = clsObjectClass.objclsActuator.PopAvailableTorqueScotchYoke(dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType, dBTOReqTorqueWithSF, dETOReqTorqueWithSF, dBTCReqTorqueWithSF, dETCReqTorqueWithSF, dRTOReqTorqueWithSF, dRTCReqTorqueWithSF, Convert.ToDouble(ReqAirSupToActuator));

                                        // The refresh order fills the torque fields, converts them
                                        // to the current unit, then recomputes safety factors
                                        // last. The same order is used everywhere the table is
                                        // reloaded in this file.
                                        AvilableTorqueScotchYoke(dtAvailableScotchYokeTorque);
                                        AvilableTorqueScotchYokeUOMChange();


                                        SafetyFactorScotchYoke();
                                    }
                                }
                                catch (Exception e)
                                {
                                    // A failure here leaves labels as far as they were set and
                                    // keeps the handler running.
                                    frmMsgBox.Show("Calculate Required Pressure" + e.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                                }
                            }
                        }
                        else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return && Convert.ToInt32(cboFailPosition.SelectedValue) == (int)clsActuator.e_FailPosition.Open) // Double Acting
                        {
                            // Taken only for Scotch_Yoke_Pnuematic_Spring_Return with fail
                            // position Open; other fail positions of that type get no pressure
                            // work. The dynamic factor here divides by the required BTO torque
                            // text instead of dBasicTorque. These parses sit outside the inner
                            // try, so bad text is rethrown by the outer catch.
                            double dPrSafetyFactorDyn = dBTOAvailActTorque / Convert.ToDouble(txtBTOReqTorqueWithSF.Text);

                            double dReqSpgStart, dReqSpgEnd, dRoundOffData;
                            string ReqAirSupToActuator = string.Empty;

                            double dReqTorSafFactor = Convert.ToDouble(txtETCReqTorqueWithSF.Text) * dSafetyFactor;
                            dReqSpgStart = clsObjectClass.objclsActuator.CalculateReqPressure(cboActuatorSize.Text, cboActNoOfCylinders, cboFailPosition, cboActuatorType, cboActTorqueUnit, cboActYokeType, dReqTorSafFactor, 0);

                            double dReqTorDynFactor = Convert.ToDouble(txtETCReqTorqueWithSF.Text) * dPrSafetyFactorDyn;
                            dReqSpgEnd = clsObjectClass.objclsActuator.CalculateReqPressure(cboActuatorSize.Text, cboActNoOfCylinders, cboFailPosition, cboActuatorType, cboActTorqueUnit, cboActYokeType, dReqTorDynFactor, 0);

                            double dAvlActSFETC = dETCAvailActTorque / Convert.ToDouble(txtETCReqTorqueWithSF.Text);
                            double dAvlActSFBTO = dBTOAvailActTorque / Convert.ToDouble(txtBTOReqTorqueWithSF.Text);

                            double dActAvailableAirSupply = 0;
                            // The MOP test here uses the required start pressure, not the entered
                            // supply, so the dialog is offered when even the static-factor
                            // pressure exceeds MOP. Example: start 120 and MOP 100 give 1.2 × 1.05
                            // = 1.26, which is above 1.05.
                            dActAvailableAirSupply = dReqSpgStart / MOP_Value;
                            dActAvailableAirSupply = dActAvailableAirSupply * 1.05;

                            if (dActAvailableAirSupply > 1.05)
                            {
                                if (!MDIMain.bIsActMastHigher)
                                {
                                    clsObjectClass.objfrmExceedingMOP.lbSelectedModel.Text = cboActuatorSize.Text;

                                    clsObjectClass.objfrmExceedingMOP.RbtnReducePr.Text = "Reduce Supply Pressure to " + lbl_MOP.Text + " " + cboMinAirSupplyUom.Text + " (Recommonded)";
                                    clsObjectClass.objfrmExceedingMOP.ShowDialog();
                                    if (clsObjectClass.objfrmExceedingMOP.RbtnReducePr.Checked)
                                    {
                                        txtAvailableAirSupply.Text = Convert.ToString(Math.Round(MopInSupplyUnit(), 1));
                                    }
                                }
                            }
                            else
                            {

                                try
                                {
                                    // Example: start 60 and end 110 with MOP 100 become 60 and
                                    // 100, giving a midpoint of 80 at precision 0.
                                    if (dReqSpgEnd > MOP_Value)
                                    {
                                        dReqSpgEnd = MOP_Value;
                                    }
                                    if (dAvlActSFBTO < dAvlActSFETC && dReqSpgStart < dReqSpgEnd)
                                    {
                                        int iRoundVar = 0;
                                        dRoundOffData = Math.Round(((dReqSpgStart + dReqSpgEnd) / 2), iRoundVar, MidpointRounding.AwayFromZero);
                                        // The same midpoint search as the spring-return branch.
                                        // Clamping end to MOP above keeps the result below MOP. A
                                        // required start at or above the clamped end is excluded
                                        // above, because no value could pass.
                                        while (dRoundOffData <= dReqSpgStart || dRoundOffData >= dReqSpgEnd)
                                        {
                                            iRoundVar = iRoundVar + 1;
                                            dRoundOffData = Math.Round(((dReqSpgStart + dReqSpgEnd) / 2), iRoundVar, MidpointRounding.AwayFromZero);
                                        }
                                        LabSeatingPr.Visible = true;

                                        grpImpNote.Visible = true;
                                        // Only the seating label is set in this branch, worded as
                                        // a single regulated supply. LabUnSeatingPr keeps whatever
                                        // it showed before.
                                        LabSeatingPr.Text = "Regulate Supply Pr. to " + dRoundOffData.ToString() + " " + cboMinAirSupplyUom.Text;
                                        double dbarattopsi = 14.50377;
                                        if (melvoLin.ValveConfigStore.Instance().ActPressureUOM == "psi g")
                                        {
                                            ReqAirSupToActuator = dRoundOffData.ToString();
                                        }
                                        else
                                        {
                                            ReqAirSupToActuator = Convert.ToString(dRoundOffData * dbarattopsi);
                                        }

                                        dtAvailableScotchYokeTorque = clsObjectClass.objclsActuator.PopAvailableTorqueScotchYoke(dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType, dBTOReqTorqueWithSF, dETOReqTorqueWithSF, dBTCReqTorqueWithSF, dETCReqTorqueWithSF, dRTOReqTorqueWithSF, dRTCReqTorqueWithSF, Convert.ToDouble(ReqAirSupToActuator));
                                        // Unlike the other branch, the regulated value is written
                                        // back into the supply box, so later passes compare MOP
                                        // against it.
                                        txtAvailableAirSupply.Text = Convert.ToString(dRoundOffData);
                                        LabSeatingPr.Visible = true;
                                        grpImpNote.Visible = true;
                                        AvilableTorqueScotchYoke(dtAvailableScotchYokeTorque);
                                        AvilableTorqueScotchYokeUOMChange();
                                        SafetyFactorScotchYoke();
                                    }
                                }
                                catch (Exception e)
                                {
                                    frmMsgBox.Show("Calculate Required Pressure" + e.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                                }
                            }
                        }
                    }
                }
                else if (cboActuatorSize.SelectedValue != null && !string.IsNullOrEmpty(cboActuatorSize.Text))
                {
                    // Series other than 230 only check the entered supply against MOP and offer
                    // the dialog. No regulated pressure or torque reload happens.
                    double dActAvailableAirSupply = 0;
                    double dTempAvailableAirSupply = 0;
                    if (!string.IsNullOrEmpty(txtAvailableAirSupply.Text))
                    {
                        dTempAvailableAirSupply = Convert.ToDouble(txtAvailableAirSupply.Text);
                        if (cboActTorqueUnit.Text.Trim() == "lbs-in")
                        {
                            if (cboMinAirSupplyUom.Text != "psig")
                            {
                                // The converted value is rounded to 3 places through a string
                                // round trip before the ratio is taken.
                                dTempAvailableAirSupply = Convert.ToDouble(Convert.ToString(Math.Round(objUnitconversion.convertPressure(dTempAvailableAirSupply, Convert.ToString(cboMinAirSupplyUom.SelectedValue), "psig"), 3)));
                            }
                        }
                        else if (cboActTorqueUnit.Text.Trim() == "Nm")
                        {
                            if (cboMinAirSupplyUom.Text != "bar[g]")
                            {
                                dTempAvailableAirSupply = Convert.ToDouble(Convert.ToString(Math.Round(objUnitconversion.convertPressure(dTempAvailableAirSupply, Convert.ToString(cboMinAirSupplyUom.SelectedValue), "bar g"), 3)));
                            }
                        }


                    }

                    dActAvailableAirSupply = dTempAvailableAirSupply / MOP_Value;
                    dActAvailableAirSupply = dActAvailableAirSupply * 1.05;
                    // An empty supply gives 0, and a zero MOP gives infinity or NaN. All three
                    // skip the check, so missing data never opens the dialog.
                    if (dActAvailableAirSupply != 0 && !double.IsInfinity(dActAvailableAirSupply) && !double.IsNaN(dActAvailableAirSupply))
                    {
                        if (dActAvailableAirSupply > 1.05)
                        {
                            if (!MDIMain.bIsActMastHigher)
                            {
                                clsObjectClass.objfrmExceedingMOP.lbSelectedModel.Text = cboActuatorSize.Text;
                                clsObjectClass.objfrmExceedingMOP.RbtnReducePr.Text = "Reduce Supply Pressure to " + lbl_MOP.Text + " " + cboMinAirSupplyUom.Text + " (Recommonded)";
                                clsObjectClass.objfrmExceedingMOP.ShowDialog();
                                if (clsObjectClass.objfrmExceedingMOP.RbtnReducePr.Checked)
                                {
                                    txtAvailableAirSupply.Text = Convert.ToString(Math.Round(MopInSupplyUnit(), 1));
                                }
                                else if (clsObjectClass.objfrmExceedingMOP.RbtnReSize.Checked)
                                {
                                    // Clearing then restoring the same string makes the text box
                                    // raise TextChanged twice. Assigning an identical string alone
                                    // would not raise it, so the blank step forces the text-change
                                    // handling to run again.
                                    string str = txtAvailableAirSupply.Text;
                                    txtAvailableAirSupply.Text = string.Empty;
                                    txtAvailableAirSupply.Text = str;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception)
            {

                // A bare throw keeps the original stack trace for the calling handler.
                throw;
            }


        }

        /// <summary>
        /// Converts an entered supply from the supply combo's unit to the base unit: psig for
        /// lbs-in torque, bar g for Nm. A value already in that unit, or paired with another torque
        /// unit, is returned unchanged. MopInSupplyUnit is its inverse.
        /// </summary>
        private double SupplyInBaseUnit(double dValue)
        {
            if (cboActTorqueUnit.Text.Trim() == "lbs-in" && cboMinAirSupplyUom.Text != "psig")
                return objUnitconversion.convertPressure(dValue, Convert.ToString(cboMinAirSupplyUom.SelectedValue), "psig");
            if (cboActTorqueUnit.Text.Trim() == "Nm" && cboMinAirSupplyUom.Text != "bar[g]")
                return objUnitconversion.convertPressure(dValue, Convert.ToString(cboMinAirSupplyUom.SelectedValue), "bar g");
            return dValue;
        }

        /// <summary>
        /// Applies the same unit tests as SupplyInBaseUnit in reverse. The reduce-pressure choice
        /// therefore writes MOP in the unit the user sees.
        /// </summary>
        private double MopInSupplyUnit()
        {
            if (cboActTorqueUnit.Text.Trim() == "lbs-in" && cboMinAirSupplyUom.Text != "psig")
                return objUnitconversion.convertPressure(MOP_Value, "psig", Convert.ToString(cboMinAirSupplyUom.SelectedValue));
            if (cboActTorqueUnit.Text.Trim() == "Nm" && cboMinAirSupplyUom.Text != "bar[g]")
                return objUnitconversion.convertPressure(MOP_Value, "bar g", Convert.ToString(cboMinAirSupplyUom.SelectedValue));
            return MOP_Value;
        }

        /// <summary>
        /// Handles a change in cylinder count. For Scotch-yoke types it reloads sizes and torque
        /// and warns when no size is listed. Only as the outermost call does it show the MAST and
        /// manufacturing messages and rerun the pressure calculation.
        /// </summary>
        private void cboActNoOfCylinders_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The first handler to find bformdataloading false sets it and owns clearing it. A
            // nested call sees it true and records that in bformdataloading_old. It then skips the
            // owner-only steps and leaves the flag set.
            bool bformdataloading_old = false;
            if (!bformdataloading)
            {
                bformdataloading = true;

            }
            else
            {
                bformdataloading_old = true;
            }

            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
            {
                // The size combo is passed by ref, so PopActSizeScotchYoke may change its contents
                // or the reference itself.
                clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                setSYSpringReturnValue();
                clsObjectClass.objclsActuator.PopActSizeScotchYoke(ref cboActuatorSize, dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF);
                // Torque is loaded with 0 as the last argument, where the regulated-pressure path
                // passes a pressure. This path uses the SY-prefixed required torques.
                DataTable dtAvailabletorque = clsObjectClass.objclsActuator.PopAvailableTorqueScotchYoke(dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF, 0);
                AvilableTorqueScotchYoke(dtAvailabletorque);
                AvilableTorqueScotchYokeUOMChange();
                SafetyFactorScotchYoke();
                bIsUnitChanged = false;

                if (!bformdataloading_old && !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                {
                    // Runs the supply box's leave logic as if focus had left it, but not in nested
                    // calls or while saved data is loading.
                    txtAvailableAirSupply_Leave(txtAvailableAirSupply, e);
                }

                double reqTorque = 0;
                string sMsg = "Required Valve Torque";
                // The larger of dynamic torque and torque with safety factor only decides which
                // name appears in the warning text.
                if (dDynamicTorque > dTorqueWithSafetyFactor)
                {
                    reqTorque = dDynamicTorque;
                    sMsg = "Dynamic Torque";
                }
                else
                {
                    reqTorque = dTorqueWithSafetyFactor;
                    sMsg = "Required Valve Torque";
                }

                // The cast requires the parent to be an MDIMain. Any other parent type throws
                // InvalidCastException.
                MDIMain mdi = (MDIMain)ParentForm;
                // The warning needs an empty size combo with no data source. It also needs an
                // actuator type other than 101, 109 through 114 and Custom. Otherwise the actuator
                // status comes from ValidateActuator and the message is hidden.
                if (cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0 && cboActuatorType.SelectedValue != null && Convert.ToInt32(cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom && Convert.ToInt32(cboActuatorType.SelectedValue) != 112 && Convert.ToInt32(cboActuatorType.SelectedValue) != 111 && Convert.ToInt32(cboActuatorType.SelectedValue) != 110 && Convert.ToInt32(cboActuatorType.SelectedValue) != 109 && Convert.ToInt32(cboActuatorType.SelectedValue) != 113 && Convert.ToInt32(cboActuatorType.SelectedValue) != 114)
                {
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
                    lblMsgforsize.Visible = true;
                    lblMsgforsize.Text = "* The " + sMsg + " exceeds  Available " + cboActuatorType.Text + " Actuator Torque. Please consult factory";
                }
                else
                {
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, System.Convert.ToInt16(ValidateActuator()));
                    lblMsgforsize.Visible = false;
                }


            }

            // These are owner-only steps. A nested call goes straight to SetValuesToProperty and
            // leaves the flag for the outer call to clear.
            if (!bformdataloading_old)
            {
                // The MAST warning is checked only when the cylinder count differs from
                // ValveConfigStore. IsMastLessAvailable is reset after showing, so the message
                // appears once.
                if (!(melvoLin.ValveConfigStore.Instance().ActNoOfCylindersID == Convert.ToInt32(cboActNoOfCylinders.SelectedValue)))
                {
                    if (clsObjectClass.objclsActuator.IsMastLessAvailable && cboActuatorSize.DataSource == null && Convert.ToInt32(cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom)
                    {
                        frmMsgBox.Show("MAST value is less for the selected stem. Please select alternate stem material to select actuator .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                        clsObjectClass.objclsActuator.IsMastLessAvailable = false;
                        lblMsgforsize.Visible = false;
                    }
                }
                // Limited to the two Scotch-yoke types and skipped during saved-data loading.
                // Resetting the flag keeps it from showing again on the next event.
                if (clsObjectClass.objclsActuator.IsNotInManufacturing && !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                {
                    if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                    {
                        frmMsgBox.Show("Selected model is not in manufacturing range-Consult Factory .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                        clsObjectClass.objclsActuator.IsNotInManufacturing = false;
                    }
                }
                // finally clears bformdataloading even if the calculation throws, so later events
                // are not mistaken for nested calls.
                try
                {
                    CalculateSYActPressure();
                }
                finally
                {
                    bformdataloading = false;
                }
            }
            // Runs on every call, nested or not, after the owner has cleared the flag.
            SetValuesToProperty();
        }

        /// <summary>
        /// Handles a yoke-type change with the same guard and sizing steps as the cylinders
        /// handler. It first recomputes the required torques and toggles bMopSubmit around the
        /// supply handlers. Pressure is recalculated only for Scotch-yoke types outside saved-data
        /// loading.
        /// </summary>
        private void cboActYokeType_SelectedIndexChanged(object sender, EventArgs e)
        {

            bool bformdataloading_old = false;
            if (!bformdataloading)
            {
                bformdataloading = true;

            }
            else
            {
                bformdataloading_old = true;
            }



            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
            {
                // Required torques and their unit conversion are refreshed before sizing and the
                // torque lookup below.
                RequiredTorqueWithSafetyFactorScotchYoke();
                RequiredTorqueWithSafetyFactorScotchYokeUOMChange();
                clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                // bMopSubmit is a static flag on clmelvoLinVeriables and is held false while sizes
                // and torque reload.
                melvoLin.clmelvoLinVeriables.bMopSubmit = false;
                setSYSpringReturnValue();
                clsObjectClass.objclsActuator.PopActSizeScotchYoke(ref cboActuatorSize, dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF);
                DataTable dtAvailabletorque = clsObjectClass.objclsActuator.PopAvailableTorqueScotchYoke(dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF, 0);
                AvilableTorqueScotchYoke(dtAvailabletorque);
                AvilableTorqueScotchYokeUOMChange();
                SafetyFactorScotchYoke();
                bIsUnitChanged = false;


                // The owner sets bMopSubmit true so the supply handlers called next see it; nested
                // calls keep it false.
                if (!bformdataloading_old)
                {
                    melvoLin.clmelvoLinVeriables.bMopSubmit = true;
                }
                else
                {
                    melvoLin.clmelvoLinVeriables.bMopSubmit = false;
                }

                if (!bformdataloading_old && !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                {
                   
                        txtAvailableAirSupply_Leave(txtAvailableAirSupply, e);
                        // Both supply handlers run while bMopSubmit is true. It is cleared right
                        // after, so later events start with it false.
                        txtAvailableAirSupply_TextChanged(txtAvailableAirSupply, e);
                        melvoLin.clmelvoLinVeriables.bMopSubmit = false;

                        try
                        {
                            // Unlike the cylinders handler, the pressure calculation here runs
                            // only for Scotch-yoke types and not during saved-data loading.
                            CalculateSYActPressure();
                        }
                        catch
                        {
                            // The flag is cleared before rethrowing, because the reset in the
                            // owner block below is skipped on an exception.
                            bformdataloading = false;
                            throw;
                        }
                  
                }

                double reqTorque = 0;
                string sMsg = "Required Valve Torque";
                if (dDynamicTorque > dTorqueWithSafetyFactor)
                {
                    reqTorque = dDynamicTorque;
                    sMsg = "Dynamic Torque";
                }
                else
                {
                    reqTorque = dTorqueWithSafetyFactor;
                    sMsg = "Required Valve Torque";
                }

                MDIMain mdi = (MDIMain)ParentForm;
                if (cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0 && cboActuatorType.SelectedValue != null && Convert.ToInt32(cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom && Convert.ToInt32(cboActuatorType.SelectedValue) != 112 && Convert.ToInt32(cboActuatorType.SelectedValue) != 111 && Convert.ToInt32(cboActuatorType.SelectedValue) != 110 && Convert.ToInt32(cboActuatorType.SelectedValue) != 109 && Convert.ToInt32(cboActuatorType.SelectedValue) != 113 && Convert.ToInt32(cboActuatorType.SelectedValue) != 114)
                {
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
                    lblMsgforsize.Visible = true;
                    lblMsgforsize.Text = "* The " + sMsg + " exceeds  Available " + cboActuatorType.Text + " Actuator Torque. Please consult factory";
                }
                else
                {
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, System.Convert.ToInt16(ValidateActuator()));
                    lblMsgforsize.Visible = false;
                }


            }





            // As owner, clears the guard flag before the messages. Unlike the cylinders handler,
            // the MAST check does not depend on a changed cylinder count and does not exclude
            // Custom.
            if (!bformdataloading_old)
            {
                bformdataloading = false;
                if (clsObjectClass.objclsActuator.IsMastLessAvailable && cboActuatorSize.DataSource == null && Convert.ToInt32(cboActuatorType.SelectedValue) != 101)
                {
                    frmMsgBox.Show("MAST value is less for the selected stem. Please select alternate stem material to select actuator .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                    clsObjectClass.objclsActuator.IsMastLessAvailable = false;
                    lblMsgforsize.Visible = false;
                }
                if (clsObjectClass.objclsActuator.IsNotInManufacturing && !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                {
                    if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                    {
                        frmMsgBox.Show("Selected model is not in manufacturing range-Consult Factory .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                        clsObjectClass.objclsActuator.IsNotInManufacturing = false;
                    }
                }
            }

            // Runs on every call, including nested ones and non-Scotch-yoke types.
            SetValuesToProperty();

        }
    }
}
