/*
 * Handles selection changes in the Calrivan valve series, pressure rating, fire-safe, valve size,
 * body material and rating standard combos of the sizing form. The handlers share the
 * bIsProcessing flag as a re-entrancy guard: the first handler to run sets it, and any handler
 * entered while it is set records addedOverreload = true and leaves both the flag and the final
 * status or recalculation steps to the outer call. Selections are written into the
 * ValveConfigStore singleton, directly or through SetValveConfigStore, and most handlers then
 * rebuild txtCalrivanCode with GenCalrivanOrderCode and refresh status images on the parent
 * MDIMain. When isFromTemperaturePressure is set, the resets and invalidations of the material,
 * actuator and accessory forms are skipped.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelvaRo.Classes;
using C1.Win.C1FlexGrid;
using melvoLin;
using MelvaRo.Forms;
using SPLPDFMerger;

namespace MelvaRo.Forms
{
	public partial class frmSizingSelection
	{
		#region " Private Methods/Event Handling"
		
		/// <summary>
		/// Stores the chosen series in ValveConfigStore and adjusts labels. Only when the series
		/// differs from iLastValveSeries does it set the actuator valve type and repopulate the
		/// dependent combos. While bIsCalculating is set it stops after the label update.
		/// </summary>
		private void cboCalrivanValveSeries_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Starts as true so that an exception or early return before the guard is taken never
			// clears a bIsProcessing flag owned by another handler; the catch block only releases
			// the flag when this value is false.
			bool addedOverreload = true;
			try {
				
				this.Cursor = Cursors.WaitCursor;
				// Stays true on the early returns below, because only the normal path at the end
				// resets it to false.
				isValveSeriesChanged = true;

				if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.IsCustomValuesEntered)
					melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.IsCustomValuesEntered = false;

				//Valve Series ID changed
				melvoLin.ValveConfigStore.Instance().ValveSeriesID = Convert.ToInt32((cboCalrivanValveSeries.SelectedValue == null ? "0" : cboCalrivanValveSeries.SelectedValue).ToString());
				CurrValveSeries = melvoLin.ValveConfigStore.Instance().ValveSeriesID.ToString();
				if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan)) {
					// For the Calrivan brand, series IDs 240 through 247 relabel the flange
					// caption as "Face to Face"; any other series shows "Flange Type".
					if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 240 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 241 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 242 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 243 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 244 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 245 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 246 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 247) {
						lblFlangeConn.Text = "Face to Face";
					} else {
						lblFlangeConn.Text = "Flange Type";
					}
				}
				// During a calculation only the store and labels change. Returning here skips
				// repopulation and the guard, while the finally block still restores the cursor
				// and isBodyMaterialChange.
				if (bIsCalculating == true) {
					return;
				}

				// From here the guard is active. If an outer handler already holds bIsProcessing,
				// this call is marked as nested so it neither clears the flag nor runs the closing
				// validation.
				addedOverreload = false;
				if (bIsProcessing == false) {
					bIsProcessing = true;
				} else {
					addedOverreload = true;
				}

				// A series change invalidates accessories always, and the actuator only when the
				// product type is Actuator, unless the change comes from temperature/pressure
				// handling.
				if (isFromTemperaturePressure == false) {
					//any change in this combo deactivates actuator
					MDIMain mdi_main = ((MDIMain)(this.ParentForm));
					if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType == Convert.ToInt16(melvoLin.clmelvoLinVeriables.EnumProductType.Actuator)) {
						mdi_main.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
					}
					mdi_main.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmAccessories.InvalidateAccessory()));
				}
				isValveSeriesChanged = true;
				// Kept false until the finally block, so the body material handler skips its
				// SERIES_230/SERIES_248 rating validation while this handler repopulates combos.
				isBodyMaterialChange = false;
				if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan)) {
					// Index 0 marks the uncorrected Cv as "Estimated"; any later entry marks it
					// "Calculated".
					if (cboCalrivanValveSeries.SelectedIndex == 0) {
						lblUnCorrectedCv.Text = "Estimated";
					} else {
						lblUnCorrectedCv.Text = "Calculated";
					}
				}
				// Index 0 or series ID 0 means no series. Dependent combos are disabled, and
				// unless a calculation or temperature/pressure handling is in progress, the
				// material form and properties are cleared and every Previous* ID in the store is
				// zeroed.
				if (cboCalrivanValveSeries.SelectedIndex == 0 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 0) {
					if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan)) {
						DisableSelCombo();
					}

					// Reads bIsCalculating through the shared clsObjectClass.objfrmSizingSelection
					// instance rather than through this.
					if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.bIsCalculating == false) {
						//no reset while validating operating conditions
						if (isFromTemperaturePressure == false) {
							MelvaRo.Classes.clsObjectClass.objfrmMaterial.InitializeForm();
							MelvaRo.Classes.clsObjectClass.objfrmMaterial.disableCalrivanMaterialCombo();
							MelvaRo.Classes.clsObjectClass.objfrmMaterial.clearCalrivanMaterialForm();
							clearProperties();
							MDIMain mdi_main = ((MDIMain)(this.ParentForm));
							mdi_main.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmMaterial.ValidateMaterial()));
							// With PreviousMValveSeriesID at 0, the comparison further down sees a
							// change when any nonzero series is picked next, so the material form
							// is rebuilt.
							melvoLin.ValveConfigStore.Instance().PreviousMValveSeriesID = 0;
							melvoLin.ValveConfigStore.Instance().PreviousBodyMaterialID = 0;
							melvoLin.ValveConfigStore.Instance().PreviousSeatMaterialID = 0;
							melvoLin.ValveConfigStore.Instance().PreviousEndConnectionID = 0;
							melvoLin.ValveConfigStore.Instance().PreviousValveSizeID = 0;
							melvoLin.ValveConfigStore.Instance().PreviousMaxTemp = 0;
							melvoLin.ValveConfigStore.Instance().PreviousMinTemp = 0;
							melvoLin.ValveConfigStore.Instance().PreviousFireSafeValveID = 0;
							melvoLin.ValveConfigStore.Instance().PreviousNaceComplianceID = 0;
							melvoLin.ValveConfigStore.Instance().PreviousRatingID = 0;
							melvoLin.ValveConfigStore.Instance().PreviousPressRatingID = 0;
						}
					}
				}

				// Only a series that differs from the value recorded at the end of the last call
				// gets the work below. Reselecting the same series only refreshes the changed flag
				// and status.
				if (iLastValveSeries != melvoLin.ValveConfigStore.Instance().ValveSeriesID) {
					//FLOWBOLT VALVE TYPE IS DIFFERENT FROM OTHER VALVE TYPE
					if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229) {
						melvoLin.ValveConfigStore.Instance().ActBValveTypeID = 102;
					} else if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 232 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 233 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 234) {
						melvoLin.ValveConfigStore.Instance().ActBValveTypeID = 106;
					} else {
						melvoLin.ValveConfigStore.Instance().ActBValveTypeID = 101;
					}
					// With no item selected it exits after releasing the guard if this call owns
					// it. iLastValveSeries is not updated, so the next real selection still counts
					// as a change.
					if (cboCalrivanValveSeries.SelectedIndex == -1) {
						if (addedOverreload == false) {
							bIsProcessing = false;
						}
						return;
					}

					if (cboCalrivanValveSeries.SelectedValue != null && cboCalrivanValveSeries.SelectedIndex != 0) {
						if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan)) {
							DisableSelCombo();
						}

						// Copies the series into iValveSeriesId on the shared variables object;
						// the pressure rating handler reads that field to pick its material status
						// and recalculation cases.
						MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.iValveSeriesId = Convert.ToInt32((Convert.ToString(cboCalrivanValveSeries.SelectedValue) == "null" ? "0" : cboCalrivanValveSeries.SelectedValue).ToString());
						// Records the current body material before PopulateSelCombo refills the
						// dependent combos.
						iSelPreviousBodyMaterialID = melvoLin.ValveConfigStore.Instance().BodyMaterialId;
						PopulateSelCombo();
						if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan)) {
							// The material form is reset and repopulated, and
							// PreviousBodyMaterialID refreshed, only when this series differs from
							// PreviousMValveSeriesID.
							if (!(melvoLin.ValveConfigStore.Instance().PreviousMValveSeriesID == melvoLin.ValveConfigStore.Instance().ValveSeriesID)) {
								if (MelvaRo.Classes.clsObjectClass.objfrmSizingSelection.bIsCalculating == false) {
									if (isFromTemperaturePressure == false) {
										MelvaRo.Classes.clsObjectClass.objfrmMaterial.InitializeForm();
										MelvaRo.Classes.clsObjectClass.objfrmMaterial.disableCalrivanMaterialCombo();
										MelvaRo.Classes.clsObjectClass.objfrmMaterial.clearCalrivanMaterialForm();
									}
								}

								MelvaRo.Classes.clsObjectClass.objfrmMaterial.popselcombo();
								melvoLin.ValveConfigStore.Instance().PreviousBodyMaterialID = melvoLin.ValveConfigStore.Instance().BodyMaterialId;
							}
						}
					} else {
						if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan)) {
							DisableSelCombo();
						}
						// Rewrites the series ID only while the combo has a selection and is
						// enabled.
						if (cboCalrivanValveSeries.SelectedIndex > -1 && cboCalrivanValveSeries.Enabled == true)
							melvoLin.ValveConfigStore.Instance().ValveSeriesID = int.Parse(Convert.ToString(cboCalrivanValveSeries.SelectedValue == null ? "0" : cboCalrivanValveSeries.SelectedValue));
					}

					// The order code is rebuilt only on a real series change.
					txtCalrivanCode.Text = GenCalrivanOrderCode();
				}
				// Changes applied while saved data is loading are not flagged as user edits.
				if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading != true) {
					melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
				} else {
					melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
				}

				// Convert.ToInt32 of a null SelectedValue yields 0, so clearing the combo records
				// series 0.
				iLastValveSeries = Convert.ToInt32(cboCalrivanValveSeries.SelectedValue);

				// Only the outermost call releases the guard, requests recalculation and refreshes
				// the sizing status image.
				if (addedOverreload == false) {
					bIsProcessing = false;
					setReCal();
					MDIMain mdi_main = ((MDIMain)(this.ParentForm));
					mdi_main.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, ValidSizingSelection());
				}

				this.Cursor = Cursors.Default;
				isValveSeriesChanged = false;
			} catch (Exception ex) {
				// Releases the guard only when this call took it, then shows the error with the
				// handler name appended.
				if (addedOverreload == false) {
					bIsProcessing = false;
				}
				frmMsgBox.Show(ex.Message + " cboCalrivanValveSeries_SelectedIndexChanged ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
			} finally {
				// Runs on the early returns too, so the cursor is always restored and body
				// material validation is re-enabled.
				this.Cursor = Cursors.Default;
				isBodyMaterialChange = true;
			}
		}

		private void cboCalrivanValveSeries_TextChanged(System.Object sender, System.EventArgs e)
		{
			// The wait cursor is replaced at once by the default.
			this.Cursor = Cursors.WaitCursor;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Pressure rating change: may invalidate the actuator, switches between custom and
		/// standard entry, stores the selection and rebuilds the order code.
		/// </summary>
		private void cboCalrivanPressRating_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (cboCalrivanPressRating.SelectedIndex == -1 || cboCalrivanPressRating.SelectedValue == null)
				return;

			// For series 216 the entry at index 1 marks actuator values as changed; this runs
			// before the guard, so nested calls do it as well.
			if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 216 && cboCalrivanPressRating.SelectedIndex == 1) {
				melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged = true;
			}

			bool addedOverreload = false;
			if (bIsProcessing == false) {
				bIsProcessing = true;
			} else {
				addedOverreload = true;
			}

			int lTempID = 0;
			// TryParse leaves lTempID at 0 for a non-numeric value, which takes the non-custom
			// branch below.
			Int32.TryParse(cboCalrivanPressRating.SelectedValue.ToString(), out lTempID);

			// For series 203, 204, 210, 211, 216, 249 and 250 under the Calrivan brand, the
			// actuator status is invalidated unless the change comes from temperature/pressure
			// handling.
			if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 203 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 204 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 210 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 211 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 216 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 249 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 250) {
				if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan)) {
					if (isFromTemperaturePressure == false) {
						MDIMain mdi_main = ((MDIMain)(this.ParentForm));
						mdi_main.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
					}
				}
			}

			//'CHECK FOR CUSTOM VALUES SELECTED CAN BE FOUND OR NOT
			if (lTempID == 100) {
				// Value 100 hands the combo to FillCustomAttribute with key "PressRating" and
				// sends it to the back of the z-order. Any other value repopulates the dependent
				// combos, raises the combo and clears txtBodyMaterial.
				FillCustomAttribute(ref cboCalrivanPressRating, "PressRating");
				cboCalrivanPressRating.SendToBack();
			} else if (!(lTempID == 100)) {
				PopulateOtherDepCombo("PressRating");
				cboCalrivanPressRating.BringToFront();
				txtBodyMaterial.Text = "";
			}

			// The tooltip mirrors the displayed text of the new selection.
			ToolTip1.SetToolTip(cboCalrivanPressRating, cboCalrivanPressRating.Text);

			SetValveConfigStore();
			// The order code is rebuilt on every pass, nested or not.
			txtCalrivanCode.Text = GenCalrivanOrderCode();

			// Outer call only: series 203 and 204 (from iValveSeriesId) reset the material status
			// to 0. After the guard is released, 203, 204, 210, 211, 249 and 250 request
			// recalculation; the last two are read from the store instead.
			if (addedOverreload == false) {
				if (MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 203 || MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 204) {
					MDIMain mdi_main = ((MDIMain)(this.ParentForm));
					mdi_main.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
				}
				bIsProcessing = false;
				if (MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 203 || MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 204 || MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 210 || MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.iValveSeriesId == 211 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 249 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 250) {
					setReCal();
				}
			}
		}

		//Start End Connection
		private void cboCalrivanFireSafeValve_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Fire-safe change: switches between custom and standard entry, stores the selection,
			// then rechecks NACE compliance and the actuator.
			if (cboCalrivanFireSafeValve.SelectedIndex == -1 || cboCalrivanFireSafeValve.SelectedValue == null)
				return;

			bool addedOverreload = false;
			if (bIsProcessing == false) {
				bIsProcessing = true;
			} else {
				addedOverreload = true;
			}

			int lTempID = 0;
			Int32.TryParse(cboCalrivanFireSafeValve.SelectedValue.ToString(), out lTempID);

			//'CHECK FOR CUSTOM VALUES SELECTED CAN BE FOUND OR NOT
			if (lTempID == 100) {
				// The custom branch passes key "CalrivanFireSafeValve", while the standard branch
				// repopulates with "FireSafeValve".
				FillCustomAttribute(ref cboCalrivanFireSafeValve, "CalrivanFireSafeValve");
				cboCalrivanFireSafeValve.SendToBack();
			} else if (!(lTempID == 100)) {
				PopulateOtherDepCombo("FireSafeValve");
				cboCalrivanFireSafeValve.BringToFront();
			}
			// The NACE comparison below reads the store after this update.
			SetValveConfigStore();

			if (isFromTemperaturePressure == false) {
				// The material form's NACE check runs only when NaceComplianceID differs from
				// PreviousNaceComplianceID.
				if (!(melvoLin.ValveConfigStore.Instance().PreviousNaceComplianceID == melvoLin.ValveConfigStore.Instance().NaceComplianceID))
					MelvaRo.Classes.clsObjectClass.objfrmMaterial.checkConditionNaceCompliance();
				//any change in this combo deactivates actuator
				MDIMain mdi_main = ((MDIMain)(this.ParentForm));
				if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType == Convert.ToInt16(melvoLin.clmelvoLinVeriables.EnumProductType.Actuator)) {
					mdi_main.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
				}
			}

			// Only the outer call releases the guard.
			if (addedOverreload == false) {
				if (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 || !(melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)) {
					MDIMain mdi_main = ((MDIMain)(this.ParentForm));
				}
				bIsProcessing = false;
			}
		}
		
		//End End Connection
		//'combo with option
		private void cboCalrivanValveSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			//set other option with manual entry
			if (!IsSetOther) {
				// When custom Cv values exist and no handler is running, picking any size other
				// than OtherValveSize asks to discard them. Yes clears the input grid and the
				// flag; No restores the previous size.
				if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.IsCustomValuesEntered) {
					if (!bIsProcessing) {
						if (Convert.ToInt32(cboCalrivanValveSize.SelectedValue) != melvoLin.clmelvoLinVeriables.OtherValveSize) {
							DialogResult msgResult = DialogResult.Cancel;
							msgResult = frmMsgBox.Show("The entered CV values at 10 % interval will be lost.Do you want to proceed?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Info);
							if (msgResult == DialogResult.Yes) {
								if (Convert.ToInt32(cboCalrivanValveSize.SelectedValue) != melvoLin.clmelvoLinVeriables.OtherValveSize) {
									clsObjectClass.objlblFlowChar.ClearInputGrid();
								}
								melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.IsCustomValuesEntered = false;
							} else {
								// IsSetOther is true while the previous size is restored. If that
								// raises this handler again, the nested call skips both the prompt
								// and the dependent repopulation. The text box is then shown in
								// front, highlighted, with the stored CustomValveSize.
								IsSetOther = true;
								cboCalrivanValveSize.SelectedValue = melvoLin.ValveConfigStore.Instance().ValveSize;
								cboCalrivanValveSize.SendToBack();
								txtCalrivanValveSize.BringToFront();
								txtCalrivanValveSize.BackColor = Color.FromArgb(255, 215, 150);
								txtCalrivanValveSize.Focus();
								txtCalrivanValveSize.Text = melvoLin.ValveConfigStore.Instance().CustomValveSize.ToString();
								IsSetOther = false;
							}
						}
					}
				}
			}
			//set other option with manual entry
			if (cboCalrivanValveSize.SelectedIndex == -1 || cboCalrivanValveSize.SelectedValue == null)
				return;

			bool addedOverreload = false;
			if (bIsProcessing == false) {
				bIsProcessing = true;
			} else {
				addedOverreload = true;
			}
			int lTempID = 0;
			// A failed parse leaves 0, which is handled as a standard size.
			Int32.TryParse(cboCalrivanValveSize.SelectedValue.ToString(), out lTempID);

			//'CHECK FOR CUSTOM VALUES SELECTED CAN BE FOUND OR NOT
			if (lTempID == 100) {
				// Value 100 hands the combo to FillCustomAttribute and hides it behind the entry
				// field.
				FillCustomAttribute(ref cboCalrivanValveSize, "ValveSize");
				cboCalrivanValveSize.SendToBack();
			} else if (!(lTempID == 100)) {
				if (!IsSetOther) {
					// The flange connection ID is saved before PopulateOtherDepCombo refills the
					// combos, then passed to FindInCombo to look it up again.
					int lFlangeConID = Convert.ToInt32(cboCalrivanFlangeConnection.SelectedValue);
					PopulateOtherDepCombo("ValveSize");
					FindInCombo(ref cboCalrivanFlangeConnection, lFlangeConID);
					// A new size resets flow characteristics, and rated Cv when it has a
					// selection, to their first entries.
					if (cboCalrivanFlowCharacteristics.SelectedValue != null) {
						cboCalrivanFlowCharacteristics.SelectedIndex = 0;
						if (!(cboCalrivanRatedCV.SelectedIndex == -1))
							cboCalrivanRatedCV.SelectedIndex = 0;
					}

					if (cboCalrivanFlowCharacteristics.Enabled == false) {
						//clear Rated CV
						if (cboCalrivanRatedCV.DataSource != null && (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231)) {
							cboCalrivanRatedCV.SelectedIndex = 0;
						}
					}
					cboCalrivanValveSize.BringToFront();
				}
			}
			// When no design pressure, temperature or min-temperature field is being left: if both
			// the text box and the stored CustomValveSize are empty, the "Other" entry gets the
			// label; otherwise it gets the stored custom size.
			if (IstxtDesignPressLeave == false & IstxtMinTempPressLeave == false & IstxtTempPressLeave == false) {
				if (txtCalrivanValveSize.Text == "" & (melvoLin.ValveConfigStore.Instance().CustomValveSize == null | melvoLin.ValveConfigStore.Instance().CustomValveSize == ""))
					//set empty(userentryvalues) to Other value
					SetOtherComboValue(ref cboCalrivanValveSize, ref txtCalrivanValveSize, lblCalrivanValveSize);
				else
					//set userentryvalues to "Other" value
					SetOtherComboValue(ref cboCalrivanValveSize, ref txtCalrivanValveSize, melvoLin.ValveConfigStore.Instance().CustomValveSize);
			}

			// While one of those fields is being left, the stored custom size is reapplied only if
			// it is non-empty and the combo is on OtherValveSize.
			if ((IstxtDesignPressLeave == true || IstxtMinTempPressLeave == true || IstxtTempPressLeave == true) && !string.IsNullOrEmpty(melvoLin.ValveConfigStore.Instance().CustomValveSize) && Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == melvoLin.clmelvoLinVeriables.OtherValveSize) {
				SetOtherComboValue(ref cboCalrivanValveSize, ref txtCalrivanValveSize, melvoLin.ValveConfigStore.Instance().CustomValveSize);
			}
			MDIMain objmdi = ((MDIMain)(this.ParentForm));
			// The custom flow curve menu replaces the standard one when the stored size is
			// OtherValveSize, for size 118 with series 225 or 226, or for sizes 125, 126, 128,
			// 129, 132 or 139 with series 223, 224 or 229.
			if (melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.clmelvoLinVeriables.OtherValveSize || (Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == 118 && (Convert.ToInt32(cboCalrivanValveSeries.SelectedValue) == 225 || Convert.ToInt32(cboCalrivanValveSeries.SelectedValue) == 226)) || ((Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == 125 || Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == 126 || Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == 128 || Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == 129 || Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == 132 || Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == 139) && (Convert.ToInt32(cboCalrivanValveSeries.SelectedValue) == 223 || Convert.ToInt32(cboCalrivanValveSeries.SelectedValue) == 224 || Convert.ToInt32(cboCalrivanValveSeries.SelectedValue) == 229))) {
				//fixed for 882, 889 where Orifice 20mm issue occurs
				objmdi.CustomFlowCurveTSMI.Visible = true;
				objmdi.flowCurveToolStripMenuItem.Visible = false;
			} else {
				objmdi.CustomFlowCurveTSMI.Visible = false;
				objmdi.flowCurveToolStripMenuItem.Visible = true;
			}

			// Outer call only: the material status is reset to 0 only for the Calrivan brand,
			// excluding SERIES_230, SERIES_248, 223 and 232, and only while the current form is
			// frmSizingSelection with a nonzero series.
			if (addedOverreload == false) {
				MelvaRo.Classes.clsObjectClass.objfrmMaterial.PopMaterialOnTempChange();
				if (isFromTemperaturePressure == false) {
					if ((melvoLin.ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 && melvoLin.ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_248) && melvoLin.ValveConfigStore.Instance().ValveSeriesID != 223 && !(melvoLin.ValveConfigStore.Instance().ValveSeriesID == 232)) {
						//'any change in this combo deactivates actuator
						if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan)) {
							if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmSizingSelection" && melvoLin.ValveConfigStore.Instance().ValveSeriesID != 0)
								objmdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
						}
					}
				}
				setReCal();
			}
			SetValveConfigStore();

			if (isFromTemperaturePressure == false) {
				//any change in this combo deactivates actuator
				if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType == Convert.ToInt16(melvoLin.clmelvoLinVeriables.EnumProductType.Actuator)) {
					objmdi.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
				}
			}

			// The order code is rebuilt after the store update.
			txtCalrivanCode.Text = GenCalrivanOrderCode();

			// The guard is released here, after the second setReCal request.
			if (addedOverreload == false) {
				bIsProcessing = false;
				setReCal();
			}

			if (isFromTemperaturePressure == false) {
				if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading != true) {
					if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan)) {
						// Because | binds tighter than &&, the pairs are size 118 with series
						// 225/226, or a listed size with series 223, 224 or 229. These match the
						// menu check above without its OtherValveSize case.
						if (Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == 118 && (Convert.ToInt32(cboCalrivanValveSeries.SelectedValue) == 225 | Convert.ToInt32(cboCalrivanValveSeries.SelectedValue) == 226) || (Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == 125 | Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == 126 | Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == 128 | Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == 129 | Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == 132 | Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == 139) && (Convert.ToInt32(cboCalrivanValveSeries.SelectedValue) == 223 | Convert.ToInt32(cboCalrivanValveSeries.SelectedValue) == 224) | Convert.ToInt32(cboCalrivanValveSeries.SelectedValue) == 229) {
							//For other value with orifice 18mm and 20 mm with customISAFlowCurve will not  pop
							if (bIsFromCurve == true) {
								bIsFromCurve = false;
								return;
							}
							lblFlowChar frmFlowcurve = new lblFlowChar();
							bIsFromCurve = true;
							frmFlowcurve.ShowDialog();
							// A form shown with ShowDialog is not disposed on close, so it is
							// disposed here.
							frmFlowcurve.Dispose();
							bIsFromCurve = false;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Body material change: switches between custom and standard entry, may validate the
		/// rating class, stores the selection and resets the material status.
		/// </summary>
		private void cboCalrivanBodyMaterial_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (cboCalrivanBodyMaterial.SelectedIndex == -1 || cboCalrivanBodyMaterial.SelectedValue == null)
				return;

			bool addedOverreload = false;
			if (bIsProcessing == false) {
				bIsProcessing = true;
			} else {
				addedOverreload = true;
			}

			//'CHECK FOR CUSTOM VALUES SELECTED CAN BE FOUND OR NOT
			int lTempID = 0;
			Int32.TryParse(cboCalrivanBodyMaterial.SelectedValue.ToString(), out lTempID);

			//'Restore Do not repopulate fix
			if (lTempID == 100) {
				// For value 100, only the outer call clears the entry box, and the stored
				// CustomBodyMaterial is cleared only outside temperature/pressure handling.
				FillCustomAttribute(ref cboCalrivanBodyMaterial, "BodyMaterial");
				cboCalrivanBodyMaterial.SendToBack();

				if (addedOverreload == false) {
					txtCalrivanBodyMaterial.Text = "";
					if (isFromTemperaturePressure == false) {
						melvoLin.ValveConfigStore.Instance().CustomBodyMaterial = "";
					}
				}
			} else if (!(lTempID == 100)) {
				PopulateOtherDepCombo("BodyMaterial");
				cboCalrivanBodyMaterial.BringToFront();

				// The text box is cleared only by the outer call, so nested calls keep what was
				// typed.
				if (addedOverreload == false) {
					txtCalrivanBodyMaterial.Text = "";
				}
			}

			if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248) {
				// For SERIES_230 and SERIES_248 the rating class validation runs only while
				// CountForBodyMaterial is 0. It is set to 1 here, so later calls skip it until it
				// is reset to 0. It is also skipped during a series change, when
				// isBodyMaterialChange is false.
				if (isBodyMaterialChange && isFromTemperaturePressure == false && CountForBodyMaterial == 0) {
					CountForBodyMaterial = 1;
					selectedValueForBodyMaterial = Convert.ToInt32(cboCalrivanBodyMaterial.SelectedValue);
					ValidateRatingClassOnBodyMaterialChangeCalrivan();
				}
			}
			ToolTip1.SetToolTip(cboCalrivanBodyMaterial, cboCalrivanBodyMaterial.Text);

			SetValveConfigStore();
			// Checked after SetValveConfigStore. When the stored body material is 100 and the
			// combo is enabled, the typed text is kept as CustomBodyMaterial.
			if (cboCalrivanBodyMaterial.SelectedIndex > -1 && cboCalrivanBodyMaterial.Enabled == true) {
				//To save user entered body material value
				if (melvoLin.ValveConfigStore.Instance().BodyMaterialId == 100) {
					melvoLin.ValveConfigStore.Instance().CustomBodyMaterial = txtCalrivanBodyMaterial.Text;
				}
			}
			txtCalrivanCode.Text = GenCalrivanOrderCode();

			// Outer call only: every branch sets the material status to 0, and the NACE branch
			// also clears isFromNace so it applies to one pass.
			if (addedOverreload == false) {
				MelvaRo.Classes.clsObjectClass.objfrmMaterial.PopMaterialOnTempChange();
				if (isFromTemperaturePressure == false) {
					MDIMain mdi_main = ((MDIMain)(this.ParentForm));
					if (isFromNace == false) {
						if (Convert.ToInt32(cboCalrivanBodyMaterial.SelectedValue) == 100) {
							mdi_main.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
						} else {
							mdi_main.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
						}
					} else {
						mdi_main.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
						isFromNace = false;
					}
				}
				bIsProcessing = false;
			}
		}
		/// <summary>
		/// Rating standard change: for a custom standard on certain series, reloads the body
		/// material list filtered by temperature, then switches between custom and standard entry.
		/// </summary>
		private void cboCalrivanRatingStd_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Temperatures are rounded to one decimal before being placed in the query text; for
			// example 212.36 becomes 212.4.
			double dMinPressRatingTemp = Math.Round(dMINTemperatureInF, 1);
			double dMaxPressRatingTemp = Math.Round(dMAXTemperatureInF, 1);
			if (cboCalrivanRatingStd.SelectedIndex == -1 || cboCalrivanRatingStd.SelectedValue == null)
				return;

			bool addedOverreload = false;
			if (bIsProcessing == false) {
				bIsProcessing = true;
			} else {
				addedOverreload = true;
			}

			int lTempRatingStd = 0;
			Int32.TryParse(cboCalrivanRatingStd.SelectedValue.ToString(), out lTempRatingStd);

			if (Convert.ToInt32(cboCalrivanRatingStd.SelectedValue) == (int)clmelvoLinVeriables.enumRatingStdID.CUSTOM) {
				// The custom standard reloads body materials only for series 209, 218, 223, 224,
				// 225, 226, 229, 231, 232, 233 and 234.
				if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 232 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 233 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 234) {
					// Remembers the current body material so FindInCombo can look it up after the
					// combo is rebound.
					int _lTempID = Convert.ToInt32(cboCalrivanBodyMaterial.SelectedValue);
					// Temperature filtering is added only when dsTemperature has rows for
					// attribute 107.
					DataRow[] dr = dsTemperature.Tables[0].Rows.Cast<DataRow>().Where(row => row["AttributeID"].ToString() == "107").ToArray();

					// The subquery takes the series from the combo, while the temperature filters
					// use iValveSeriesId. A row passes when the selected range lies within
					// MinTemp..MaxTemp: for example MinTemp -20 and MaxTemp 400 accept -10..300
					// but reject -30..300.
					string sSQL = " SELECT BodyMaterial,BodyMaterialId FROM BodyMaterial_ref" + (dr.Length > 0 ? ", Temperature" : "") + " WHERE BodyMaterialId IN (SELECT AttrvalueID "
                        + " FROM NonDependentAttr "
                        + " WHERE AttributeID = 107 AND ValveModelID = " + Convert.ToInt16(cboCalrivanValveSeries.SelectedValue).ToString() + " )";
					if (dr.Length > 0) {
						sSQL = sSQL + " AND ValveModelID =" + MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + " ";
						sSQL = sSQL + " AND  Temperature.AttributeValueid = BodyMaterial_ref.BodyMaterialId";
						sSQL = sSQL + " AND  Temperature.ValveModelid =" + MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + " AND  Temperature.AttributeID =107 ";
						// Rows with FluidTypeID -1 match every fluid type.
						sSQL = sSQL + " AND  (FluidTypeID=" + iFluidTypeID.ToString() + " Or FluidTypeID =-1 )";
						sSQL = sSQL + " AND  " + dMinPressRatingTemp.ToString() + ">=Temperature.MinTemp AND " + dMaxPressRatingTemp.ToString() + " <= Temperature.MaxTemp";
					}
					sSQL += "  ORDER BY rank";
					DataTable Dt = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(sSQL, clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);
					// The combo is bound to a copy of the result table.
					cboCalrivanBodyMaterial.DataSource = Dt.Copy();
					FindInCombo(ref cboCalrivanBodyMaterial, _lTempID);
				}
			}

			//'CHECK FOR CUSTOM VALUES SELECTED CAN BE FOUND OR NOT
			if (lTempRatingStd == (int)clmelvoLinVeriables.enumRatingStdID.CUSTOM) {
				// The custom standard goes to FillCustomAttribute; any other standard repopulates
				// the dependents.
				FillCustomAttribute(ref cboCalrivanRatingStd, "RatingStd");
				cboCalrivanRatingStd.SendToBack();
			} else if (!(lTempRatingStd == (int)clmelvoLinVeriables.enumRatingStdID.CUSTOM)) {
				PopulateOtherDepCombo("RatingStd");
				cboCalrivanRatingStd.BringToFront();

				// Outer call only: a new standard resets the rating to its first entry and clears
				// both custom text boxes.
				if (addedOverreload == false) {
					cboCalrivanRating.SelectedIndex = 0;
					txtCalrivanRatingStandard.Text = "";
					txtCalrivanRating.Text = "";
				}
			}

			SetValveConfigStore();

			// Only the outer call releases the guard.
			if (addedOverreload == false) {
				bIsProcessing = false;
			}
		}
		#endregion
		
	}
	
}
