/*
 * Event handlers and one calculation routine for the actuator form's safety factor, torque and
 * mast inputs. Key presses are screened by building the text the box would hold and asking
 * validateDecimal whether to block the key. Leaving an empty safety factor box refills it, and
 * most text changes end in SetValuesToProperty. The mast handler turns the entry into dMast, picks
 * the governing torque and repopulates the actuator size list for the chosen actuator type.
 * RequiredTorqueWithSafetyFactorRP splits the safety-factored torque into six stroke values by
 * brand ratios and publishes them to shared static fields.
 */
using System;
using System.Data;
using System.Web;
using System.Windows.Forms;
using MelvaRo.Classes;

namespace MelvaRo.Forms
{
	public partial class frmActuator : System.Windows.Forms.Form
	{
        /// <summary>
        /// Screens keys for the dynamic torque box. KeyPress fires before the box changes, so the
        /// candidate text is built by hand: the selection is replaced by the typed character, or
        /// the character is inserted at the caret. validateDecimal judges that text with the limits
        /// 6 and 2, and a true result stored in e.Handled discards the key.
        /// </summary>
        private void txtDynamicTorque_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                int iKeyCode = Convert.ToInt32(e.KeyChar);
                string sValue = null;
                if (txtDynamicTorque.SelectionLength > 0)
                {
                    sValue = txtDynamicTorque.Text.Remove(txtDynamicTorque.SelectionStart, txtDynamicTorque.SelectionLength).Insert(txtDynamicTorque.SelectionStart, e.KeyChar.ToString());
                }
                else
                {
                    sValue = txtDynamicTorque.Text.Insert(txtDynamicTorque.SelectionStart, e.KeyChar.ToString());
                }
                e.Handled = clsObjectClass.objclsCommon.validateDecimal(sValue, txtDynamicTorque.Text, txtDynamicTorque.SelectionStart, 6, 2, Convert.ToInt32(e.KeyChar), false);
                // Key code 46 is the '.' character. A point typed while the box is blank is
                // rejected whatever validateDecimal returned.
                if (iKeyCode == 46)
                {
                    if (txtDynamicTorque.Text.Trim() == "")
                    {
                        e.Handled = true;
                    }
                }


            }
            catch (Exception ex)
            {
				frmMsgBox.Show("frmActuator : txtDynamicTorque_KeyPress -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// An empty entry becomes "1" before CompareSaftyFactor runs, so that comparison never sees
        /// blank text. The mast warning check and CheckTorqueMastValue follow only while the
        /// actuator type combo is enabled.
        /// </summary>
        private void txtSafetyFactor_Leave(object sender, System.EventArgs e)
        {
            if (txtSafetyFactor.Text == string.Empty)
            {
                txtSafetyFactor.Text = "1";
            }
            CompareSaftyFactor();
            if (cboActuatorType.Enabled == true)
            {
                // The warning needs every one of these: IsMastLessAvailable set, no data source on
                // the size combo, a type other than 101 and Custom, mast text that is neither
                // empty nor "0", and a non-zero dMast. Clearing IsMastLessAvailable afterwards
                // stops the same warning on later leaves until the flag is set again.
                if ((clsObjectClass.objclsActuator.IsMastLessAvailable == true) && (cboActuatorSize.DataSource == null))
                {
                    if (Convert.ToInt32(cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom)
                    {
                        if ((txtMast.Text != "0") && (txtMast.Text != ""))
                        {
                            if (dMast != 0)
                            {
                                frmMsgBox.Show("MAST value is less for the selected stem. Please select alternate stem material to select actuator .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                                clsObjectClass.objclsActuator.IsMastLessAvailable = false;
                                lblMsgforsize.Visible = false;
                            }
                        }
                    }
                }
                // Runs whether or not the warning appeared.
                CheckTorqueMastValue();
            }
        }

        private System.Windows.Forms.ToolTip objSafetyFactorToolTip;

        /// <summary>
        /// One ToolTip is created on the first hover and reused after that.
        /// </summary>
        private void lblSafetyFactor_MouseHover(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ToolTip objToolTip;
            if (objSafetyFactorToolTip == null)
                objSafetyFactorToolTip = new System.Windows.Forms.ToolTip();
            objToolTip = objSafetyFactorToolTip;
            // Each hover calls SetToolTip again on the same ToolTip, which replaces the label's
            // text rather than adding a second tip.
            objToolTip.SetToolTip((System.Windows.Forms.Control)lblSafetyFactor, "This is an Additional Safety factor over and above, the manufacturer’s recommended Operational Torque (Total Torque)");
        }

        /// <summary>
        /// The four spring and pneumatic torque boxes only forward each edit to
        /// SetValuesToProperty.
        /// </summary>
        private void txtSpringEndTorque_TextChanged_1(object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtPneumaticStartTorque_TextChanged_1(object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtPneumaticEndTorque_TextChanged_1(object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtSpringStartTorque_TextChanged_1(object sender, System.EventArgs e)
        {
            SetValuesToProperty();
        }

        /// <summary>
        /// dAvailTorque is recalculated from this box only for the Custom actuator type; other
        /// types just forward the edit. With the metric unit selected the text goes through
        /// ConvertStemThrust from "Nm" to "lbs-in"; otherwise it is used as entered.
        /// </summary>
        private void txtAvailableActTorque_TextChanged_2(object sender, System.EventArgs e)
        {
            try
            {
                if (melvoLin.ValveConfigStore.Instance().ActTypeID == (int)clsActuator.e_ActType.Custom)
                {
                    // The metric branch also needs non-empty text, so an empty box falls to the
                    // else branch and yields 0 in either unit.
                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit && txtAvailableActTorque.Text != string.Empty)
                    {
                        dAvailTorque = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", txtAvailableActTorque.Text));
                    }
                    else
                    {
                        dAvailTorque = Convert.ToDouble(txtAvailableActTorque.Text == string.Empty ? "0" : txtAvailableActTorque.Text);
                    }
                }
                SetValuesToProperty();
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuator : txtAvailableActTorque_TextChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
       
        /// <summary>
        /// Forwards each edit to SetValuesToProperty without checking the text.
        /// </summary>
        private void txtBTOSafetyFactor_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        /// <summary>
        /// An empty per-stroke safety factor box is refilled with the current dSafetyFactor, so a
        /// stroke without its own factor shows the general one. Text that is present stays as
        /// typed. The five handlers below follow the same rule.
        /// </summary>
        private void txtBTOSafetyFactor_Leave(object sender, EventArgs e)
        {
            if (txtBTOSafetyFactor.Text == string.Empty)
            {
                txtBTOSafetyFactor.Text = dSafetyFactor.ToString();
            }

        }

        private void txtETOSafetyFactor_Leave(object sender, EventArgs e)
        {
            if (txtETOSafetyFactor.Text == string.Empty)
            {
                txtETOSafetyFactor.Text = dSafetyFactor.ToString();
            }

        }

        private void txtRTOSafetyFactor_Leave(object sender, EventArgs e)
        {
            if (txtRTOSafetyFactor.Text == string.Empty)
            {
                txtRTOSafetyFactor.Text = dSafetyFactor.ToString();
            }

        }

        private void txtBTCSafetyFactor_Leave(object sender, EventArgs e)
        {
            if (txtBTCSafetyFactor.Text == string.Empty)
            {
                txtBTCSafetyFactor.Text = dSafetyFactor.ToString();
            }

        }

        private void txtETCSafetyFactor_Leave(object sender, EventArgs e)
        {
            if (txtETCSafetyFactor.Text == string.Empty)
            {
                txtETCSafetyFactor.Text = dSafetyFactor.ToString();
            }
        }

        private void txtRTCSafetyFactor_Leave(object sender, EventArgs e)
        {
            if (txtRTCSafetyFactor.Text == string.Empty)
            {
                txtRTCSafetyFactor.Text = dSafetyFactor.ToString();
            }

        }
        /// <summary>
        /// Required torque boxes hold whole numbers. Text with a point is cut at the first point
        /// and raised by one, so "12.4" becomes "13". Writing Text raises TextChanged again. That
        /// nested pass finds no point and only calls SetValuesToProperty.
        /// </summary>
        private void txtBTOReqTorqueWithSF_TextChanged(object sender, EventArgs e)
        {
            if (txtBTOReqTorqueWithSF.Text.Contains("."))
            {
                string[] sSplitElectricBrake = txtBTOReqTorqueWithSF.Text.Split('.');
                txtBTOReqTorqueWithSF.Text = Convert.ToString(Convert.ToInt32(sSplitElectricBrake[0]) + 1);
            }
            SetValuesToProperty();
        }

        /// <summary>
        /// The other five required torque boxes use the same round-up and forwarding as
        /// txtBTOReqTorqueWithSF_TextChanged.
        /// </summary>
        private void txtETOReqTorqueWithSF_TextChanged(object sender, EventArgs e)
        {
            if (txtETOReqTorqueWithSF.Text.Contains("."))
            {
                string[] sSplitElectricBrake = txtETOReqTorqueWithSF.Text.Split('.');
                txtETOReqTorqueWithSF.Text = Convert.ToString(Convert.ToInt32(sSplitElectricBrake[0]) + 1);
            }
            SetValuesToProperty();
        }

        private void txtRTOReqTorqueWithSF_TextChanged(object sender, EventArgs e)
        {
            if (txtRTOReqTorqueWithSF.Text.Contains("."))
            {
                string[] sSplitElectricBrake = txtRTOReqTorqueWithSF.Text.Split('.');
                txtRTOReqTorqueWithSF.Text = Convert.ToString(Convert.ToInt32(sSplitElectricBrake[0]) + 1);
            }
            SetValuesToProperty();
        }

        private void txtBTCReqTorqueWithSF_TextChanged(object sender, EventArgs e)
        {
            if (txtBTCReqTorqueWithSF.Text.Contains("."))
            {
                string[] sSplitElectricBrake = txtBTCReqTorqueWithSF.Text.Split('.');
                txtBTCReqTorqueWithSF.Text = Convert.ToString(Convert.ToInt32(sSplitElectricBrake[0]) + 1);
            }
            SetValuesToProperty();
        }

        private void txtETCReqTorqueWithSF_TextChanged(object sender, EventArgs e)
        {
            if (txtETCReqTorqueWithSF.Text.Contains("."))
            {
                string[] sSplitElectricBrake = txtETCReqTorqueWithSF.Text.Split('.');
                txtETCReqTorqueWithSF.Text = Convert.ToString(Convert.ToInt32(sSplitElectricBrake[0]) + 1);
            }
            SetValuesToProperty();
        }

        private void txtRTCReqTorqueWithSF_TextChanged(object sender, EventArgs e)
        {
            if (txtRTCReqTorqueWithSF.Text.Contains("."))
            {
                string[] sSplitElectricBrake = txtRTCReqTorqueWithSF.Text.Split('.');
                txtRTCReqTorqueWithSF.Text = Convert.ToString(Convert.ToInt32(sSplitElectricBrake[0]) + 1);
            }
            SetValuesToProperty();
        }

        /// <summary>
        /// The six available torque boxes only forward each edit to SetValuesToProperty.
        /// </summary>
        private void txtBTOAvailActTorque_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtETOAvailActTorque_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtRTOAvailActTorque_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtBTCAvailActTorque_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtETCAvailActTorque_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        private void txtRTCAvailActTorque_TextChanged(object sender, EventArgs e)
        {
            SetValuesToProperty();
        }

        /// <summary>
        /// Recomputes everything that depends on the mast value. bformdataloading acts as a guard.
        /// The entry that finds it clear sets it and owns clearing it at the end. An entry that
        /// finds it already set runs with bFromLoad true and skips reading the mast text into
        /// dMast. That covers the nested event raised when this handler rewrites txtMast.Text, and
        /// a change made while the flag is held elsewhere.
        /// </summary>
        private void txtMast_TextChanged(object sender, EventArgs e)
        {
            bool bFromLoad = false;
            if (!bformdataloading)
            {
                bformdataloading = true;
            }
            else
            {
                bFromLoad = true;
            }
            try
            {
            // With bPopActSizeCondition false nothing is recomputed; only the guard reset and
            // SetValuesToProperty run.
            if (bPopActSizeCondition == true)
            {
                if (bFromLoad == false)
                {
                    // A leading point is turned into "0." with the caret after it. That rewrite
                    // re-enters this handler as a bFromLoad pass. This pass then rounds up, so
                    // ".5" becomes "0.5" and then "1". SelectionStart is set even when the box is
                    // disabled and the text was left alone.
                    if (txtMast.Text.StartsWith("."))
                    {
                        if (txtMast.Enabled == true)
                            txtMast.Text = "0.";
                        txtMast.SelectionStart = 2;
                    }
                    // A mast value with a decimal point is rounded up to the next whole number,
                    // the same way as the required torque boxes. For example, "4.2" becomes "5".
                    // bDotcontains is set while this happens and cleared afterwards. The unit-102
                    // conversion right after the rewrite uses the rounded text in this pass.
                    if (txtMast.Text.Contains("."))
                    {
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            if (dDynamicTorque.ToString().Contains("."))
                            {
                                dMast = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", txtMast.Text == string.Empty ? "0" : txtMast.Text));
                            }
                        }
                        bDotcontains = true;
                        string[] sSplitValue = txtMast.Text.Split('.');
                        if (txtMast.Enabled == true)
                            txtMast.Text = Convert.ToString(Convert.ToInt32(sSplitValue[0]) + 1);
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            if (bDotcontains == true)
                            {
                                dMast = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", txtMast.Text == string.Empty ? "0" : txtMast.Text));
                            }
                        }
                        else
                        {
                            dMast = Convert.ToDouble(txtMast.Text == string.Empty ? "0" : txtMast.Text);
                        }
                        bDotcontains = false;
                    }
                    else
                    {
                        // Text without a point is converted directly. With the metric unit it goes
                        // from Nm to lbs-in; otherwise it is used as entered. Empty text counts as
                        // 0.
                        if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.MetricUnit)
                        {
                            if (bDotcontains == false)
                            {
                                dMast = Convert.ToDouble(ConvertStemThrust("Nm", "lbs-in", txtMast.Text == string.Empty ? "0" : txtMast.Text));
                            }
                        }
                        else
                        {
                            dMast = Convert.ToDouble(txtMast.Text == string.Empty ? "0" : txtMast.Text);
                        }
                        bDotcontains = false;
                    }
                }
                // dTorque is the larger of the dynamic torque and the required torque. sTorque
                // names the winner and feeds the warning text. Example: dynamic 500 against
                // required 450 gives 500 and "Dynamic Torque". On a tie the required torque is
                // used.
                double dTorque = 0;
                string sTorque = "Required Valve Torque";
                // For this brand, valve series 110 and the "other" valve size, the comparison is
                // against dTorqur instead of the safety-factored torque.
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Blue) && melvoLin.ValveConfigStore.Instance().ValveSeriesID == 110 && melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.clmelvoLinVeriables.OtherValveSize)
                {
                    if (dDynamicTorque > dTorqur)
                    {
                        dTorque = dDynamicTorque;
                        sTorque = "Dynamic Torque";
                    }
                    else
                    {
                        dTorque = dTorqur;
                    }
                }
                else
                {
                    if (dDynamicTorque > dTorqueWithSafetyFactor)
                    {
                        dTorque = dDynamicTorque;
                        sTorque = "Dynamic Torque";
                    }
                    else
                    {
                        dTorque = dTorqueWithSafetyFactor;
                        sTorque = "Required Valve Torque";
                    }
                }

                // For electric actuators the available torque combo is refilled for dTorque first.
                // PopActSize in the else branch below is then handed that same combo.
                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Electric)
                {
                    clsObjectClass.objclsActuator.PopActAvlTorqueForElec(ref cboActBAvlTorqueElec, cboActuatorType, cboActuatorModel, dTorque, cboActTorqueUnit);
                }
                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                {
                    // For both scotch yoke types the required torques and their unit display are
                    // recomputed before the size lookup below. That lookup receives the six
                    // SY...ReqTorqueWithSF values instead of dTorque.
                    RequiredTorqueWithSafetyFactorScotchYoke();
                    RequiredTorqueWithSafetyFactorScotchYokeUOMChange();
                }
                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                {
                    // The lower-size flag is cleared and setSYSpringReturnValue runs before each
                    // scotch yoke size lookup. The available torque table, fetched with a last
                    // argument of 0, then goes to AvilableTorqueScotchYoke. The unit display and
                    // the safety factor update follow in that order.
                    clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                    setSYSpringReturnValue();
                    clsObjectClass.objclsActuator.PopActSizeScotchYoke(ref cboActuatorSize, dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF);
                    System.Data.DataTable dtAvilableTorque =clsObjectClass.objclsActuator.PopAvailableTorqueScotchYoke(dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF, 0);
                   AvilableTorqueScotchYoke(dtAvilableTorque);
                   AvilableTorqueScotchYokeUOMChange();
                   SafetyFactorScotchYoke();
                   // The air supply leave handler is replayed only for a direct edit. Nested or
                   // load-time passes skip it, as do runs while saved data is loading or while
                   // bPoponceValue is set.
                   if ( bFromLoad == false && melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false && bPoponceValue == false )
                   {
                       txtAvailableAirSupply_Leave( txtAvailableAirSupply, e );
                   }
                }
                else
                {
                    clsObjectClass.objclsActuator.PopActSize(ref cboActuatorSize, dTorque, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActBAvlTorqueElec);
                }
                MDIMain objMDIMain = (MDIMain)this.ParentForm;
                // An empty, unbound size list after the lookup means no size was offered. The
                // status image is then set to 0 and the warning names the torque held in sTorque.
                // Type codes 101 and 109 to 114, Custom, and a null selection never take this
                // branch.
                if (cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0   &&  cboActuatorType.SelectedValue != null && Convert.ToInt32(cboActuatorType.SelectedValue) != 101 && Convert.ToInt32(cboActuatorType.SelectedValue) != (int)clsActuator.e_ActType.Custom && 
                    Convert.ToInt32(cboActuatorType.SelectedValue) != 112 && Convert.ToInt32(cboActuatorType.SelectedValue) != 111 && Convert.ToInt32(cboActuatorType.SelectedValue) != 110 && Convert.ToInt32(cboActuatorType.SelectedValue) != 109 && Convert.ToInt32(cboActuatorType.SelectedValue) != 113 && Convert.ToInt32(cboActuatorType.SelectedValue) != 114)
                {
                    objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
                    lblMsgforsize.Visible = true;
                    lblMsgforsize.Text = "* The " + sTorque + " exceeds  Available " + cboActuatorType.Text + " Actuator Torque. Please consult factory";
                    // With IsMastLessAvailable set the label is hidden again, leaving only the
                    // status image at 0.
                    if (clsObjectClass.objclsActuator.IsMastLessAvailable == true)
                    {
                        lblMsgforsize.Visible = false;
                    }
                }
                else
                {
                    // Otherwise the status image comes from ValidateActuator and the label is
                    // hidden.
                    objMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(ValidateActuator()));
                    lblMsgforsize.Visible = false;
                }
            }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmActuator : txtMast_TextChanged -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // Only the pass that set the guard clears it. This runs after the catch, so an
            // exception does not leave the guard set. SetValuesToProperty runs on every pass,
            // nested ones included.
            if (!bFromLoad)
            {
                bformdataloading = false;
            }
            SetValuesToProperty();
        }

        /// <summary>
        /// Uses the same key screening as the dynamic torque box. SetValuesToProperty runs here
        /// before the key's character reaches the text, so it sees the text from before this key;
        /// txtMast_TextChanged calls it again after the change.
        /// </summary>
        private void txtMast_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                int iKeyCode = Convert.ToInt32(e.KeyChar);
                string sValue = null;
                if (txtMast.SelectionLength > 0)
                {
                    sValue = txtMast.Text.Remove(txtMast.SelectionStart, txtMast.SelectionLength).Insert(txtMast.SelectionStart, e.KeyChar.ToString());
                }
                else
                {
                    sValue = txtMast.Text.Insert(txtMast.SelectionStart, e.KeyChar.ToString());
                }
                e.Handled = clsObjectClass.objclsCommon.validateDecimal(sValue, txtMast.Text, txtMast.SelectionStart, 6, 2, Convert.ToInt32(e.KeyChar), false);
                if (iKeyCode == 46)
                {
                    if (txtMast.Text.Trim() == "")
                    {
                        e.Handled = true;
                    }
                }
                SetValuesToProperty();

            }

            catch (Exception ex)
            {
				frmMsgBox.Show("frmActuator : txtDynamicTorque_KeyPress -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// This function sets the user entered values for the required valve torque with safety factor to associate with the respective textbox in the Reactuation
        /// </summary>
        public void RequiredTorqueWithSafetyFactorRP()
        {
            // Starting every value at zero means a brand other than Calrivan and Blue leaves all
            // nine at 0. Only three without-factor values are computed: BTO, RTO and ETC.
            try
            {
                dBTOReqTorqueWithSF = 0;
                dETOReqTorqueWithSF = 0;
                dBTCReqTorqueWithSF = 0;
                dETCReqTorqueWithSF = 0;
                dRTOReqTorqueWithSF = 0;
                dRTCReqTorqueWithSF = 0;

                dBTOReqTorqueWithoutSF = 0;
                dRTOReqTorqueWithoutSF = 0;
                dETCReqTorqueWithoutSF = 0;

                // When the dynamic torque exceeds the basic torque, values are kept unrounded.
                // Otherwise only the Calrivan branch rounds.
                if (dDynamicTorque > dBasicTorque)
                {
                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        // Calrivan ratios are 1 for open break and close end, and 0.30 for the
                        // rest. For example, with 200, BTO = 200, ETC = 200, and RTO = ETO = BTC =
                        // RTC = 60.
                        dBTOReqTorqueWithSF = (dTorqueWithSafetyFactor * 1);
                        dRTOReqTorqueWithSF = (dBTOReqTorqueWithSF * 0.30);
                        dETOReqTorqueWithSF = (dTorqueWithSafetyFactor * 0.30);
                        dBTCReqTorqueWithSF = (dTorqueWithSafetyFactor * 0.30);
                        dRTCReqTorqueWithSF = (dBTOReqTorqueWithSF * 0.30);
                        dETCReqTorqueWithSF = (dTorqueWithSafetyFactor * 1);

                        // The without-factor values apply the same ratios to dBasicTorque, so 150
                        // gives 150, 45 and 150.
                        dBTOReqTorqueWithoutSF = (dBasicTorque * 1);
                        dRTOReqTorqueWithoutSF = (dBasicTorque * 0.30);
                        dETCReqTorqueWithoutSF = (dBasicTorque * 1);
                    }
                    else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Blue))
                    {
                        // Blue ratios are 1 for BTO and BTC, 0.75 for both runs and 0.90 for ETO
                        // and ETC. Example: 200 gives 200, 150, 180, 200, 150 and 180. Blue values
                        // are the same in both branches and never rounded.
                        dBTOReqTorqueWithSF = (dTorqueWithSafetyFactor * 1);
                        dRTOReqTorqueWithSF = (dBTOReqTorqueWithSF * 0.75);
                        dETOReqTorqueWithSF = (dTorqueWithSafetyFactor * 0.90);
                        dBTCReqTorqueWithSF = (dTorqueWithSafetyFactor * 1);
                        dRTCReqTorqueWithSF = (dBTOReqTorqueWithSF * 0.75);
                        dETCReqTorqueWithSF = (dTorqueWithSafetyFactor * 0.90);

                        dBTOReqTorqueWithoutSF = (dBasicTorque * 1);
                        dRTOReqTorqueWithoutSF = (dBasicTorque * 0.75);
                        dETCReqTorqueWithoutSF = (dBasicTorque * 0.90);
                    }

                }
                else
                {
                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                    {
                        // Math.Round sends halves to the even integer. The run values are taken
                        // from the already rounded BTO. Example: 210 gives BTO and ETC 210, and
                        // RTO, ETO, BTC and RTC 63.
                        dBTOReqTorqueWithSF = System.Math.Round((dTorqueWithSafetyFactor * 1));
                        dRTOReqTorqueWithSF = System.Math.Round((dBTOReqTorqueWithSF * 0.30));
                        dETOReqTorqueWithSF = System.Math.Round((dTorqueWithSafetyFactor * 0.30));
                        dBTCReqTorqueWithSF = System.Math.Round((dTorqueWithSafetyFactor * 0.30));
                        dRTCReqTorqueWithSF = System.Math.Round((dBTOReqTorqueWithSF * 0.30));
                        dETCReqTorqueWithSF = System.Math.Round((dTorqueWithSafetyFactor * 1));

                        dBTOReqTorqueWithoutSF = System.Math.Round((dBasicTorque * 1));
                        dRTOReqTorqueWithoutSF = System.Math.Round((dBasicTorque * 0.30));
                        dETCReqTorqueWithoutSF = System.Math.Round((dBasicTorque * 1));
                    }
                    else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Blue))
                    {
                        dBTOReqTorqueWithSF = (dTorqueWithSafetyFactor * 1);
                        dRTOReqTorqueWithSF = (dBTOReqTorqueWithSF * 0.75);
                        dETOReqTorqueWithSF = (dTorqueWithSafetyFactor * 0.90);
                        dBTCReqTorqueWithSF = (dTorqueWithSafetyFactor * 1);
                        dRTCReqTorqueWithSF = (dBTOReqTorqueWithSF * 0.75);
                        dETCReqTorqueWithSF = (dTorqueWithSafetyFactor * 0.90);

                        dBTOReqTorqueWithoutSF = (dBasicTorque * 1);
                        dRTOReqTorqueWithoutSF = (dBasicTorque * 0.75);
                        dETCReqTorqueWithoutSF = (dBasicTorque * 0.90);
                    }
                }
                // For valve series 230 the published values come from the RP text boxes multiplied
                // by dSafetyFactor, not from the values computed above. Example: "100" with a
                // factor of 1.25 publishes 125. An empty box leaves its static field at its
                // earlier value.
                if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 230)
                {
                    if (!string.IsNullOrEmpty(txtRPBTOReqTorqueWithSF.Text))
                    {
                        melvoLin.clmelvoLinVeriables.dValveTorquOpen = Convert.ToDouble(txtRPBTOReqTorqueWithSF.Text) * dSafetyFactor;
                    }
                    if (!string.IsNullOrEmpty(txtRPRTOReqTorqueWithSF.Text))
                    {
                        melvoLin.clmelvoLinVeriables.dRun1 = Convert.ToDouble(txtRPRTOReqTorqueWithSF.Text) * dSafetyFactor;
                    }
                    if (!string.IsNullOrEmpty(txtRPETOReqTorqueWithSF.Text))
                    {
                        melvoLin.clmelvoLinVeriables.dvalveEndOpen = Convert.ToDouble(txtRPETOReqTorqueWithSF.Text) * dSafetyFactor;
                    }
                    if (!string.IsNullOrEmpty(txtRPBTCReqTorqueWithSF.Text))
                    {
                        melvoLin.clmelvoLinVeriables.dBreakOut = Convert.ToDouble(txtRPBTCReqTorqueWithSF.Text) * dSafetyFactor;
                    }
                    if (!string.IsNullOrEmpty(txtRPRTCReqTorqueWithSF.Text))
                    {
                        melvoLin.clmelvoLinVeriables.dRun2 = Convert.ToDouble(txtRPRTCReqTorqueWithSF.Text) * dSafetyFactor;
                    }
                    if (!string.IsNullOrEmpty(txtRPETCReqTorqueWithSF.Text))
                    {
                        melvoLin.clmelvoLinVeriables.dSeatingActuator = Convert.ToDouble(txtRPETCReqTorqueWithSF.Text) * dSafetyFactor;
                    }
                }
                else
                {
                    // Every other series publishes the six values computed above to the shared
                    // static fields.
                    melvoLin.clmelvoLinVeriables.dValveTorquOpen = dBTOReqTorqueWithSF;
                    melvoLin.clmelvoLinVeriables.dRun1 = dRTOReqTorqueWithSF;
                    melvoLin.clmelvoLinVeriables.dvalveEndOpen = dETOReqTorqueWithSF;
                    melvoLin.clmelvoLinVeriables.dBreakOut = dBTCReqTorqueWithSF;
                    melvoLin.clmelvoLinVeriables.dRun2 = dRTCReqTorqueWithSF;
                    melvoLin.clmelvoLinVeriables.dSeatingActuator = dETCReqTorqueWithSF;
                }

            }
            catch (System.Exception ex)
            {
				frmMsgBox.Show("frmActuator : RequiredTorqueWithSafetyFactorScotchYoke -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
    }
}
