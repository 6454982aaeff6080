/*
 * Event handlers for the sizing selection form that react to edits of the design temperatures, the
 * design pressure, the custom attribute text boxes, the MCU combo, the tag, the five outlet
 * pressures and the fluid type. Most handlers share the bIsProcessing guard: a handler that finds
 * it clear takes it and releases it at the end, while a handler raised from inside another one
 * finds it set and leaves it alone. Entered values go into form fields (temperatures in °F,
 * pressures in psi) and into the shared ValveConfigStore instance. A value that differs from the
 * stored one triggers SetValveConfigStore, PopulateValuesOnTempChange and material repopulation.
 * While isFromTemperaturePressure is set, the custom text handlers do not copy their text into the
 * store, and while G_IsSavedDataLoading is true, change detection is skipped.
 */
using System.Windows.Forms;
using System;
using System.Text.RegularExpressions;
using melvoLin;
using System.Drawing;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using MelvaRo.Classes;
using SSizing;
namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        /// <summary>
        /// Sets IstxtTempPressLeave for the duration of this handler and clears it on the last
        /// line, so it reads true only while the max temperature is being processed.
        /// </summary>
        private void txtMaxDesignTemperature_Leave(object sender, EventArgs e)
        {
            IstxtTempPressLeave = true;
            // flag is true when an outer handler already holds bIsProcessing; in that case this
            // handler leaves the guard set on exit so the outer handler still owns it.
            bool flag = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }
            else { flag = true; }
            clsObjectClass.objclsCommon.setDecimalText(txtMaxDesignTemperature);
            if (txtMaxDesignTemperature.Text == "") txtMaxDesignTemperature.Text = "0";
            if (txtMinDesignTemperature.Text == "") txtMinDesignTemperature.Text = "0";

            // Max may not drop below min, and the min text is copied as is, so both boxes stay in
            // the same unit. For example, min "50" and max "20" leave max as "50"; an equal value
            // is simply rewritten.
            if (Convert.ToDouble(txtMaxDesignTemperature.Text) <= Convert.ToDouble(txtMinDesignTemperature.Text))
            {
                txtMaxDesignTemperature.Text = txtMinDesignTemperature.Text;
            }
            
            // Zero or a lone "-" gives 0 °F directly. Any other value is parsed and converted from
            // the unit selected in cboDesignTempUom, and a zero value skips the conversion so it
            // stays 0.
            if (txtMaxDesignTemperature.Text == "" || txtMaxDesignTemperature.Text == "-" || Convert.ToDouble(txtMaxDesignTemperature.Text.Trim() == "" ? "0" : txtMaxDesignTemperature.Text.Trim()) == 0)
                dMAXTemperatureInF = 0;
            else if (txtMaxDesignTemperature.Text != "" && txtMaxDesignTemperature.Text != "." && txtMaxDesignTemperature.Text != "-" && Convert.ToDouble(txtMaxDesignTemperature.Text) != 0)
            {
                clsUnitsConversion objConvUnits = new clsUnitsConversion();
                if (double.TryParse(txtMaxDesignTemperature.Text, out dMAXTemperatureInF))  dMAXTemperatureInF = Convert.ToDouble(txtMaxDesignTemperature.Text);

                if (cboDesignTempUom.SelectedValue != null)
                    if (dMAXTemperatureInF != 0)
                        dMAXTemperatureInF = objConvUnits.ConvertTemperatureToDegF(dMAXTemperatureInF, cboDesignTempUom.SelectedValue.ToString());
                objConvUnits = null;
            }
            // Rounds the °F value to two decimals, for example 212.456 becomes 212.46.
            dMAXTemperatureInF = Math.Round(dMAXTemperatureInF, 2);

            // Saved data being loaded does not count as a user change, so the refresh below runs
            // only for live edits.
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                // The raw entered number is compared with MaxTemp, which the last lines of this
                // handler set from the same raw text, so leaving the box without editing it
                // triggers no refresh.
                if (!(Convert.ToDouble(txtMaxDesignTemperature.Text == "" ? "0" : txtMaxDesignTemperature.Text) == ValveConfigStore.Instance().MaxTemp))
                {
                    // Pushes the current form selections into the store before the
                    // temperature-dependent lists are rebuilt.
                    SetValveConfigStore();
                    // Remembers the selected body material of the active brand: Solreria uses
                    // cboBodyMaterial, and any other brand uses cboCalrivanBodyMaterial.
                    int iMatID = 0;
                    if (ValveConfigStore.Instance().BrandID == (int)clmelvoLinVeriables.e_Brand.Solreria)
                    {
                        iMatID = Convert.ToInt32(cboBodyMaterial.SelectedValue);
                    }
                    else
                    {
                        iMatID = Convert.ToInt32(cboCalrivanBodyMaterial.SelectedValue);
                    }
                    // PopulateValuesOnTempChange runs before the material selection is restored;
                    // FindInCombo then tries to reselect the remembered material id in the rebuilt
                    // list.
                    PopulateValuesOnTempChange();
                    if (ValveConfigStore.Instance().BrandID == (int)clmelvoLinVeriables.e_Brand.Solreria)
                    {
                        FindInCombo(ref cboBodyMaterial, iMatID);
                    }
                    else
                    {
                        FindInCombo(ref cboCalrivanBodyMaterial, iMatID);
                    }
                    // Casts the MDI parent form, which shows the status images for the material
                    // and actuator steps.
                    MDIMain parentForm = (MDIMain)this.ParentForm;
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Solreria))
                    {
                        // For Solreria, a selected material that no longer matches the remembered
                        // id sets the material status from InValidateMaterial; a match sets it
                        // from ValidateMaterial.
                        if (iMatID != Convert.ToInt32(cboBodyMaterial.SelectedValue))
                        {
                            parentForm.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(clsObjectClass.objfrmMaterial.InValidateMaterial()));
                        }
                        else
                        {
                            parentForm.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(clsObjectClass.objfrmMaterial.ValidateMaterial()));
                        }
                    }
                    // Regenerates the order code from the end connection combo and the stored
                    // series, then shows the shared sOrderCode in txtOrderCode.
                    clsObjectClass.objclsCommon.GenOrderCode(cboEndConnection, ValveConfigStore.Instance().ValveSeriesID, "EndConnectionID");
                    txtOrderCode.Text = clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode;
                    setLastSelectedValues();
                    // Clears isFromTemperaturePressure before the second SetValveConfigStore, so
                    // the store gets the refreshed values and the custom text handlers resume
                    // writing to it.
                    isFromTemperaturePressure = false;
                    SetValveConfigStore();

                    // Calrivan materials are repopulated when a series is chosen either in the
                    // combo or in the store.
                    if (ValveConfigStore.Instance().BrandID == (int)clmelvoLinVeriables.e_Brand.Calrivan)
                    {
                        if (cboCalrivanValveSeries.SelectedIndex != 0 || ValveConfigStore.Instance().ValveSeriesID != 0 )
                        {
                            clsObjectClass.objfrmMaterial.PopMaterialOnTempChange();
                        }
                    }

                    if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
                    {
                        // Marks the sizing values as changed for the rest of the application.
                        ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                    }
                    else
                    {
                        ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                    }

                    // With no valve series selected and no calculation running, the actuator
                    // status is reset for the Solreria brand.
                    if (cboValveSeries.SelectedIndex == 0 && !clsObjectClass.objfrmSizingSelection.bIsCalculating)
                    {
                        if (ValveConfigStore.Instance().BrandID == (int)clmelvoLinVeriables.e_Brand.Solreria)
                            parentForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));
                    }

                    
                }
            }

            // MaxTemp is stored on every exit path, including while saved data is loading, so the
            // next Leave compares against this value.
            ValveConfigStore.Instance().MaxTemp = Convert.ToDouble(txtMaxDesignTemperature.Text);
            // Releases the guard only if this handler was the one that took it.
            if (!flag)
            {
                bIsProcessing = false;
            }
            IstxtTempPressLeave = false;
        }


        /// <summary>
        /// Recomputes the design pressure fields on every keystroke, so partial input has to be
        /// handled.
        /// </summary>
        private void txtDesignPress_TextChanged(object sender, EventArgs e)
        {
            try {

                // A leading "." is turned into "0." and the caret is placed after it, so typing
                // can continue.
                if (txtDesignPress.Text == ".")
                {
                    txtDesignPress.Text = "0.";
                    txtDesignPress.SelectionStart = 2;
                }
                if (!string.IsNullOrEmpty(txtDesignPress.Text))
                {
                    // Pressure goes through bar A into "psi g" and is rounded to a whole number;
                    // its unit comes from the combo's SelectedValue, while dPressureInPSI below
                    // uses the combo's Text.
                    Pressure = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(Convert.ToDouble(txtDesignPress.Text == string.Empty ? "0" : txtDesignPress.Text), cboDesignPressCombo.SelectedValue.ToString()), "psi g"));
                }
                
                // dPressureInPSI is converted only for non-zero text that is not "-" or ".";
                // otherwise it is set to 0.
                if (txtDesignPress.Text != "" && txtDesignPress.Text != "-" && txtDesignPress.Text != "." && Convert.ToDouble(txtDesignPress.Text) != 0)
                {
                    if (txtDesignPress.Text.Trim() != "-")
                        dPressureInPSI = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(Convert.ToDouble(txtDesignPress.Text == "" ? "0" : txtDesignPress.Text), cboDesignPressCombo.Text), "Psig"));
                    else
                        dPressureInPSI = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(Convert.ToDouble(txtDesignPress.Text == "-" ? "0" : txtDesignPress.Text), cboDesignPressCombo.Text), "Psig"));
                }
                else
                    dPressureInPSI = 0;

                dPressureInPSI = Math.Round(dPressureInPSI, 2);

                // Saves the design pressure text as the "DesignPress" service attribute.
                SaveServiceAttributes(ref txtDesignPress, "DesignPress");
                if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
                {
                    // Only a real change against the stored DesignPressure refreshes Calrivan
                    // materials.
                    if (!(Convert.ToDouble(txtDesignPress.Text == "" ? "0" : txtDesignPress.Text) == ValveConfigStore.Instance().DesignPressure))
                    {
                        if (ValveConfigStore.Instance().BrandID == (int)clmelvoLinVeriables.e_Brand.Calrivan)
                        {
                            clsObjectClass.objfrmMaterial.PopMaterialOnTempChange();
                        }
                    }
                }
            }
            catch  { }
        }

        /// <summary>
        /// Hands the attribute name to SetOtherCutomeDepCombo, and any exception goes back to the
        /// caller.
        /// </summary>
        private void FillCustomAttribute(ref ComboBox cboTemp, string AttributeName)
        {
            try
            {
                SetOtherCutomeDepCombo(AttributeName);
            }
            catch (Exception ex) { throw ex; }
        }


        private void txtMinDesignTemperature_TextChanged(object sender, EventArgs e)
        {
            // Gives a leading "." the same "0." treatment as the design pressure box.
            if (txtMinDesignTemperature.Text == ".")
            {
                txtMinDesignTemperature.Text = "0.";
                txtMinDesignTemperature.SelectionStart = 2;
            }

            // This converts the new text when it parses. The Leave handler
            // recomputes it from the text.
            double dMinText;
            // dMINTemperatureInF is updated only when the text parses, so "-" or "-." keep the
            // previous value; zero stays 0 without conversion.
            if (double.TryParse(txtMinDesignTemperature.Text, out dMinText))
                dMINTemperatureInF = dMinText == 0 ? 0 : objclsUnitConversions.ConvertTemperatureToDegF(dMinText, cboDesignTempUom.SelectedValue.ToString());
            
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                if (txtMinDesignTemperature.Text != "-" && txtMinDesignTemperature.Text != "-.")
                if (!(Convert.ToDouble(txtMinDesignTemperature.Text == "" ? "0" : txtMinDesignTemperature.Text) == ValveConfigStore.Instance().MinTemp))
                {
                    // A min value that differs from the stored MinTemp sets
                    // isFromTemperaturePressure, which stops the custom text handlers from writing
                    // to the store until a Leave handler clears it.
                    isFromTemperaturePressure = true;
                }
            }
            // The text is saved as the "MinDesgnTemp" attribute on every change, whether or not it
            // differs from MinTemp.
            SaveServiceAttributes(ref txtMinDesignTemperature, "MinDesgnTemp");
        }

        /// <summary>
        /// Leave handler for the minimum design temperature. It mirrors the max handler but does
        /// not clamp against max, and it sets the extension bonnet for one Calrivan series.
        /// </summary>
        private void txtMinDesignTemperature_Leave(object sender, EventArgs e)
        {
            // IstxtMinTempPressLeave is true only while this handler runs.
            IstxtMinTempPressLeave = true;
            bool flag = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }
            else { flag = true; }

            clsObjectClass.objclsCommon.setDecimalText(txtMinDesignTemperature);
            // The attribute is saved before an empty box is replaced by "0", so the saved text may
            // still be empty.
            SaveServiceAttributes(ref txtMinDesignTemperature, "MinDesgnTemp");
            if (txtMinDesignTemperature.Text == "") txtMinDesignTemperature.Text = "0";
            // Same zero and conversion rules as the max handler: zero or "-" gives 0 °F, and any
            // other value is converted from the selected unit.
            if (txtMinDesignTemperature.Text == "" || txtMinDesignTemperature.Text == "-" || Convert.ToDouble(txtMinDesignTemperature.Text.Trim() == "" ? "0" : txtMinDesignTemperature.Text.Trim()) == 0)
                dMINTemperatureInF = 0;
            else if (txtMinDesignTemperature.Text != "" && txtMinDesignTemperature.Text != "." && txtMinDesignTemperature.Text != "-" && Convert.ToDouble(txtMinDesignTemperature.Text) != 0)
            {
                clsUnitsConversion objConvUnits = new clsUnitsConversion();

                if (double.TryParse(txtMinDesignTemperature.Text, out dMINTemperatureInF)) dMINTemperatureInF = Convert.ToDouble(txtMinDesignTemperature.Text);

                if (cboDesignTempUom.SelectedValue != null)
                    if (dMINTemperatureInF != 0)
                        dMINTemperatureInF = objConvUnits.ConvertTemperatureToDegF(dMINTemperatureInF, cboDesignTempUom.SelectedValue.ToString());
                objConvUnits = null;
            }

            dMINTemperatureInF = Math.Round(dMINTemperatureInF, 2);

            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                // Refreshes only when the entered number differs from the stored MinTemp, which
                // the handler does not update.
                if (!(Convert.ToDouble(txtMinDesignTemperature.Text == "" ? "0" : txtMinDesignTemperature.Text) == ValveConfigStore.Instance().MinTemp))
                {
                    SetValveConfigStore();
                    int iMatID = 0;
                    if (ValveConfigStore.Instance().BrandID == (int)clmelvoLinVeriables.e_Brand.Solreria)
                    {
                        iMatID = Convert.ToInt32(cboBodyMaterial.SelectedValue);
                    }
                    else
                    {
                        iMatID = Convert.ToInt32(cboCalrivanBodyMaterial.SelectedValue);
                    }

                    PopulateValuesOnTempChange();
                    // Unlike the max handler, setLastSelectedValues runs before the remembered
                    // body material is reselected.
                    setLastSelectedValues();
                    if (ValveConfigStore.Instance().BrandID == (int)clmelvoLinVeriables.e_Brand.Solreria)
                    {
                        FindInCombo(ref cboBodyMaterial, iMatID);
                    }
                    else
                    {
                        FindInCombo(ref cboCalrivanBodyMaterial, iMatID);
                    }

                    if (ValveConfigStore.Instance().BrandID == (int)clmelvoLinVeriables.e_Brand.Calrivan)
                    {
                        // For Calrivan series id 232, item 103 is selected in the extension bonnet
                        // combo when min ≥ -60 and max ≤ 250 in °F. For example, min -40 with max
                        // 200 selects it, while min -80 leaves the combo as it was. The max value
                        // comes from the last computation of dMAXTemperatureInF.
                        if (ValveConfigStore.Instance().ValveSeriesID == 232)
                        {
                            if (dMINTemperatureInF >= -60 && dMAXTemperatureInF <= 250)
                                FindInCombo(ref cboCalrivanExtensionBonnet, 103);
                        }
                    }
                    // Clears the temperature flag before storing, as in the max handler.
                    isFromTemperaturePressure = false;
                    SetValveConfigStore();
                    
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        if (cboCalrivanValveSeries.SelectedIndex != 0 || ValveConfigStore.Instance().ValveSeriesID != 0)
                        {
                            clsObjectClass.objfrmMaterial.PopMaterialOnTempChange();
                        }
                    }
                }
            }

            // IsSizingSelectionValuesChanged is set on every Leave, even when the value did not
            // change.
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
            }
            else
            {
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
            }

            // Releases the guard only if this handler took it.
            if (!flag)
            {
                bIsProcessing = false;
            }
            IstxtMinTempPressLeave = false;
        }


        /// <summary>
        /// The store keeps the custom trim type unless temperature processing is underway; setReCal
        /// runs in both cases.
        /// </summary>
        private void txtTrimType_TextChanged(object sender, EventArgs e)
        {
            if (!isFromTemperaturePressure)
                 ValveConfigStore.Instance().CustomTrimType = txtTrimType.Text;
            setReCal();
        }

        private void txtBodyMaterial_TextChanged(object sender, EventArgs e)
        {
            // Copies the custom body material into the store unless isFromTemperaturePressure is
            // set.
            if (!isFromTemperaturePressure)
                 ValveConfigStore.Instance().CustomBodyMaterial = txtBodyMaterial.Text;
        }

        private void txtFlangeFinish_TextChanged(object sender, EventArgs e)
        {
            // Copies the custom flange finish into the store unless isFromTemperaturePressure is
            // set.
            if (!isFromTemperaturePressure)
                 ValveConfigStore.Instance().CustomFlangeFinish = txtFlangeFinish.Text;
        }

        private void txtEndConnection_TextChanged_1(object sender, EventArgs e)
        {
            // Copies the custom end connection into the store unless isFromTemperaturePressure is
            // set.
            if (!isFromTemperaturePressure)
                 ValveConfigStore.Instance().CustomEndConnection = txtEndConnection.Text;
        }

        private void txtSeatMaterial_TextChanged(object sender, EventArgs e)
        {
            // When the guard is already held, this handler does nothing at all, not even the store
            // update.
            bool flag = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }
            else
            {
                flag = true;
            }

            if (!flag)
            {
                if (!isFromTemperaturePressure)
                     ValveConfigStore.Instance().CustomSeatMaterial = txtSeatMaterial.Text;
                SetValuesChangedFlage();
                setReCal();
                // The seat material text is copied into the material form's box while the guard is
                // still held, so a handler on this form that is re-entered from there finds it
                // set.
                clsObjectClass.objfrmMaterial.txtSeatMaterial.Text = txtSeatMaterial.Text;
                bIsProcessing = false;
            }
        }

        private void txtRatedCv_TextChanged(object sender, EventArgs e)
        {
            // Unlike the seat handler, a nested call still copies the rated Cv text into the store
            // and only skips the recalculation.
            bool flag = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }
            else
            {
                flag = true;
            }

            if (!flag)
            {
                if (!isFromTemperaturePressure)
                     ValveConfigStore.Instance().CustomRatedCV = txtRatedCv.Text;

                SetValuesChangedFlage();
                setReCal();
                if (!flag)
                {
                    // The guard is released before the second setReCal and SetValveConfigStore, so
                    // handlers raised by them can run their full path.
                    bIsProcessing = false;
                    setReCal();
                    SetValveConfigStore();
                }
                bIsProcessing = false;
            }
            else {
                if (!isFromTemperaturePressure)
                     ValveConfigStore.Instance().CustomRatedCV = txtRatedCv.Text;
            }
        }

        private void txtFlowCharacteristics_TextChanged(object sender, EventArgs e)
        {
            if (!isFromTemperaturePressure)
                ValveConfigStore.Instance().CustomFlowCharacteristic = txtFlowCharacteristics.Text;
            setReCal();
        }

        private void cboMCU_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without a selection there is nothing to process, and the guard is not touched.
            if (cboMCU.SelectedIndex == -1 || cboMCU.SelectedValue == null) return;
            bool flag = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }
            else
            {
                flag = true;
            }

            // A value that does not parse as an integer gives 0 and takes the non-custom branch.
            int iMCU; int.TryParse(cboMCU.SelectedValue.ToString(), out iMCU);
            // Value 100 takes the custom attribute path and sends the combo behind other controls;
            // any other value fills the dependent combos and brings it to the front.
            if (iMCU == 100)
            {
                FillCustomAttribute(ref cboMCU, "MCU");
                cboMCU.SendToBack();
            }
            else if (iMCU != 100)
            {
                PopulateOtherDepCombo("MCU");
                cboMCU.BringToFront();
            }
            // The tooltip shows the selected text, so long entries can be read in full.
            ToolTip1.SetToolTip(cboMCU, cboMCU.Text);
            SetValveConfigStore();
            // The actuator status is invalidated for a direct MCU change, but not during
            // temperature or pressure processing.
            if (!isFromTemperaturePressure)
            {
                MDIMain parentForm = (MDIMain)this.ParentForm;
                parentForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));
            }
            if (!flag)
            {
                bIsProcessing = false;
            }

        }

        private void txtTag_TextChanged(object sender, EventArgs e)
        {
            // The tag is stored on every keystroke, including while saved data loads; only the
            // changed flag depends on loading.
            ValveConfigStore.Instance().TagNo = txtTag.Text;
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
            {
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
            }
            else
            {
                ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
            }
        }

        private void txtOutletPressure1_Leave(object sender, EventArgs e)
        {
            // textboxCheckdecimalonLeave runs first, and a result of "0." is then reduced to "0".
            textboxCheckdecimalonLeave(sender, e);
            if (txtOutletPressure1.Text == "0.")
            {
                txtOutletPressure1.Text = "0";
            }

            // CalculateDP runs for column 1 unless G_CalcType is 103 or DP sizing, and it sees the
            // text before the pattern check below.
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != 103 && clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)eCalcType.DPsizing)
            {
                CalculateDP(1);
            }

            // Accepts an optional minus, up to six integer digits and up to four decimals, or 100
            // with up to two zero decimals; anything else is cleared. For example, "12.5" and an
            // empty box are kept, while "1234567" and "1.23456" are cleared.
            if (!Regex.IsMatch(((TextBox)sender).Text, "^-?[0-9]{0,6}(\\.[0-9]{0,4})?$|^-?(100)(\\.[0]{1,2})?$"))
            {
                ((TextBox)sender).Text = string.Empty;
            }

            // The original-value box gets the final, possibly cleared, text, and FisrtPressUnit
            // records the inlet pressure unit selected at that moment.
            txtoutletpreesureoriginalvalue1.Text = txtOutletPressure1.Text;
            FisrtPressUnit = cboInletPressureUnit.SelectedValue.ToString();
        }

        /// <summary>
        /// Same steps as the column 1 handler, for outlet pressure column 2.
        /// </summary>
        private void txtOutletPressure2_Leave(object sender, EventArgs e)
        {
            textboxCheckdecimalonLeave(sender, e);
            if (txtOutletPressure2.Text == "0.")
            {
                txtOutletPressure2.Text = "0";
            }

            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != 103 && clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)eCalcType.DPsizing)
            {
              CalculateDP(2);
            }

            // The pattern check runs for every calculation type.
            if (!Regex.IsMatch(((TextBox)sender).Text, "^-?[0-9]{0,6}(\\.[0-9]{0,4})?$|^-?(100)(\\.[0]{1,2})?$"))
            {
                ((TextBox)sender).Text = string.Empty;
            }

            // Records the final column 2 text and the inlet pressure unit in use.
            txtoutletpreesureoriginalvalue2.Text = txtOutletPressure2.Text;
            FisrtPressUnit = cboInletPressureUnit.SelectedValue.ToString();
        }

        /// <summary>
        /// Same steps as the column 1 handler, for outlet pressure column 3.
        /// </summary>
        private void txtOutletPressure3_Leave(object sender, EventArgs e)
        {
            textboxCheckdecimalonLeave(sender, e);
            if (txtOutletPressure3.Text == "0.")
            {
                txtOutletPressure3.Text = "0";
            }

            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != 103 && clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)eCalcType.DPsizing)
            {
                CalculateDP(3);
            }

            if (!Regex.IsMatch(((TextBox)sender).Text, "^-?[0-9]{0,6}(\\.[0-9]{0,4})?$|^-?(100)(\\.[0]{1,2})?$"))
            {
                ((TextBox)sender).Text = string.Empty;
            }
            // Records the final column 3 text and the inlet pressure unit in use.
            txtoutletpreesureoriginalvalue3.Text = txtOutletPressure3.Text;
            FisrtPressUnit = cboInletPressureUnit.SelectedValue.ToString();
        }

        /// <summary>
        /// Same steps as the column 1 handler, for outlet pressure column 4.
        /// </summary>
        private void txtOutletPressure4_Leave(object sender, EventArgs e)
        {
            textboxCheckdecimalonLeave(sender, e);
            if (txtOutletPressure4.Text == "0.")
            {
                txtOutletPressure4.Text = "0";
            }

            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != 103 && clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)eCalcType.DPsizing)
            {
                CalculateDP(4);
            }

            if (!Regex.IsMatch(((TextBox)sender).Text, "^-?[0-9]{0,6}(\\.[0-9]{0,4})?$|^-?(100)(\\.[0]{1,2})?$"))
            {
                ((TextBox)sender).Text = string.Empty;
            }

            // Records the final column 4 text and the inlet pressure unit in use.
            txtoutletpreesureoriginalvalue4.Text = txtOutletPressure4.Text;
            FisrtPressUnit = cboInletPressureUnit.SelectedValue.ToString();
        }

        /// <summary>
        /// Same steps as the column 1 handler, for outlet pressure column 5.
        /// </summary>
        private void txtOutletPressure5_Leave(object sender, EventArgs e)
        {
            textboxCheckdecimalonLeave(sender, e);
            if (txtOutletPressure5.Text == "0.")
            {
                txtOutletPressure5.Text = "0";
            }
            if (clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != 103 && clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType != (int)eCalcType.DPsizing)
            {
                CalculateDP(5);
            }

            if (!Regex.IsMatch(((TextBox)sender).Text, "^-?[0-9]{0,6}(\\.[0-9]{0,4})?$|^-?(100)(\\.[0]{1,2})?$"))
            {
                ((TextBox)sender).Text = string.Empty;
            }

            // Records the final column 5 text and the inlet pressure unit in use.
            txtoutletpreesureoriginalvalue5.Text = txtOutletPressure5.Text;
            FisrtPressUnit = cboInletPressureUnit.SelectedValue.ToString();
        }


        /// <summary>
        /// Resets the service conditions and the layout for the newly chosen fluid type; it runs on
        /// TextChanged, so it returns early while no value is selected.
        /// </summary>
        private void cboFluidType_TextChanged(object sender, EventArgs e)
        {
            if (cboFluidType.SelectedValue == null) return;
            // Pulp and NIST controls are enabled for every type except two-phase, and they are
            // disabled again for two-phase at the end of the handler.
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) != (int)eFluidTypes.TwoPhase)
            {
                chkPulp.Enabled = true;
                chkUseNISTFluid.Enabled = true;
                cmbPulpType.Enabled = true;
                cmbConsistency.Enabled = true;
            }
            bool flag = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }
            else
            {
                flag = true;
            }
            
            // Clears the 5 by 15 cache of grid values before the sizing grid is rebound, so no
            // values from the previous fluid remain.
            for (byte i = 0; i < 5; i++)
            {
                for (byte j = 0; j < 15; j++)
                {
                    strarrGridvalues[i, j] = string.Empty;
                }
            }

            bindSizingGridData();
            sColName = "FluidTypeID";
            if (cboFluidType.SelectedValue != null)
            {
                SaveServiceAttributes(ref cboFluidType, sColName);
            }

            // Clears the fluid property boxes of columns 1 to 5, found by name in the service
            // condition panel; the two-phase boxes are cleared only for that type. onTempLeave
            // runs for each column.
            for (byte i = 1; i <= 5; i++)
            {
                pnlServiceCondition.Controls["txtTemperature" + i].Text = string.Empty;
                pnlServiceCondition.Controls["txtVapourPressure" + i].Text = string.Empty;
                pnlServiceCondition.Controls["txtViscosity" + i].Text = string.Empty;
                pnlServiceCondition.Controls["txtCriticalPressure" + i].Text = string.Empty;
                pnlServiceCondition.Controls["txtLiquidGF" + i].Text = string.Empty;
                if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
                {
                    pnlServiceCondition.Controls["txtTwoPhaseCompFact" + i].Text = string.Empty;
                    pnlServiceCondition.Controls["txtSpecificHeat" + i].Text = string.Empty;
                }
                onTempLeave(i);   
            }
            
                
            DisplayTextAsFluidType();
            iFluidTypeID = Convert.ToInt16(cboFluidType.SelectedValue);
            // For "Gas" the gas property combo is reset to its first entry; for every other type
            // the density unit combo is hidden.
            if (cboFluidType.Text == "Gas")
                cboGasProperty.SelectedIndex = 0;
            else
                cbodensityuom.Visible = false;

            // With NIST checked the fluid names come from the NIST list; otherwise two-phase
            // clears the name list and the other types load the plain list.
            if (chkUseNISTFluid.Checked)
            {
                if (cboFluidType.SelectedValue != null && cboFluidType.ValueMember!="")
                clsObjectClass.objclsSizingSelection.PopNISTFluidList(Convert.ToInt32(cboFluidType.SelectedValue), ref cboFluidName);
            }
            else
            {
                if (Convert.ToInt32(cboFluidType.SelectedValue.ToString())==(int)eFluidTypes.TwoPhase)
                {
                    cboFluidName.DataSource = null;
                }
                else
                {
                    if (cboFluidType.SelectedValue != null && cboFluidType.ValueMember != "")
                        clsObjectClass.objclsSizingSelection.PopFluidList(Convert.ToInt32(cboFluidType.SelectedValue), ref cboFluidName);
                }
              
            }

            // The layout depends on the display text "Gas", "Liquid" or "Steam", or on the
            // two-phase id. Each branch sets the flow unit list, the position and size of
            // dataGridView1 and which extra combos are shown.
            lblWarning.Visible = true;
            if (cboFluidType.Text == "Gas")
            {
                clsObjectClass.objclsSizingSelection.PopGasFlowUOMTable(ref cboFlowRateUnit);
                dataGridView1.Location = new System.Drawing.Point(190, 65);
                dataGridView1.Size = new System.Drawing.Size(304, 171);
                grdSizing.Height = 145;
                lblMachNumber.Visible = true;
                lblBodyVelocity.Visible = false;
                cboValveOutletUnit.Visible = false;
                cboGasProperty.Visible = true;
                cboGasProperty.BringToFront();


                cboTwoPhaseGasSpecGravity.Visible = false;
                cboTwoPhaseGasFluidName.Visible = false;
                cboTwoPhaseLiqFluidName.Visible = false;
                cboLiqTwoPhasFlowRateUOM.Visible = false;
            }
            else if (cboFluidType.Text == "Liquid")
            {
                clsObjectClass.objclsSizingSelection.PopLiquidFlowUOMTable(ref cboFlowRateUnit);
                dataGridView1.Location = new System.Drawing.Point(190, 65);
                dataGridView1.Size = new System.Drawing.Size(304, 192);
                grdSizing.Height = 145;
                lblMachNumber.Visible = false;
                lblBodyVelocity.Visible = true;
                cboValveOutletUnit.Visible = true;
                cboGasProperty.Visible = false;

                cboTwoPhaseGasSpecGravity.Visible = false;
                cboTwoPhaseGasFluidName.Visible = false;
                cboTwoPhaseLiqFluidName.Visible = false;
                cboLiqTwoPhasFlowRateUOM.Visible = false;
            }
            else if (cboFluidType.Text == "Steam")
            {
                cboGasProperty.Visible = false;
                clsObjectClass.objclsSizingSelection.PopSteamFlowUOMTable(ref cboFlowRateUnit);
                dataGridView1.Location = new System.Drawing.Point(190, 65);
                dataGridView1.Size = new System.Drawing.Size(304, 108);
                grdSizing.Height = 145;
                lblMachNumber.Visible = true;
                lblBodyVelocity.Visible = false;
                cboValveOutletUnit.Visible = false;

                cboTwoPhaseGasSpecGravity.Visible = false;
                cboTwoPhaseGasFluidName.Visible = false;
                cboTwoPhaseLiqFluidName.Visible = false;
                cboLiqTwoPhasFlowRateUOM.Visible = false;
            }
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString())==(int)eFluidTypes.TwoPhase)
            {
                // Two-phase needs a gas flow unit list and a separate liquid one, plus liquid
                // (type 1) and gas (type 2) name lists. The other fluid name joins them as
                // "liquid/gas", for example "Water/Air".
                clsObjectClass.objclsSizingSelection.PopGasFlowUOMTable(ref cboFlowRateUnit);
                clsObjectClass.objclsSizingSelection.PopLiquidFlowUOMTable(ref cboLiqTwoPhasFlowRateUOM);
                dataGridView1.Location = new System.Drawing.Point(190, 40);
                dataGridView1.Size = new System.Drawing.Size(304, 260);
                lblMachNumber.Visible = false;
                lblBodyVelocity.Visible = true;
                cboValveOutletUnit.Visible = true;
                cboGasProperty.Visible = false;

                cboTwoPhaseGasSpecGravity.Visible = true;
                cboTwoPhaseGasSpecGravity.BringToFront();
                cboTwoPhaseGasSpecGravity.SelectedIndex = 0;
                cboTwoPhaseGasFluidName.Visible = true;
                cboTwoPhaseLiqFluidName.Visible = true;
                cboLiqTwoPhasFlowRateUOM.Visible = true;
                cboLiqTwoPhasFlowRateUOM.SelectedIndex = 0;
                clsObjectClass.objclsSizingSelection.PopFluidList(1, ref cboTwoPhaseLiqFluidName);
                clsObjectClass.objclsSizingSelection.PopFluidList(2, ref cboTwoPhaseGasFluidName);
                txtOtherFluidName.Text = cboTwoPhaseLiqFluidName.Text + "/" + cboTwoPhaseGasFluidName.Text;
            }
            iFluidTypeID = Convert.ToInt16(cboFluidType.SelectedValue);
            // The vapour pressure unit is shown for the type with value "1" and for two-phase, and
            // hidden otherwise.
            if (cboFluidType.SelectedValue.ToString() == "1")
                cboVapourPressUnit.Visible = true;
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString())==(int)eFluidTypes.TwoPhase)
                cboVapourPressUnit.Visible = true;
            else
                cboVapourPressUnit.Visible = false;
            // Temperature-dependent values are rebuilt for every type except two-phase, and
            // isFromTemperaturePressure is cleared before storing.
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString())!=(int)eFluidTypes.TwoPhase)
            {
                PopulateValuesOnTempChange();
                setLastSelectedValues();
                isFromTemperaturePressure = false;
                SetValveConfigStore();
            }
            FillSizingGrid();
            ClearDatabasevalueOfGrid();
            // isFluidLoad is true only while fnUserPreferencesLoad runs, so that code can tell it
            // was called from a fluid change.
            isFluidLoad = true;
            fnUserPreferencesLoad();
            isFluidLoad = false;
            sFluidType = cboFluidType.Text;
            // The guard is released before the flow characteristic grids are filled.
            if (!flag)
            {
                bIsProcessing = false;
            }
            // The flow characteristic instance is created when first needed, before both of its
            // grids are filled.
            if (clsObjectClass.objlblFlowChar == null)
                clsObjectClass.lblFlowChar_Instance();
            clsObjectClass.objlblFlowChar.FillFirstGrid();
            clsObjectClass.objlblFlowChar.FillSecondGrid();
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
            {
                chkPulp.Enabled = false;
                chkUseNISTFluid.Enabled = false;
                cmbPulpType.Enabled = false;
                cmbConsistency.Enabled = false;
            }

        }
    }
}
