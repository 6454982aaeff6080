/*
 * Reacts to selection changes in the actuator form's combo boxes and shows tooltips on hover for
 * three of them. Most handlers copy the chosen value into the ValveConfigStore singleton or the
 * melvoLin global variables, unless bPoponceValue is set. Several handlers also pick a required
 * torque, refill actuator lists through clsObjectClass.objclsActuator, and set status images on
 * the MDI parent form. A shared bformdataloading flag is owned by the first handler that sets it,
 * so nested handlers skip its reset and the closing checks. On its normal path each selection
 * handler ends by calling SetValuesToProperty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelvaRo.Classes;

namespace MelvaRo.Forms
{
	public partial class frmActuator : System.Windows.Forms.Form
	{

        #region "UI Control Event..."
		#region " cboFailPosition_SelectedIndexChanged Event "
		/// <summary>
		/// Runs when the fail position changes. When not loading saved data, it stores the position
		/// and refreshes the accessories image. For the four pneumatic types it picks a required
		/// torque, refills the actuator size list and sets the actuator image. The outermost run
		/// then shows the MAST and manufacturing-range messages and calls CalculateSYActPressure.
		/// </summary>
		private void cboFailPosition_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Stays false only for the outermost run. It then owns resetting bformdataloading and
			// running the closing checks below.
			bool bFormsave = false;
			try 
			{
                // The parent is cast to MDIMain. A parent of any other type throws here, and the
                // catch below reports it.
                MDIMain objMDI = ((MDIMain)ParentForm);

                // If the flag is already set, another handler is active higher up the stack, so
                // this run marks itself nested and leaves the flag alone.
                if (!bformdataloading)
                {
                    bformdataloading = true;
                }
                else
                {
                    bFormsave = true;
                }

                // Saved data is restored as it stands: the global fail position and the
                // accessories image change only for live user edits.
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false) {
                    // A null SelectedValue leaves ActfailPosition holding its previous value.
                    if (cboFailPosition.SelectedValue != null) melvoLin.clmelvoLinVeriables.ActfailPosition = Convert.ToInt32(cboFailPosition.SelectedValue);
                    // The accessories image status is recomputed from InvalidateAccessory, since
                    // accessory validity is checked again after the fail position changes.
                    clsObjectClass.objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, clsObjectClass.objfrmAccessories.InvalidateAccessory());
                }

                // Sizing is redone only for the four pneumatic actuator types, only when the
                // torque box does not hold the literal text "CF", and only while
                // bPopActSizeCondition is true.
                if ((Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.ActuatorType.Pneumatic_RackPinion ||
                        Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.ActuatorType.Pneumatic_SpringDiaphram ||
                        Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.ActuatorType.Pneumatic_PistonDA ||
                        Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.ActuatorType.Pneumatic_PistonSpringReturn) && txtTorque.Text != "CF" && bPopActSizeCondition == true)
                    {
                        double DrequirdTorque = 0;
                        string ToolTipString = "Required Valve Torque";
                        // For the Energy brand, series 110 and the "other" valve size, dynamic
                        // torque is compared with dTorqur. All other cases compare it with the
                        // torque that includes the safety factor.
                        if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Energy) && melvoLin.ValveConfigStore.Instance().ValveSeriesID == 110
                                               && melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.clmelvoLinVeriables.OtherValveSize)
                        {
                            // The larger value wins by strict comparison. With dDynamicTorque 500
                            // and dTorqur 450 the result is 500 and the label becomes "Dynamic
                            // Torque". With both at 450, dTorqur is used.
                            if (dDynamicTorque > dTorqur)
                            {
                                DrequirdTorque = dDynamicTorque;
                                ToolTipString = "Dynamic Torque";
                            }
                            else
                            {
                                DrequirdTorque = dTorqur;
                            }
                        }
                        else
                        {
                            // Example: dDynamicTorque 300 and dTorqueWithSafetyFactor 360 gives
                            // 360, with the label "Required Valve Torque". A tie also keeps the
                            // safety-factor value.
                            if ((dDynamicTorque > dTorqueWithSafetyFactor))
                            {
                                DrequirdTorque = dDynamicTorque;
                                ToolTipString = "Dynamic Torque";
                            }
                            else
                            {
                                DrequirdTorque = dTorqueWithSafetyFactor;
                                ToolTipString = "Required Valve Torque";
                            }
                        }
                        // The two piston types take the scotch-yoke path. It sizes from six
                        // direction-specific required torques rather than from the single
                        // DrequirdTorque.
                        if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.ActuatorType.Pneumatic_PistonDA || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.ActuatorType.Pneumatic_PistonSpringReturn)
                        {
                            // The yoke type list is refilled first, because the size and
                            // available-torque lookups below read cboActYokeType.
                            clsObjectClass.objclsActuator.PopActYokeType(ref cboActYokeType, cboActuatorType,cboFailPosition);
                            clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                            // This must run before PopActSizeScotchYoke, because it refreshes the
                            // six SY...ReqTorqueWithSF fields that are passed in as arguments.
                            setSYSpringReturnValue();
                            clsObjectClass.objclsActuator.PopActSizeScotchYoke(ref cboActuatorSize, dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF);
                            // The available-torque table is built from the same inputs as the size
                            // list, then shown, converted to the display unit, and used for the
                            // safety-factor check, in that order.
                            DataTable dt = clsObjectClass.objclsActuator.PopAvailableTorqueScotchYoke(dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF, 0);
                            AvilableTorqueScotchYoke(dt);
                            AvilableTorqueScotchYokeUOMChange();
                            SafetyFactorScotchYoke();

                            bIsUnitChanged = false; // To avoid calculation error when we change yoke type and also failposition
                        }
                        else
                        {
                            //DOn't change this call
                            clsObjectClass.objclsActuator.PopActSize(ref cboActuatorSize, DrequirdTorque, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActBAvlTorqueElec);
                        }
                        // An empty size list, with no data source and no items, means no actuator
                        // of the selected type meets the torque. The listed types, and the values
                        // 113 and 114, are left out of this message.
                        if ((cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0) && (cboActuatorType.SelectedValue != null
                            && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.Electric
                            && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.Manual
                            && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.HydraulicAccumulator
                            && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.ElectricHydraulicHighTorque
                            && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.HydraulicSelfContained)
                            && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.HydraulicAndElectric
                            && Convert.ToInt32(cboActuatorType.SelectedValue) != 113 && Convert.ToInt32(cboActuatorType.SelectedValue) != 114)
                        {

                            // Image status 0 is set together with the visible warning. The warning
                            // names the torque label chosen above and the selected actuator type.
                            objMDI.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
                            lblMsgforsize.Visible = true;
                            lblMsgforsize.Text = "* The " + ToolTipString + " exceeds  Available " +
                                cboActuatorType.Text + " Actuator Torque. Please consult factory";
                        }
                        else
                        {
                            // When a size is available, or the type is exempt from the check, the
                            // actuator image is set from ValidateActuator and the warning is
                            // hidden.
                            objMDI.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(ValidateActuator()));
                            lblMsgforsize.Visible = false;
                        }
                    }

                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
                {
                    // Fail-as-is sets the accessories image to status 0, except for the
                    // ElectricModel type. Every other combination recomputes it from
                    // InvalidateAccessory.
                    if (Convert.ToInt32(cboFailPosition.SelectedValue) == (int)clsActuator.FailPosition.FailAsIs && !(Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.ActuatorType.ElectricModel))
                    {
                        objMDI.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, 0);
                    }
                    else
                    {
                        //We are calling to set appropriate image
                        objMDI.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, clsObjectClass.objfrmAccessories.InvalidateAccessory());
                    }
                }

                // Only the outermost run clears the guard flag and runs the message-box checks, so
                // nested runs don't show the same dialogs again.
                if (bFormsave == false)
                {
                    bformdataloading = false;

                    // "MAST less" conditions
                    if (clsObjectClass.objclsActuator.IsMastLessAvailable)
                    {
                        // The MAST warning applies only when the size list has no data source and
                        // the type is neither Electric nor Manual. It also needs a non-empty,
                        // non-"0" MAST text and a non-zero dMast.
                        if ((cboActuatorSize.DataSource == null) && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.Electric && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.Manual)
                        {
                            if ((txtMast.Text != "0" && txtMast.Text != "") && dMast != 0)
                            {
                                frmMsgBox.Show("MAST value is less for the selected stem. Please select alternate stem material to select actuator .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                                // The flag is cleared once the message has been shown, so it
                                // appears once each time IsMastLessAvailable is raised.
                                clsObjectClass.objclsActuator.IsMastLessAvailable = false;
                                lblMsgforsize.Visible = false;
                            }
                        }
                    }
                    // The manufacturing-range message is limited to the two piston types and to
                    // live edits. Clearing the flag afterwards stops it from repeating.
                    if (clsObjectClass.objclsActuator.IsNotInManufacturing)
                    {
                        if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
                        {
                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.ActuatorType.Pneumatic_PistonSpringReturn || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.ActuatorType.Pneumatic_PistonDA)
                            {
                                frmMsgBox.Show("Selected model is not in manufacturing range-Consult Factory .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                                clsObjectClass.objclsActuator.IsNotInManufacturing = false;
                            }
                        }
                    }
                    CalculateSYActPressure();
                }
			}
			catch (Exception ex)
			{
				// A failure still releases the guard flag when this run owns it. Otherwise later
				// handlers would all act as nested.
				if (bFormsave == false)
				{
					bformdataloading = false;
				}
				// The exception is reported in a message box and not rethrown, so the
				// SetValuesToProperty call below still runs.
				frmMsgBox.Show("frmActuator : cboFailPosition_SelectedIndexChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
			} 

            SetValuesToProperty();
		}

        /// <summary>
        /// Fills the six scotch-yoke required torques (BTO, ETO, BTC, ETC, RTO, RTC) as the text
        /// value times the safety factor, converting metric input from Nm to lbs-in first. For
        /// example, imperial BTO 100 with safety factor 1.5 gives 150. An empty box leaves its
        /// field unchanged.
        /// </summary>
        public void setSYSpringReturnValue()
        {
            if (!string.IsNullOrEmpty(txtBTOReqTorqueWithSF.Text))
            {
                // The product is first computed from the raw text. The unit checks below then
                // overwrite it, and a unit that is neither metric nor imperial keeps this
                // unconverted value.
                SYBTOReqTorqueWithSF = Convert.ToDouble(txtBTOReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                // For metric, the typed value is passed through ConvertStemThrust into lbs-in
                // before multiplying, so all six fields end up in the imperial unit.
                if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    SYBTOReqTorqueWithSF = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", txtBTOReqTorqueWithSF.Text)) * Convert.ToDouble(txtSafetyFactor.Text);
                else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    SYBTOReqTorqueWithSF = Convert.ToDouble(txtBTOReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
            }

            // Same steps as BTO, applied to the ETO box.
            if (!string.IsNullOrEmpty(txtETOReqTorqueWithSF.Text))
            {
                SYETOReqTorqueWithSF = Convert.ToDouble(txtETOReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);

                if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    SYETOReqTorqueWithSF = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", txtETOReqTorqueWithSF.Text)) * Convert.ToDouble(txtSafetyFactor.Text);
                else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    SYETOReqTorqueWithSF = Convert.ToDouble(txtETOReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
            }

            // Same steps, applied to the BTC box.
            if (!string.IsNullOrEmpty(txtBTCReqTorqueWithSF.Text))
            {
                SYBTCReqTorqueWithSF = Convert.ToDouble(txtBTCReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    SYBTCReqTorqueWithSF = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", txtBTCReqTorqueWithSF.Text)) * Convert.ToDouble(txtSafetyFactor.Text);
                else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    SYBTCReqTorqueWithSF = Convert.ToDouble(txtBTCReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
            }

            // Same steps, applied to the ETC box.
            if (!string.IsNullOrEmpty(txtETCReqTorqueWithSF.Text))
            {
                SYETCReqTorqueWithSF = Convert.ToDouble(txtETCReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    SYETCReqTorqueWithSF = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", txtETCReqTorqueWithSF.Text)) * Convert.ToDouble(txtSafetyFactor.Text);
                else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    SYETCReqTorqueWithSF = Convert.ToDouble(txtETCReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
            }

            // Same steps, applied to the RTO box.
            if (!string.IsNullOrEmpty(txtRTOReqTorqueWithSF.Text))
            {
                SYRTOReqTorqueWithSF = Convert.ToDouble(txtRTOReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    SYRTOReqTorqueWithSF = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", txtRTOReqTorqueWithSF.Text)) * Convert.ToDouble(txtSafetyFactor.Text);
                else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    SYRTOReqTorqueWithSF = Convert.ToDouble(txtRTOReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
            }

            // Same steps, applied to the RTC box.
            if (!string.IsNullOrEmpty(txtRTCReqTorqueWithSF.Text))
            {
                SYRTCReqTorqueWithSF = Convert.ToDouble(txtRTCReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
                if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                    SYRTCReqTorqueWithSF = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", txtRTCReqTorqueWithSF.Text)) * Convert.ToDouble(txtSafetyFactor.Text);
                else if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                    SYRTCReqTorqueWithSF = Convert.ToDouble(txtRTCReqTorqueWithSF.Text) * Convert.ToDouble(txtSafetyFactor.Text);
            }               
        }

		#endregion

		#region "cboActBCharOfApp_SelectedIndexChanged Event"
		/// <summary>
		/// Recomputes the basic valve torque from the application characteristic, for the CALRIVAN
		/// brand only. It also updates the valve torque box and the torque-with-safety-factor
		/// fields. It uses the same bformdataloading ownership rule as the fail-position handler.
		/// </summary>
		private void cboActBCharOfApp_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			bool bFormsave = false;

            // The flag is claimed before the try, so the catch below can release it on failure.
            if (!bformdataloading)
            {
                bformdataloading = true;
            }
            else
            {
                bFormsave = true;
            }

			// Basic torque is derived from the application characteristic only for the CALRIVAN
			// brand. When it is positive, the valve torque box is locked and shows that value in
			// the selected unit.
			try
			{
			if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.CALRIVAN) && cboActBCharOfApp.SelectedValue != null)
			{
				dBasicTorque = CalcBasicTorue();
				// A negative basic torque matches neither branch, so the box keeps its current
				// state and text.
				if (dBasicTorque > 0)
				{

					txtValveTorque.Enabled = false;
					if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
					{
                        txtValveTorque.Text = dBasicTorque.ToString();
					}
					else
					{
                        // The basic torque is held in lbs-in. For any unit other than imperial it
                        // is shown converted to Nm.
                        txtValveTorque.Text = Convert.ToString(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm",dBasicTorque.ToString())));
					}
				}
				else if (txtValveTorque.Enabled == false && dBasicTorque == 0)
				{
					txtValveTorque.Enabled = true;
					txtValveTorque.Text = "0";
				}

                dSafetyFactor =Convert.ToDouble(txtSafetyFactor.Text == string.Empty ? "1" : txtSafetyFactor.Text);
				// The stored value is based on dBasicTorque in lbs-in. The text below multiplies
				// whatever the valve torque box shows, which in metric is the converted figure.
				dTorqueWithSafetyFactor = clsObjectClass.objclsActuator.CalcTorqueWithSafetyFactor(dBasicTorque, dSafetyFactor);
                // Example: a valve torque of "200" with a safety factor of "1.25" shows 250. An
                // empty torque box counts as 0.
                txtTorqueWithSafetyFactor.Text = Convert.ToString(Convert.ToDouble(txtValveTorque.Text == "" ? "0" : txtValveTorque.Text) * Convert.ToDouble(txtSafetyFactor.Text == string.Empty ? "1" : txtSafetyFactor.Text));
            }
			}
			catch
			{
				// The flag is released only if this run claimed it. The exception is then
				// rethrown, so SetValuesToProperty is skipped on this path.
				if (bFormsave == false)
				{
					bformdataloading = false;
				}
				throw;
			}

			if (bFormsave == false)
			{                
                bformdataloading = false;
            }
            SetValuesToProperty();
		}		
		#endregion

		#region "cboActService_SelectedIndexChanged Event"
		/// <summary>
		/// Stores the selected service. While bPoponceValue is false it also recomputes the
		/// required torque, refills the actuator type list and the actuator size list, and keeps
		/// the previously chosen type where it still exists.
		/// </summary>
		private void cboActService_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			//Assigning the global variable...
            if (bPoponceValue == false)
            {
                // A null selection is stored as 0. A non-numeric value makes int.Parse throw, and
                // this handler has no catch.
                melvoLin.ValveConfigStore.Instance().ServiceID = int.Parse(Convert.ToString((cboActService.SelectedValue == null ? "0" : cboActService.SelectedValue)));
                // SetInitialValues runs before the torque choice below, which reads
                // dDynamicTorque, dTorqur and dTorqueWithSafetyFactor.
                SetInitialValues();
                double DrequirdTorque = 0;
                // Same required-torque choice as in the fail-position handler, without the label
                // text.
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Energy) && melvoLin.ValveConfigStore.Instance().ValveSeriesID == 110
                                        && melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.clmelvoLinVeriables.OtherValveSize)
                {
                    if (dDynamicTorque > dTorqur)
                    {
                        DrequirdTorque = dDynamicTorque;
                    }
                    else
                    {
                        DrequirdTorque = dTorqur;
                    }
                }
                else
                {
                    if ((dDynamicTorque > dTorqueWithSafetyFactor))
                    {
                        DrequirdTorque = dDynamicTorque;
                    }
                    else
                    {
                        DrequirdTorque = dTorqueWithSafetyFactor;
                    }
                }

                // The current type is saved before PopActType refills the combo. FindInCombo1 then
                // selects it again by value.
                TempActType = Convert.ToString(cboActuatorType.SelectedValue);
                clsObjectClass.objclsActuator.PopActType(ref cboActuatorType, cboApplicationFactor);
                cboActuatorType.SelectedIndex = FindInCombo1(cboActuatorType, TempActType, true);
                // ElectricModel types also need their model list and available-torque list
                // refilled, because PopActSize reads cboActuatorModel and cboActBAvlTorqueElec.
                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.ActuatorType.ElectricModel)
                {
                    clsObjectClass.objclsActuator.PopActModel(ref cboActuatorModel, cboActuatorType);
                    clsObjectClass.objclsActuator.PopActAvlTorqueForElec(ref cboActBAvlTorqueElec, cboActuatorType, cboActuatorModel, DrequirdTorque, cboActTorqueUnit);
                }
                clsObjectClass.objclsActuator.PopActSize(ref cboActuatorSize, DrequirdTorque, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActBAvlTorqueElec);
            }

            // The previous-service record follows only live edits and is left unchanged while
            // saved data loads.
            if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                melvoLin.ValveConfigStore.Instance().PrevServiceID = melvoLin.ValveConfigStore.Instance().ServiceID;
            }
            SetValuesToProperty();
		}
		#endregion

		#region "cboActValveSize_SelectedIndexChanged Event"
		/// <summary>
		/// Stores the chosen valve size and switches between the combo and a read-only text box.
		/// The text box is used for the "other" size and shows the size typed on the sizing form.
		/// </summary>
		private void cboActValveSize_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            if (bPoponceValue == false)
            {
                melvoLin.ValveConfigStore.Instance().ValveSize = int.Parse(Convert.ToString((cboActValveSize.SelectedValue == null ? "0" : cboActValveSize.SelectedValue)));

            }

            if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                melvoLin.ValveConfigStore.Instance().PrevValveSizeID = melvoLin.ValveConfigStore.Instance().ValveSize;
            }

            // The size is read back from the store, so when bPoponceValue is true this is the size
            // already stored, not the combo's selection.
            int iValveSizeId = melvoLin.ValveConfigStore.Instance().ValveSize;

            // Act Size Others condition
            if (iValveSizeId == melvoLin.clmelvoLinVeriables.OtherValveSize)
            {
                // The "other" size shows the text box over the combo. Its text is copied from the
                // sizing form's box for the current brand, and it is disabled so it can't be
                // edited here.
                txt_CustomActValveSize.BringToFront();
                cboActValveSize.SendToBack();

                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.CALRIVAN))
                    txt_CustomActValveSize.Text = clsObjectClass.objfrmSizingSelection.txtCalrivanValveSize.Text;
                else
                    txt_CustomActValveSize.Text = clsObjectClass.objfrmSizingSelection.txtValveSize.Text;
                txt_CustomActValveSize.Enabled = false;
            }
            else
            {
                // For any listed size the combo goes back in front of the custom text box.
                txt_CustomActValveSize.SendToBack();
                cboActValveSize.BringToFront();
            }
            SetValuesToProperty();
		}
		#endregion

		#region "cboActPortType_SelectedIndexChanged Event"
		/// <summary>
		/// Stores the port type (null becomes 0) unless bPoponceValue is set. The previous-value
		/// record is updated only for live edits.
		/// </summary>
		private void cboActPortType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            if (bPoponceValue == false)
            {
                melvoLin.ValveConfigStore.Instance().PortTypeID = int.Parse(Convert.ToString((cboActPortType.SelectedValue == null ? "0" : cboActPortType.SelectedValue)));
            }

            if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                melvoLin.ValveConfigStore.Instance().PrevPortTypeID = melvoLin.ValveConfigStore.Instance().PortTypeID;
            }
            SetValuesToProperty();
		}
		#endregion

		#region "cboActSeatMaterial_SelectedIndexChanged Event"
		/// <summary>
		/// Same store and previous-value steps as the port type handler, for the seat material.
		/// </summary>
		private void cboActSeatMaterial_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            if (bPoponceValue == false)
            {
                melvoLin.ValveConfigStore.Instance().SeatMaterialID = int.Parse(Convert.ToString((cboActSeatMaterial.SelectedValue == null ? "0" : cboActSeatMaterial.SelectedValue)));
            }
            if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                melvoLin.ValveConfigStore.Instance().PrevSeatMaterialID = melvoLin.ValveConfigStore.Instance().SeatMaterialID;
            }
            SetValuesToProperty();
		}
		#endregion

		#region "cboActMcu_SelectedIndexChanged Event"
		/// <summary>
		/// Same steps for the MCU selection, which is recorded in PrevMCU.
		/// </summary>
		private void cboActMcu_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            if (bPoponceValue == false)
            {
                melvoLin.ValveConfigStore.Instance().McuID = int.Parse(Convert.ToString((cboActMcu.SelectedValue == null ? "0" : cboActMcu.SelectedValue)));
            }
            if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                melvoLin.ValveConfigStore.Instance().PrevMCU = melvoLin.ValveConfigStore.Instance().McuID;
            }
            SetValuesToProperty();
		}
		#endregion

		#region "cboActShutOfPressureUnit_SelectedIndexChanged Event"
		/// <summary>
		/// Converts the shut-off pressure text to the newly chosen unit and refreshes dShutOffPress
		/// in psig. Empty or "0" text is left alone.
		/// </summary>
		private void cboActShutOfPressureUnit_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (bPoponceValue == false)
			{
				if (txtShutOfPressure.Text != "0" && txtShutOfPressure.Text != "")
				{
                    // Setting the Text raises the box's change handling. The flag is raised only
                    // for that one assignment.
                    bPopAvailAirSupply = true;//To avoid to calculate Min Max Avilable for new row adding
                    // The value goes from the store's pressureUOM to bar absolute, then to the
                    // combo's new unit, rounded to 2 decimals. The source unit comes from the
                    // store, not from the combo's previous selection.
                    txtShutOfPressure.Text = Convert.ToString(Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtShutOfPressure.Text), melvoLin.ValveConfigStore.Instance().pressureUOM), Convert.ToString(cboActShutOfPressureUnit.SelectedValue)), 2));
                    bPopAvailAirSupply = false;
                    // The rewritten text goes back through bar absolute to psig. Math.Round with
                    // no digit count rounds to a whole number, so for example 72.6 becomes 73.
                    dShutOffPress = Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtShutOfPressure.Text), Convert.ToString(cboActShutOfPressureUnit.SelectedValue)), "psig"));
				}
			}
            SetValuesToProperty();
		}
		#endregion

		#region "cboActBAvlTorqueElec_SelectedIndexChanged Event"
		/// <summary>
		/// Re-sizes the actuator when the available electric torque selection changes. It uses the
		/// same required-torque choice and empty-size warning as the fail-position handler, and its
		/// MAST check runs only in the outermost run with a torque selected. It has no try/catch,
		/// so an exception skips the flag reset at the end.
		/// </summary>
		private void cboActBAvlTorqueElec_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            bool bFormsave = false;
            if (!bformdataloading)
            {
                bformdataloading = true;
            }
            else
            {
                bFormsave = true;
            }

				// When bPopActSizeCondition is false, only the flag bookkeeping and
				// SetValuesToProperty run.
				if (bPopActSizeCondition)
				{
					double DrequirdTorque = 0;
                    string ToolTipString = "Required Valve Torque";
                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Energy) && melvoLin.ValveConfigStore.Instance().ValveSeriesID == 110
                                            && melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.clmelvoLinVeriables.OtherValveSize)
                    {
                        if (dDynamicTorque > dTorqur)
                        {
                            DrequirdTorque = dDynamicTorque;
                            ToolTipString = "Dynamic Torque";
                        }
                        else
                        {
                            DrequirdTorque = dTorqur;
                        }
                    }
                    else
                    {
                        if ((dDynamicTorque > dTorqueWithSafetyFactor))
                        {
                            DrequirdTorque = dDynamicTorque;
                            ToolTipString = "Dynamic Torque";
                        }
                        else
                        {
                            DrequirdTorque = dTorqueWithSafetyFactor;
                            ToolTipString = "Required Valve Torque";
                        }
                    }
                    // Unlike the fail-position handler, PopActSize is called here for every
                    // actuator type, including the piston types.
                    clsObjectClass.objclsActuator.PopActSize(ref cboActuatorSize, DrequirdTorque, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActBAvlTorqueElec);				

					MDIMain objMDI = ((MDIMain)ParentForm);
					// Same empty-size rule and exempt types as in the fail-position handler. The
					// warning is shown and the actuator image is set to 0.
					if ((cboActuatorSize.DataSource == null) && (cboActuatorSize.Items.Count == 0) && (cboActuatorType.SelectedValue != null)
                        && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.Electric
                        && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.Manual
                        && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.HydraulicAccumulator
                        && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.ElectricHydraulicHighTorque
                        && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.HydraulicSelfContained
                        && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.HydraulicAndElectric
                        && Convert.ToInt32(cboActuatorType.SelectedValue) != 113 && Convert.ToInt32(cboActuatorType.SelectedValue) != 114)
					{
						objMDI.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
						lblMsgforsize.Visible =true;
                        lblMsgforsize.Text = "* The " + ToolTipString + " exceeds  Available " + cboActuatorType.Text + " Actuator Torque. Please consult factory";
					}
					else
					{
						objMDI.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(ValidateActuator()));
						lblMsgforsize.Visible =false;
					}
					if (bFormsave == false)
					{
                        bformdataloading = false;
                        // The MAST warning is considered only when an available-torque entry is
                        // selected.
                        if (cboActBAvlTorqueElec.SelectedValue != null)
                        {
                            // "MAST less" conditions
                            if (clsObjectClass.objclsActuator.IsMastLessAvailable)
                            {
                                if ((cboActuatorSize.DataSource == null) && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.Electric && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.ActuatorType.Manual)
                                {
                                    if ((txtMast.Text != "0" && txtMast.Text != "") && dMast != 0)
                                    {
                                        frmMsgBox.Show("MAST value is less for the selected stem. Please select alternate stem material to select actuator .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                                        clsObjectClass.objclsActuator.IsMastLessAvailable = false;
                                        lblMsgforsize.Visible = false;
                                    }
                                }
                            }                            
                        }
					}
				}
            if (bFormsave == false)
            {
                bformdataloading = false;
            }
            SetValuesToProperty();
		}
		#endregion

		#region "cboActuatorType_MouseHover"
		/// <summary>
		/// Shows the selected actuator type's full text as a tooltip, so it can be read on hover.
		/// </summary>
		private void cboActuatorType_MouseHover(System.Object sender, System.EventArgs e)
		{
			ttcboActType.SetToolTip(cboActuatorType, cboActuatorType.Text);
		}
		#endregion

		#region "cboApplicationFactor_MouseHover"
		/// <summary>
		/// Shows the selected application factor's text as a tooltip on the same ToolTip component.
		/// </summary>
		private void cboApplicationFactor_MouseHover(System.Object sender, System.EventArgs e)
		{
			ttcboActType.SetToolTip(cboApplicationFactor, cboApplicationFactor.Text);
		}
		#endregion

		#region "cboMinAirSupplyUom_MouseHover"
		/// <summary>
		/// Shows the minimum air supply unit's text as a tooltip on the same ToolTip component.
		/// </summary>
		private void cboMinAirSupplyUom_MouseHover(System.Object sender, System.EventArgs e)
		{
			ttcboActType.SetToolTip(cboMinAirSupplyUom, cboMinAirSupplyUom.Text);
		}
		#endregion
        #endregion
    }
}
