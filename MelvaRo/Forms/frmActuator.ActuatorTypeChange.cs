/*
 * Reacts to a change of actuator type. It reshapes the form's air supply, supply voltage, yoke and
 * custom inputs for the chosen type, fills default pressures, and picks the governing torque to
 * refill the model and size lists. It then sets the actuator status image and the size message.
 * The bformdataloading field acts as a guard: the outermost call sets it and later clears it. A
 * call that finds it already set, such as the one raised when this handler resets the type to
 * index 0, skips the unit default and the closing checks. Selections and flags are shared through
 * ValveConfigStore and the objclsActuator instance.
 */
using System;
using MelvaRo.Classes;

namespace MelvaRo.Forms
{
	public partial class frmActuator : System.Windows.Forms.Form
	{
		/// <summary>
		/// Raised whenever the type combo's index changes, including when this handler resets it to
		/// index 0 itself. All work sits in one try block, so any exception ends the handler with a
		/// message box instead of escaping to the form.
		/// </summary>
		private void cboActuatorType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Names the torque quoted in the size message near the end. It keeps this default
				// unless the torque block below picks the dynamic torque or the torque with safety
				// factor.
				string sFor = "Required Valve Torque";
				// The MDI parent shows the accessory and actuator status images that this handler
				// updates.
				MDIMain objMain = (MDIMain)this.ParentForm;
				// A type change sets the accessory status image from what InvalidateAccessory
				// returns. This is skipped while saved data is loading, so loading does not change
				// the accessory status here.
				if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
				{
					objMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, Classes.clsObjectClass.objfrmAccessories.InvalidateAccessory());
				}
				// bFlagForPickSetting records whether this call found the guard already set. Only
				// the call that set the guard clears it. Only that call runs the pressure unit
				// default, the MAST and Scotch Yoke range checks, CalculateSYActPressure and
				// CheckTorqueMastValue.
				bool bFlagForPickSetting = false;
				if (!bformdataloading)
				{
					bformdataloading = true;
				} else
				{
					bFlagForPickSetting = true;
				}
				// The display and value selectors restart at their first entry, and the type's own
				// result panel is shown, whenever one of these types is picked. Every other type
				// disables both selectors.
				if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
				{
					cboRPDisplay.SelectedIndex = 0;
					cboRPDisplay.Enabled = true;
					pnlRPActuator.Visible = true;
					pnlScotchYoke.Visible = false;
				} else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
				{
					cmbValues.SelectedIndex = 0;
					cmbValues.Enabled = true;
					pnlScotchYoke.Visible = true;
					pnlRPActuator.Visible = false;
				} else
				{
					cboRPDisplay.Enabled = false;
					cmbValues.Enabled = false;
				}
				// Matches the air supply unit to the torque unit: Nm selects index 9, lbs-in
				// selects index 0, and any other unit leaves the selection alone. This runs before
				// the branches below read cboMinAirSupplyUom.Text, so the default pressures are
				// written in the unit set here.
				if (!bFlagForPickSetting && !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
				{
					if (cboActTorqueUnit.SelectedValue != null && cboActTorqueUnit.Text.Trim() == "Nm")
					{
						cboMinAirSupplyUom.SelectedIndex = 9;
					}
					else if (cboActTorqueUnit.SelectedValue != null && cboActTorqueUnit.Text.Trim() == "lbs-in")
					{
						cboMinAirSupplyUom.SelectedIndex = 0;
					}
				}
				// Sizing path for a chosen type. Index 0, no value, and the values 101, 113 and
				// 114 fall to the final else branch, which greys out and clears the air supply and
				// custom inputs instead.
				if (!(cboActuatorType.SelectedValue == null) && !(cboActuatorType.SelectedIndex == 0) && Convert.ToInt32(cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(cboActuatorType.SelectedValue) != 113 && (Convert.ToInt32(cboActuatorType.SelectedValue) != 114))
				{
					// Custom type: the custom text boxes are paired with their combos, the custom
					// pressure boxes get the input tint, and both air supply boxes are opened for
					// typing. Later steps in the same call still see the Custom value, so the type
					// chain below adjusts these controls further.
					if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Custom)
					{
						Classes.clsObjectClass.objfrmSizingSelection.SetOtherValue(ref cboActuatorType, ref txtCustumActType);
						SetOtherValueForCustom(ref cboFailPosition, ref txt_CustomFailPosition);
						SetOtherValueForCustom(ref cboActuatorModel, ref txtCustumActModel);
						SetOtherValueForCustom(ref cboActuatorSize, ref txtCustumActSize);
						SetOtherValueForCustom(ref cboActOrientation, ref txt_CustomActOrientation);
						SetOtherValueForCustom(ref cboManualOverride, ref txt_CustomManOverRide);
						txt_MaxAllowPressure.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
						txt_MinReqPressure.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
						txtAvailableAirSupply.Enabled = true;
						txtMaxAirSupply.Enabled = true;
						txtAvailableAirSupply.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
						txtMaxAirSupply.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
						EnableDisableForSpring(false);
						lblAvailableActuatorTorque.Visible = true;
						lblAvailActTorqueUnit.Visible = true;
						txtAvailableActTorque.Visible = true;
						EnableDisableValue(true);
					}
					else
					{
						// With no basic torque there is nothing to size against. Resetting to
						// index 0 raises this handler again, and that nested call clears the
						// fields before this one releases the guard and returns.
						if ((txtValveTorque.Text == string.Empty))
						{
							frmMsgBox.Show("Enter Basic Torque", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
							cboActuatorType.SelectedIndex = 0;
							if (bFlagForPickSetting == false)
							{
								bformdataloading = false;
							}
							return;
						}
						// Warnings shown while bPoponceValue is unset. They only inform: none of
						// them returns, so the lists below are refilled once each message closes.
						if (!bPoponceValue && cboActuatorType.SelectedValue != null)
						{
							if (Convert.ToInt32(cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(cboActuatorType.SelectedValue) != 113 && Convert.ToInt32(cboActuatorType.SelectedValue) != 114)
							{
								// Both torques reading "0" while ValveConfigStore has IsCalculate
								// off gives the combined warning; a zero basic torque alone gives
								// the narrower one. The checks compare text, so "0.0" or "00" does
								// not count as zero here.
								if (txtDynamicTorque.Text == "0" && melvoLin.ValveConfigStore.Instance().IsCalculate == false && txtValveTorque.Text == "0" && !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
								{
									frmMsgBox.Show("Please validate Basic Torque and Dynamic Torque value", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
								} else if (txtValveTorque.Text == "0" && !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
								{
									frmMsgBox.Show("Please validate Basic Torque value", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
								} else if (!(melvoLin.ValveConfigStore.Instance().ValveSeriesID == 201 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 202 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 203 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 204 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 205 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 206 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 207 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 208 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 210 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 249 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 250 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 211 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 212 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 215 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 216 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 219 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 221 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 222 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 240 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 241 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 242 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 243 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 244 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 245 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 246 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 247 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 232 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 110 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248) || melvoLin.ValveConfigStore.Instance().ServiceID != 102)
								{
									if (melvoLin.ValveConfigStore.Instance().ValveSeriesID != 230 && melvoLin.ValveConfigStore.Instance().ValveSeriesID != 248)
									{
										if (txtDynamicTorque.Text == "0" && !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading && melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.OVB))
										{
											frmMsgBox.Show("Please enter dynamic torque values to select suitable actuator", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
										}
									}
								}
								// MAST counts as missing only when its box is "0" or empty and
								// dMast is also 0. Sizing still goes ahead after this notice.
								if ((txtMast.Text == "0" || txtMast.Text == "") && dMast == 0 && !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
								{
									frmMsgBox.Show("Actuator Sizing done without MAST Value ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
								}
							}
						}
						// For non-Custom types in the sizing path, the type's custom text is
						// synced first. Then the fail position, orientation, manual override and
						// supply voltage lists are refilled. Fail position and manual override
						// take cboActuatorType, so they are filled for the newly chosen type.
						Classes.clsObjectClass.objfrmSizingSelection.SetOtherValue(ref cboActuatorType, ref txtCustumActType);
						Classes.clsObjectClass.objclsActuator.PopActFailPosition(ref cboFailPosition, cboActuatorType);
						Classes.clsObjectClass.objclsActuator.PopActOrientation(ref cboActOrientation);
						Classes.clsObjectClass.objclsActuator.PopActManualOverride(ref cboManualOverride, cboActuatorType);
						Classes.clsObjectClass.objclsActuator.PopActSupplyVoltage(ref cboSupplyVoltage);
					}
					// Cylinder and yoke controls are hidden for every type here; the Scotch Yoke
					// case below shows them again. Rack and pinion types also unbind the yoke type
					// list.
					lblNoOfCylinders.Visible = false;
					lblYokeType.Visible = false;
					cboActNoOfCylinders.Visible = false;
					cboActYokeType.Visible = false;
					if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Double_Acting)
					{
						cboActYokeType.DataSource = null;
					}
					// As a baseline, the safety factor box is opened and the MOP labels are
					// hidden. Only the Scotch Yoke case shows the labels again.
					txtSafetyFactor.Enabled = true;
					lbl_MOP.Visible = false;
					lblMOPlable.Visible = false;
					label12.Visible = false;
					// Rack and pinion: the available torque box is read-only, while both air
					// supply boxes are opened on a white background rather than the Custom tint.
					if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
					{
						lbl_MOP.Visible = false;
						lblMOPlable.Visible = false;
						label12.Visible = false;
						if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Custom)
						{
							txtAvailableActTorque.Enabled = true;
						} else
						{
							txtAvailableActTorque.Enabled = false;
						}
						txtAvailableAirSupply.Enabled = true;
						txtAvailableAirSupply.BackColor = System.Drawing.Color.White;
						txtMaxAirSupply.BackColor = System.Drawing.Color.White;
						txtMaxAirSupply.Enabled = true;
						if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
						{
							// Each combo is paired with its custom text box, and the custom
							// pressure boxes are emptied and sent behind. Required torque with
							// safety factor is computed first, and the unit change step runs
							// second.
							SetTextValueToCombo(ref cboActuatorSize, ref txtCustumActSize);
							SetTextValueToCombo(ref cboActuatorModel, ref txtCustumActModel);
							SetTextValueToCombo(ref cboNoOfSpring, ref txtCustumSpringNo);
							SetTextValueToCombo(ref cboFailPosition, ref txt_CustomFailPosition);
							SetTextValueToCombo(ref cboActOrientation, ref txt_CustomActOrientation);
							SetTextValueToCombo(ref cboManualOverride, ref txt_CustomManOverRide);
							txt_MaxAllowPressure.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
							txt_MaxAllowPressure.Text = "";
							txt_MaxAllowPressure.SendToBack();
							txt_MinReqPressure.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
							txt_MinReqPressure.Text = "";
							txt_MinReqPressure.SendToBack();
							RequiredTorqueWithSafetyFactorRP();
							RequiredTorqueWithSafetyFactorRPUOMChange();
						}
						// Pressure defaults. For a unit other than psig, 120 psig maximum and 80
						// psig available are converted through bar absolute into the chosen unit
						// and rounded to three places. Under psig, the else branch writes the
						// numbers directly.
						if (cboMinAirSupplyUom.Text != "psig")
						{
							cboSupplyVoltage.BringToFront();
							txtCustumSupplyVoltage.SendToBack();
							lblSupplyVoltage.Visible = false;
							cboSupplyVoltage.Visible = false;
							Setlocation();
							Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActBAvlTorqueElec);
							Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboSupplyVoltage);
							//Hide Supplyvoltage combo and textbox
							txtCustumSupplyVoltage.Visible = false;
							txtCustumSupplyVoltage.Text = "";
							//Show Available Air Supply
							txtAvailableAirSupply.Visible = true;
							lblAvaiAirSupply.Visible = true;
							lblUom.Visible = true;
							cboMinAirSupplyUom.Visible = true;
							//'Show Max Air Supply
							txtCustumSupplyVoltage.Visible = false;
							txtMaxAirSupply.Visible = true;
							lblMaxAirSupplyUOM.Visible = true;
							lblMaxAirSupply.Visible = true;
							txtMaxAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(120, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
							txtAvailableAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(80, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
							if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Custom)
							{
								if (System.Text.RegularExpressions.Regex.IsMatch(txtMaxAirSupply.Text, "[0-9]"))
								{
									txtMaxAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(120, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
								}
								txtAvailableAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(80, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
								txt_MaxAllowPressure.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(80, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
								txt_MinReqPressure.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(80, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
								dMaxAllowPressure = Convert.ToDouble(txt_MaxAllowPressure.Text == (string.Empty) ? "0" : txt_MaxAllowPressure.Text);
								dMinReqPressure = Convert.ToDouble(txt_MinReqPressure.Text == (string.Empty) ? "0" : txt_MinReqPressure.Text);
								dMAirSupply = Convert.ToDouble(txtMaxAirSupply.Text == (string.Empty) ? "0" : txtMaxAirSupply.Text);
								dAvailableAirSupply = Convert.ToDouble(txtAvailableAirSupply.Text == (string.Empty) ? "0" : txtAvailableAirSupply.Text);
							}
						} else
						{
							cboSupplyVoltage.BringToFront();
							txtCustumSupplyVoltage.SendToBack();
							lblSupplyVoltage.Visible = false;
							cboSupplyVoltage.Visible = false;
							Setlocation();
							Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActBAvlTorqueElec);
							Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboSupplyVoltage);
							//Hide Supplyvoltage combo and textbox
							txtCustumSupplyVoltage.Visible = false;
							txtCustumSupplyVoltage.Text = "";

							//Show Available Air Supply
							txtAvailableAirSupply.Visible = true;
							lblAvaiAirSupply.Visible = true;
							lblUom.Visible = true;
							cboMinAirSupplyUom.Visible = true;

							//'Show Max Air Supply
							txtCustumSupplyVoltage.Visible = false;
							txtMaxAirSupply.Visible = true;
							lblMaxAirSupplyUOM.Visible = true;
							lblMaxAirSupply.Visible = true;
							if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
							{
								txtMaxAirSupply.Text = "150";
								txtAvailableAirSupply.Text = "80";
								dMaxAirSup = Convert.ToDouble(txtMaxAirSupply.Text == string.Empty ? "150" : txtMaxAirSupply.Text);
								dAviAirSup = Convert.ToDouble(txtAvailableAirSupply.Text == string.Empty ? "80" : txtAvailableAirSupply.Text);
							} else
							{
								// Writes 120 and 80 as psig and reads them back into dMaxAirSup
								// and dAviAirSup; the empty-string fallbacks repeat the same
								// defaults.
								txtMaxAirSupply.Text = "120";
								txtAvailableAirSupply.Text = "80";
								dMaxAirSup = Convert.ToDouble(txtMaxAirSupply.Text == string.Empty ? "120" : txtMaxAirSupply.Text);
								dAviAirSup = Convert.ToDouble(txtAvailableAirSupply.Text == string.Empty ? "80" : txtAvailableAirSupply.Text);
							}
						}
					} else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Electric)
					{
						SetTextValueToCombo(ref cboActuatorSize, ref txtCustumActSize);
						SetTextValueToCombo(ref cboActuatorModel, ref txtCustumActModel);
						SetTextValueToCombo(ref cboNoOfSpring, ref txtCustumSpringNo);
						SetTextValueToCombo(ref cboFailPosition, ref txt_CustomFailPosition);
						SetTextValueToCombo(ref cboActOrientation, ref txt_CustomActOrientation);
						SetTextValueToCombo(ref cboManualOverride, ref txt_CustomManOverRide);
						txt_MaxAllowPressure.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
						txt_MaxAllowPressure.Text = "";
						txt_MaxAllowPressure.SendToBack();
						txt_MinReqPressure.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
						txt_MinReqPressure.Text = "";
						txt_MinReqPressure.SendToBack();
						lblSupplyVoltage.Visible = true;
						cboSupplyVoltage.Visible = true;
						Setlocation();
						cboSupplyVoltage.BringToFront();
						txtCustumSupplyVoltage.SendToBack();
						txtCustumSupplyVoltage.Visible = true;
						txtAvailableAirSupply.Visible = false;
						lblAvaiAirSupply.Visible = false;
						lblUom.Visible = false;
						cboMinAirSupplyUom.Visible = false;
						cboMinAirSupplyUom.Visible = false;
						txtMaxAirSupply.Visible = false;
						lblMaxAirSupplyUOM.Visible = false;
						lblMaxAirSupply.Visible = false;
						txtAvailableAirSupply.Enabled = false;
						txtMaxAirSupply.Enabled = false;
						txtAvailableAirSupply.Text = "";
						txtMaxAirSupply.Text = "";
						txtAvailableAirSupply.BackColor = System.Drawing.Color.Gainsboro;
						txtMaxAirSupply.BackColor = System.Drawing.Color.Gainsboro;
						lblAvailableActuatorTorque.Visible = false;
						lblAvailActTorqueUnit.Visible = false;
						txtAvailableActTorque.Visible = false;
						lbl_MOP.Visible = false;
						lblMOPlable.Visible = false;
						label12.Visible = false;
					} else if (Convert.ToInt32(cboActuatorType.SelectedValue) == 110 || Convert.ToInt32(cboActuatorType.SelectedValue) == 109 || Convert.ToInt32(cboActuatorType.SelectedValue) == 112 || Convert.ToInt32(cboActuatorType.SelectedValue) == 111)
					{
						SetTextValueToCombo(ref cboActuatorSize, ref txtCustumActSize);
						SetTextValueToCombo(ref cboActuatorModel, ref txtCustumActModel);
						lblSupplyVoltage.Visible = false;
						cboSupplyVoltage.Visible = false;
						Setlocation();
						Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActBAvlTorqueElec);
						Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboSupplyVoltage);
						Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboFailPosition);
						Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboManualOverride);
						Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActOrientation);
						txtAvailableAirSupply.Visible = true;
						lblAvaiAirSupply.Visible = true;
						lblUom.Visible = true;
						cboMinAirSupplyUom.Visible = true;
						//'Show Max Air Supply
						txtCustumSupplyVoltage.Visible = false;
						txtMaxAirSupply.Visible = true;
						lblMaxAirSupplyUOM.Visible = true;
						lblMaxAirSupply.Visible = true;
						EnableDisableForSpring(false);
						txtAvailableAirSupply.Enabled = false;
						txtMaxAirSupply.Enabled = false;
						txtAvailableAirSupply.Text = "";
						txtMaxAirSupply.Text = "";
						txtAvailableAirSupply.BackColor = System.Drawing.Color.Gainsboro;
						txtMaxAirSupply.BackColor = System.Drawing.Color.Gainsboro;
						lblAvailableActuatorTorque.Visible = false;
						lblAvailActTorqueUnit.Visible = false;
						txtAvailableActTorque.Visible = false;
						lbl_MOP.Visible = false;
						lblMOPlable.Visible = false;
						label12.Visible = false;
					} else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Custom)
					{
						lblSupplyVoltage.Visible = false;
						cboSupplyVoltage.Visible = false;
						Setlocation();
						Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActBAvlTorqueElec);
						Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboSupplyVoltage);
						Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboFailPosition);
						Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboManualOverride);
						Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActOrientation);
						txtAvailableAirSupply.Visible = true;
						lblAvaiAirSupply.Visible = true;
						lblUom.Visible = true;
						cboMinAirSupplyUom.Visible = true;
						//'Show Max Air Supply
						txtCustumSupplyVoltage.Visible = false;
						txtMaxAirSupply.Visible = true;
						lblMaxAirSupplyUOM.Visible = true;
						lblMaxAirSupply.Visible = true;
						EnableDisableForSpring(false);
						lblAvailableActuatorTorque.Visible = false;
						lblAvailActTorqueUnit.Visible = false;
						txtAvailableActTorque.Visible = false;
						lbl_MOP.Visible = false;
						lblMOPlable.Visible = false;
						label12.Visible = false;
					} else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
					{
						SetTextValueToCombo(ref cboActuatorSize, ref txtCustumActSize);
						SetTextValueToCombo(ref cboActuatorModel, ref txtCustumActModel);
						cboSupplyVoltage.BringToFront();
						txtCustumSupplyVoltage.SendToBack();
						lblSupplyVoltage.Visible = false;
						cboSupplyVoltage.Visible = false;
						Setlocation();
						Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActBAvlTorqueElec);
						Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboSupplyVoltage);
						//Hide Supplyvoltage combo and textbox
						txtCustumSupplyVoltage.Visible = false;
						txtCustumSupplyVoltage.Text = "";

						//Show Available Air Supply
						txtAvailableAirSupply.Visible = true;
						txtAvailableAirSupply.Enabled = true;
						txtAvailableAirSupply.BackColor = System.Drawing.Color.White;
						txtMaxAirSupply.BackColor = System.Drawing.Color.White;
						lblAvaiAirSupply.Visible = true;
						lblUom.Visible = true;
						cboMinAirSupplyUom.Visible = true;
						//'Show Max Air Supply
						txtCustumSupplyVoltage.Visible = false;
						txtMaxAirSupply.Visible = true;
						txtMaxAirSupply.Enabled = true;
						lblMaxAirSupplyUOM.Visible = true;
						lblMaxAirSupply.Visible = true;
						lblNoOfCylinders.Visible = true;
						lblYokeType.Visible = true;
						cboActNoOfCylinders.Visible = true;
						cboActYokeType.Visible = true;
						lbl_MOP.Visible = true;
						lblMOPlable.Visible = true;
						label12.Visible = true;
						if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
						{
							Classes.clsObjectClass.objclsActuator.PopActCylinders(ref cboActNoOfCylinders);
							Classes.clsObjectClass.objclsActuator.PopActYokeType(ref cboActYokeType, cboActuatorType, cboFailPosition);
						} else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
						{
							Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActNoOfCylinders);
							Classes.clsObjectClass.objclsActuator.PopActYokeType(ref cboActYokeType, cboActuatorType, cboFailPosition);
						}
						// For a unit other than psig, 150 psig maximum and 80 psig available are
						// shown in the chosen unit. They are then converted back to psig and
						// rounded to whole numbers, so dAviAirSup and dMaxAirSup hold psig for the
						// size lookup whatever unit is displayed.
						if (cboMinAirSupplyUom.Text != "psig")
						{
							txtMaxAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(150, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
							txtAvailableAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(80, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
							dAviAirSup = System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtAvailableAirSupply.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"));
							dMaxAirSup = System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtMaxAirSupply.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"));
						} else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
						{
							// Under psig, the defaults 150 and 80 go in unconverted and are read
							// straight back.
							txtMaxAirSupply.Text = "150";
							txtAvailableAirSupply.Text = "80";
							dMaxAirSup = Convert.ToDouble(txtMaxAirSupply.Text == string.Empty ? "150" : txtMaxAirSupply.Text);
							dAviAirSup = Convert.ToDouble(txtAvailableAirSupply.Text == string.Empty ? "80" : txtAvailableAirSupply.Text);
						} else
						{
							txtMaxAirSupply.Text = "120";
							txtAvailableAirSupply.Text = "80";
							dMaxAirSup = Convert.ToDouble(txtMaxAirSupply.Text == string.Empty ? "120" : txtMaxAirSupply.Text);
							dAviAirSup = Convert.ToDouble(txtAvailableAirSupply.Text == string.Empty ? "80" : txtAvailableAirSupply.Text);
						}
						// The required torques with safety factor are computed after the air
						// supply values are set, and are then adjusted for the torque unit.
						if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
						{
							RequiredTorqueWithSafetyFactorScotchYoke();
							RequiredTorqueWithSafetyFactorScotchYokeUOMChange();
						}
					}
					// The model and size lists are refilled only when the torque text isn't "CF"
					// and bPopActSizeCondition is set.
					if (txtTorque.Text != "CF" && bPopActSizeCondition == true)
					{
						double dGoverningTorque = (double)0;
						// For this brand, series and size combination, the larger of the dynamic
						// torque and dTorqur governs. Everywhere else, the larger of the dynamic
						// torque and the torque with safety factor governs. For example, dynamic
						// 500 against 420 with safety factor gives dGoverningTorque = 500, and sFor names
						// "Dynamic Torque".
						if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.CALRIVAN) && melvoLin.ValveConfigStore.Instance().ValveSeriesID == 110 && melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.clmelvoLinVeriables.OtherValveSize)
						{
							if (dDynamicTorque > dTorqur)
							{
								dGoverningTorque = dDynamicTorque;
								sFor = "Dynamic Torque";
							} else
							{
								// When dTorqur is larger or equal, it governs and sFor stays at
								// its initial "Required Valve Torque".
								dGoverningTorque = dTorqur;
							}
						} else
						{
							if (dDynamicTorque > dTorqueWithSafetyFactor)
							{
								dGoverningTorque = dDynamicTorque;
								sFor = "Dynamic Torque";
							} else
							{
								dGoverningTorque = dTorqueWithSafetyFactor;
								sFor = "Required Valve Torque";
							}
						}
						// The model list is filled first, because both the electric torque list
						// and PopActSize take cboActuatorModel as an argument.
						Classes.clsObjectClass.objclsActuator.PopActModel(ref cboActuatorModel, cboActuatorType);
						if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Electric)
						{
							// Electric types get their available torque list from the governing
							// torque and the torque unit combo. This happens before PopActSize,
							// which also receives that list.
							Classes.clsObjectClass.objclsActuator.PopActAvlTorqueForElec(ref cboActBAvlTorqueElec, cboActuatorType, cboActuatorModel, dGoverningTorque, cboActTorqueUnit);
						}
						if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
						{
							// The lower-size flag is reset before setSYSpringReturnValue and the
							// lookup. The lookup takes the available air supply in psig and the
							// six required torques with safety factor instead of dGoverningTorque.
							Classes.clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
							setSYSpringReturnValue();
							Classes.clsObjectClass.objclsActuator.PopActSizeScotchYoke(ref cboActuatorSize, dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF);
							bIsUnitChanged = false;
							// When IsNotInManufacturing is set and no saved data is loading, the
							// error is shown and the flag cleared, so a later call warns again
							// only if the flag is set anew.
							if (Classes.clsObjectClass.objclsActuator.IsNotInManufacturing && !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
							{
								if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
								{
									frmMsgBox.Show("Selected model is not in manufacturing range-Consult Factory .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
									Classes.clsObjectClass.objclsActuator.IsNotInManufacturing = false;
								}
							}
						} else
						{
							// All other types size from dGoverningTorque and dAviAirSup, along
							// with the model, fail position and electric torque combos.
							Classes.clsObjectClass.objclsActuator.PopActSize(ref cboActuatorSize, dGoverningTorque, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActBAvlTorqueElec);
						}
					}
					// Outside saved data loading, the torque texts are stored in ValveConfigStore
					// as the previous values, with an empty box stored as "0".
					if (txtValveTorque.Visible == true)
					{
						if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
						{
							melvoLin.ValveConfigStore.Instance().PrevTorque = (txtValveTorque.Text == (string.Empty)) ? "0" : txtValveTorque.Text;
							melvoLin.ValveConfigStore.Instance().PrevDynamicTorque = (txtDynamicTorque.Text == (string.Empty)) ? "0" : txtDynamicTorque.Text;
						}
					}
					SetPreviousValues();
				} else
				{
					// Blank state for index 0, no value, or types 101, 113 and 114. The supply
					// voltage, yoke and cylinder controls are hidden, and the air supply is shown
					// but locked, emptied and greyed. The store's custom pressures are reset to
					// "0", and each listed combo is paired back with its custom text box.
					lblNoOfCylinders.Visible = false;
					lblYokeType.Visible = false;
					cboActNoOfCylinders.Visible = false;
					cboActYokeType.Visible = false;
					lblSupplyVoltage.Visible = false;
					cboSupplyVoltage.Visible = false;
					Setlocation();
					//Show Available Air Supply
					txtAvailableAirSupply.Visible = true;
					lblAvaiAirSupply.Visible = true;
					lblUom.Visible = true;
					cboMinAirSupplyUom.Visible = true;
					Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboActBAvlTorqueElec);
					Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboSupplyVoltage);
					//Hide Supplyvoltage combo and textbox
					txtCustumSupplyVoltage.Visible = false;
					txtCustumSupplyVoltage.Text = "";

					//'Show Max Air Supply
					txtMaxAirSupply.Visible = true;
					lblMaxAirSupplyUOM.Visible = true;
					lblMaxAirSupply.Visible = true;
					txtAvailableAirSupply.Enabled = false;
					txtMaxAirSupply.Enabled = false;
					txtAvailableAirSupply.Text = "";
					txtMaxAirSupply.Text = "";
					melvoLin.ValveConfigStore.Instance().CustomMaxAllowPressure = "0";
					txtAvailableAirSupply.BackColor = System.Drawing.Color.Gainsboro;
					txtMaxAirSupply.BackColor = System.Drawing.Color.Gainsboro;
					lbl_MOP.Visible = false;
					lblMOPlable.Visible = false;
					label12.Visible = false;
					DisableCombo();
					SetTextValueToCombo(ref cboActuatorType, ref txtCustumActType);
					SetTextValueToCombo(ref cboActuatorSize, ref txtCustumActSize);
					SetTextValueToCombo(ref cboActuatorModel, ref txtCustumActModel);
					SetTextValueToCombo(ref cboNoOfSpring, ref txtCustumSpringNo);
					SetTextValueToCombo(ref cboFailPosition, ref txt_CustomFailPosition);
					SetTextValueToCombo(ref cboActOrientation, ref txt_CustomActOrientation);
					SetTextValueToCombo(ref cboManualOverride, ref txt_CustomManOverRide);
					txt_MaxAllowPressure.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
					txt_MaxAllowPressure.Text = "";
					txt_MaxAllowPressure.SendToBack();
					txt_MinReqPressure.BackColor = System.Drawing.Color.FromArgb(255, 215, 150);
					txt_MinReqPressure.Text = "";
					txt_MinReqPressure.SendToBack();
					melvoLin.ValveConfigStore.Instance().CustomMinReqPressure = "0";
					EnableDisableForSpring(false);
					lblAvailableActuatorTorque.Visible = true;
					lblAvailActTorqueUnit.Visible = true;
					txtAvailableActTorque.Visible = true;
					EnableDisableValue(false);
				}
				// SetValuesToProperty runs after the type-specific layout on every path that gets
				// this far. The previous torques are then stored again under the same conditions
				// as in the sizing path.
				SetValuesToProperty();
				if (txtValveTorque.Visible == true)
				{
					if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
					{
						melvoLin.ValveConfigStore.Instance().PrevTorque = (txtValveTorque.Text == (string.Empty)) ? "0" : txtValveTorque.Text;
						melvoLin.ValveConfigStore.Instance().PrevDynamicTorque = (txtDynamicTorque.Text == (string.Empty)) ? "0" : txtDynamicTorque.Text;
					}
				}
				// An empty, unbound size list for a type that should have sizes means nothing
				// fitted: the status image is set to 0 and the message names sFor. Types 101, 109
				// to 114 and Custom are excluded. With dynamic torque governing, the message reads
				// "* The Dynamic Torque exceeds  Available", then the type combo's text, then "
				// Actuator Torque. Please consult factory".
				if (cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0 && cboActuatorType.SelectedValue != null && Convert.ToInt32(cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom && Convert.ToInt32(cboActuatorType.SelectedValue) != 112 && Convert.ToInt32(cboActuatorType.SelectedValue) != 111 && Convert.ToInt32(cboActuatorType.SelectedValue) != 110 && Convert.ToInt32(cboActuatorType.SelectedValue) != 109 && Convert.ToInt32(cboActuatorType.SelectedValue) != 113 && (Convert.ToInt32(cboActuatorType.SelectedValue) != 114))
				{
					objMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
					lblMsgforsize.Visible = true;
					lblMsgforsize.Text = "* The " + sFor + " exceeds  Available " + cboActuatorType.Text + " Actuator Torque. Please consult factory";
					txtAvailableActTorque.Text = "";
				} else
				{
					// Otherwise the status image comes from ValidateActuator, converted to Int16.
					objMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(ValidateActuator()));
					lblMsgforsize.Visible = false;
				}
				// Only the outermost call clears the guard here, before the checks that can reset
				// the type. Because the guard is already clear, that reset runs a full nested pass
				// of its own.
				if (bFlagForPickSetting == false)
				{
					bformdataloading = false;
					// The MAST shortfall message needs IsMastLessAvailable, an unbound size list,
					// a bound type list, a type other than 101 and Custom, and a MAST value
					// present in both the box and dMast. The flag is then cleared and the size
					// message hidden, so only the MAST message explains the empty list.
					if (Classes.clsObjectClass.objclsActuator.IsMastLessAvailable && cboActuatorSize.DataSource == null && Convert.ToInt32(cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom && !(cboActuatorType.DataSource == null))
					{
						if ((txtMast.Text != "0" && txtMast.Text != "") && !(dMast == 0))
						{
							frmMsgBox.Show("MAST value is less for the selected stem. Please select alternate stem material to select actuator .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
							Classes.clsObjectClass.objclsActuator.IsMastLessAvailable = false;
							lblMsgforsize.Visible = false;
						}
					}
					//This is for checking if user has choosen 3-Values or 6-Values and if seating torques of Scotch Yoke < 250 then back to Rack & Pinion
					if (!(bFlagForPickSetting == true) && !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
					{
						if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
						{
							// Example: with "3 Values" and a BTO required torque of 240, 240 < 250
							// resets the type to index 0. The nested pass returns the form to its
							// blank state, then the message shows and this call returns. Empty
							// boxes are skipped. "6 Values" checks BTO, ETO, BTC and ETC; "3
							// Values" checks only BTO and ETC.
							if (cmbValues.SelectedItem.ToString() == "3 Values")
							{
								if ((!string.IsNullOrEmpty(txtBTOReqTorqueWithSF.Text) && (Convert.ToDouble(txtBTOReqTorqueWithSF.Text) < 250)) || (!string.IsNullOrEmpty(txtETCReqTorqueWithSF.Text) && (Convert.ToDouble(txtETCReqTorqueWithSF.Text) < 250)))
								{
									cboActuatorType.SelectedIndex = 0;
									frmMsgBox.Show("Seating/Unseating Torques value below Scotch Yoke Pneumatic range. Please select Rack && Pinion Pneumatic Actuator.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info, 25, 450);
									return;
								}
							} else if (cmbValues.SelectedItem.ToString() == "6 Values")
							{
								if (((!string.IsNullOrEmpty(txtBTOReqTorqueWithSF.Text) && (Convert.ToDouble(txtBTOReqTorqueWithSF.Text) < 250))) || ((!string.IsNullOrEmpty(txtETOReqTorqueWithSF.Text) && (Convert.ToDouble(txtETOReqTorqueWithSF.Text) < 250))) || ((!string.IsNullOrEmpty(txtBTCReqTorqueWithSF.Text) && (Convert.ToDouble(txtBTCReqTorqueWithSF.Text) < 250))) || ((!string.IsNullOrEmpty(txtETCReqTorqueWithSF.Text) && (Convert.ToDouble(txtETCReqTorqueWithSF.Text) < 250))))
								{
									cboActuatorType.SelectedIndex = 0;
									frmMsgBox.Show("Seating/Unseating Torques value below Scotch Yoke Pneumatic range. Please select Rack && Pinion Pneumatic Actuator", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info, 25, 450);
									return;
								}
							}
						}
					}
					// CalculateSYActPressure runs for every type once the range check passes.
					CalculateSYActPressure();
				}
				// Every type except Custom loses the custom pressure texts and the custom fail
				// position, override and orientation texts.
				if (!(Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Custom))
				{
					txt_MaxAllowPressure.Text = "";
					txt_MinReqPressure.Text = "";
					txt_CustomFailPosition.Text = "";
					txt_CustomManOverRide.Text = "";
					txt_CustomActOrientation.Text = "";
				}
				// Hides the size message whenever dMast is below the basic torque, which is read
				// as 0 when the box is empty. Example: dMast 300 with a basic torque of 450 hides
				// it. With an empty torque box, 0 is compared, so a positive dMast leaves the
				// message as set above.
				if (dMast < Convert.ToDouble(txtValveTorque.Text == string.Empty ? "0" : txtValveTorque.Text))
				{
					lblMsgforsize.Visible = false;
				}
				// The spring count combo is locked for rack and pinion spring return and open for
				// every other type.
				if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
				{
					cboNoOfSpring.Enabled = false;
				} else
				{
					cboNoOfSpring.Enabled = true;
				}
				// For an outermost call outside saved data loading, the same 250 limit is checked
				// before CheckTorqueMastValue. A failing value resets the type and returns without
				// that final check.
				if (!bFlagForPickSetting && !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
				{
					if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
					{
						if (cmbValues.SelectedItem.ToString() == "3 Values")
						{
							if ((!string.IsNullOrEmpty(txtBTOReqTorqueWithSF.Text) && (Convert.ToDouble(txtBTOReqTorqueWithSF.Text) < 250)) || (!string.IsNullOrEmpty(txtETCReqTorqueWithSF.Text) && (Convert.ToDouble(txtETCReqTorqueWithSF.Text) < 250)))
							{
								cboActuatorType.SelectedIndex = 0;
								frmMsgBox.Show("Seating/Unseating Torques value below Scotch Yoke Pneumatic range. Please select Rack && Pinion Pneumatic Actuator", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info, 25, 450);
								return;
							}
						} else if (cmbValues.SelectedItem.ToString() == "6 Values")
						{
							if (((!string.IsNullOrEmpty(txtBTOReqTorqueWithSF.Text) && (Convert.ToDouble(txtBTOReqTorqueWithSF.Text) < 250))) || ((!string.IsNullOrEmpty(txtETOReqTorqueWithSF.Text) && (Convert.ToDouble(txtETOReqTorqueWithSF.Text) < 250))) || ((!string.IsNullOrEmpty(txtBTCReqTorqueWithSF.Text) && (Convert.ToDouble(txtBTCReqTorqueWithSF.Text) < 250))) || ((!string.IsNullOrEmpty(txtETCReqTorqueWithSF.Text) && (Convert.ToDouble(txtETCReqTorqueWithSF.Text) < 250))))
							{
								cboActuatorType.SelectedIndex = 0;
								frmMsgBox.Show("Seating/Unseating Torques value below Scotch Yoke Pneumatic range. Please select Rack && Pinion Pneumatic Actuator", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info, 25, 450);
								return;
							}
						}
					}
					CheckTorqueMastValue();
				}
			} catch (Exception exp)
			{
				// Any exception ends here with its message, including a failed number conversion
				// of a torque or pressure text.
				frmMsgBox.Show("frmActuator : cboActuatorType_TextChanged -" + exp.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
			}
		}

	}

}
