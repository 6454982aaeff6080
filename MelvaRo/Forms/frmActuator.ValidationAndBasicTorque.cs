/*
 * Decides, for the actuator form, whether the valve sizing inputs have moved since the actuator
 * was last set up. It also reports two string flags about the current actuator, keeps the minimum
 * and maximum air supply fields in order, finds a combo row by value and looks up a basic torque
 * figure. Nearly everything reads the shared ValveConfigStore.Instance() singleton, where current
 * fields sit beside Prev counterparts, together with this form's text boxes and combos. The torque
 * path dispatches on ValveSeriesID to a series-specific lookup, or else uses a generic table
 * chosen by application class, pressure rating and bucketed shut-off pressure, after resolving the
 * size ID to ValveSizein. Where a method has a try block, an exception is shown in frmMsgBox and
 * the method returns its default or partial value.
 */
using System;
using System.Data;
using System.Web;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using C1.Win.C1TrueDBGrid;
using SSizing;
using MelvaRo.Classes;
using melvoLin;
using System.Linq;

namespace MelvaRo.Forms
{
    public partial class frmActuator : Form
    {
        #region "Functions"

        /// <summary>
        /// Returns true at the first current/previous pair in ValveConfigStore that differs,
        /// checked in a fixed order: service, one brand's fields, shut-off pressure and its text,
        /// valve size, a second brand's series-dependent fields, then the calculate flags and
        /// pressure unit. Because it stops at the first difference, the shut-off pressure side
        /// effect is reached only when no earlier check has fired. An exception in any check is
        /// shown and reported as no change (false).
        /// </summary>
        public bool IsSizingChanged()
        {

            try
            {
                // A service change counts for every brand and is tested before anything else.
                if (ValveConfigStore.Instance().ServiceID != ValveConfigStore.Instance().PrevServiceID)
                {
                    return true;
                }
                // For this brand each of the following fields counts as a change, while rating is
                // compared only when ValveSeriesID is 110.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Cameron))
                {
                    if (ValveConfigStore.Instance().PortTypeID != ValveConfigStore.Instance().PrevPortTypeID)
                    {
                        return true;
                    }
                    if (ValveConfigStore.Instance().SeatMaterialID != ValveConfigStore.Instance().PrevSeatMaterialID)
                    {
                        return true;
                    }
                    if (ValveConfigStore.Instance().McuID != ValveConfigStore.Instance().PrevMCU)
                    {
                        return true;
                    }
                    // The previous stem packing value goes through Convert.ToInt32 before the
                    // comparison; a value that cannot convert throws into the catch, so the method
                    // then reports false.
                    if (ValveConfigStore.Instance().SteamPackingID != Convert.ToInt32(ValveConfigStore.Instance().PrevSteamPackingID))
                    {
                        return true;
                    }
                    if (ValveConfigStore.Instance().StemPostID != ValveConfigStore.Instance().PrevStemPostID)
                    {
                        return true;
                    }
                    if (ValveConfigStore.Instance().ValveSeriesID == 110 && ValveConfigStore.Instance().RatingID != ValveConfigStore.Instance().PrevRatingID)
                    {
                        return true;
                    }
                }

                // This is the only check that writes the global bIsActShuttOffPressChanged, and it
                // does so only when the service check and the brand block above have not already
                // returned true.
                if (ValveConfigStore.Instance().ShutoffPressure != ValveConfigStore.Instance().PrevShutoffPressure)
                {
                    melvoLin.clmelvoLinVeriables.bIsActShuttOffPressChanged = true;
                    return true;
                }
                // Compares raw text from the sizing-selection form's shut-off box with this form's
                // box, so the same number written differently, e.g. "100" and "100.0", counts as a
                // change.
                if (clsObjectClass.objfrmSizingSelection.txtShutOffPress.Text != txtShutOfPressure.Text)
                {
                    return true;
                }
                if (ValveConfigStore.Instance().ValveSize != ValveConfigStore.Instance().PrevValveSizeID)
                {
                    return true;
                }
                // For this brand, which pairs matter depends on ValveSeriesID, and each check has
                // its own series list, so a field change for a series missing from that list is
                // ignored here.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Axseal))
                {
                    // Flow direction counts only for these series; series 230 and 248 get their
                    // own flow-direction check further down.
                    if (ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 223 || ValveConfigStore.Instance().ValveSeriesID == 224 || ValveConfigStore.Instance().ValveSeriesID == 225 || ValveConfigStore.Instance().ValveSeriesID == 226 || ValveConfigStore.Instance().ValveSeriesID == 231 || ValveConfigStore.Instance().ValveSeriesID == 229 || ValveConfigStore.Instance().ValveSeriesID == 232 || ValveConfigStore.Instance().ValveSeriesID == 233 || ValveConfigStore.Instance().ValveSeriesID == 234)
                    {
                        if (ValveConfigStore.Instance().PrevFlowDirectionID != ValveConfigStore.Instance().FlowDirectionID)
                        {
                            return true;
                        }
                    }
                    // Stem material counts only for this list, which includes 201, 202, 210, 211,
                    // 249 and 250 but not 232 to 234 from the flow-direction list.
                    if (Convert.ToInt32(ValveConfigStore.Instance().PrevStemMaterialID) != ValveConfigStore.Instance().StemMaterialID)
                    {
                        if (ValveConfigStore.Instance().ValveSeriesID == 201 || ValveConfigStore.Instance().ValveSeriesID == 202 || ValveConfigStore.Instance().ValveSeriesID == 210 || ValveConfigStore.Instance().ValveSeriesID == 211 || ValveConfigStore.Instance().ValveSeriesID == 249 || ValveConfigStore.Instance().ValveSeriesID == 250 || ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 223 || ValveConfigStore.Instance().ValveSeriesID == 224 || ValveConfigStore.Instance().ValveSeriesID == 225 || ValveConfigStore.Instance().ValveSeriesID == 226 || ValveConfigStore.Instance().ValveSeriesID == 229 || ValveConfigStore.Instance().ValveSeriesID == 231)
                        {
                            return true;
                        }
                    }
                    if (ValveConfigStore.Instance().PrevRatingID != ValveConfigStore.Instance().RatingID)
                    {
                        if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                        {
                            return true;
                        }
                    }
                    // Fire-safe changes count for every series of this brand.
                    if (ValveConfigStore.Instance().PrevFireSafeID != ValveConfigStore.Instance().FireSafeValveID)
                    {
                        return true;
                    }
                    if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                    {
                        if (ValveConfigStore.Instance().PrevFlowDirectionID != ValveConfigStore.Instance().FlowDirectionID)
                        {
                            return true;
                        }
                    }

                    // PressRatingID, a field separate from the RatingID compared above, counts
                    // only for these series.
                    if (ValveConfigStore.Instance().ValveSeriesID == 203 || ValveConfigStore.Instance().ValveSeriesID == 204 || ValveConfigStore.Instance().ValveSeriesID == 210 || ValveConfigStore.Instance().ValveSeriesID == 211 || ValveConfigStore.Instance().ValveSeriesID == 249 || ValveConfigStore.Instance().ValveSeriesID == 250 || ValveConfigStore.Instance().ValveSeriesID == 216)
                    {
                        if (ValveConfigStore.Instance().PrevPressureRatingID != ValveConfigStore.Instance().PressRatingID)
                        {
                            return true;
                        }
                    }


                    // Seat type counts only for these series.
                    if (ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 240 || ValveConfigStore.Instance().ValveSeriesID == 241 || ValveConfigStore.Instance().ValveSeriesID == 242 || ValveConfigStore.Instance().ValveSeriesID == 243 || ValveConfigStore.Instance().ValveSeriesID == 244 || ValveConfigStore.Instance().ValveSeriesID == 245 || ValveConfigStore.Instance().ValveSeriesID == 246 || ValveConfigStore.Instance().ValveSeriesID == 247 || ValveConfigStore.Instance().ValveSeriesID == 223 || ValveConfigStore.Instance().ValveSeriesID == 224 || ValveConfigStore.Instance().ValveSeriesID == 225 || ValveConfigStore.Instance().ValveSeriesID == 226 || ValveConfigStore.Instance().ValveSeriesID == 229 || ValveConfigStore.Instance().ValveSeriesID == 231)
                    {
                        if (ValveConfigStore.Instance().PrevSeatTypeID != ValveConfigStore.Instance().SeatTypeID)
                        {
                            return true;
                        }
                    }

                }

                // A switch in whether a calculation is wanted counts as a change by itself.
                if (bIsPrevCalculated != ValveConfigStore.Instance().IsCalculate)
                {
                    return true;
                }
                // When both current and previous calculate flags are set, bIscalculatedhit alone
                // decides, so the sizing is treated as changed even if no field differs.
                if (ValveConfigStore.Instance().IsCalculate && bIsPrevCalculated && bIscalculatedhit)
                {
                    return true;
                }
                // The sizing form's stroldPressureInletForActuator is compared as a string with
                // pressureUOM, so a unit switch alone counts as a change.
                if (clsObjectClass.objfrmSizingSelection.stroldPressureInletForActuator != ValveConfigStore.Instance().pressureUOM)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuator : IsSizingChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return false;
        }

        /// <summary>
        /// Returns "0" only when ValveConfigStore has a non-empty ActValveThrust, a non-zero
        /// ActTypeID, and either the sizing selection form is not calculating or TrimTypeID is 104.
        /// Any other state gives "1", e.g. thrust "1200", type 3, calculating true and trim 101
        /// gives "1".
        /// </summary>
        public string InValidateActuator()
        {
            // A null thrust passes the empty-string test but fails the null test, so it also
            // yields "1".
            if (ValveConfigStore.Instance().ActValveThrust != string.Empty && ValveConfigStore.Instance().ActValveThrust != null && ValveConfigStore.Instance().ActTypeID != 0 && (clsObjectClass.objfrmSizingSelection.bIsCalculating == false || ValveConfigStore.Instance().TrimTypeID == 104))
            {
                return "0";
            }
            else
            {
                return "1";
            }
        }

        /// <summary>
        /// Returns "1" for a non-Custom actuator type whose ActSupplyVoltage is not 100, and "2"
        /// otherwise: a Custom type gives "2" whatever the voltage, and any type at voltage 100
        /// gives "2".
        /// </summary>
        public string ValidateActuator()
        {
            if (ValveConfigStore.Instance().ActTypeID != (int)clsActuator.e_ActType.Custom && ValveConfigStore.Instance().ActSupplyVoltage != 100)
            {
                return "1";
            }
            else
            {
                return "2";
            }
        }

        public void CompareAvailMinAirToMaxAirSupply()
        {
            try
            {
                // The explicit cast throws if the parent form is not an MDIMain, which ends the
                // method through the catch before any check.
                MDIMain objMainForm = (MDIMain)this.ParentForm;

                // Convert.ToInt32 turns a null SelectedValue into 0, so the conversion on the left
                // does not throw before the null test on the right runs.
                if (Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom && cboActuatorType.SelectedValue != null)
                {
                    // Empty fields count as 0: minimum "90" with maximum "80" trips the reset,
                    // while minimum "" with maximum "80" does not.
                    if (Convert.ToDouble(txtAvailableAirSupply.Text == "" ? "0" : txtAvailableAirSupply.Text) > Convert.ToDouble(txtMaxAirSupply.Text == "" ? "0" : txtMaxAirSupply.Text))
                    {


                        frmMsgBox.Show("Min. Available Air supply cannot be greater than Max. Available Air Supply", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);



                        // For a unit other than psig, with both fields filled, the defaults are
                        // converted from psig through bar absolute into the selected unit and
                        // rounded to three decimals.
                        if (cboMinAirSupplyUom.Text != "psig" && txtAvailableAirSupply.Text != string.Empty && txtMaxAirSupply.Text != string.Empty)
                        {
                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                            {
                                // In this branch only a field that contains at least one digit is
                                // overwritten.
                                if (Regex.IsMatch(txtMaxAirSupply.Text, "[0-9]"))
                                {
                                    txtMaxAirSupply.Text = Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(150, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
                                }
                            }
                            else
                            {
                                if (Regex.IsMatch(txtMaxAirSupply.Text, "[0-9]"))
                                {
                                    txtMaxAirSupply.Text = Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(120, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
                                }
                            }
                            if (Regex.IsMatch(txtAvailableAirSupply.Text, "[0-9]"))
                            {
                                txtAvailableAirSupply.Text = Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(80, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
                            }

                            txtAvailableAirSupply.Focus();



                        }
                        else
                        {
                            // In psig, or when either field is empty, the defaults are written as
                            // plain psig numbers with no conversion.
                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                            {
                                txtMaxAirSupply.Text = "150";
                            }
                            else
                            {
                                txtMaxAirSupply.Text = "120";
                            }
                            txtAvailableAirSupply.Text = "80";
                            // Focus goes back to the minimum field so the user can correct it.
                            txtAvailableAirSupply.Focus();
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuator : CompareAvailMinAirToMaxAirSupply -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }

        /// <summary>
        /// Returns the row index, in the combo's bound DataView, of the first row whose second
        /// column (index 1) equals varValue as a string. With no match it returns 0 if there are
        /// rows, and -1 when the combo has no data source or no items. E.g. column values "5", "7",
        /// "9": "7" gives 1 and "8" gives 0. When blnItemData is false nothing is compared, so any
        /// non-empty list gives 0.
        /// </summary>
        public int FindInCombo1(ComboBox cboCombo, string varValue, bool blnItemData)
        {
            int lngIdx = -1;
            int lngMax = 0;
            int lngCtr = 0;
            DataTable objdatatableforcmb = new DataTable();
            DataView objListSource = new DataView();

            objdatatableforcmb = null;
            if (cboCombo.DataSource != null & cboCombo.Items.Count != 0)
            {
                // The data source must be a DataView, and this cast sits outside the try, so any
                // other type throws to the caller. ToTable copies the rows in view order, so row
                // indexes match the combo's item order.
                objListSource = (DataView)cboCombo.DataSource;
                objdatatableforcmb = objListSource.ToTable();
                // InFindInCombo stays set for the duration of the search and is cleared on both
                // return paths.
                InFindInCombo = true;
                try
                {
                    lngMax = objdatatableforcmb.Rows.Count - 1;
                    for (lngCtr = 0; lngCtr <= lngMax; lngCtr++)
                    {
                        if (objdatatableforcmb.Columns.Count > 0)
                        {
                            if ((blnItemData == true))
                            {
                                if (Convert.ToString(objdatatableforcmb.Rows[lngCtr][1]) == varValue)
                                {
                                    lngIdx = lngCtr;
                                    break;
                                }
                            }

                        }
                    }
                    if ((lngIdx == -1))
                    {
                        if (objdatatableforcmb.Rows.Count > 0)
                            lngIdx = 0;
                    }


                    InFindInCombo = false;
                    return lngIdx;
                }
                catch (Exception ex)
                {
                    // After an error the message is shown and execution falls through to clear the
                    // flag and return whatever index was reached, or -1 if none.
                    frmMsgBox.Show(ex.Message + " FrmActuator:FindInCombo1", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                }



            }
            else
            {
                lngIdx = -1;
            }
            InFindInCombo = false;
            return lngIdx;
        }

        /// <summary>
        /// Computes the basic torque for the current valve. Series 208, 221 and 222 get 0, and the
        /// other listed series return the value from their own lookup directly. Every remaining
        /// series uses the generic class and pressure table below. An exception is shown and leaves
        /// whatever value was set before it, normally 0.
        /// </summary>
        public double CalcBasicTorue()
        {
            double dblReturnVal = 0;

            try
            {
                // This conversion runs before the series dispatch, so a non-numeric class value
                // throws and ends the method with 0 even for series that have their own lookup. A
                // null selection becomes "0" and falls back to class A.
                int iActBCharOfAppID = Convert.ToInt32(cboActBCharOfApp.SelectedValue == null ? "0" : cboActBCharOfApp.SelectedValue);
                string strActBEntry = "";
                int iPressureRatingID = 0;
                int pressureShut = 0;
                string strActBPressure = "";



                if (ValveConfigStore.Instance().ValveSeriesID == 222 || ValveConfigStore.Instance().ValveSeriesID == 221 ||
                    ValveConfigStore.Instance().ValveSeriesID == 208)
                {
                    return 0;
                }

                if (ValveConfigStore.Instance().ValveSeriesID == 248 || ValveConfigStore.Instance().ValveSeriesID == 230)
                {
                    // For series 230 and 248 a zero from the first lookup is taken as no result,
                    // and the second lookup's value is returned even if it is also 0.
                    dblReturnVal = GetBasicTorqueFor_Trilok();
                    if (dblReturnVal == 0)
                    {
                        dblReturnVal = GetBasicTorqueFor_CustomTrilok();
                        return dblReturnVal;
                    }
                    return dblReturnVal;
                }
                else if (ValveConfigStore.Instance().ValveSeriesID == 227 || ValveConfigStore.Instance().ValveSeriesID == 219)
                {
                    dblReturnVal = GetBasicTorqueForS31H_39L();
                    return dblReturnVal;

                }

                else if (ValveConfigStore.Instance().ValveSeriesID == 212 || ValveConfigStore.Instance().ValveSeriesID == 206 || ValveConfigStore.Instance().ValveSeriesID == 207)
                {
                    dblReturnVal = GetBasicTorqueForS32_35();
                    return dblReturnVal;


                }
                else if (ValveConfigStore.Instance().ValveSeriesID == 215 || ValveConfigStore.Instance().ValveSeriesID == 205)
                {
                    dblReturnVal = GetBasicTorqueForS33_36();
                    return dblReturnVal;

                }
                else if (ValveConfigStore.Instance().ValveSeriesID == 201 || ValveConfigStore.Instance().ValveSeriesID == 202)
                {
                    dblReturnVal = GetBasicTorqueForS22_23();
                    return dblReturnVal;

                }
                else if (ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 218 ||
                    ValveConfigStore.Instance().ValveSeriesID == 231 || ValveConfigStore.Instance().ValveSeriesID == 232
                    || ValveConfigStore.Instance().ValveSeriesID == 233 || ValveConfigStore.Instance().ValveSeriesID == 234)
                {

                    // ValveSize holds an ID. ID 137 returns 0 for series 209, 218 and 231, while
                    // series 232 to 234 still go on to the lookup with that ID.
                    string strsize = ValveConfigStore.Instance().ValveSize.ToString();

                    if (strsize == "137" && (ValveConfigStore.Instance().ValveSeriesID == 218 || ValveConfigStore.Instance().ValveSeriesID == 209 || ValveConfigStore.Instance().ValveSeriesID == 231))
                    {
                        return 0;
                    }


                    dblReturnVal = GetBasicTorqueForS40_41();
                    return dblReturnVal;

                }
                else if (ValveConfigStore.Instance().ValveSeriesID == 240 || ValveConfigStore.Instance().ValveSeriesID == 241
                    || ValveConfigStore.Instance().ValveSeriesID == 242 || ValveConfigStore.Instance().ValveSeriesID == 243)
                {
                    dblReturnVal = GetBasicTorqueFor4D4E4F4G(ValveConfigStore.Instance().ValveSeriesID, ValveConfigStore.Instance().FlowDirectionID, ValveConfigStore.Instance().ValveSize, ValveConfigStore.Instance().RatingID);
                    return dblReturnVal;

                }
                else if (ValveConfigStore.Instance().ValveSeriesID == 244 || ValveConfigStore.Instance().ValveSeriesID == 245
                    || ValveConfigStore.Instance().ValveSeriesID == 246 || ValveConfigStore.Instance().ValveSeriesID == 247)
                {
                    dblReturnVal = GetBasicTorqueFor4H4J4K4L(ValveConfigStore.Instance().ValveSeriesID, ValveConfigStore.Instance().FlowDirectionID, ValveConfigStore.Instance().ValveSize, ValveConfigStore.Instance().RatingID);
                    return dblReturnVal;

                }
                else if (ValveConfigStore.Instance().ValveSeriesID == 223 || ValveConfigStore.Instance().ValveSeriesID == 224 || ValveConfigStore.Instance().ValveSeriesID == 229)
                {
                    dblReturnVal = GetBasicTorqueForS42_43();
                    return dblReturnVal;

                }
                else if (ValveConfigStore.Instance().ValveSeriesID == 225 || ValveConfigStore.Instance().ValveSeriesID == 226)
                {
                    dblReturnVal = GetBasicTorqueForS44_45();
                    return dblReturnVal;

                }
                // The application class ID selects the table: 101 gives ActBClassA, 102 gives
                // ActBClassB, 103 gives ActBClassC, and anything else gives class A.
                switch (iActBCharOfAppID)
                {
                    case 101:
                        strActBEntry = "ActBClassA";
                        break;
                    case 102:
                        strActBEntry = "ActBClassB";
                        break;
                    case 103:
                        strActBEntry = "ActBClassC";
                        break;
                    default:
                        strActBEntry = "ActBClassA";
                        break;
                }


                // PressRatingID 102 picks the "Red" column family; 101 and every other value pick
                // "Full".
                iPressureRatingID = ValveConfigStore.Instance().PressRatingID;
                switch (iPressureRatingID)
                {
                    case 101:
                        strActBPressure = "Full";
                        break;
                    case 102:
                        strActBPressure = "Red";
                        break;
                    default:
                        strActBPressure = "Full";
                        break;
                }



                // Shut-off pressure comes from this form's text box in its chosen unit. An empty
                // box counts as 0, and non-numeric text throws into the catch.
                double dblexistingPress = 0;
                if (txtShutOfPressure.Text != "") dblexistingPress = Convert.ToDouble(txtShutOfPressure.Text);
                if (Convert.ToString(cboActShutOfPressureUnit.SelectedValue) != "psig")
                {
                    // Non-psig values are converted to bar absolute and then to psig, rounded to
                    // two decimals and then to an integer. Convert.ToInt32 rounds halves to even,
                    // so 50.5 psig becomes 50 and 51.5 becomes 52.
                    pressureShut = Convert.ToInt32(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(dblexistingPress, Convert.ToString(cboActShutOfPressureUnit.SelectedValue)), "psig"), 2));
                }
                else
                {
                    pressureShut = Convert.ToInt32(dblexistingPress);
                }



                // The integer pressure is bucketed upward: 1–50 gives 50, 51–100 gives 100,
                // 101–150 gives 150, above 150 gives 175, and zero or negative gives 0.
                if (pressureShut > 0)
                {
                    if (pressureShut > 0 && pressureShut <= 50)
                    {
                        pressureShut = 50;
                    }
                    else if (pressureShut > 50 && pressureShut <= 100)
                    {
                        pressureShut = 100;
                    }
                    else if (pressureShut > 100 && pressureShut <= 150)
                    {
                        pressureShut = 150;
                    }
                    else if (pressureShut > 150)
                    {
                        pressureShut = 175;
                    }
                }
                else
                {
                    pressureShut = 0;
                }

                // The column name is prefix plus bucket, e.g. rating 102 with 72 psig gives
                // "Red100", and zero pressure gives "Full0" or "Red0".
                strActBPressure = strActBPressure + pressureShut.ToString();

                // The torque tables are keyed by the ValveSizein value rather than the ID, so the
                // ID is resolved first. With no matching size row the result stays 0.
                string strValveSize = "SELECT ValveSizein from ValveSize_Ref where ValveSizeID = " + ValveConfigStore.Instance().ValveSize.ToString();
                DataTable dtValveSize = clsObjectClass.objclsCommon.FillDataTable(strValveSize, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                if (dtValveSize.Rows.Count > 0)
                {
                    string valSize = dtValveSize.Rows[0]["ValveSizein"].ToString();
                    // E.g. class 103, column "Red100" and size text s give SELECT [Red100] FROM
                    // ActBClassC WHERE ValveSize = s, with the size placed unquoted.
                    string strCharacter = "SELECT [" + strActBPressure + "] FROM " + strActBEntry + " WHERE  ValveSize = " + valSize;

                    DataTable dtCharacter = clsObjectClass.objclsCommon.FillDataTable(strCharacter, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    if (dtCharacter.Rows.Count > 0)
                    {
                        dblReturnVal = Convert.ToDouble(dtCharacter.Rows[0][strActBPressure]);
                    }
                }




            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuatorCalrivan : CalcBasicTorue -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dblReturnVal;
        }

        /// <summary>
        /// Returns the basic torque for series 206, 207 and 212. It converts the shut-off pressure
        /// to psig, picks column "0", "25", "50" or "75" from it, and reads that column of
        /// ActBS32_35 for the valve's ValveSizein. The result is 0 when the size or torque row is
        /// missing, or on error.
        /// </summary>
        public double GetBasicTorqueForS32_35()
        {
            double dblShutOffPress = 0;
            string pressCol = "0";
            double dblReturnVal = 0;
            try
            {
                // An empty box or the exact text "0" skips conversion and leaves 0 psig, while
                // "0.0" is converted.
                if (txtShutOfPressure.Text != string.Empty && txtShutOfPressure.Text != "0")
                {
                    dblShutOffPress = Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtShutOfPressure.Text == "" ? "0" : txtShutOfPressure.Text), Convert.ToString(cboActShutOfPressureUnit.SelectedValue)), "psig"), 2);
                }


                // Pressures above 0 up to 25 psig give "25", up to 50 give "50", and anything
                // above 50 gives "75"; e.g. 30 psig gives "50". Vacuum down to -14.695 psig,
                // exactly 0 and anything lower all keep the initial "0".
                if (dblShutOffPress > -14.695 && dblShutOffPress < 0)
                {
                    pressCol = "0";
                }
                else if (dblShutOffPress > 0 && dblShutOffPress <= 25)
                {
                    pressCol = "25";
                }
                else if (dblShutOffPress > 25 && dblShutOffPress <= 50)
                {
                    pressCol = "50";
                }
                else if (dblShutOffPress > 50 && dblShutOffPress <= 75)
                {
                    pressCol = "75";
                }
                else if (dblShutOffPress >= 75)
                {
                    pressCol = "75";
                }


                string strValveSize = "SELECT ValveSizein from ValveSize_Ref where ValveSizeID = " + ValveConfigStore.Instance().ValveSize.ToString();
                DataTable dtValveSize = clsObjectClass.objclsCommon.FillDataTable(strValveSize, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                if (dtValveSize.Rows.Count > 0)
                {
                    string valSize = dtValveSize.Rows[0]["ValveSizein"].ToString();
                    string strCharacter = "SELECT [" + pressCol + "] FROM ActBS32_35 WHERE  ValveSize = " + valSize;

                    DataTable dtCharacter = clsObjectClass.objclsCommon.FillDataTable(strCharacter, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    if (dtCharacter.Rows.Count > 0)
                    {
                        dblReturnVal = Convert.ToDouble(dtCharacter.Rows[0][pressCol]);
                    }
                }


            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuatorCalrivan : GetBasicTorqueForS32_35 -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dblReturnVal;
        }

        /// <summary>
        /// Returns the basic torque for series 205 and 215, following the same flow as the series
        /// 206/207/212 lookup but against ActBS33_36 with columns "0", "50", "100" and "150".
        /// </summary>
        public double GetBasicTorqueForS33_36()
        {
            double dblShutOffPress = 0;
            string pressCol = "0";
            double dblReturnVal = 0;
            try
            {
                if (txtShutOfPressure.Text != string.Empty && txtShutOfPressure.Text != "0")
                {
                    dblShutOffPress = Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtShutOfPressure.Text == string.Empty ? "0" : txtShutOfPressure.Text), Convert.ToString(cboActShutOfPressureUnit.SelectedValue)), "psig"), 2);
                }


                // Because the branches are tested in order, the effective ranges are (0,50] for
                // "50", (50,100] for "100" and above 100 for "150"; e.g. 120 psig gives "150".
                // Zero and values at or below -14.695 keep "0".
                if (dblShutOffPress > -14.695 && dblShutOffPress < 0)
                {
                    pressCol = "0";
                }
                else if (dblShutOffPress > 0 && dblShutOffPress <= 50)
                {
                    pressCol = "50";
                }
                else if (dblShutOffPress > 25 && dblShutOffPress <= 100)
                {
                    pressCol = "100";
                }
                else if (dblShutOffPress > 50 && dblShutOffPress <= 150)
                {
                    pressCol = "150";
                }
                else if (dblShutOffPress > 150)
                {
                    pressCol = "150";
                }



                string strValveSize = "SELECT ValveSizein from ValveSize_Ref where ValveSizeID = " + ValveConfigStore.Instance().ValveSize.ToString();
                DataTable dtValveSize = clsObjectClass.objclsCommon.FillDataTable(strValveSize, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                if (dtValveSize.Rows.Count > 0)
                {
                    string valSize = dtValveSize.Rows[0]["ValveSizein"].ToString();
                    string strCharacter = "SELECT [" + pressCol + "] FROM ActBS33_36 WHERE  ValveSize = " + valSize;

                    DataTable dtCharacter = clsObjectClass.objclsCommon.FillDataTable(strCharacter, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    if (dtCharacter.Rows.Count > 0)
                    {
                        dblReturnVal = Convert.ToDouble(dtCharacter.Rows[0][pressCol]);
                    }
                }


            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuatorCalrivan : GetBasicTorqueForS33_36 -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dblReturnVal;
        }


        /// <summary>
        /// Returns the basic torque for series 201 and 202. It depends only on valve size and reads
        /// the single Torque column of ActBS22_23 for the ValveSizein of the current ValveSize ID.
        /// The result is 0 when either row is missing, or on error.
        /// </summary>
        public double GetBasicTorqueForS22_23()
        {
            double dblReturnVal = 0;

            try
            {

                string strValveSize = "SELECT ValveSizein from ValveSize_Ref where ValveSizeID = " + ValveConfigStore.Instance().ValveSize.ToString();
                DataTable dtValveSize = clsObjectClass.objclsCommon.FillDataTable(strValveSize, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                if (dtValveSize.Rows.Count > 0)
                {
                    string valSize = dtValveSize.Rows[0]["ValveSizein"].ToString();
                    string strCharacter = "SELECT [Torque] FROM ActBS22_23 WHERE  ValveSize = " + valSize;

                    DataTable dtCharacter = clsObjectClass.objclsCommon.FillDataTable(strCharacter, clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                    if (dtCharacter.Rows.Count > 0)
                    {
                        dblReturnVal = Convert.ToDouble(dtCharacter.Rows[0]["Torque"]);
                    }
                }

            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuatorCalrivan : GetBasicTorqueForS22_23 -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dblReturnVal;
        }

        #endregion


    }


}
