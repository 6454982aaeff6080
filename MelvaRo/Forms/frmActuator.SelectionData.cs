/*
 * Fills the actuator form's valve-selection fields from the sizing selection form and the shared
 * ValveConfigStore singleton, then sets which of those fields the user can edit. PopSelectionData
 * loads the lookup combos, shows the mast torque in the selected torque unit, and copies
 * brand-specific choices (BPV or CALRIVAN) from the sizing form. When saved data is not being
 * loaded, it also snapshots current ids into the store's Prev* properties. SetPreviousValues does
 * the same for torque text. The remaining helpers change torque unit labels, swap a combo with an
 * overlaid text box by z-order, convert stem thrust between lbs-in and Nm, and clear the actuator
 * sizing combos and torque boxes.
 */
#region "Namespaces"

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Web;
using System.Web.Security;
using OVT.CustomControls;

using MelvaRo;
using MelvaRo.Classes;
using melvoLin;


#endregion

namespace MelvaRo.Forms
{
    public partial class frmActuator : System.Windows.Forms.Form
    {





        /// <summary>
        /// The lookup combos are filled before any SelectedValue is copied from the sizing form,
        /// because a value can only be selected once it is in the combo's list.
        /// </summary>
        public void PopSelectionData()
        {

            try
            {
															
							// Resets the seat material overlay so the combo is in front. The BPV
							// branch swaps it back only when the seat material id is 100.
							txtCustomSeatMaterial.Text = "";
                txtCustomSeatMaterial.SendToBack();
                cboActSeatMaterial.BringToFront();



                clsObjectClass.objclsSizingSelection.PopPressureUOMTable(ref cboActShutOfPressureUnit);

                clsObjectClass.objclsActuator.PopActValveSize(ref cboActValveSize);
                clsObjectClass.objclsActuator.PopActService(ref cboActService);

                // A mast value of zero or less means there is no mast torque, and txtMast is left
                // editable for manual entry.
                double dMast = clsObjectClass.objclsActuator.PopMast();

                if (dMast > 0)
                {
                    // Lowered while txtMast is rewritten and raised again once this.dMast holds
                    // the new value.
                    bPopActSizeCondition = false;

                    // Conversion happens only for series 230 and 248 with lbs-in chosen. For other
                    // series in lbs-in the value is shown unchanged, and any other unit goes
                    // through the lbs-in to Nm conversion, except series 230 and 248, whose
                    // value is already in Nm.
                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)(clmelvoLinVeriables.ValveBodyTorqueUnit.lbsIn))
                    {
                        if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                        {
                            if (cboActTorqueUnit.Text.Trim() == "lbs-in")
                            {
                                // Example: a mast of 100 gives 885.075 in the box. dMast is then
                                // read back from the box text, so the stored value matches the
                                // displayed string.
                                txtMast.Text = Convert.ToString(dMast * 8.85075);
                                dMast = Convert.ToDouble(txtMast.Text);
                            }
                            else if (cboActTorqueUnit.Text.Trim() == "Nm")
                                txtMast.Text = Convert.ToString(dMast);
                        }
                        else
                            txtMast.Text = Convert.ToString(dMast);
                    }
                    else
                    {
                        if (ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248)
                        {
                            txtMast.Text = Convert.ToString(dMast);
                            // Here the box shows the raw value while the stored dMast is
                            // multiplied, so 100 is displayed but 885.075 is kept.
                            dMast = dMast * 8.85075;
                        }
                        else
                            txtMast.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dMast.ToString()))));
                    }
                    this.dMast = dMast;
                    bPopActSizeCondition = true;

                    // A value that comes from the lookup is locked so the user cannot overwrite
                    // it.
                    txtMast.Enabled = false;
                }
                else
                {
                    txtMast.Enabled = true;
                }

                if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.BPV))
                {
                    // BPV takes its series, size, service, port, MCU and seat material from the
                    // sizing form's standard combos.
                    txtValveSeries.Text = clsObjectClass.objfrmSizingSelection.cboValveSeries.Text;
                    cboActMcu.Text = "";
                    cboActPortType.Text = "";
                    cboActSeatMaterial.Text = "";
                    // DropDownList is restored so that only listed items can be picked after the
                    // CALRIVAN mode set free text.
                    cboActMcu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    cboActPortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    cboActSeatMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

                    clsObjectClass.objclsActuator.PopActMcu(ref cboActMcu);
                    clsObjectClass.objclsActuator.PopActPortType(ref cboActPortType);
                    clsObjectClass.objclsActuator.PopActSeatMaterial(ref cboActSeatMaterial);


                    // The copy is made only when a service is selected on the sizing form. With no
                    // service selected, the BPV combos stay filled but unselected.
                    if (clsObjectClass.objfrmSizingSelection.cboService.SelectedValue != null)
                    {
                        cboActSeatMaterial.SelectedValue = clsObjectClass.objfrmSizingSelection.cboSeatMaterial.SelectedValue;
                        // A seat material id of 100 swaps the combo for a disabled text box that
                        // shows the sizing form's free-text seat material.
                        if (Convert.ToInt32(cboActSeatMaterial.SelectedValue) == 100)
                        {
                            cboActSeatMaterial.SendToBack();
                            txtCustomSeatMaterial.BringToFront();
                            txtCustomSeatMaterial.Enabled = false;
                            txtCustomSeatMaterial.Text = clsObjectClass.objfrmSizingSelection.txtSeatMaterial.Text;
                        }
                        else
                        {
                            txtCustomSeatMaterial.Text = "";
                            txtCustomSeatMaterial.SendToBack();
                            cboActSeatMaterial.BringToFront();

                        }

                        // Valve size is copied only when non-null, so a previous selection is not
                        // cleared by a null value.
                        if (clsObjectClass.objfrmSizingSelection.cboValveSize.SelectedValue != null)
                        {
                            cboActValveSize.SelectedValue = clsObjectClass.objfrmSizingSelection.cboValveSize.SelectedValue;
                        }

                        cboActService.SelectedValue = clsObjectClass.objfrmSizingSelection.cboService.SelectedValue;
                        cboActPortType.SelectedValue = clsObjectClass.objfrmSizingSelection.cboPortType.SelectedValue;
                        cboActMcu.SelectedValue = clsObjectClass.objfrmSizingSelection.cboMCU.SelectedValue;

                        if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                        {

                            // The stem post id is snapshotted as the previous value only for a
                            // fresh selection, not while saved data is being restored.
                            ValveConfigStore.Instance().PrevStemPostID = ValveConfigStore.Instance().StemPostID;

                        }
                    }
                }
                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.CALRIVAN))
                {
                    // CALRIVAN has no MCU, port type or seat material choice. These combos are
                    // disabled and switched to DropDown so they can show the literal text "Not
                    // Applicable".
                    txtValveSeries.Text = clsObjectClass.objfrmSizingSelection.cboCalrivanValveSeries.Text;

                    clsObjectClass.objclsCommon.DisableCombo(ref cboActMcu);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboActPortType);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboActSeatMaterial);


                    cboActMcu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
                    cboActPortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
                    cboActSeatMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;

                    cboActMcu.Text = "Not Applicable";
                    cboActPortType.Text = "Not Applicable";
                    cboActSeatMaterial.Text = "Not Applicable";

                    if (clsObjectClass.objfrmSizingSelection.cboCalrivanValveSize.SelectedValue != null)
                    {
                        cboActValveSize.SelectedValue = clsObjectClass.objfrmSizingSelection.cboCalrivanValveSize.SelectedValue;
                    }
                    cboActService.SelectedValue = clsObjectClass.objfrmSizingSelection.cboCalrivanService.SelectedValue;

                    // Current CALRIVAN ids are stored as previous values so later changes can be
                    // compared against them.
                    ValveConfigStore.Instance().PrevFlowDirectionID = ValveConfigStore.Instance().FlowDirectionID;
                    ValveConfigStore.Instance().PrevFireSafeID = ValveConfigStore.Instance().FireSafeValveID;
                    ValveConfigStore.Instance().PrevPressureRatingID = ValveConfigStore.Instance().PressRatingID;
                    ValveConfigStore.Instance().PrevRatingID = ValveConfigStore.Instance().RatingID;
                    ValveConfigStore.Instance().PrevSeatTypeID = ValveConfigStore.Instance().SeatTypeID;
                    ValveConfigStore.Instance().PrevStemMaterialID = ValveConfigStore.Instance().StemMaterialID;
                }


                // The shut-off pressure and its unit are copied only when the sizing form has an
                // inlet pressure unit selected. The box is then locked to that value.
                if (clsObjectClass.objfrmSizingSelection.cboInletPressureUnit.SelectedValue != null)
                {
                    txtShutOfPressure.Text = clsObjectClass.objfrmSizingSelection.txtShutOffPress.Text;
                    txtShutOfPressure.Enabled = false;
                    lblShutOffPressureUnit.Text = clsObjectClass.objfrmSizingSelection.cboInletPressureUnit.Text;
                    cboActShutOfPressureUnit.SelectedValue = clsObjectClass.objfrmSizingSelection.cboInletPressureUnit.SelectedValue;
                }


                // This runs last, so for FULLSTROKE it re-enables controls that earlier steps
                // disabled, such as txtShutOfPressure. For every other product type all selection
                // fields become read-only.
                if (clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType != Convert.ToInt32(clmelvoLinVeriables.e_ProductType.FULLSTROKE))
                {
                    cboActService.Enabled = false;
                    cboActShutOfPressureUnit.Enabled = false;
                    cboActMcu.Enabled = false;
                    cboActPortType.Enabled = false;
                    cboActSeatMaterial.Enabled = false;
                    cboActValveSize.Enabled = false;
                    txtShutOfPressure.Enabled = false;
                    txtValveSeries.Enabled = false;
                }
                else
                {
                    cboActService.Enabled = true;
                    cboActShutOfPressureUnit.Enabled = true;
                    cboActMcu.Enabled = true;
                    cboActPortType.Enabled = true;
                    cboActSeatMaterial.Enabled = true;
                    cboActValveSize.Enabled = true;
                    txtShutOfPressure.Enabled = true;
                    txtValveSeries.Enabled = true;
                }
            }
            catch (Exception oException)
            {

                // Any exception ends the fill at the failing step, and the form keeps whatever was
                // already set.
                frmMsgBox.Show("frmActuator : PopSelectionData -" + oException.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }


        /// <summary>
        /// Records the current static and dynamic torque as previous values in the store, treating
        /// an empty box as "0". This happens only when the torque box is visible and saved data is
        /// not being loaded.
        /// </summary>
        public void SetPreviousValues()
        {
            if (txtValveTorque.Visible)
            {
                if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                {
                    ValveConfigStore.Instance().PrevTorque = (txtValveTorque.Text == string.Empty ? "0" : txtValveTorque.Text);
                    ValveConfigStore.Instance().PrevDynamicTorque = (txtDynamicTorque.Text == string.Empty ? "0" : txtDynamicTorque.Text);
                }
            }
        }

        /// <summary>
        /// Sets all eight torque unit labels to the same unit text with one chained assignment. The
        /// mast label copies that text, and the scotch yoke and RP labels get it in parentheses, so
        /// "Nm" becomes "(Nm)".
        /// </summary>
        public void ChangeTorqueUOMLabel(string sTorqueUOM)
        {

            lblTorqueUnit.Text = lblDynamicTorqueUnit.Text
                = lblTorqueWithSafetyFactorUnit.Text = lblAvailActTorqueUnit.Text
                = lblPneumaticEndTorqueUnit.Text = lblPneumaticStartTorqueUnit.Text
                = lblSpringEndTorqueUnit.Text = lblSpringStartTorqueUnit.Text = sTorqueUOM;

            lblMastUnit.Text = lblTorqueUnit.Text;
            lblScotchYokeRequiredTorqueUnit.Text = "(" + sTorqueUOM + ")";
            lblScotchYokeAvailActTorqueUnit.Text = "(" + sTorqueUOM + ")";
            lblRPRequiredTorqueUnit.Text = "(" + sTorqueUOM + ")";
            lblRPAvailActTorqueUnit.Text = "(" + sTorqueUOM + ")";

        }

        /// <summary>
        /// Switches a field from combo to free-text entry. The combo is sent behind the text box,
        /// and the text box is cleared, tinted and given focus.
        /// </summary>
        public void SetComboValueToText(ref System.Windows.Forms.ComboBox cmbBox, ref System.Windows.Forms.TextBox txtBox)
        {
            cmbBox.Focus();
            cmbBox.SendToBack();
            txtBox.BackColor = Color.FromArgb(255, 215, 150);
            txtBox.BringToFront();
            txtBox.Text = "";
            txtBox.Focus();
        }

        /// <summary>
        /// Reverses SetComboValueToText: the text box is cleared, tinted and sent behind the combo.
        /// Both branches apply the same steps whatever actuator type is selected.
        /// </summary>
        public void SetTextValueToCombo(ref System.Windows.Forms.ComboBox cmbBox, ref System.Windows.Forms.TextBox txtBox)
        {
            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Custom)
            {
                txtBox.BackColor = Color.FromArgb(255, 215, 150);
                txtBox.Text = "";
                txtBox.SendToBack();
                cmbBox.BringToFront();
            }
            else
            {
                txtBox.BackColor = Color.FromArgb(255, 215, 150);
                txtBox.Text = "";
                txtBox.SendToBack();
                cmbBox.BringToFront();
            }
        }

        /// <summary>
        /// Parsing happens outside the try block, so a non-numeric or empty string throws to the
        /// caller instead of showing the message box. Parsing uses the current culture.
        /// </summary>
        public string ConvertStemThrust(string sPrivUOM, string sNewUOM, string sStemThrust)
        {
            double dThrust = Convert.ToDouble(sStemThrust);
            double dNewThrust = dThrust;
            try
            {
                // Only the two listed unit pairs convert. Any other pair, including identical
                // units, returns the input rounded to two decimals.
                if ((sPrivUOM == "lbs-in") && (sNewUOM == "Nm"))
                {
                    // Example: 50 lbs-in gives 5.64924, returned as "5.65".
                    dNewThrust = dThrust * 0.1129848;
                }
                else if ((sPrivUOM == "Nm") && (sNewUOM == "lbs-in"))
                {
                    dNewThrust = dThrust * 8.85075;
                }
            }

            catch (Exception oException)
            {

                frmMsgBox.Show("frmActuator : ConvertStemThrust -" + oException.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

            // The value is rounded to two decimal places before it is turned back into text, so
            // callers parse a rounded figure.
            return Math.Round(dNewThrust, 2).ToString();

        }



        #region "DisableCombo"
        /// <summary>
        /// Resets the actuator sizing section. Eight selection combos are disabled through the
        /// shared helper, the five torque result boxes are emptied, and the scotch yoke and RP
        /// sections are cleared.
        /// </summary>
        private void DisableCombo()
        {
            try
            {

                clsObjectClass.objclsCommon.DisableCombo(ref this.cboFailPosition);
                clsObjectClass.objclsCommon.DisableCombo(ref this.cboActuatorSize);
                clsObjectClass.objclsCommon.DisableCombo(ref this.cboActuatorModel);
                clsObjectClass.objclsCommon.DisableCombo(ref this.cboManualOverride);
                clsObjectClass.objclsCommon.DisableCombo(ref this.cboNoOfSpring);
                clsObjectClass.objclsCommon.DisableCombo(ref this.cboActOrientation);
                clsObjectClass.objclsCommon.DisableCombo(ref this.cboActNoOfCylinders);
                clsObjectClass.objclsCommon.DisableCombo(ref this.cboActYokeType);

                txtSpringStartTorque.Text = "";
                txtSpringEndTorque.Text = "";
                txtPneumaticStartTorque.Text = "";
                txtPneumaticEndTorque.Text = "";
                txtAvailableActTorque.Text = "";

                // The scotch yoke and RP clears run after the combos and boxes above, so they are
                // skipped if any earlier step throws.
                ClearScotchYoke();
                ClearRP();

            }
            catch (Exception oException)
            {

                frmMsgBox.Show("frmActuator : DisableCombo -" + oException.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        #endregion
    }
}
