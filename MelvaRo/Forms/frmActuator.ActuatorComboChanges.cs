/*
 * Handles selection changes in the actuator form's combo boxes for torque unit, model, size,
 * spring count, supply voltage, manual override and orientation. It keeps the form's stored torque
 * fields, its text boxes, dependent combos and the shared ValveConfigStore singleton in step. Most
 * handlers pick a governing torque, the larger of dDynamicTorque and either dTorqur (Brand3,
 * series 110, other valve size) or dTorqueWithSafetyFactor. That torque goes to
 * clsObjectClass.objclsActuator, which refills dependent combos or returns a DataTable whose last
 * row supplies the torque figures. Most handlers finish with SetValuesToProperty, and each reports
 * any exception in a message box instead of letting it propagate.
 */
using System;
using System.Data;
using melvoLin;
using OVT.CustomControls;
using MelvaRo.Forms;
using MelvaRo.Classes;

namespace MelvaRo.Forms
{
	using System.Windows.Forms;
	
	public partial class frmActuator : System.Windows.Forms.Form
	{
		#region Declarations Section
		/// <summary>
		/// Switches every torque display between Nm and lb-in. The stored d* fields stay in
		/// lbs-in in both branches, and only the text boxes are converted, so switching units back
		/// and forth never compounds rounding.
		/// </summary>
		private void cboActTorqueUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// When the combo has no selected value, nothing is updated, and neither are the
				// flag resets at the end of this block.
				if (cboActTorqueUnit.SelectedValue != null)
				{
					clmelvoLinVeriables.ActTorqueUnit = cboActTorqueUnit.Text;
                    // This flag is set back to true only at the end of this block, so it stays
                    // false after either early return below or when an exception is caught.
                    bPopActSizeCondition = false;
					// In the Nm branch the stored d* values are shown as they are, only rounded,
					// with no call to ConvertStemThrust.
					if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_TorqueUnit.Nm))
					{
						ChangeTorqueUOMLabel(cboActTorqueUnit.Text);
						txtMast.Text = Convert.ToString(Math.Round(dMast));
						// For these three valve models the basic torque is shown unrounded, so
						// 12.6 shows as "12.6" here but as "13" for any other model.
						if (iValveModelID == Convert.ToInt32(clmelvoLinVeriables.e_ValveModel.S10_DI) || iValveModelID == Convert.ToInt32(clmelvoLinVeriables.e_ValveModel.L108_LT4) || iValveModelID == Convert.ToInt32(clmelvoLinVeriables.e_ValveModel.S108_2xNICKELPLATEDIRON))
						{
							txtValveTorque.Text = Convert.ToString(dBasicTorque);
						}
						else
						{
							txtValveTorque.Text = Convert.ToString(Math.Round(dBasicTorque));
						}
						// txtTorque is refreshed only for Brand3, so for other brands it keeps
						// whatever text it already had.
						if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Brand3))
						{
							txtTorque.Text = Convert.ToString(Math.Round(dTorqur));
						}
						// Only a positive dynamic torque is displayed. Otherwise "0" is written
						// only when the box is enabled, and a disabled box keeps its old text.
						if ((dDynamicTorque > Convert.ToDouble(0)))
						{
							txtDynamicTorque.Text = Convert.ToString(Math.Round(dDynamicTorque));
						}
						else
						{
							if (txtDynamicTorque.Enabled)
								txtDynamicTorque.Text = "0";
						}
						txtTorqueWithSafetyFactor.Text = Convert.ToString(Math.Round(dTorqueWithSafetyFactor));
						// For electric actuators both dependent combos are refilled, because
						// PopActAvlTorqueForElec receives the unit combo. The earlier selections
						// are then restored by value.
						if (Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Electric))
						{
							// The current available-torque value is captured before the combo is
							// refilled, because the refill replaces its items.
							string strActAvl = Convert.ToString(cboActBAvlTorqueElec.SelectedValue);
							// The size to restore comes from the store's ActSizeID rather than
							// from cboActuatorSize, since the size combo is refilled as well.
							TempActSize = Convert.ToString(ValveConfigStore.Instance().ActSizeID);
							double dElTorComp = 0;
							// The governing torque is the larger of dynamic torque and the
							// branch's base torque. With dDynamicTorque 300 and
							// dTorqueWithSafetyFactor 250 it is 300, and equal values pick the
							// base torque.
							if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Brand3) && ValveConfigStore.Instance().ValveSeriesID == 110 && ValveConfigStore.Instance().ValveSize == clmelvoLinVeriables.OtherValveSize)
							{
								if (dDynamicTorque > dTorqur)
								{
									dElTorComp = dDynamicTorque;
								}
								else
								{
									dElTorComp = dTorqur;
								}
							}
							else
							{
								if (dDynamicTorque > dTorqueWithSafetyFactor)
								{
									dElTorComp = dDynamicTorque;
								}
								else
								{
									dElTorComp = dTorqueWithSafetyFactor;
								}
							}
							clsObjectClass.objclsActuator.PopActAvlTorqueForElec(ref this.cboActBAvlTorqueElec, cboActuatorType, cboActuatorModel, dElTorComp, cboActTorqueUnit);
							cboActBAvlTorqueElec.SelectedIndex = FindInCombo1(cboActBAvlTorqueElec, strActAvl, true);
							// PopActSize receives cboActBAvlTorqueElec, so the available-torque
							// selection must be restored before the sizes are refilled.
							clsObjectClass.objclsActuator.PopActSize(ref this.cboActuatorSize, dElTorComp, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActBAvlTorqueElec);
							cboActuatorSize.SelectedIndex = FindInCombo1(cboActuatorSize, TempActSize, true);
						}
						txtPneumaticEndTorque.Text = Convert.ToString(Math.Round(dPnematicEnd));
						txtPneumaticStartTorque.Text = Convert.ToString(Math.Round(dPnematicstart));
						txtSpringEndTorque.Text = Convert.ToString(Math.Round(dSpringEnd));
						txtSpringStartTorque.Text = Convert.ToString(Math.Round(dSpringstart));
						txtAvailableActTorque.Text = Convert.ToString(Math.Round(dAvailTorque));
						// The "previous" torques are recorded only while the valve torque box is
						// visible and no saved data is loading. They are stored as the displayed
						// text, with an empty box stored as "0".
						if (txtValveTorque.Visible)
						{
							if (!(clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading))
							{
								ValveConfigStore.Instance().PrevTorque = (txtValveTorque.Text == string.Empty) ? "0" : txtValveTorque.Text;
								ValveConfigStore.Instance().PrevDynamicTorque = (txtDynamicTorque.Text == string.Empty) ? "0" : txtDynamicTorque.Text;
							}
						}
						// For Scotch Yoke types the required torque is recalculated before the
						// unit-change helpers run. Clearing bIsUnitChanged afterwards means the
						// Scotch Yoke range check below does not fire after a switch to Nm.
						if (Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_Scotch_Yoke) || Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_Scotch_Yoke_SpringReturn))
						{
							RequiredTorqueWithSafetyFactorScotchYoke();
							RequiredTorqueWithSafetyFactorScotchYokeUOMChange();
							//UOM Change
							AvilableTorqueScotchYokeUOMChange();
							//UOM Change
							bIsUnitChanged = false;
						}
						// The Rack and Pinion types follow the same order: recalculate, apply the
						// unit change to required and available torque, then clear bIsUnitChanged.
						if (Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_RP) || Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_RP_SpringReturn))
						{
							RequiredTorqueWithSafetyFactorRP();
							RequiredTorqueWithSafetyFactorRPUOMChange();
							AvilableTorqueRPUOMChange();
							bIsUnitChanged = false;
						}
                    }
					else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_TorqueUnit.Lb_in))
					{
						ChangeTorqueUOMLabel(cboActTorqueUnit.Text);
						// bDotcontains stays true while the lb-in texts are built and is cleared
						// again at the end of this block, but not on an early return or an
						// exception.
						bDotcontains = true;
						// Each stored value is turned into a string, passed through
						// ConvertStemThrust, parsed back to a double and rounded. Unlike the Nm
						// branch, the basic torque is rounded for every valve model.
						txtMast.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dMast.ToString()))));
						txtValveTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dBasicTorque.ToString()))));
						if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Brand3))
						{
							txtTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dTorqur.ToString()))));
						}
						if ((dDynamicTorque > Convert.ToDouble(0)))
						{
							txtDynamicTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dDynamicTorque.ToString()))));
						}
						else
						{
							if (txtDynamicTorque.Enabled)
								txtDynamicTorque.Text = "0";
						}
						txtTorqueWithSafetyFactor.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dTorqueWithSafetyFactor.ToString()))));
						// The electric refill is the same as in the Nm branch. The torque handed
						// over is the unconverted stored value, and the unit combo is passed
						// alongside it.
						if (Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Electric))
						{
							string strActAvl = Convert.ToString(cboActBAvlTorqueElec.SelectedValue);
							TempActSize = Convert.ToString(ValveConfigStore.Instance().ActSizeID);
							double dElTorComp = 0;
							if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Brand3) && ValveConfigStore.Instance().ValveSeriesID == 110 && ValveConfigStore.Instance().ValveSize == clmelvoLinVeriables.OtherValveSize)
							{
								if (dDynamicTorque > dTorqur)
								{
									dElTorComp = dDynamicTorque;
								}
								else
								{
									dElTorComp = dTorqur;
								}
							}
							else
							{
								if (dDynamicTorque > dTorqueWithSafetyFactor)
								{
									dElTorComp = dDynamicTorque;
								}
								else
								{
									dElTorComp = dTorqueWithSafetyFactor;
								}
							}
							clsObjectClass.objclsActuator.PopActAvlTorqueForElec(ref this.cboActBAvlTorqueElec, cboActuatorType, cboActuatorModel, dElTorComp, cboActTorqueUnit);
							cboActBAvlTorqueElec.SelectedIndex = FindInCombo1(cboActBAvlTorqueElec, strActAvl, true);
							clsObjectClass.objclsActuator.PopActSize(ref this.cboActuatorSize, dElTorComp, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActBAvlTorqueElec);
							cboActuatorSize.SelectedIndex = FindInCombo1(cboActuatorSize, TempActSize, true);
						}
						txtPneumaticEndTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dPnematicEnd.ToString()))));
						txtPneumaticStartTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dPnematicstart.ToString()))));
						txtSpringEndTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dSpringEnd.ToString()))));
						txtSpringStartTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dSpringstart.ToString()))));
						txtAvailableActTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dAvailTorque.ToString()))));
						// The previous torques are recorded from the converted lb-in text, so what
						// the store holds depends on the unit shown when the switch happened.
						if (txtValveTorque.Visible)
						{
							if (!(clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading))
							{
								ValveConfigStore.Instance().PrevTorque = (txtValveTorque.Text == string.Empty) ? "0" : txtValveTorque.Text;
								ValveConfigStore.Instance().PrevDynamicTorque = (txtDynamicTorque.Text == string.Empty) ? "0" : txtDynamicTorque.Text;
							}
						}
						// Unlike the Nm branch, the Scotch Yoke required torque is not
						// recalculated. bIsUnitChanged is set true and left set, which arms the
						// range check below.
						if (Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_Scotch_Yoke) || Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_Scotch_Yoke_SpringReturn))
						{
							bIsUnitChanged = true;
							RequiredTorqueWithSafetyFactorScotchYokeUOMChange();
							AvilableTorqueScotchYokeUOMChange();
						}
						if (Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_RP) || Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_RP_SpringReturn))
						{
							// The Rack and Pinion types also leave bIsUnitChanged set, but the
							// range check below looks only at Scotch Yoke types.
							bIsUnitChanged = true;
							RequiredTorqueWithSafetyFactorRPUOMChange();
							AvilableTorqueRPUOMChange();
						}
					}
					// ActUOM is written only when the unit combo has a selection and is enabled. A
					// null value would parse as 0.
					if (cboActTorqueUnit.SelectedIndex > -1 && cboActTorqueUnit.Enabled == true)
					{
						melvoLin.ValveConfigStore.Instance().ActUOM = Int32.Parse(Convert.ToString(cboActTorqueUnit.SelectedValue == null ? "0" : cboActTorqueUnit.SelectedValue));
					}

					// bIsUnitChanged is a field, so it can still be true from an earlier switch.
					// This check can fire only when a Scotch Yoke type is selected.
					if (bIsUnitChanged == true)
					{
						if (Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_Scotch_Yoke) || Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_Scotch_Yoke_SpringReturn))
						{
							// A null SelectedItem throws here, and the catch block reports it.
							if (cmbValues.SelectedItem.ToString() == "3 Values")
							{
								// Because && binds tighter than ||, each box is compared only when
								// it is non-empty. With "3 Values", a BTO or ETC value below 250
								// in the displayed unit, for example "200", triggers the reset.
								if (string.IsNullOrEmpty(txtBTOReqTorqueWithSF.Text) == false && Convert.ToDouble(txtBTOReqTorqueWithSF.Text) < 250 || string.IsNullOrEmpty(txtETCReqTorqueWithSF.Text) == false && Convert.ToDouble(txtETCReqTorqueWithSF.Text) < 250)
								{
									// The actuator type is reset to its first entry, and the
									// method returns before bPopActSizeCondition and bDotcontains
									// are restored.
									cboActuatorType.SelectedIndex = 0;
									frmMsgBox.Show("Seating/Unseating Torques value below Scotch Yoke Pneumatic range. Please select Rack && Pinion Pneumatic Actuator", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info, 25, 450);
									return;
								}
							}
							else if (cmbValues.SelectedItem.ToString() == "6 Values")
							{
								// In "6 Values" mode all four seating and unseating boxes are
								// checked, and any one non-empty value below 250 triggers the same
								// reset.
								if (string.IsNullOrEmpty(txtBTOReqTorqueWithSF.Text) == false && Convert.ToDouble(txtBTOReqTorqueWithSF.Text) < 250 || string.IsNullOrEmpty(txtETOReqTorqueWithSF.Text) == false && Convert.ToDouble(txtETOReqTorqueWithSF.Text) < 250 || string.IsNullOrEmpty(txtBTCReqTorqueWithSF.Text) == false && Convert.ToDouble(txtBTCReqTorqueWithSF.Text) < 250 || string.IsNullOrEmpty(txtETCReqTorqueWithSF.Text) == false && Convert.ToDouble(txtETCReqTorqueWithSF.Text) < 250)
								{
									cboActuatorType.SelectedIndex = 0;
									frmMsgBox.Show("Seating/Unseating Torques value below Scotch Yoke Pneumatic range. Please select Rack && Pinion Pneumatic Actuator", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info, 25, 450);
									return;
								}
							}
						}
					}
					bPopActSizeCondition = true;
					bDotcontains = false;
				}
			}
			catch (Exception ex)
			{
				frmMsgBox.Show("frmActuator :cboActTorqueUnit_TextChanged  -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
			}
		}

		private void cboActuatorModel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// A parent form that is not MDIMain throws InvalidCastException, which the catch
				// block reports.
				MDIMain frmMain = (MDIMain) this.ParentForm;

				// While saved data is loading, the accessory status image is left as it is.
				if (!(clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading))
				{
					frmMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, clsObjectClass.objfrmAccessories.InvalidateAccessory());
				}

				// As in the size and unit handlers, Brand3 series 110 at the other valve size
				// uses dTorqur; otherwise the torque with safety factor is used.
				double dTempTorque = 0;

				if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Brand3) && ValveConfigStore.Instance().ValveSeriesID == 110 && ValveConfigStore.Instance().ValveSize == clmelvoLinVeriables.OtherValveSize)
				{
					if (dDynamicTorque > dTorqur)
					{
						dTempTorque = dDynamicTorque;
					}
					else
					{
						dTempTorque = dTorqur;
					}
				}
				else
				{
					if (dDynamicTorque > dTorqueWithSafetyFactor)
					{
						dTempTorque = dDynamicTorque;
					}
					else
					{
						dTempTorque = dTorqueWithSafetyFactor;
					}
				}
								
				// Only electric actuators refill the available-torque combo here. Unlike the unit
				// handler, the previous selection is not restored afterwards.
				if (Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Electric))
				{
					clsObjectClass.objclsActuator.PopActAvlTorqueForElec(ref this.cboActBAvlTorqueElec, cboActuatorType, cboActuatorModel, dTempTorque, cboActTorqueUnit);
				}
				// Pushes the new model selection, and any refilled values, into the stored
				// properties.
				SetValuesToProperty();
			}
			catch (Exception ex)
			{
				frmMsgBox.Show("frmActuator : cboActuatorModel_TextChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
			}
		}

		private void cboActuatorSize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DataTable dtblSize = new DataTable();
			try
			{
				if (!(clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading))
				{
					// The stem post ID is saved as the previous one before the size change takes
					// effect, except during saved-data loading.
					ValveConfigStore.Instance().PrevStemPostID = ValveConfigStore.Instance().StemPostID;
				}
				// The non-short-circuit & evaluates both tests. An empty ValueMember is treated
				// the same as having no selection.
				if (cboActuatorSize.SelectedValue != null & cboActuatorSize.ValueMember != "")
				{
					double dTempTorque = 0;
					if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Brand3) && ValveConfigStore.Instance().ValveSeriesID == 110 && ValveConfigStore.Instance().ValveSize == clmelvoLinVeriables.OtherValveSize)
					{
						if (dDynamicTorque > dTorqur)
						{
							dTempTorque = dDynamicTorque;
						}
						else
						{
							dTempTorque = dTorqur;
						}
					}
					else
					{
						if (dDynamicTorque > dTorqueWithSafetyFactor)
						{
							dTempTorque = dDynamicTorque;
						}
						else
						{
							dTempTorque = dTorqueWithSafetyFactor;
						}
					}
					// The spring-count combo is refilled for the governing torque before the
					// branches below, so both branches see a current list.
					clsObjectClass.objclsActuator.PopActSpringNo(ref this.cboNoOfSpring, dTempTorque, dAviAirSup, cboActuatorType, cboActuatorType, cboFailPosition, cboActuatorSize);
					// Rack and Pinion spring-return actuators show the spring controls and hide
					// the single available-torque box. Their figures come from four table columns
					// instead of one.
					if (Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_RP_SpringReturn))
					{
						EnableDisableForSpring(true);
						lblNoOfSpring.Visible = true;
						lblAvailableActuatorTorque.Visible = false;
						lblAvailActTorqueUnit.Visible = false;
						txtAvailableActTorque.Visible = false;
						dtblSize = clsObjectClass.objclsActuator.PopAvialableActTorque(ref cboNoOfSpring, dTempTorque, dAviAirSup, cboActuatorType, cboActuatorType, cboFailPosition, cboActuatorSize, cboNoOfSpring, cboActBAvlTorqueElec);
						if (dtblSize.Rows.Count > 0)
						{
							EnableDisableValue(false);
							// The last row is read. Columns 0 to 3 become pneumatic start,
							// pneumatic end, spring start and spring end.
							dPnematicstart = Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][0]);
							dPnematicEnd = Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][1]);
							dSpringstart = Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][2]);
							dSpringEnd = Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][3]);
							// Here each value is converted first and then rounded, whereas the
							// spring-count handler rounds before converting.
							if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_TorqueUnit.Lb_in))
							{
								txtPneumaticStartTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][0]).ToString()))));
								txtPneumaticEndTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][1]).ToString()))));
								txtSpringStartTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][2]).ToString()))));
								txtSpringEndTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][3]).ToString()))));
							}
							else
							{
								txtPneumaticStartTorque.Text = Math.Round(Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][0])).ToString();
								txtPneumaticEndTorque.Text = Math.Round(Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][1])).ToString();
								txtSpringStartTorque.Text = Math.Round(Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][2])).ToString();
								txtSpringEndTorque.Text = Math.Round(Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][3])).ToString();
							}
							if (Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_RP_SpringReturn) || Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_RP))
							{
								AvilableTorqueRP(dtblSize);
								AvilableTorqueRPUOMChange();
								SafetyFactorRP();
							}
                        }
						else if (dtblSize == null || !(dtblSize.Rows.Count > 0))
						{
							// An empty table clears only the texts. The stored pneumatic and
							// spring fields keep their previous values.
							txtPneumaticStartTorque.Text = "";
							txtPneumaticEndTorque.Text = "";
							txtSpringStartTorque.Text = "";
							txtSpringEndTorque.Text = "";
						}
					}
					else
					{
						// All other actuator types read one figure, the available torque in column
						// 0 of the last row.
						dtblSize = clsObjectClass.objclsActuator.PopAvialableActTorque(ref cboNoOfSpring, dTempTorque, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActuatorSize, cboNoOfSpring, cboActBAvlTorqueElec);
						if (dtblSize.Rows.Count > 0)
						{
							dAvailTorque = Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][0]);
							if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_TorqueUnit.Lb_in))
							{
								txtAvailableActTorque.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][0]).ToString()))));
							}
							else
							{
								txtAvailableActTorque.Text = Math.Round(Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][0])).ToString();
							}
						}
						else if (dtblSize == null || !(dtblSize.Rows.Count > 0))
						{
							// The text is cleared, but dAvailTorque keeps its previous value.
							txtAvailableActTorque.Text = "";
						}

						EnableDisableForSpring(false);
						// For electric actuators the available-torque controls are left as they
						// are rather than being made visible.
						if (!(Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Electric)))
						{
							lblAvailableActuatorTorque.Visible = true;
							lblAvailActTorqueUnit.Visible = true;
							txtAvailableActTorque.Visible = true;
						}
						
						EnableDisableValue(false);
						txtCustumSpringNo.Visible = false;
						lblNoOfSpring.Visible = false;
						// The Rack and Pinion helpers run even when the table had no rows.
						if (Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_RP_SpringReturn) || Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_RP))
						{
							AvilableTorqueRP(dtblSize);
							AvilableTorqueRPUOMChange();
							SafetyFactorRP();
						}
					}
				}
				else
				{
					// With no size selected, the spring controls are hidden and every available,
					// pneumatic and spring torque is cleared both on screen and in the stored
					// fields.
					clsObjectClass.objclsCommon.DisableCombo(ref this.cboNoOfSpring);
					cboNoOfSpring.Visible = false;
					txtCustumSpringNo.Visible = false;
					lblNoOfSpring.Visible = false;
					txtAvailableActTorque.Text = "";
					txtPneumaticStartTorque.Text = "";
					txtPneumaticEndTorque.Text = "";
					txtSpringStartTorque.Text = "";
					txtSpringEndTorque.Text = "";
					dAvailTorque = 0;
					dPnematicEnd = 0;
					dPnematicstart = 0;
					dSpringEnd = 0;
					dSpringstart = 0;
				}

				// The properties are stored before SetPreviousValues runs, and this happens on
				// both the selected and the empty path.
				SetValuesToProperty();
				SetPreviousValues();
			}
			catch (Exception ex)
			{
				frmMsgBox.Show("frmActuator : cboActuatorSize_TextChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
			}
		}

		/// <summary>
		/// Refreshes the stored d* fields and the displayed torques for the chosen spring count.
		/// In lb-in, the values are rounded before conversion, so the shown figure is not
		/// rounded again.
		/// </summary>
		private void cboNoOfSpring_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				DataTable dtblSize = new DataTable();
				// The governing torque follows the same rule as the other handlers, written here
				// as a ternary and an else-if chain.
				if (cboNoOfSpring.SelectedValue != null)
				{
					double dTempTorque = 0;
					if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Brand3) && ValveConfigStore.Instance().ValveSeriesID == 110 && ValveConfigStore.Instance().ValveSize == clmelvoLinVeriables.OtherValveSize)
					{
						dTempTorque = dDynamicTorque > dTorqur ? dDynamicTorque : dTorqur;
					}
					else if (dDynamicTorque > dTorqueWithSafetyFactor)
					{
						dTempTorque = dDynamicTorque;
					}
					else
					{
						dTempTorque = dTorqueWithSafetyFactor;
					}

					dtblSize = clsObjectClass.objclsActuator.PopAvialableActTorque(ref cboNoOfSpring, dTempTorque, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActuatorSize, cboNoOfSpring, cboActBAvlTorqueElec);

					if (Convert.ToInt32(cboActuatorType.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_RP_SpringReturn))
					{
						// For spring-return actuators the four stored fields and their texts are
						// updated from the last row. An empty or null table leaves both unchanged.
						if ((dtblSize != null) && dtblSize.Rows.Count > 0)
						{
							dPnematicstart = Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][0]);
							dPnematicEnd = Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][1]);
							dSpringstart = Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][2]);
							dSpringEnd = Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][3]);
							if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_TorqueUnit.Lb_in))
							{
								txtPneumaticStartTorque.Text = ConvertStemThrust("lbs-in", "Nm", Math.Round(Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][0])).ToString());
								txtPneumaticEndTorque.Text = ConvertStemThrust("lbs-in", "Nm", Math.Round(Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][1])).ToString());
								txtSpringStartTorque.Text = ConvertStemThrust("lbs-in", "Nm", Math.Round(Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][2])).ToString());
								txtSpringEndTorque.Text = ConvertStemThrust("lbs-in", "Nm", Math.Round(Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][3])).ToString());
							}
							else
							{
								txtPneumaticStartTorque.Text = Math.Round(Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][0])).ToString();
								txtPneumaticEndTorque.Text = Math.Round(Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][1])).ToString();
								txtSpringStartTorque.Text = Math.Round(Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][2])).ToString();
								txtSpringEndTorque.Text = Math.Round(Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][3])).ToString();
							}
						}
					}
					else
					{
						if ((dtblSize != null) && dtblSize.Rows.Count > 0)
						{
							// For other types only dAvailTorque and its text change. Unlike the
							// size handler, an empty table does not clear the box.
							dAvailTorque = Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][0]);
							if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.e_TorqueUnit.Lb_in))
							{
								txtAvailableActTorque.Text = ConvertStemThrust("lbs-in", "Nm", Math.Round(Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][0])).ToString());
							}
							else
							{
								txtAvailableActTorque.Text = Math.Round(Convert.ToDouble(dtblSize.Rows[dtblSize.Rows.Count - 1][0])).ToString();
							}
						}
					}
				}
				// Runs even when no spring count is selected, so the stored properties still
				// reflect the current combos.
				SetValuesToProperty();
			}
			catch (Exception ex)
			{
				frmMsgBox.Show("frmActuator : cboNoOfSpring_TextChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
			}
		}

		private void cboSupplyVoltage_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			try
			{
				// SetOtherValue receives the voltage combo and its custom text box by reference,
				// and the properties are stored before the status check.
				clsObjectClass.objfrmSizingSelection.SetOtherValue(ref this.cboSupplyVoltage, ref this.txtCustumSupplyVoltage);
				SetValuesToProperty();
				// This governing torque ignores the Brand3 dTorqur rule. It only decides which
				// torque name appears in the message.
				double dGoverningTorque = 0;
				string strTorqueType = "Required Valve Torque";
				if (dDynamicTorque > dTorqueWithSafetyFactor)
				{
					dGoverningTorque = dDynamicTorque;
					strTorqueType = "Dynamic Torque";
				}
				else
				{
					dGoverningTorque = dTorqueWithSafetyFactor;
					strTorqueType = "Required Valve Torque";
				}
				MDIMain frmMain = (MDIMain) this.ParentForm;
				// An error is flagged when the size combo is unbound and empty and a type is
				// selected that is not Manual, N_A or one of the IEC types. An Electric type with
				// no sizes, for example, gets the error label.
				if (cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0 && cboActuatorType.SelectedValue != null && Convert.ToInt32(cboActuatorType.SelectedValue) != Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Manual) && Convert.ToInt32(cboActuatorType.SelectedValue) != Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.N_A) && Convert.ToInt32(cboActuatorType.SelectedValue) != Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_Scotch_Yoke_IEC) && Convert.ToInt32(cboActuatorType.SelectedValue) != Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Pneumatic_RP_IEC) && Convert.ToInt32(cboActuatorType.SelectedValue) != Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Electric_IEC) && Convert.ToInt32(cboActuatorType.SelectedValue) != Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Hydraulic_IEC) && Convert.ToInt32(cboActuatorType.SelectedValue) != Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.Gear_IEC)&& Convert.ToInt32(cboActuatorType.SelectedValue) != Convert.ToInt32(clmelvoLinVeriables.e_ActuatorType.EA_IEC))
				{
					frmMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt32(clmelvoLinVeriables.enumImageFlag.eError));
					lblMsgforsize.Visible = true;
					lblMsgforsize.Text = "* The " + strTorqueType + " exceeds  Available " + cboActuatorType.Text + " Actuator Torque. Please consult factory";
				}
				else
				{
					// Otherwise the actuator status image comes from ValidateActuator, and the
					// size message is hidden.
					frmMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(ValidateActuator()));
					lblMsgforsize.Visible = false;
				}
			}
			catch (Exception ex)
			{
				frmMsgBox.Show("frmActuator : cboSupplyVoltage_TextChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
			}
		}

		
		private void cboManualOverride_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Stores the new selection only. No torque is recalculated and no status is changed.
			SetValuesToProperty();
		}

		private void cboActOrientation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
				SetValuesToProperty();
        }
		#endregion
    }
}
