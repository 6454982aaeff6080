/*
 * Validates the pneumatic air-supply entries and recalculates torque figures as the user edits the
 * actuator form. The handlers for leaving the minimum and maximum air-supply boxes round the psig
 * value and check it against a range: 40 to 150 psig for scotch-yoke pneumatic types and 40 to 120
 * psig for rack-and-pinion pneumatic types. When the value is out of range, they show the limit in
 * the selected pressure unit and put back a default. The keypress handlers build the text a
 * keystroke would produce and let a shared decimal validator decide whether to drop the key. The
 * torque TextChanged handlers convert Nm entries to lbs-in form fields, apply brand-specific
 * factors, and pick the larger of required and dynamic torque to repopulate actuator sizes. The
 * bformdataloading flag belongs to whichever handler sets it first, and bDotcontains carries
 * decimal-entry state across TextChanged calls that re-enter a handler.
 */
using MelvaRo.Classes;
using Excel = Microsoft.Office.Interop.Excel;
using melvoLin;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
namespace MelvaRo
{
	namespace Forms
	{
		/// <summary>
		///Class to get user required valve,accessory details for Actuator generation
		/// </summary>
		/// <remarks>
		///To get user required actuator details,this Form is attached to MDI-Parent-frmActuator</remarks>
		/// 
		public partial class frmActuator : Form
		{


			/// <summary>
			/// To validate the Min. Available Air supply on leaving the textbox
			/// </summary>
			/// <remarks>
			///Resets the value when it is outside the range of the selected Actuator Type
			/// </remarks>
			///   
			public void txtAvailableAirSupply_Leave(System.Object sender, System.EventArgs e)
			{
				// Checks the minimum available air supply in dAviAirSup, compared in psig, against
				// the actuator type's range. It may then offer a smaller scotch-yoke size, report
				// the MAST and manufacturing-range flags, and recalculate pressure and torque. Any
				// exception is caught and shown in a message box, so leaving the box never throws.
				try
				{

					// bIsMopUnitChanged stays true for everything called from here and is cleared
					// only in the closing block of the outermost call, so a nested call leaves it
					// set.
					bIsMopUnitChanged = true;
					// Re-entrancy guard: a call that finds bformdataloading false owns it, sets it
					// and clears it at the end. A call made while it is already set marks itself
					// loaded and skips the closing recalculation block;
					// txtDynamicTorque_TextChanged relies on this when it calls this method.
					bool loaded = false;
					if (!this.bformdataloading)
					{
						this.bformdataloading = true;
					}
					else
					{
						loaded = true;
					}
					int limitPsig = 0;
					string lessOrGreater = string.Empty;
					double aviairsup = 0;
					// Math.Round rounds halves to even, so 39.5 would become 40 and pass the 40
					// psig lower bound; forcing 39 makes it fail. By the same rule 40.5 rounds to
					// 40 and is accepted.
					if (dAviAirSup == 39.5)
					{
						aviairsup = 39;
					}
					else
					{
						aviairsup = System.Math.Round(dAviAirSup);
					}
					MDIMain objfrm = (MDIMain)this.ParentForm;
					if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
					{
						// Out of range: the limit that was breached goes into the message, then
						// the box is reset to the 80 psig default.
						if (aviairsup < 40 || aviairsup > 150)
						{
							if (aviairsup < 40)
							{
								limitPsig = 40;
                                lessOrGreater = "less";
							}
							else if (aviairsup > 150)
							{
								limitPsig = 150;
                                lessOrGreater = "greater";
							}

                            // The psig limit is converted through bar A into the unit chosen in
                            // cboMinAirSupplyUom and rounded to two places. It is followed by the
                            // same limit in psig, so the user sees both figures.
                            frmMsgBox.Show("Min. " + "Available Air supply should not be " + lessOrGreater + " than " + Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(limitPsig), "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 2)) + " " + this.cboMinAirSupplyUom.Text + " (" + limitPsig.ToString() + " psig)", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);

							// sPressureText, isNum and dPressureValue are form fields, so this parse also overwrites
							// them for any other code that reads them.
							sPressureText = txtAvailableAirSupply.Text.Trim();
							isNum = double.TryParse(sPressureText, out dPressureValue);
							if (isNum)
							{
								if (!string.IsNullOrEmpty(txtAvailableAirSupply.Text.Trim()))
								{
									// For a non-psig unit the default is 80 psig converted into
									// that unit and rounded to three places; for psig the literal
									// "80" is written. Focus returns to the box either way.
									if (this.cboMinAirSupplyUom.Text != "psig" && this.txtAvailableAirSupply.Text != string.Empty)
									{
                                        this.txtAvailableAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(80, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
										this.txtAvailableAirSupply.Focus();
									}
									else
									{
										this.txtAvailableAirSupply.Text = "80";
										this.txtAvailableAirSupply.Focus();
									}
								}

							}
							// If the box is still blank after the reset attempt, the literal "80"
							// is used as a fallback.
							if (string.IsNullOrEmpty(txtAvailableAirSupply.Text.Trim()))
							{
								this.txtAvailableAirSupply.Text = "80";
								this.txtAvailableAirSupply.Focus();
							}
						}
						else if (this.txtAvailableAirSupply.Text == string.Empty)
						{
							if (this.cboMinAirSupplyUom.Text != "psig")
							{
								sPressureText = txtAvailableAirSupply.Text.Trim();
								isNum = double.TryParse(sPressureText, out dPressureValue);
								if (isNum)
								{
                                    this.txtAvailableAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(80, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
									this.txtAvailableAirSupply.Focus();
								}
							}
							else
							{
								this.txtAvailableAirSupply.Text = "80";
								this.txtAvailableAirSupply.Focus();
							}
						}
						else
						{
							if (aviairsup >= 40 || aviairsup <= 150)
							{
								// Otherwise the value is compared with the maximum air supply by
								// CompareAvailMinAirToMaxAirSupply.
								CompareAvailMinAirToMaxAirSupply();
							}
						}
					}

					else if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Double_Acting || Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
					{
						// Rack-and-pinion pneumatic types accept 40 to 120 psig and are handled
						// like the scotch-yoke branch. Actuator types matched by neither branch
						// get no range check at all.
						if (aviairsup < 40 || aviairsup > 120)
						{
							if (aviairsup < 40)
							{
								limitPsig = 40;
                                lessOrGreater = "less";
							}
							else if (aviairsup > 120)
							{
								limitPsig = 120;
                                lessOrGreater = "greater";
							}
                            frmMsgBox.Show("Min. " + "Available Air supply should not be " + lessOrGreater + " than " + Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(limitPsig), "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 2)) + " " + this.cboMinAirSupplyUom.Text + " (" + limitPsig.ToString() + " psig)", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);

							// The default reset is chosen only by unit: a converted 80 psig for
							// non-psig units, the literal "80" otherwise.
							if (this.cboMinAirSupplyUom.Text != "psig" && this.txtAvailableAirSupply.Text != string.Empty)
							{
								sPressureText = txtAvailableAirSupply.Text.Trim();
								isNum = double.TryParse(sPressureText, out dPressureValue);
								if (isNum)
								{
                                    this.txtAvailableAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(80, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
									this.txtAvailableAirSupply.Focus();
								}
							}
							else
							{
								this.txtAvailableAirSupply.Text = "80";
								this.txtAvailableAirSupply.Focus();
							}
						}
						else if (this.txtAvailableAirSupply.Text == string.Empty)
						{
							if (this.cboMinAirSupplyUom.Text != "psig")
							{
								sPressureText = txtAvailableAirSupply.Text.Trim();
								isNum = double.TryParse(sPressureText, out dPressureValue);
								if (isNum)
								{
                                    this.txtAvailableAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(80, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
									this.txtAvailableAirSupply.Focus();
								}
							}
							else
							{
								this.txtAvailableAirSupply.Text = "80";
								this.txtAvailableAirSupply.Focus();
							}
						}
						else
						{
							if (aviairsup >= 40 || aviairsup <= 120)
							{
								CompareAvailMinAirToMaxAirSupply();
							}
						}
					}

					// This flag is cleared in txtDynamicTorque_TextChanged just before scotch-yoke
					// sizes are repopulated, and it is read here to ask about a smaller actuator.
					if (MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke)
					{
						DialogResult answer = DialogResult.No;
                        answer = frmMsgBox.Show("At " + this.txtAvailableAirSupply.Text + " " + this.cboMinAirSupplyUom.Text + " The current Actuator Size " + this.cboActuatorSize.Text + " meets the required Torque." + "\r\n" + "An reduced size actuator is available at reduced Air Supply." + "Do you want to reduce" + "\r\n" + "Min. Available Air Supply to move to" + "\r\n" + "a lower size (economical) Actuator? ", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Info);
						// Yes adopts dMinAirSupplyForClass as the new supply and writes it into
						// the box. The flag is then cleared so the question is not asked again.
						if (answer == DialogResult.Yes)
						{
							this.dAviAirSup = dMinAirSupplyForClass;
							if (this.txtAvailableAirSupply.Text != string.Empty && this.cboMinAirSupplyUom.Text != "psig")
							{
								sPressureText = txtAvailableAirSupply.Text.Trim();
								isNum = double.TryParse(sPressureText, out dPressureValue);
								if (isNum)
								{
                                    // The new supply is treated as psig and converted into the
                                    // selected unit, rounded to three places.
                                    this.txtAvailableAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(dAviAirSup, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
								}
							}
							else
							{
								// With psig selected or a blank box, the raw value is shown, or 80
								// when it is zero.
								this.txtAvailableAirSupply.Text = Convert.ToString(this.dAviAirSup == 0 ? 80 : this.dAviAirSup);
							}
							MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
						}
						else if (answer == DialogResult.No)
						{
							// No leaves the flag set, so the same question is asked again on the
							// next leave.
							MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = true;
						}

					}
					// Only the owner of bformdataloading runs the closing checks, and it releases
					// the flag first so the calls below are not treated as nested.
					if (!loaded)
					{
						this.bformdataloading = false;
						// The MAST warning is shown when no size list is bound and the type is
						// neither 101 nor Custom. The flag and the size label are then reset so
						// the warning appears once per occurrence.
						if (MelvaRo.Classes.clsObjectClass.objclsActuator.IsMastLessAvailable && this.cboActuatorSize.DataSource == null && Convert.ToInt32(this.cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(this.cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom)
						{
							frmMsgBox.Show("MAST value is less for the selected stem. Please select alternate stem material to select actuator .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
							MelvaRo.Classes.clsObjectClass.objclsActuator.IsMastLessAvailable = false;
							this.lblMsgforsize.Visible = false;
						}
						// The manufacturing-range warning applies only to scotch-yoke pneumatic
						// types and not while saved data is loading; its flag is cleared after it
						// is shown.
						if (MelvaRo.Classes.clsObjectClass.objclsActuator.IsNotInManufacturing && !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
						{
							if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return || Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
							{
								frmMsgBox.Show("Selected model is not in manufacturing range-Consult Factory .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
								MelvaRo.Classes.clsObjectClass.objclsActuator.IsNotInManufacturing = false;
							}

						}

						// Pressure is recalculated first, then torque against MAST; the
						// unit-change flag is dropped last.
						CalculateSYActPressure();
						CheckTorqueMastValue();
						bIsMopUnitChanged = false;
					}
				}
				catch (Exception excep)
				{
                    frmMsgBox.Show("frmActuator : txtAvailableAirSupply_Leave -" + excep.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
				}
			}

			/// <summary>
			/// To validate the Max. Available Air supply on leaving the textbox
			/// </summary>
			/// <remarks>
			///Resets the Max Air Supply when it is outside the range of the selected Actuator Type
			/// </remarks>
			/// 

			public void txtMaxAirSupply_Leave(System.Object sender, System.EventArgs e)
			{
				// Applies the same range checks to the maximum air supply in dMaxAirSup, using the
				// same unit combo as the minimum. It has no bformdataloading guard and no 39.5
				// special case. The MAST check and CheckTorqueMastValue run on every leave.
				try
				{
					int limitPsig = 0;
					string lessOrGreater = string.Empty;
					double aviairsup = System.Math.Round(dMaxAirSup);
					MDIMain objfrm = (MDIMain)this.ParentForm;
					if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
					{
						// For scotch-yoke types, a value below 40 or above 150 psig is reset to
						// the 150 psig upper limit in both cases.
						if (aviairsup < 40 || aviairsup > 150)
						{
							if (aviairsup < 40)
							{
								limitPsig = 40;
                                lessOrGreater = "less";
							}
							else if (aviairsup > 150)
							{
								limitPsig = 150;
                                lessOrGreater = "greater";
							}

                            frmMsgBox.Show("Max. " + "Available Air supply should not be " + lessOrGreater + " than " + Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(limitPsig), "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 2)) + " " + this.cboMinAirSupplyUom.Text + " (" + limitPsig.ToString() + " psig) ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);

							// For a non-psig unit, 150 psig is converted and rounded to three
							// places; for psig, "150" is written and focus returns to the box.
							if (this.cboMinAirSupplyUom.Text != "psig" && this.txtMaxAirSupply.Text != string.Empty)
							{
								sPressureText = txtMaxAirSupply.Text.Trim();
								isNum = double.TryParse(sPressureText, out dPressureValue);
								if (isNum)
								{
                                    this.txtMaxAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(150, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
								}
							}
							else
							{
								this.txtMaxAirSupply.Text = "150";
								this.txtMaxAirSupply.Focus();
							}
						}
						else if (this.txtMaxAirSupply.Text == string.Empty)
						{
							if (this.cboMinAirSupplyUom.Text != "psig")
							{
								sPressureText = txtMaxAirSupply.Text.Trim();
								isNum = double.TryParse(sPressureText, out dPressureValue);
								if (isNum)
								{
                                    this.txtMaxAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(150, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
								}
							}
							else
							{
								this.txtMaxAirSupply.Text = "150";
								this.txtMaxAirSupply.Focus();
							}
						}
						else
						{
							// An in-range, non-blank value is then compared with the minimum
							// supply.
							if (aviairsup >= 40 && aviairsup <= 150)
							{
								CompareAvailMinAirToMaxAirSupply();
							}
						}

					}
					else if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Double_Acting || Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
					{
						// For rack-and-pinion types the range is 40 to 120 psig, and an
						// out-of-range value is reset to 120.
						if (aviairsup < 40 || aviairsup > 120)
						{
							if (aviairsup < 40)
							{
								limitPsig = 40;
                                lessOrGreater = "less";
							}
							else if (aviairsup > 120)
							{
								limitPsig = 120;
                                lessOrGreater = "greater";
							}
                            frmMsgBox.Show("Max. " + "Available Air supply should not be " + lessOrGreater + " than " + Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(limitPsig), "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 2)) + " " + this.cboMinAirSupplyUom.Text + " (" + limitPsig.ToString() + " psig) ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);

							if (this.cboMinAirSupplyUom.Text != "psig" && this.txtMaxAirSupply.Text != string.Empty)
							{
								sPressureText = txtMaxAirSupply.Text.Trim();
								isNum = double.TryParse(sPressureText, out dPressureValue);
								if (isNum)
								{
                                    this.txtMaxAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(120, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
								}
							}
							else
							{
								this.txtMaxAirSupply.Text = "120";
								this.txtMaxAirSupply.Focus();
							}
						}
						else if (this.txtMaxAirSupply.Text == string.Empty)
						{
							if (this.cboMinAirSupplyUom.Text != "psig")
							{
								sPressureText = txtMaxAirSupply.Text.Trim();
								isNum = double.TryParse(sPressureText, out dPressureValue);
								if (isNum)
								{
                                    this.txtMaxAirSupply.Text = Convert.ToString(System.Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(120, "psig"), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), 3));
								}
							}
							else
							{
								this.txtMaxAirSupply.Text = "120";
								this.txtMaxAirSupply.Focus();
							}
						}
						else
						{
							if (aviairsup >= 40 && aviairsup <= 120)
							{
								CompareAvailMinAirToMaxAirSupply();
							}
						}

					}


					// This MAST warning follows the same rule as in the minimum air-supply
					// handler.
					if (MelvaRo.Classes.clsObjectClass.objclsActuator.IsMastLessAvailable && this.cboActuatorSize.DataSource == null && Convert.ToInt32(this.cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(this.cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom)
					{
						frmMsgBox.Show("MAST value is less for the selected stem. Please select alternate stem material to select actuator .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
						MelvaRo.Classes.clsObjectClass.objclsActuator.IsMastLessAvailable = false;
						this.lblMsgforsize.Visible = false;
					}
					// Torque is checked against MAST after every maximum-supply edit.
					CheckTorqueMastValue();
				}
				catch (Exception excep)
				{
                    frmMsgBox.Show("frmActuator : txtMaxAirSupply_Leave -" + excep.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
				}
			}


			private void txtSafetyFactor_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
			{
				// Filters keystrokes for the safety factor box by building the text as it would
				// read after the key, replacing any selection. For example, "1.25" with "25"
				// selected and key "5" gives "1.5". validateDecimal gets this text, the current
				// text, the caret and the values 5 and 2, and its result becomes e.Handled, where
				// true drops the key.
				try
				{
					int ascii_number = System.Convert.ToInt32(e.KeyChar);
					string textAfterKey = null;

					if (this.txtSafetyFactor.SelectionLength > 0)
					{
						textAfterKey = this.txtSafetyFactor.Text.Remove(this.txtSafetyFactor.SelectionStart, this.txtSafetyFactor.SelectionLength).Insert(this.txtSafetyFactor.SelectionStart, e.KeyChar.ToString());
					}
					else
					{
						textAfterKey = this.txtSafetyFactor.Text.Insert(this.txtSafetyFactor.SelectionStart, e.KeyChar.ToString());
					}

					e.Handled = clsObjectClass.objclsCommon.validateDecimal(textAfterKey, txtSafetyFactor.Text, txtSafetyFactor.SelectionStart, 5, 2, (int)e.KeyChar, false);
					// Character code 46 is '.'. A decimal point is refused in an empty box or at
					// the caret's first position, whatever validateDecimal decided.
					if ((ascii_number == 46))
					{
						if (txtSafetyFactor.Text.Trim() == "" || txtSafetyFactor.SelectionStart == 0)
							e.Handled = true;
					}
				}
				catch (Exception excep)
				{
                    frmMsgBox.Show("frmActuator : txtSafetyFactor_KeyPress -" + excep.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
				}
			}

			#region "Textbox Operations"
			/// <summary>
			/// To calculate torque
			/// </summary>
			/// <remarks>
			///To Calculate and show the torque
			/// </remarks>
			/// 

			private void txtValveTorque_TextChanged(System.Object sender, System.EventArgs e)
			{
				// Recomputes required torque whenever the valve torque text changes. Setting Text
				// inside this handler raises TextChanged again, so the handler re-runs on the new
				// value before the outer call continues.
				try
				{
					// Blank text becomes "0", and a leading dot becomes "0." with the caret after
					// it; both changes re-enter this handler.
					if ((txtValveTorque.Text == string.Empty))
					{
						txtValveTorque.Text = "0";
					}
					else if (txtValveTorque.Text.StartsWith("."))
					{
						txtValveTorque.Text = "0.";
						txtValveTorque.SelectionStart = 2;
					}
					ValveConfigStore.Instance().PrevSteamPackingID = ValveConfigStore.Instance().SteamPackingID;

					// For Durco, required torque is basic torque times the sum of the application
					// and frequency factors, plus MCU torque, unless the trim is metal-seated.
					if (ValveConfigStore.Instance().BrandID == (int)clmelvoLinVeriables.e_Brand.Durco)
					{
						double appval = 0;
						double freqval = 0;
						double final_val = 0;
						appval = MelvaRo.Classes.clsObjectClass.objclsActuator.GetAppFactorValve(System.Convert.ToInt32(this.cboApplicationFactor.SelectedValue));
						freqval = MelvaRo.Classes.clsObjectClass.objclsActuator.GetFrequencyFactorValve(System.Convert.ToInt32(this.cboFrequencyFactor.SelectedValue));
						// Example: factors 1.2 and 0.3 sum to 1.5, so 100 lbs-in basic torque and
						// 20 lbs-in MCU torque give 170.
						final_val = appval + freqval;
						string strdecimal = string.Empty;
						string mtrixMODdecimal = string.Empty;
						bool bDotEntry = txtValveTorque.Text.Contains(".");

						// Decimal entries are rounded up to the next whole number, including
						// "12.0": "12.5" splits to "12", and 12 + 1 gives "13". Before that, in Nm
						// with a dBasicTorque that already has a fractional part, dBasicTorque is
						// set from the decimal text converted to lbs-in.
						if ((txtValveTorque.Text.Contains(".")))
						{
							if (Convert.ToInt32(this.cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.Torquemeasurement.Nm) && dBasicTorque.ToString().Contains("."))
							{
								this.dBasicTorque = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", this.txtValveTorque.Text == string.Empty ? "0" : this.txtValveTorque.Text));
							}
							// bDotcontains stays true through the nested TextChanged call caused
							// by the rewrite, so neither that call nor the rest of this one
							// recomputes dBasicTorque from the rounded integer. bDotEntry lets
							// only the call that saw the dot clear the flag at the end.
							bDotcontains = true;
							string[] valveTorqueParts = this.txtValveTorque.Text.Split('.');
								this.txtValveTorque.Text = Convert.ToString(Convert.ToInt32(valveTorqueParts[0]) + 1);
						}
						// MCU torque is looked up with iMCUId and the dTorqur left from the
						// previous calculation, because dTorqur is reassigned only below.
						strdecimal = Convert.ToString(MelvaRo.Classes.clsObjectClass.objclsActuator.PopActMCUTorque(iMCUId, dTorqur));
						// With Nm selected, dBasicTorque is held in lbs-in and rounded to a whole
						// number, and dMcuTorque is the lookup converted to Nm. dTorqur adds the
						// unconverted lookup, so it stays in lbs-in.
						if (Convert.ToInt32(this.cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.Torquemeasurement.Nm))
						{
							if (this.txtValveTorque.Text == string.Empty)
							{
								this.dBasicTorque = 0;
							}
							else
							{
								if (bDotcontains == true) { }
								else
								{
									this.dBasicTorque = System.Math.Round(Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", this.txtValveTorque.Text == string.Empty ? "0" : this.txtValveTorque.Text)));
								}

							}
							if (strdecimal != "0")
							{
								dMcuTorque = Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", (strdecimal)));
							}
							else
							{
								dMcuTorque = 0;
							}
							if (ValveConfigStore.Instance().TrimTypeID != (int)clmelvoLinVeriables.TrimTypes.Metal_Seat)
							{
								dTorqur = (this.dBasicTorque * final_val) + Convert.ToDouble(strdecimal);
							}
							else
							{
								this.dTorqur = this.dBasicTorque;
							}
						}
						else
						{
							// With any other unit, the entered text and the lookup are used
							// without conversion.
							this.dBasicTorque = Convert.ToDouble(this.txtValveTorque.Text == string.Empty ? "0" : this.txtValveTorque.Text);
							dMcuTorque = Convert.ToDouble(strdecimal == string.Empty ? "0" : strdecimal);
							if (ValveConfigStore.Instance().TrimTypeID != (int)clmelvoLinVeriables.TrimTypes.Metal_Seat)
							{
								dTorqur = (this.dBasicTorque * final_val) + dMcuTorque;
							}
							else
							{
								this.dTorqur = this.dBasicTorque;
							}
						}
						// The stored safety-factor torque is derived from the internal dTorqur.
						dTorqueWithSafetyFactor = MelvaRo.Classes.clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(dTorqur, dSafetyFactor);

						if (ValveConfigStore.Instance().TrimTypeID != (int)clmelvoLinVeriables.TrimTypes.Metal_Seat)
						{
							// The displayed torque combines the entered text and dMcuTorque, both
							// in the selected unit, rounded to a whole number. Metal seat shows
							// the entered torque alone.
							this.txtTorque.Text = Convert.ToString(System.Math.Round(Convert.ToDouble(this.txtValveTorque.Text == string.Empty ? "0" : txtValveTorque.Text) * final_val + dMcuTorque));
						}
						else
						{
							this.txtTorque.Text = Convert.ToString(System.Math.Round(Convert.ToDouble(this.txtValveTorque.Text == string.Empty ? "0" : txtValveTorque.Text)));
						}
						// The displayed safety-factor value is computed from the displayed torque,
						// not copied from dTorqueWithSafetyFactor.
						this.txtTorqueWithSafetyFactor.Text = MelvaRo.Classes.clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(Convert.ToDouble(this.txtTorque.Text), dSafetyFactor).ToString();
						if (bDotEntry)
						{
							bDotcontains = false;
						}
					}
					else if (ValveConfigStore.Instance().BrandID == (int)clmelvoLinVeriables.e_Brand.Nibco)
					{
						// For Nibco there are no factors or MCU torque. The same round-up of
						// decimals applies, and dBasicTorque changes only while the box is
						// enabled.
						bool bDotEntry = txtValveTorque.Text.Contains(".");
						if ((txtValveTorque.Text.Contains(".")))
						{
							if (Convert.ToInt32(this.cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.Torquemeasurement.Nm) && dBasicTorque.ToString().Contains("."))
							{
								this.dBasicTorque = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", this.txtValveTorque.Text == string.Empty ? "0" : this.txtValveTorque.Text));
							}
							bDotcontains = true;
							string[] valveTorqueParts = this.txtValveTorque.Text.Split('.');
							this.txtValveTorque.Text = Convert.ToString(Convert.ToInt32(valveTorqueParts[0]) + 1);
						}
						if (txtValveTorque.Enabled)
						{
							if (Convert.ToInt32(this.cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.Torquemeasurement.Nm))
							{
								if (this.txtValveTorque.Text == string.Empty)
								{
									this.dBasicTorque = 0;
								}
								else
								{
									if (bDotcontains == true) { }
									else
									{
										this.dBasicTorque = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", this.txtValveTorque.Text == string.Empty ? "0" : this.txtValveTorque.Text));
									}
								}
							}
							else
							{
								dBasicTorque = Convert.ToDouble(this.txtValveTorque.Text == string.Empty ? "0" : this.txtValveTorque.Text);
							}
						}
						// The stored value uses dBasicTorque, which is in lbs-in when Nm is
						// selected, while the displayed value uses the entered text directly.
						dTorqueWithSafetyFactor = MelvaRo.Classes.clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(dBasicTorque, dSafetyFactor);
						this.txtTorqueWithSafetyFactor.Text = MelvaRo.Classes.clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(Convert.ToDouble(this.txtValveTorque.Text == string.Empty ? "0" : this.txtValveTorque.Text), dSafetyFactor).ToString();
						if (bDotEntry)
						{
							bDotcontains = false;
						}
					}

					// Every brand, including ones matched by neither branch, ends by pushing the
					// form values to properties.
					SetValuesToProperty();
				}
				catch (Exception excep)
				{
                    frmMsgBox.Show("frmActuator : txtValveTorque_TextChanged -" + excep.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
				}

			}


			private void txtValveTorque_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
			{
				// Applies the same keystroke preview as the safety factor box, passing 6 and 2 to
				// validateDecimal. A '.' (code 46) is refused only when the box is empty, so "5."
				// can be typed but a leading dot cannot.
				try
				{
					int ascii_number = System.Convert.ToInt32(e.KeyChar);
					string textAfterKey = null;
					if (this.txtValveTorque.SelectionLength > 0)
					{
						textAfterKey = this.txtValveTorque.Text.Remove(this.txtValveTorque.SelectionStart, this.txtValveTorque.SelectionLength).Insert(this.txtValveTorque.SelectionStart, e.KeyChar.ToString());
					}
					else
					{
						textAfterKey = this.txtValveTorque.Text.Insert(this.txtValveTorque.SelectionStart, e.KeyChar.ToString());
					}
					e.Handled = clsObjectClass.objclsCommon.validateDecimal(textAfterKey, txtValveTorque.Text, txtValveTorque.SelectionStart, 6, 2, (int)e.KeyChar, false);
					if ((ascii_number == 46))
					{
						if (this.txtValveTorque.Text.Trim() == "")
							e.Handled = true;
					}

				}
				catch (Exception excep)
				{
                    frmMsgBox.Show("frmActuator : txtValveTorque_KeyPress -" + excep.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
				}
			}

			/// <summary>
			/// Editing the custom supply voltage only refreshes the stored property values.
			/// </summary>
			private void txtCustumSupplyVoltage_TextChanged(System.Object sender, System.EventArgs e)
			{
				SetValuesToProperty();
			}

			private void txtDynamicTorque_TextChanged(System.Object sender, System.EventArgs e)
			{
				// Updates dDynamicTorque from the text, chooses the governing torque and
				// repopulates actuator sizes. It uses the same bformdataloading ownership as
				// txtAvailableAirSupply_Leave.
				bool loaded = false;
				if (!this.bformdataloading)
				{
					this.bformdataloading = true;
				}
				else
				{
					loaded = true;
				}
				// Blank or leading-dot text is replaced only while the box is enabled, so a
				// disabled box can stay blank.
				if ((txtDynamicTorque.Text == string.Empty))
				{
					if (txtDynamicTorque.Enabled)
						txtDynamicTorque.Text = "0";
				}
				else if (txtDynamicTorque.Text.StartsWith("."))
				{
					if (txtDynamicTorque.Enabled)
						txtDynamicTorque.Text = "0.";
					txtDynamicTorque.SelectionStart = 2;
				}

				ValveConfigStore.Instance().PrevSteamPackingID = ValveConfigStore.Instance().SteamPackingID;
				bIsPrevCalculated = ValveConfigStore.Instance().IsCalculate;
				this.bIscalculatedhit = false;
				// Decimal text is rounded up like valve torque, for example "7.2" becomes "8",
				// which re-enters this handler. The nested call clears bDotcontains, so back in
				// this call an Nm selection converts the rounded text to lbs-in. With other units,
				// the nested call has already stored the whole number.
				if ((txtDynamicTorque.Text.Contains(".")))
				{
					if (Convert.ToInt32(this.cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.Torquemeasurement.Nm) && dDynamicTorque.ToString().Contains("."))
					{
						this.dDynamicTorque = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", this.txtDynamicTorque.Text == string.Empty ? "0" : this.txtDynamicTorque.Text));
					}
					bDotcontains = true;
					string[] dynamicTorqueParts = this.txtDynamicTorque.Text.Split('.');
						this.txtDynamicTorque.Text = Convert.ToString(Convert.ToInt32(dynamicTorqueParts[0]) + 1);
					if (Convert.ToInt32(this.cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.Torquemeasurement.Nm))
					{
                        if (this.txtDynamicTorque.Text == string.Empty)
                        {
                            this.dDynamicTorque = 0;
                        }
                        else
                        {
                            if (bDotcontains == true) { }
                            else
                            {
                                this.dDynamicTorque = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", this.txtDynamicTorque.Text == string.Empty ? "0" : this.txtDynamicTorque.Text));
                            }
                        }
					}
				}
				else
				{
					if (Convert.ToInt32(this.cboActTorqueUnit.SelectedValue) == Convert.ToInt32(clmelvoLinVeriables.Torquemeasurement.Nm))
					{
						if (bDotcontains == true) { }
						else
						{
							dDynamicTorque = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", this.txtDynamicTorque.Text == string.Empty ? "0" : this.txtDynamicTorque.Text));
						}
					}
					else
					{
						dDynamicTorque = Convert.ToDouble(this.txtDynamicTorque.Text == string.Empty ? "0" : this.txtDynamicTorque.Text);
					}
					bDotcontains = false;
				}
				// The governing torque is the larger of dynamic and required torque, with ties
				// going to required. For Durco piston valves of OtherValveSize the comparison uses
				// dTorqur without safety factor. Example: dynamic 500 against 450 with safety
				// factor gives 500, labelled "Dynamic Torque".
				double reqvalue = 0;
				string reqname = "Required Valve Torque";
				if (ValveConfigStore.Instance().BrandID == (int)clmelvoLinVeriables.e_Brand.Durco && ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.DurcoValvSeries.Piston && ValveConfigStore.Instance().ValveSize == clmelvoLinVeriables.OtherValveSize)
				{
					if (dDynamicTorque > dTorqur)
					{
						reqvalue = dDynamicTorque;
						reqname = "Dynamic Torque";
					}
					else
					{
						reqvalue = dTorqur;
					}
				}
				else
				{
					if (dDynamicTorque > dTorqueWithSafetyFactor)
					{
						reqvalue = dDynamicTorque;
                        reqname = "Dynamic Torque";
					}
					else
					{
						reqvalue = dTorqueWithSafetyFactor;
                        reqname = "Required Valve Torque";
					}
				}
				// bPopActSizeCondition gates all size repopulation below.
				if (bPopActSizeCondition)
				{

					// Electric types first refresh the available-torque list and then, not being
					// scotch yoke, also reach PopActSize below.
					if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorTypes.Electrically_Actuated)
					{
						MelvaRo.Classes.clsObjectClass.objclsActuator.PopActAvlTorqueForElec(ref cboActBAvlTorqueElec, cboActuatorType, cboActuatorModel, reqvalue, cboActTorqueUnit);

					}
					if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorTypes.Scotch_Yoke || Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorTypes.Double_Acting_Scotch_Yoke)
					{
						// Scotch-yoke required torques are computed per stroke point with safety
						// factor and then converted for the selected unit.
						RequiredTorqueWithSafetyFactorScotchYoke();
						RequiredTorqueWithSafetyFactorScotchYokeUOMChange();
					}
					if (Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorTypes.Scotch_Yoke || Convert.ToInt32(this.cboActuatorType.SelectedValue) == (int)clmelvoLinVeriables.ActuatorTypes.Double_Acting_Scotch_Yoke)
					{
						// Sizes are repopulated only when the checked required-with-safety-factor
						// values are all non-zero. The lower-size flag is cleared before the
						// scotch-yoke sizes and available torques are rebuilt.
						if ((this.dBTOReqTorqueWithSF != 0 && this.dETOReqTorqueWithSF != 0 && this.dBTCReqTorqueWithSF != 0 && this.dETCReqTorqueWithSF != 0 && this.dETCReqTorqueWithSF != 0 && this.dRTOReqTorqueWithSF != 0 && this.dRTCReqTorqueWithSF != 0))
						{
							MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
							setSYSpringReturnValue();
							MelvaRo.Classes.clsObjectClass.objclsActuator.PopActSizeScotchYoke(ref cboActuatorSize, this.dAviAirSup, cboActuatorType, this.cboActNoOfCylinders, this.cboFailPosition, this.cboActYokeType, this.SYBTOReqTorqueWithSF, this.SYETOReqTorqueWithSF, this.SYBTCReqTorqueWithSF, this.SYETCReqTorqueWithSF, this.SYRTOReqTorqueWithSF, this.SYRTCReqTorqueWithSF);
							DataTable dt = MelvaRo.Classes.clsObjectClass.objclsActuator.PopAvailableTorqueScotchYoke(this.dAviAirSup, cboActuatorType, this.cboActNoOfCylinders, this.cboFailPosition, this.cboActYokeType, this.SYBTOReqTorqueWithSF, this.SYETOReqTorqueWithSF, this.SYBTCReqTorqueWithSF, this.SYETCReqTorqueWithSF, this.SYRTOReqTorqueWithSF, this.SYRTCReqTorqueWithSF, 0);
							this.AvilableTorqueScotchYoke(dt);
							AvilableTorqueScotchYokeUOMChange();
							SafetyFactorScotchYoke();
							// Only the owner of bformdataloading triggers the air-supply check,
							// and not while saved data is loading. Inside that check the flag is
							// already set, so its closing block is skipped.
							if (!loaded && !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
							{
								txtAvailableAirSupply_Leave(txtAvailableAirSupply, e);
							}
						}
					}
					else
					{
						// Other types pick sizes from the governing torque and dAviAirSup.
						MelvaRo.Classes.clsObjectClass.objclsActuator.PopActSize(ref cboActuatorSize, reqvalue, this.dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActBAvlTorqueElec);
					}
					MDIMain objfrm = (MDIMain)this.ParentForm;

					// When no size was found and the type is none of the excluded ids, the
					// actuator status is set to 0 and the label names which torque exceeds the
					// range. Otherwise the status comes from ValidateActuator.
					if ((cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0 && cboActuatorType.SelectedValue != null && Convert.ToInt32(cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(this.cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom && Convert.ToInt32(this.cboActuatorType.SelectedValue) != 112 && Convert.ToInt32(this.cboActuatorType.SelectedValue) != 111 && Convert.ToInt32(this.cboActuatorType.SelectedValue) != 110 && Convert.ToInt32(this.cboActuatorType.SelectedValue) != 109 && Convert.ToInt32(this.cboActuatorType.SelectedValue) != 113 && Convert.ToInt32(this.cboActuatorType.SelectedValue) != 114))
					{
						objfrm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
						this.lblMsgforsize.Visible = true;
                        this.lblMsgforsize.Text = "* The " + reqname + " exceeds  Available " + this.cboActuatorType.Text + " Actuator Torque. Please consult factory";
					}
					else
					{
						objfrm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, (EnumStatus)(Convert.ToInt16(this.ValidateActuator())));
						this.lblMsgforsize.Visible = false;
					}

				}
				// Only the owner of the loading flag releases it.
				if (!loaded)
				{
					this.bformdataloading = false;
				}
				// A blank or zero dynamic torque resets all five stored dynamic torque values to
				// zero.
				if (string.IsNullOrEmpty(txtDynamicTorque.Text) || Convert.ToInt32(this.txtDynamicTorque.Text) == 0)
				{
					ValveConfigStore.Instance().ActDynamicTorque1 = 0;
					ValveConfigStore.Instance().ActDynamicTorque2 = 0;
					ValveConfigStore.Instance().ActDynamicTorque3 = 0;
					ValveConfigStore.Instance().ActDynamicTorque4 = 0;
					ValveConfigStore.Instance().ActDynamicTorque5 = 0;
				}
				// The handler always ends by pushing the form values to properties.
				SetValuesToProperty();
			}
			#endregion
		}
	}
}
