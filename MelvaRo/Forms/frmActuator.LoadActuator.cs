/*
 * Prepares the actuator tab of the main MDI window each time it loads. It reads the shared
 * ValveConfigStore singleton and compares its current IDs (valve series, stem material, stem post,
 * size, service, MCU, torque text) with the "Prev" snapshots kept there. From that comparison it
 * picks one of three paths: a full combo reload when the valve series changed, a re-sizing pass
 * when sizing inputs changed, or a light refresh. The re-sizing pass reads the MAST value,
 * refreshes the actuator type list, picks the governing torque and rebuilds the size list, using
 * the scotch-yoke routines or the generic PopActSize. It ends by setting the actuator and
 * accessory status icons on the parent MDIMain. Flags such as bPoponceValue, G_IsSavedDataLoading
 * and bIsActShuttOffPressChanged are set around calls into other members, so the order of steps
 * matters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1TrueDBGrid;
using C1.Win.C1Input;
using MelvaRo.Classes;
using melvoLin;

namespace MelvaRo.Forms
{
    public partial class frmActuator
    {
        #region "frmActuator Variables"
        /// <summary>
        /// Brings the actuator form up to date with the current valve configuration. The result is
        /// the state of this form's controls, the status icons and the Prev* fields in
        /// ValveConfigStore; nothing is returned. Which branch runs depends on iValveModelID
        /// (positive, zero or negative), on GetLineItemStatus, and on whether PrevValveSeriesID
        /// matches ValveSeriesID. A negative iValveModelID matches neither the "&gt; 0" nor the "==
        /// 0" test, so only the common code before and after those branches runs. Exceptions thrown
        /// inside the inner try are shown in a message box and swallowed.
        /// </summary>
        public void LoadActuator()
        {
            // Loads details in all combo boxes in Main form
            MDIMain objfrmMainForm = (MDIMain)this.ParentForm;
            // Static flag on MDIMain that stays true while this method runs. It is set back to
            // false only after the try/finally, at the very end.
            MDIMain.bIsActMastHigher = true;
            txtSafetyFactor.Enabled = true;
            txtDynamicTorque.Enabled = true;
            // Set unconditionally on every load. This method does not read it; other members of
            // the form presumably use it to decide whether to show the "MAST is less" prompt.
            IsLessMastMsgPop = true;
            // The shut-off pressure change flag is cleared here, before the comparisons further
            // down read it. Within this call those checks therefore see true only if one of the
            // calls made in between sets it again. It is cleared a second time after the main work
            // and once more in the finally block.
            melvoLin.clmelvoLinVeriables.bIsActShuttOffPressChanged = false;
            DataTable dtLineItemStatus = melvoLin.ValveConfigStore.Instance().LineItemStatus;
            // Snapshot of the series seen on the previous load. Comparing it with iValveModelID
            // decides between the full reload path (series changed) and the refresh path (same
            // series). The store's PrevValveSeriesID is updated only on the reload path.
            int TempValveModelID = melvoLin.ValveConfigStore.Instance().PrevValveSeriesID;
            // iValveModelID is an instance field of the form, so the helper methods called below
            // read the same value. GetValveModel also receives it to build the tab caption.
            this.iValveModelID = melvoLin.ValveConfigStore.Instance().ValveSeriesID;
            // Copies the current actuator unit of measure into prevActUOM before anything below
            // can change ActUOM, so later code can tell whether the unit changed during this load.
            melvoLin.ValveConfigStore.Instance().prevActUOM = melvoLin.ValveConfigStore.Instance().ActUOM;

            // Sets the actuator status icon once from ValidateActuator, before any repopulation.
            // The size-related branches below may overwrite it with 0 or recompute it.
            objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(this.ValidateActuator()));
            lblMsgforsize.Visible = false;

            // The Safety Factor label carries a trailing asterisk and the more-info label is shown
            // for every trim type except the value 104. The comparison is an exact integer match.
            if (melvoLin.ValveConfigStore.Instance().TrimTypeID == 104)
            {
                lblSafetyFactor.Text = "Safety Factor (SF)";
                lblMoreInfo.Visible = false;
            }

            else
            {
                lblSafetyFactor.Text = "Safety Factor (SF)*";
                lblMoreInfo.Visible = true;
            }

            // Convert.ToInt32 on a null SelectedValue returns 0, so an empty application-factor
            // combo leaves bPopActTypeCondition false. Only the exact value 117 sets it true.
            if (Convert.ToInt32(cboApplicationFactor.SelectedValue) == 117)
            {
                bPopActTypeCondition = true;
            }
            else
            {
                bPopActTypeCondition = false;
            }

            // Decides whether the dynamic torque box is editable, based on the brand. The first
            // brand keeps it enabled. The second brand disables it whatever the valve model is.
            // Any other brand keeps the enabled state set a few lines above.
            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Durco))
            {
                txtDynamicTorque.Enabled = true;

            }
            else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
            {
                if (iValveModelID == 110)
                {
                    txtDynamicTorque.Enabled = false;
                }
                else
                {
                    txtDynamicTorque.Enabled = false;
                }
            }
            // Reset before the main logic. bPopActSizeCondition starts as true so the sizing block
            // can run; the MAST handling below sets it false and restores it to true around its
            // own update of txtMast.
            bPopAvailAirSupply = false;
            bPopActSizeCondition = true;

            // The outer try has only a finally, so the clean-up of bformdataloading and the
            // shut-off flag runs even if the inner catch itself throws. The inner try/catch shows
            // any exception in a message box instead of passing it on.
            try
            {
                try
                {

                    // set Tabpage title based on Valve Model
                    docTabActPage.Text = clsObjectClass.objclsActuator.GetValveModel(iValveModelID) + " Actuator";

                    // A positive series ID means a valve is configured. The zero case further down
                    // covers actuator-only products. Negative IDs skip both branches.
                    if (iValveModelID > 0)
                    {
                        // GetLineItemStatus splits the work into two variants. The false branch
                        // re-sizes when IsSizingChanged reports a change or when the stem material
                        // differs. The true branch can first restore the form from saved data
                        // through SetActuatorForm.
                        if (clsObjectClass.objMDIMain.GetLineItemStatus() == false)
                        {
                            // bPoponceValue is held true while the combos are repopulated and set
                            // back to false once this reload finishes. Event handlers can check it
                            // to tell a programmatic refill from a user change.
                            bPoponceValue = true;
                            // Repeats the brand rule for the dynamic torque box inside the valve
                            // branch. For the second brand with a model other than 110, the box
                            // text is also cleared.
                            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Durco))
                            {
                                txtDynamicTorque.Enabled = true;
                            }
                            else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                            {

                                if ((iValveModelID == 110))
                                {
                                    txtDynamicTorque.Enabled = false;
                                }
                                else
                                {
                                    txtDynamicTorque.Enabled = false;
                                    txtDynamicTorque.Text = string.Empty;

                                }

                            }
                            // A series change means the actuator options built for the old series
                            // no longer apply. All selection combos are rebuilt, and the Prev*
                            // snapshots are taken at the end of this block.
                            if ((TempValveModelID != iValveModelID))
                            {
                                // Refills the unit combo for the minimum air supply before the
                                // selection combos are loaded.
                                clsObjectClass.objclsSizingSelection.PopPressureUOMTable(ref cboMinAirSupplyUom);
                                // The characteristic-of-application combo depends on the brand.
                                // The first brand gets a populated drop-down list. The second
                                // brand gets a disabled combo showing "Not Applicable".
                                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Durco))
                                {
                                    cboActBCharOfApp.Text = "";
                                    // The text is cleared first and the style switched to
                                    // DropDownList, so the list populated next shows no leftover
                                    // free text from an earlier "Not Applicable" state.
                                    cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDownList;
                                    clsObjectClass.objclsActuator.PopActCharofApplication(ref cboActBCharOfApp);
                                }
                                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                                {
                                    clsObjectClass.objclsCommon.DisableCombo(ref cboActBCharOfApp);
                                    // In WinForms a DropDownList combo only displays text that
                                    // matches one of its items. Switching to DropDown is what lets
                                    // the free text "Not Applicable" appear in the box.
                                    cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDown;
                                    cboActBCharOfApp.Text = "Not Applicable";
                                }

                                // PopSelectionData runs before LoadSelectionCombo, both while
                                // bPoponceValue is true. This order is kept on the reload paths
                                // that call both.
                                PopSelectionData();

                                LoadSelectionCombo();
                                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                                {
                                    // The combo is disabled again after LoadSelectionCombo has
                                    // run, so for the second brand it ends up disabled whatever
                                    // that call did to it.
                                    cboActBCharOfApp.Enabled = false;
                                }
                                bPoponceValue = false;
                                // Marks the actuator values as changed and records this form as
                                // the current one in the shared store, so other code reading these
                                // fields sees the new state.
                                melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged = true;
                                melvoLin.ValveConfigStore.Instance().CurrentFormName = "frmActuator";
                                // When saved data is being loaded, the accessory status is left
                                // alone so the icon from the saved line item is kept. Otherwise it
                                // is replaced with the value returned by InvalidateAccessory.
                                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
                                {
                                    objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, clsObjectClass.objfrmAccessories.InvalidateAccessory());

                                }
                                // A hidden label keeps the selected shut-off pressure unit as
                                // text, so later code can compare against the unit that was active
                                // when the series was loaded.
                                lblHiddenFieldForShutOffUOM.Text = Convert.ToString(cboActShutOfPressureUnit.SelectedValue);

                                // Records whether the store was already calculated, then copies
                                // the current series, pressure rating and rating IDs into their
                                // Prev fields. Because of this, the next load with the same series
                                // takes the refresh path instead of reloading again.
                                this.bIsPrevCalculated = melvoLin.ValveConfigStore.Instance().IsCalculate;
                                melvoLin.ValveConfigStore.Instance().PrevValveSeriesID = melvoLin.ValveConfigStore.Instance().ValveSeriesID;
                                melvoLin.ValveConfigStore.Instance().PrevPressureRatingID = melvoLin.ValveConfigStore.Instance().PressRatingID;
                                melvoLin.ValveConfigStore.Instance().PrevRatingID = melvoLin.ValveConfigStore.Instance().RatingID;
                            }

                            // condition for form constant
                            else if (TempValveModelID == iValveModelID)
                            {
                                // Same series: bPoponceValue is set here for the refresh work
                                // below and cleared at the end of whichever sub-branch runs.
                                bPoponceValue = true;
                                // PrevStemMaterialID is converted with Convert.ToInt32, which
                                // rounds to the nearest integer with halves going to the even
                                // number. For example 3.5 becomes 4 and 2.5 becomes 2 before being
                                // compared with StemMaterialID.
                                if (IsSizingChanged()||(Convert.ToInt32(melvoLin.ValveConfigStore.Instance().PrevStemMaterialID) != melvoLin.ValveConfigStore.Instance().StemMaterialID))
                                {
                                    // SetInitialValues runs before the torque checks that follow,
                                    // which read txtDynamicTorque and txtValveTorque and so see
                                    // the values it leaves there.
                                    SetInitialValues();

                                    // The torque prompts apply only when an actuator type is
                                    // selected and it is not multispring, handwheel or
                                    // no-actuation.
                                    if (cboActuatorType.SelectedValue != null)
                                    {
                                        if (Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Handwheel && Convert.ToInt32(cboActuatorType.SelectedValue)!= melvoLin.clmelvoLinVeriables.e_ActType.NoActuation)
                                        {
                                            // The single & operators are non-short-circuit logical
                                            // ANDs, so every operand is evaluated. The combined
                                            // prompt appears only when both torque boxes hold
                                            // exactly "0", the store is not calculated and no
                                            // saved data is loading. A box holding "0.0" does not
                                            // match.
                                            if ((txtDynamicTorque.Text == "0"& !melvoLin.ValveConfigStore.Instance().IsCalculate)& (txtValveTorque.Text == "0" & melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false))
                                            {
                                                frmMsgBox.Show("Please validate Basic Torque and Dynamic Torque value", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                            }
                                            else if ((txtValveTorque.Text == "0" & melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false))
                                            {
                                                frmMsgBox.Show("Please validate Basic Torque value", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                            }
                                            else if (!(melvoLin.ValveConfigStore.Instance().ValveSeriesID == 201 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 202 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 203 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 204 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 205 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 206 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 207 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 208 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 210 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 249 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 250 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 211 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 212 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 215 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 216 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 219 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 221 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 222 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 240 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 241 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 242 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 243 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 244 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 245 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 246 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 247 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 232 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 110 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248) | melvoLin.ValveConfigStore.Instance().ServiceID != 102)
                                            {
                                                // This check is reached when the series is not in
                                                // the listed ID set, or when ServiceID is not 102.
                                                // It then asks for dynamic torque only for the first
                                                // brand, when the box is exactly "0" and no saved
                                                // data is loading.
                                                if ((txtDynamicTorque.Text == "0" & melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false) & melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Durco))
                                                {
                                                    frmMsgBox.Show("Please enter dynamic torque values to select suitable actuator", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);

                                                }

                                            }

                                            // Single & again, so both sides are evaluated. The
                                            // out-of-range notice is limited to the two
                                            // scotch-yoke pneumatic types.
                                            if (clsObjectClass.objclsActuator.IsNotInManufacturing & melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
                                            {
                                                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting)
                                                {
                                                    frmMsgBox.Show("Selected model is not in manufacturing range-Consult Factory .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                                    // The flag is cleared right after the notice, so the
                                                    // same condition does not show the message again
                                                    // until something sets IsNotInManufacturing once
                                                    // more.
                                                    clsObjectClass.objclsActuator.IsNotInManufacturing = false;
                                                }
                                            }
                                        }
                                    }

                                    // Re-sizing runs only when a sizing input differs from its
                                    // Prev snapshot. The inputs are the torque text, the dynamic
                                    // torque text, the service, the stem post (only for globe
                                    // trim), the MCU, the stem material, the valve size, or the
                                    // shut-off flag. Torque is compared as text, so "100" against
                                    // "100.0" counts as a change.
                                    if ((melvoLin.ValveConfigStore.Instance().PrevTorque != txtValveTorque.Text) || (melvoLin.ValveConfigStore.Instance().PrevDynamicTorque != txtDynamicTorque.Text) || melvoLin.ValveConfigStore.Instance().ServiceID != melvoLin.ValveConfigStore.Instance().PrevServiceID || (melvoLin.ValveConfigStore.Instance().StemPostID != melvoLin.ValveConfigStore.Instance().PrevStemPostID && melvoLin.ValveConfigStore.Instance().TrimTypeID == melvoLin.clmelvoLinVeriables.e_TrimType.Globe) || melvoLin.ValveConfigStore.Instance().McuID != melvoLin.ValveConfigStore.Instance().PrevMCU || Convert.ToInt32(melvoLin.ValveConfigStore.Instance().PrevStemMaterialID) != melvoLin.ValveConfigStore.Instance().StemMaterialID || melvoLin.ValveConfigStore.Instance().ValveSize != melvoLin.ValveConfigStore.Instance().PrevValveSizeID || melvoLin.clmelvoLinVeriables.bIsActShuttOffPressChanged)
                                    {
                                        // PopMast is read once. A positive result replaces dMast
                                        // right away; zero or less leaves dMast as it was until
                                        // the stem/size block below.
                                        double dActMastBeforCalc = clsObjectClass.objclsActuator.PopMast();
                                        if (dActMastBeforCalc > 0)
                                        {
                                            dMast = dActMastBeforCalc;
                                        }
                                        // The bitwise | evaluates both sides. The block runs when
                                        // the stem material or stem post changed, or the valve
                                        // size changed. A change only in torque or service skips
                                        // the MAST display update.
                                        if (!(Convert.ToInt32(melvoLin.ValveConfigStore.Instance().PrevStemMaterialID) == melvoLin.ValveConfigStore.Instance().StemMaterialID && melvoLin.ValveConfigStore.Instance().StemPostID == melvoLin.ValveConfigStore.Instance().PrevStemPostID) | melvoLin.ValveConfigStore.Instance().ValveSize != melvoLin.ValveConfigStore.Instance().PrevValveSizeID)
                                        {

                                            if (dActMastBeforCalc > 0)
                                            {
                                                // bPopActSizeCondition is false while txtMast is
                                                // rewritten and set back to true at the end of this
                                                // branch, so code that checks the flag while this
                                                // branch runs sees sizing as not ready.
                                                this.bPopActSizeCondition = false;
                                                // For the imperial unit with a four-way plug or
                                                // four-way ball series, the MAST value shown depends
                                                // on the unit text. Other series show the raw
                                                // PopMast value unchanged.
                                                if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                                                {
                                                    if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == melvoLin.clmelvoLinVeriables.e_ValveModelUS.FourWayPlug|melvoLin.ValveConfigStore.Instance().ValveSeriesID == melvoLin.clmelvoLinVeriables.e_ValveModelUS.FourWayBallValve)
                                                    {
                                                        if (cboActTorqueUnit.Text.Trim() == "lbs-in")
                                                        {
                                                            // With "lbs-in" the value is multiplied by 8.85075,
                                                            // for example 50 becomes 442.5375. dActMastBeforCalc
                                                            // is then parsed back from the text, so dMast below
                                                            // holds the multiplied value.
                                                            txtMast.Text = Convert.ToString(dActMastBeforCalc * 8.85075);
                                                            dActMastBeforCalc = Convert.ToDouble(txtMast.Text);
                                                        }
                                                        else if (cboActTorqueUnit.Text.Trim() == "Nm")
                                                            txtMast.Text = Convert.ToString(dActMastBeforCalc);
                                                    }
                                                    else
                                                        txtMast.Text = Convert.ToString(dActMastBeforCalc);
                                                }

                                                else
                                                {
                                                    // For the non-imperial unit the value goes through
                                                    // ConvertStemThrust from "lbs-in" to "Nm" and is
                                                    // rounded with Math.Round. Math.Round rounds halves
                                                    // to even, so 12.5 shows as 12.
                                                    txtMast.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dActMastBeforCalc.ToString()))));

                                                }
                                                // dMast takes the possibly converted value. txtMast
                                                // is then locked, because the value came from the
                                                // database and not from the user.
                                                dMast = dActMastBeforCalc;
                                                this.bPopActSizeCondition = true;
                                                this.txtMast.Enabled = false;
                                            }
                                            else
                                            {
                                                // With no positive MAST from PopMast, the box is
                                                // cleared and enabled for manual entry and dMast is
                                                // zeroed. The notice is skipped for multispring,
                                                // handwheel and no-actuation types.
                                                txtMast.Text = "";
                                                dMast = 0;
                                                this.txtMast.Enabled = true;
                                                if (cboActuatorType.SelectedValue != null)
                                                {
                                                    if (Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Handwheel && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.NoActuation)
                                                    {
                                                        frmMsgBox.Show("Actuator Sizing done without MAST Value ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                                    }
                                                }
                                            }
                                        }
                                        // The accessory status string is captured before the type
                                        // and size combos are rebuilt. Its third space-separated
                                        // part is used later to restore the accessory icon when
                                        // the previous size is still available.
                                        StatuscharforAcc = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.StatusChar;
                                        // A service change rebuilds the actuator type list. The
                                        // selected type and every custom-actuator text field are
                                        // saved first, so they can be written back after the
                                        // repopulation.
                                        if (!(melvoLin.ValveConfigStore.Instance().ServiceID == melvoLin.ValveConfigStore.Instance().PrevServiceID))
                                        {
                                            TempActType = Convert.ToString(cboActuatorType.SelectedValue);
                                            TempCustomeActType = txtCustumActType.Text;
                                            string strAvlblAirSupply = txtAvailableAirSupply.Text;
                                            string strsupplypress = txtMaxAirSupply.Text;
                                            string strMaxAllowPressDia = txt_MaxAllowPressure.Text;
                                            string strMinReqPressDia = txt_MinReqPressure.Text;
                                            string strFailPosition = txt_CustomFailPosition.Text;
                                            string strActModelnew = txtCustumActModel.Text;
                                            string strActSizenew = txtCustumActSize.Text;
                                            string strActOrientation = txt_CustomActOrientation.Text;
                                            string strActMOR = txt_CustomManOverRide.Text;
                                            // PopActType receives the type combo by ref together
                                            // with the application-factor combo. FindInCombo1 then
                                            // picks the saved type's index, so the user's
                                            // selection is kept when it is still in the list.
                                            clsObjectClass.objclsActuator.PopActType(ref this.cboActuatorType, this.cboApplicationFactor);
                                            cboActuatorType.SelectedIndex = FindInCombo1(cboActuatorType, TempActType, true);
                                            // The custom fields are written back only when the
                                            // reselected type is Custom. For other types they keep
                                            // whatever the repopulation left.
                                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == melvoLin.clmelvoLinVeriables.e_ActType.Custom)
                                            {
                                                txtCustumActType.Text = TempCustomeActType;
                                                txtCustumActType.Text = TempCustomeActType;
                                                txt_MaxAllowPressure.Text = strMaxAllowPressDia;
                                                txt_MinReqPressure.Text = strMinReqPressDia;
                                                txt_CustomFailPosition.Text = strFailPosition;
                                                txtCustumActModel.Text = strActModelnew;
                                                txtCustumActSize.Text = strActSizenew;
                                                txt_CustomActOrientation.Text = strActOrientation;
                                                txt_CustomManOverRide.Text = strActMOR;
                                                txtAvailableAirSupply.Text = strAvlblAirSupply;
                                                txtMaxAirSupply.Text = strsupplypress;
                                            }
                                        }
                                        // For both brands, the type list is rebuilt again based on
                                        // valve size. Sizes of 111 or less rebuild only when the
                                        // size changed or the shut-off flag is set; larger sizes
                                        // always rebuild. No FindInCombo1 reselection follows
                                        // these calls.
                                        if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan) | melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Durco))
                                        {
                                            if (melvoLin.ValveConfigStore.Instance().ValveSize <= 111)
                                            {
                                                if (!(melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.ValveConfigStore.Instance().PrevValveSizeID))
                                                {
                                                    clsObjectClass.objclsActuator.PopActType(ref this.cboActuatorType, this.cboApplicationFactor);
                                                }
                                                // This is a separate if and not an else, so a size
                                                // change together with a set shut-off flag calls
                                                // PopActType twice in a row.
                                                if (melvoLin.clmelvoLinVeriables.bIsActShuttOffPressChanged)
                                                {
                                                    clsObjectClass.objclsActuator.PopActType(ref this.cboActuatorType, this.cboApplicationFactor);
                                                }
                                            }
                                            else
                                                clsObjectClass.objclsActuator.PopActType(ref this.cboActuatorType, this.cboApplicationFactor);
                                        }

                                        // Sizing runs only when valve torque is not "CF", a type
                                        // other than multispring is selected at an index other
                                        // than 0, and bPopActSizeCondition is true. The MAST
                                        // branch above restores that flag to true before this
                                        // point.
                                        if (txtValveTorque.Text != "CF" && this.cboActuatorType.SelectedValue != null && this.cboActuatorType.SelectedIndex != 0 && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && bPopActSizeCondition == true)
                                        {
                                            // The stored size, model and electric torque IDs are
                                            // turned into strings before the combos are rebuilt,
                                            // so FindInCombo1 can reselect them afterwards.
                                            TempActSize = Convert.ToString(melvoLin.ValveConfigStore.Instance().ActSizeID);
                                            TempActModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().ActModelID);
                                            TempActTorqueForElec = Convert.ToString(melvoLin.ValveConfigStore.Instance().ActBAvlTorqueElecID);
                                            // dTorqueCondition is the torque the actuator must
                                            // meet, and strTorqueStatus names it in the warning
                                            // label shown when no size qualifies.
                                            double dTorqueCondition = 0;
                                            string strTorqueStatus = "Required Valve Torque";
                                            // For the second brand with the TZBraiseTrim2Way
                                            // series and OtherValveSize, dynamic torque is
                                            // compared with dTorqur instead of the safety-factored
                                            // torque. If dTorqur wins, the label keeps its initial
                                            // "Required Valve Torque".
                                            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan) && melvoLin.ValveConfigStore.Instance().ValveSeriesID == melvoLin.clmelvoLinVeriables.e_ValveModelUS.TZBraiseTrim2Way && melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.clmelvoLinVeriables.OtherValveSize)
                                            {
                                                if (dDynamicTorque > dTorqur)
                                                {
                                                    dTorqueCondition = dDynamicTorque;
                                                    strTorqueStatus = "Dynamic Torque";
                                                }
                                                else
                                                {
                                                    dTorqueCondition = dTorqur;
                                                }
                                            }
                                            else
                                            {
                                                // The larger of dynamic torque and safety-factored
                                                // torque governs, with a strict >. For example
                                                // dynamic 120 against 100 picks 120 as "Dynamic
                                                // Torque". Equal values of 100 and 100 pick the
                                                // safety-factored value.
                                                if (dDynamicTorque > dTorqueWithSafetyFactor)
                                                {
                                                    dTorqueCondition = dDynamicTorque;
                                                    strTorqueStatus = "Dynamic Torque";
                                                }
                                                else
                                                {
                                                    dTorqueCondition = dTorqueWithSafetyFactor;
                                                    strTorqueStatus = "Required Valve Torque";
                                                }
                                            }

                                            // Electric types rebuild the model list first, then
                                            // the available torque list filtered by
                                            // dTorqueCondition in the selected torque unit. Both
                                            // saved selections are then restored by FindInCombo1.
                                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Electric)
                                            {
                                                clsObjectClass.objclsActuator.PopActModel(ref this.cboActuatorModel, this.cboActuatorType);
                                                clsObjectClass.objclsActuator.PopActAvlTorqueForElec(ref this.cboActBAvlTorqueElec, this.cboActuatorType, this.cboActuatorModel, dTorqueCondition, this.cboActTorqueUnit);
                                                cboActuatorModel.SelectedIndex = FindInCombo1(cboActuatorModel, TempActModel, true);
                                                cboActBAvlTorqueElec.SelectedIndex = FindInCombo1(cboActBAvlTorqueElec, TempActTorqueForElec, true);
                                            }
                                            // For the scotch-yoke types the SY required torques
                                            // with safety factor are computed and converted to the
                                            // current unit here, because PopActSizeScotchYoke
                                            // below receives the six SY fields instead of
                                            // dTorqueCondition.
                                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                                            {
                                                RequiredTorqueWithSafetyFactorScotchYoke();
                                                RequiredTorqueWithSafetyFactorScotchYokeUOMChange();
                                            }
                                            // Air supply values from 39.6 to 40 inclusive are
                                            // snapped to exactly 40, for example 39.8 becomes 40.
                                            // A value of 39.5 is left unchanged.
                                            if (dAviAirSup >= 39.6 && dAviAirSup <= 40)
                                            {
                                                dAviAirSup = 40;
                                            }
                                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                                            {
                                                // Scotch-yoke types snap 150 to 150.5 down to 150.
                                                // Other types snap 120 to 120.5 down to 120 instead.
                                                // So 120.3 becomes 120 only for non-scotch-yoke
                                                // types, and a scotch-yoke type keeps 120.3.
                                                if (dAviAirSup >= 150 && dAviAirSup <= 150.5)
                                                {
                                                    dAviAirSup = 150;
                                                }
                                            }
                                            else
                                            {
                                                if (dAviAirSup >= 120 && dAviAirSup <= 120.5)
                                                {
                                                    dAviAirSup = 120;
                                                }
                                            }
                                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                                            {
                                                // The shared lower-size flag is cleared before the
                                                // scotch-yoke sizing, so a value left from an
                                                // earlier run does not carry over.
                                                // setSYSpringReturnValue runs before the size list
                                                // is built.
                                                clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                                                setSYSpringReturnValue();
                                                // Builds the scotch-yoke size list from the snapped
                                                // air supply, the cylinder, fail position and yoke
                                                // combos, and the six SY required torques. The
                                                // available torque table is then fetched with the
                                                // same inputs and a trailing 0.
                                                clsObjectClass.objclsActuator.PopActSizeScotchYoke(ref this.cboActuatorSize, dAviAirSup, this.cboActuatorType, this.cboActNoOfCylinders, this.cboFailPosition, this.cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF);
                                                // The returned DataTable is passed on to
                                                // AvilableTorqueScotchYoke, then the unit conversion
                                                // and SafetyFactorScotchYoke run. Each step uses
                                                // values set by the one before it.
                                                DataTable dtAvailableTorque = clsObjectClass.objclsActuator.PopAvailableTorqueScotchYoke(dAviAirSup, this.cboActuatorType, this.cboActNoOfCylinders, this.cboFailPosition, this.cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF, 0);
                                                AvilableTorqueScotchYoke(dtAvailableTorque);
                                                AvilableTorqueScotchYokeUOMChange();
                                                SafetyFactorScotchYoke();
                                                // The air supply Leave handler is called directly
                                                // with null event args, so it runs its checks on the
                                                // current air supply text without waiting for a
                                                // focus change.
                                                txtAvailableAirSupply_Leave(txtAvailableAirSupply, null);
                                            }
                                            else
                                            {
                                                // Non-scotch-yoke types use the general PopActSize
                                                // with the governing torque, the snapped air supply
                                                // and the model, fail position and electric torque
                                                // combos.
                                                clsObjectClass.objclsActuator.PopActSize(ref this.cboActuatorSize, dTorqueCondition, dAviAirSup, this.cboActuatorType, this.cboActuatorModel, this.cboFailPosition, this.cboActBAvlTorqueElec);
                                                // The MAST-less error is shown only when all of
                                                // these hold: IsMastLessAvailable is set, no size
                                                // list was bound, a type list exists, the type is
                                                // neither multispring nor Custom, the brand is the
                                                // first one, no saved data is loading and
                                                // IsSizingChanged is true. The flag is cleared
                                                // afterwards.
                                                if (clsObjectClass.objclsActuator.IsMastLessAvailable && (cboActuatorSize.DataSource == null) && ((cboActuatorType.DataSource) != null) && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Custom && melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Durco) && melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false && IsSizingChanged())
                                                {
                                                    frmMsgBox.Show("MAST value is less for the selected stem. Please select alternate stem material to select actuator .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                                                    clsObjectClass.objclsActuator.IsMastLessAvailable = false;
                                                    lblMsgforsize.Visible = false;
                                                }
                                            }
                                            // Reselects the size that was stored before the
                                            // rebuild. If FindInCombo1 does not find it, the
                                            // following comparison with TempActSize can fail.
                                            cboActuatorSize.SelectedIndex = FindInCombo1(cboActuatorSize, TempActSize, true);
                                            // When the previous size is still the selected one,
                                            // the accessory icon is restored from the status
                                            // string captured earlier. Example: "1 1 2" splits
                                            // into three parts and the icon becomes 2. A string
                                            // with fewer than three parts throws here, and the
                                            // outer catch reports it.
                                            if (Convert.ToInt32(TempActSize) == Convert.ToInt32(cboActuatorSize.SelectedValue))
                                            {
                                                string[] strArrStatusChars = StatuscharforAcc.Split(' ');
                                                objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, Convert.ToInt32(strArrStatusChars[2]));
                                            }
                                            // An empty, unbound size combo means no actuator meets
                                            // the torque. The error icon and the label are shown
                                            // then, except for the listed types (multispring,
                                            // Custom, the ElecRotary and Hydro types, handwheel,
                                            // no-actuation), which do not use this size list.
                                            if (cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0 && cboActuatorType.SelectedValue != null && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Custom && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.ElecRotaryGP && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.HydroLinear && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.HydroRotary && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.ElecRotaryXL && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Handwheel && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.NoActuation)
                                            {
                                                objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
                                                lblMsgforsize.Visible = true;
                                                // Example label: "* The Dynamic Torque exceeds
                                                // Available " followed by the type text, " Actuator
                                                // Torque. Please consult factory". Otherwise the
                                                // label is hidden and the icon comes from
                                                // ValidateActuator.
                                                lblMsgforsize.Text = "* The " + strTorqueStatus + " exceeds  Available " + cboActuatorType.Text + " Actuator Torque. Please consult factory";
                                            }
                                            else
                                            {
                                                objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(this.ValidateActuator()));
                                                lblMsgforsize.Visible = false;
                                            }
                                        }
                                        else if (melvoLin.clmelvoLinVeriables.bIsActShuttOffPressChanged)
                                        {
                                            // When sizing does not run, the size combo is disabled
                                            // and the available-torque label, unit and box are
                                            // made visible, with spring and value editing turned
                                            // off. Both this else-if branch and the plain else
                                            // perform these same steps.
                                            clsObjectClass.objclsCommon.DisableCombo(ref this.cboActuatorSize);
                                            EnableDisableForSpring(false);
                                            lblAvailableActuatorTorque.Visible = true;
                                            lblAvailActTorqueUnit.Visible = true;
                                            txtAvailableActTorque.Visible = true;
                                            EnableDisableValue(false);

                                        }
                                        else
                                        {
                                            clsObjectClass.objclsCommon.DisableCombo(ref this.cboActuatorSize);
                                            EnableDisableForSpring(false);
                                            lblAvailableActuatorTorque.Visible = true;
                                            lblAvailActTorqueUnit.Visible = true;
                                            txtAvailableActTorque.Visible = true;
                                            EnableDisableValue(false);

                                        }

                                    }

                                    // The warning text is derived again outside the sizing block
                                    // from dDynamicTorque against dTorqueWithSafetyFactor. Here
                                    // the dTorqur special case is not applied.
                                    string strTorqueCondn = "Required Valve Torque";
                                    if (dDynamicTorque > dTorqueWithSafetyFactor)
                                    {
                                        strTorqueCondn = "Dynamic Torque";
                                    }
                                    else
                                    {
                                        strTorqueCondn = "Required Valve Torque";
                                    }
                                    // The empty-size check runs again after the re-sizing block,
                                    // so the icon and label match the size combo as it stands now,
                                    // including when no sizing ran.
                                    if (cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0 && cboActuatorType.SelectedValue != null && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Custom && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.ElecRotaryGP && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.HydroLinear && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.HydroRotary && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.ElecRotaryXL && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Handwheel && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.NoActuation)
                                    {
                                        objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
                                        lblMsgforsize.Visible = true;
                                        lblMsgforsize.Text = "* The " + strTorqueCondn + " exceeds  Available " + cboActuatorType.Text + " Actuator Torque. Please consult factory";
                                    }
                                    else
                                    {
                                        objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(this.ValidateActuator()));
                                        lblMsgforsize.Visible = false;

                                    }
                                    // PopSelectionData and SetPreviousValues run while
                                    // bPoponceValue is still true. SetPreviousValues runs last,
                                    // after the comparisons above, so the snapshots it takes
                                    // become the baseline for the next load.
                                    PopSelectionData();
                                    SetPreviousValues();
                                    bPoponceValue = false;
                                }
                                else
                                {
                                    // On the light refresh path the selection data is rebuilt when
                                    // the shut-off pressure unit text differs from the inlet
                                    // pressure unit on the sizing form. A change of seat material
                                    // on a globe trim also triggers it.
                                    if (cboActShutOfPressureUnit.Text != clsObjectClass.objfrmSizingSelection.cboInletPressureUnit.Text)
                                    {
                                        PopSelectionData();
                                    }

                                    if (melvoLin.ValveConfigStore.Instance().SeatMaterialID != melvoLin.ValveConfigStore.Instance().PrevSeatMaterialID && melvoLin.ValveConfigStore.Instance().TrimTypeID == melvoLin.clmelvoLinVeriables.e_TrimType.Globe)
                                    {
                                        PopSelectionData();
                                    }
                                    string strTorqueCondn = "Required Valve Torque";
                                    if (dDynamicTorque > dTorqueWithSafetyFactor)
                                    {
                                        strTorqueCondn = "Dynamic Torque";
                                    }
                                    else
                                    {
                                        strTorqueCondn = "Required Valve Torque";
                                    }
                                    if (cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0 && cboActuatorType.SelectedValue != null && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Custom && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.ElecRotaryGP && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.HydroLinear && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.HydroRotary && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.ElecRotaryXL && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Handwheel && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.NoActuation)
                                    {
                                        objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
                                        lblMsgforsize.Visible = true;
                                        lblMsgforsize.Text = "* The " + strTorqueCondn + " exceeds  Available " + cboActuatorType.Text + " Actuator Torque. Please consult factory";
                                    }
                                    else
                                    {
                                        objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(this.ValidateActuator()));
                                        lblMsgforsize.Visible = false;
                                    }
                                    bPoponceValue = false;
                                }
                                // Both same-series sub-branches end by copying the current
                                // pressure rating and rating IDs into their Prev fields.
                                melvoLin.ValveConfigStore.Instance().PrevPressureRatingID = melvoLin.ValveConfigStore.Instance().PressRatingID;
                                melvoLin.ValveConfigStore.Instance().PrevRatingID = melvoLin.ValveConfigStore.Instance().RatingID;
                            }
                        }
                        else if (clsObjectClass.objMDIMain.GetLineItemStatus() == true)
                        {
                            // Line-item variant of the series-change reload. Unlike the other
                            // branch, it does not call PopSelectionData, and bPoponceValue is set
                            // only around LoadSelectionCombo.
                            if (TempValveModelID != iValveModelID)
                            {
                                clsObjectClass.objclsSizingSelection.PopPressureUOMTable(ref cboMinAirSupplyUom);
                                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Durco))
                                {
                                    cboActBCharOfApp.Text = "";
                                    cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDownList;
                                    clsObjectClass.objclsActuator.PopActCharofApplication(ref cboActBCharOfApp);
                                }
                                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                                {
                                    clsObjectClass.objclsCommon.DisableCombo(ref cboActBCharOfApp);
                                    cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDown;
                                    cboActBCharOfApp.Text = "Not Applicable";
                                }
                                // bPoponceValue is raised just before LoadSelectionCombo and
                                // lowered right after the brand check, so only the combo loading
                                // is marked as programmatic.
                                bPoponceValue = true;
                                LoadSelectionCombo();
                                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                                {
                                    cboActBCharOfApp.Enabled = false;
                                }
                                bPoponceValue = false;
                                melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged = true;
                                melvoLin.ValveConfigStore.Instance().CurrentFormName = "frmActuator";

                                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false)
                                {
                                    objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, clsObjectClass.objfrmAccessories.InvalidateAccessory());

                                }
                                lblHiddenFieldForShutOffUOM.Text = Convert.ToString(cboActShutOfPressureUnit.SelectedValue);

                                this.bIsPrevCalculated = melvoLin.ValveConfigStore.Instance().IsCalculate;
                                melvoLin.ValveConfigStore.Instance().PrevValveSeriesID = melvoLin.ValveConfigStore.Instance().ValveSeriesID;
                                melvoLin.ValveConfigStore.Instance().PrevPressureRatingID = melvoLin.ValveConfigStore.Instance().PressRatingID;
                                melvoLin.ValveConfigStore.Instance().PrevRatingID = melvoLin.ValveConfigStore.Instance().RatingID;
                            }

                            else if (TempValveModelID == iValveModelID)
                            {
                                // Line-item variant of the same-series path. Only IsSizingChanged
                                // decides whether to re-size here. The stem material is compared
                                // later, inside the change check.
                                if (IsSizingChanged())
                                {
                                    bPoponceValue = true;

                                    // While bCheckActuatorForm is false and the actuator values
                                    // are marked unchanged, the form is first filled from saved
                                    // data. G_IsSavedDataLoading stays true during
                                    // SetActuatorForm, which keeps the message checks that test it
                                    // from firing.
                                    if (!clsObjectClass.objclmelvoLinVeriables.bCheckActuatorForm)
                                    {
                                        if (melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged == false)
                                        {
                                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading = true;
                                            SetActuatorForm();
                                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading = false;
                                        }
                                    }

                                    // SetInitialValues runs after any restore by SetActuatorForm,
                                    // so it works on the restored control values.
                                    SetInitialValues();

                                    if (cboActuatorType.SelectedValue != null)
                                    {
                                        if (Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Handwheel && Convert.ToInt32(cboActuatorType.SelectedValue)!=melvoLin.clmelvoLinVeriables.e_ActType.NoActuation)
                                        {
                                            // Same torque prompts as the other branch but shown
                                            // with the error icon. The final dynamic-torque prompt
                                            // keeps the info icon.
                                            if ((txtDynamicTorque.Text == "0" & melvoLin.ValveConfigStore.Instance().IsCalculate == false) & (txtValveTorque.Text == "0" & melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false))
                                            {
                                                frmMsgBox.Show("Please validate Basic Torque and Dynamic Torque value", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                                            }
                                            else if ((txtValveTorque.Text == "0" & melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false))
                                            {
                                                frmMsgBox.Show("Please validate Basic Torque value", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                                            }
                                            else if (!(melvoLin.ValveConfigStore.Instance().ValveSeriesID == 201 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 202 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 203 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 204 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 205 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 206 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 207 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 208 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 210 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 249 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 250 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 211 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 212 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 215 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 216 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 219 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 221 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 222 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 209 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 218 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 240 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 241 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 242 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 243 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 244 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 245 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 246 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 247 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 223 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 224 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 225 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 226 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 229 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 231 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 232 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 110 | melvoLin.ValveConfigStore.Instance().ValveSeriesID == 248) | melvoLin.ValveConfigStore.Instance().ServiceID != 102)
                                            {
                                                if ((txtDynamicTorque.Text == "0" & melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false) & melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Durco))
                                                {
                                                    frmMsgBox.Show("Please enter dynamic torque values to select suitable actuator", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                                }

                                            }
                                        }
                                    }

                                    // The change check here adds one trigger: for the four-way
                                    // plug series, a change of rating or flow direction also
                                    // causes re-sizing. The shut-off pressure flag is not part of
                                    // this condition.
                                    if ((melvoLin.ValveConfigStore.Instance().PrevTorque != txtValveTorque.Text) || (melvoLin.ValveConfigStore.Instance().PrevDynamicTorque != txtDynamicTorque.Text) || melvoLin.ValveConfigStore.Instance().ServiceID != melvoLin.ValveConfigStore.Instance().PrevServiceID
                                        || (melvoLin.ValveConfigStore.Instance().StemPostID != melvoLin.ValveConfigStore.Instance().PrevStemPostID && melvoLin.ValveConfigStore.Instance().TrimTypeID == melvoLin.clmelvoLinVeriables.e_TrimType.Globe)
                                        || Convert.ToInt32(melvoLin.ValveConfigStore.Instance().PrevStemMaterialID) != melvoLin.ValveConfigStore.Instance().StemMaterialID || melvoLin.ValveConfigStore.Instance().McuID != melvoLin.ValveConfigStore.Instance().PrevMCU || melvoLin.ValveConfigStore.Instance().ValveSize != melvoLin.ValveConfigStore.Instance().PrevValveSizeID
                                        || (melvoLin.ValveConfigStore.Instance().ValveSeriesID == melvoLin.clmelvoLinVeriables.e_ValveModelUS.FourWayPlug && (melvoLin.ValveConfigStore.Instance().PrevRatingID != melvoLin.ValveConfigStore.Instance().RatingID || melvoLin.ValveConfigStore.Instance().PrevFlowDirectionID != melvoLin.ValveConfigStore.Instance().FlowDirectionID)))
                                    {
                                        double dActMastBeforCalc = clsObjectClass.objclsActuator.PopMast();
                                        if (dActMastBeforCalc > 0)
                                        {
                                            dMast = dActMastBeforCalc;
                                        }
                                        if (!(Convert.ToInt32(melvoLin.ValveConfigStore.Instance().PrevStemMaterialID) == melvoLin.ValveConfigStore.Instance().StemMaterialID && melvoLin.ValveConfigStore.Instance().StemPostID == melvoLin.ValveConfigStore.Instance().PrevStemPostID) | melvoLin.ValveConfigStore.Instance().ValveSize != melvoLin.ValveConfigStore.Instance().PrevValveSizeID)
                                        {

                                            if (dActMastBeforCalc > 0)
                                            {
                                                this.bPopActSizeCondition = false;
                                                if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                                                {
                                                    if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == melvoLin.clmelvoLinVeriables.e_ValveModelUS.FourWayPlug | melvoLin.ValveConfigStore.Instance().ValveSeriesID == melvoLin.clmelvoLinVeriables.e_ValveModelUS.FourWayBallValve)
                                                    {
                                                        if (cboActTorqueUnit.Text.Trim() == "lbs-in")
                                                        {
                                                            txtMast.Text = Convert.ToString(dActMastBeforCalc * 8.85075);
                                                            dActMastBeforCalc = Convert.ToDouble(txtMast.Text);
                                                        }
                                                        else if (cboActTorqueUnit.Text.Trim() == "Nm")
                                                            txtMast.Text = Convert.ToString(dActMastBeforCalc);
                                                    }
                                                    else
                                                        txtMast.Text = Convert.ToString(dActMastBeforCalc);
                                                }

                                                else
                                                {
                                                    txtMast.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dActMastBeforCalc.ToString()))));

                                                }
                                                dMast = dActMastBeforCalc;
                                                this.bPopActSizeCondition = true;
                                                this.txtMast.Enabled = false;
                                            }
                                            else
                                            {
                                                txtMast.Text = "";
                                                dMast = 0;
                                                this.txtMast.Enabled = true;
                                                if (cboActuatorType.SelectedValue != null)
                                                {
                                                    if (Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Handwheel&Convert.ToInt32(cboActuatorType.SelectedValue)!=melvoLin.clmelvoLinVeriables.e_ActType.NoActuation)
                                                    {
                                                        frmMsgBox.Show("Actuator Sizing done without MAST Value ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                                    }
                                                }
                                            }
                                        }
                                        StatuscharforAcc = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.StatusChar;
                                        if (!(melvoLin.ValveConfigStore.Instance().ServiceID == melvoLin.ValveConfigStore.Instance().PrevServiceID))
                                        {

                                            TempActType = Convert.ToString(cboActuatorType.SelectedValue);
                                            TempCustomeActType = txtCustumActType.Text;
                                            string strAvlblAirSupply = txtAvailableAirSupply.Text;
                                            string strsupplypress = txtMaxAirSupply.Text;
                                            string strMaxAllowPressDia = txt_MaxAllowPressure.Text;
                                            string strMinReqPressDia = txt_MinReqPressure.Text;
                                            string strFailPosition = txt_CustomFailPosition.Text;
                                            string strActModelnew = txtCustumActModel.Text;
                                            string strActSizenew = txtCustumActSize.Text;
                                            string strActOrientation = txt_CustomActOrientation.Text;
                                            string strActMOR = txt_CustomManOverRide.Text;
                                            clsObjectClass.objclsActuator.PopActType(ref this.cboActuatorType, this.cboApplicationFactor);
                                            cboActuatorType.SelectedIndex = FindInCombo1(cboActuatorType, TempActType, true);
                                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == melvoLin.clmelvoLinVeriables.e_ActType.Custom)
                                            {
                                                txtCustumActType.Text = TempCustomeActType;
                                                txtCustumActType.Text = TempCustomeActType;
                                                txt_MaxAllowPressure.Text = strMaxAllowPressDia;
                                                txt_MinReqPressure.Text = strMinReqPressDia;
                                                txt_CustomFailPosition.Text = strFailPosition;

                                                txtCustumActModel.Text = strActModelnew;
                                                txtCustumActSize.Text = strActSizenew;
                                                txt_CustomActOrientation.Text = strActOrientation;
                                                txt_CustomManOverRide.Text = strActMOR;
                                                txtAvailableAirSupply.Text = strAvlblAirSupply;
                                                txtMaxAirSupply.Text = strsupplypress;
                                            }

                                        }
                                        // On this path only the second brand rebuilds the type
                                        // list by size. Sizes of 111 or less rebuild only when the
                                        // size changed; larger sizes always rebuild.
                                        if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                                        {
                                            if (melvoLin.ValveConfigStore.Instance().ValveSize <= 111)
                                            {
                                                if (!(melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.ValveConfigStore.Instance().PrevValveSizeID))
                                                {
                                                    clsObjectClass.objclsActuator.PopActType(ref this.cboActuatorType, this.cboApplicationFactor);
                                                }
                                            }
                                            else
                                            {
                                                clsObjectClass.objclsActuator.PopActType(ref this.cboActuatorType, this.cboApplicationFactor);
                                            }
                                        }

                                        // Same sizing gate as the non-line-item branch. Below it
                                        // the rack-and-pinion required torques are also computed,
                                        // and the PopActSize call has no MAST-less prompt after
                                        // it.
                                        if (txtValveTorque.Text != "CF" && this.cboActuatorType.SelectedValue != null && this.cboActuatorType.SelectedIndex != 0 && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && bPopActSizeCondition == true)
                                        {

                                            TempActSize = Convert.ToString(melvoLin.ValveConfigStore.Instance().ActSizeID);
                                            TempActModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().ActModelID);
                                            TempActTorqueForElec = Convert.ToString(melvoLin.ValveConfigStore.Instance().ActBAvlTorqueElecID);
                                            double dTorqueCondition = 0;
                                            string strTorqueStatus = "Required Valve Torque";
                                            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan) && melvoLin.ValveConfigStore.Instance().ValveSeriesID == melvoLin.clmelvoLinVeriables.e_ValveModelUS.TZBraiseTrim2Way && melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.clmelvoLinVeriables.OtherValveSize)
                                            {
                                                if (dDynamicTorque > dTorqur)
                                                {
                                                    dTorqueCondition = dDynamicTorque;
                                                    strTorqueStatus = "Dynamic Torque";
                                                }
                                                else
                                                {
                                                    dTorqueCondition = dTorqur;
                                                }
                                            }
                                            else
                                            {
                                                if (dDynamicTorque > dTorqueWithSafetyFactor)
                                                {
                                                    dTorqueCondition = dDynamicTorque;
                                                    strTorqueStatus = "Dynamic Torque";
                                                }
                                                else
                                                {
                                                    dTorqueCondition = dTorqueWithSafetyFactor;
                                                    strTorqueStatus = "Required Valve Torque";
                                                }
                                            }
                                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Electric)
                                            {
                                                clsObjectClass.objclsActuator.PopActModel(ref this.cboActuatorModel, this.cboActuatorType);
                                                clsObjectClass.objclsActuator.PopActAvlTorqueForElec(ref this.cboActBAvlTorqueElec, this.cboActuatorType, this.cboActuatorModel, dTorqueCondition, this.cboActTorqueUnit);
                                                cboActuatorModel.SelectedIndex = FindInCombo1(cboActuatorModel, TempActModel, true);
                                                cboActBAvlTorqueElec.SelectedIndex = FindInCombo1(cboActBAvlTorqueElec, TempActTorqueForElec, true);
                                            }
                                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                                            {
                                                RequiredTorqueWithSafetyFactorScotchYoke();
                                                RequiredTorqueWithSafetyFactorScotchYokeUOMChange();
                                            }
                                            // The two rack-and-pinion pneumatic types get their
                                            // required torque with safety factor computed and
                                            // unit-converted before the size list is built.
                                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Rack_Pinion_Pnuematic_Spring_Return)
                                            {
                                                RequiredTorqueWithSafetyFactorRP();
                                                RequiredTorqueWithSafetyFactorRPUOMChange();
                                            }
                                            if (dAviAirSup >= 39.6 && dAviAirSup <= 40)
                                            {
                                                dAviAirSup = 40;
                                            }
                                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                                            {
                                                if (dAviAirSup >= 150 && dAviAirSup <= 150.5)
                                                {
                                                    dAviAirSup = 150;
                                                }
                                            }
                                            else
                                            {
                                                if (dAviAirSup >= 120 && dAviAirSup <= 120.5)
                                                {
                                                    dAviAirSup = 120;
                                                }
                                            }
                                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                                            {
                                                clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                                                setSYSpringReturnValue();
                                                clsObjectClass.objclsActuator.PopActSizeScotchYoke(ref this.cboActuatorSize, dAviAirSup, this.cboActuatorType, this.cboActNoOfCylinders, this.cboFailPosition, this.cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF);
                                                DataTable dtAvailableTorque = clsObjectClass.objclsActuator.PopAvailableTorqueScotchYoke(dAviAirSup, this.cboActuatorType, this.cboActNoOfCylinders, this.cboFailPosition, this.cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF, 0);
                                                AvilableTorqueScotchYoke(dtAvailableTorque);
                                                AvilableTorqueScotchYokeUOMChange();
                                                SafetyFactorScotchYoke();
                                                txtAvailableAirSupply_Leave(txtAvailableAirSupply, null);
                                            }
                                            else
                                            {
                                                // On this branch only PopActSize runs for
                                                // non-scotch-yoke types. The MAST-less error is left
                                                // to the common check near the end of the method.
                                                clsObjectClass.objclsActuator.PopActSize(ref this.cboActuatorSize, dTorqueCondition, dAviAirSup, this.cboActuatorType, this.cboActuatorModel, this.cboFailPosition, this.cboActBAvlTorqueElec);
                                            }
                                            cboActuatorSize.SelectedIndex = FindInCombo1(cboActuatorSize, TempActSize, true);
                                            if (Convert.ToInt32(TempActSize) == Convert.ToInt32(cboActuatorSize.SelectedValue))
                                            {
                                                string[] strArrStatusChars = StatuscharforAcc.Split(' ');
                                                objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, Convert.ToInt32(strArrStatusChars[2]));
                                            }
                                            if (cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0 && cboActuatorType.SelectedValue != null && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Custom && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.ElecRotaryGP && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.HydroLinear && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.HydroRotary && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.ElecRotaryXL && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Handwheel && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.NoActuation)
                                            {
                                                objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
                                                lblMsgforsize.Visible = true;
                                                lblMsgforsize.Text = "* The " + strTorqueStatus + " exceeds  Available " + cboActuatorType.Text + " Actuator Torque. Please consult factory";
                                            }
                                            else
                                            {
                                                objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(this.ValidateActuator()));
                                                lblMsgforsize.Visible = false;
                                            }
                                        }
                                        else
                                        {
                                            // The fallback when sizing is skipped: the size combo
                                            // is disabled and the available-torque display and
                                            // value controls are set the same way as in the other
                                            // branch.
                                            clsObjectClass.objclsCommon.DisableCombo(ref this.cboActuatorSize);
                                            EnableDisableForSpring(false);
                                            lblAvailableActuatorTorque.Visible = true;
                                            lblAvailActTorqueUnit.Visible = true;
                                            txtAvailableActTorque.Visible = true;
                                            EnableDisableValue(false);


                                        }
                                    }

                                    // bPoponceValue is raised again, because it stays true from
                                    // earlier only when the re-sizing block did not clear it.
                                    // PopSelectionData and SetPreviousValues then run with it set.
                                    bPoponceValue = true;
                                    PopSelectionData();
                                    SetPreviousValues();
                                    bPoponceValue = false;
                                }
                                else
                                {
                                    // No sizing change on a line item. The saved form may still be
                                    // restored once, and the first brand may still re-size if
                                    // inputs differ from their snapshots.
                                    bPoponceValue = true;
                                    if (!clsObjectClass.objclmelvoLinVeriables.bCheckActuatorForm)
                                    {
                                        if (melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged == false)
                                        {
                                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading = true;
                                            SetActuatorForm();

                                            // The accessory icon comes from the "StatusChars"
                                            // column of row 0 in the GlobalDataSet "LineIndex"
                                            // table, using its third space-separated part. An
                                            // empty table or a missing part throws, and the outer
                                            // catch reports it.
                                            string strStatusCharsActsize = (melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"]).Rows[0]["StatusChars"].ToString();
                                            MDIMain objMainform = (MDIMain)this.ParentForm;
                                            string[] strArrActSize = strStatusCharsActsize.Split(' ');
                                            objMainform.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, Convert.ToInt32(strArrActSize[2]));
                                            // Setting bCheckActuatorForm makes later loads skip
                                            // this restore block until something clears the flag
                                            // again. G_IsSavedDataLoading is then lowered.
                                            clsObjectClass.objclmelvoLinVeriables.bCheckActuatorForm = true;
                                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading = false;
                                        }
                                    }
                                    string strTorqueCondn;
                                    // Only the first brand re-sizes on this light path. For other
                                    // brands it goes straight to the shut-off unit check and the
                                    // status update.
                                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Durco))
                                    {
                                        // This change check has no four-way plug trigger and no
                                        // shut-off flag trigger. Apart from that it matches the
                                        // first branch's list of compared inputs.
                                        if ((melvoLin.ValveConfigStore.Instance().PrevTorque != txtValveTorque.Text) || (melvoLin.ValveConfigStore.Instance().PrevDynamicTorque != txtDynamicTorque.Text) || melvoLin.ValveConfigStore.Instance().ServiceID != melvoLin.ValveConfigStore.Instance().PrevServiceID || (melvoLin.ValveConfigStore.Instance().StemPostID != melvoLin.ValveConfigStore.Instance().PrevStemPostID && melvoLin.ValveConfigStore.Instance().TrimTypeID == melvoLin.clmelvoLinVeriables.e_TrimType.Globe) || melvoLin.ValveConfigStore.Instance().McuID != melvoLin.ValveConfigStore.Instance().PrevMCU || Convert.ToInt32(melvoLin.ValveConfigStore.Instance().PrevStemMaterialID) != melvoLin.ValveConfigStore.Instance().StemMaterialID || melvoLin.ValveConfigStore.Instance().ValveSize != melvoLin.ValveConfigStore.Instance().PrevValveSizeID)
                                        {
                                            double dActMastBeforCalc = clsObjectClass.objclsActuator.PopMast();
                                            if (dActMastBeforCalc > 0)
                                            {
                                                dMast = dActMastBeforCalc;
                                            }
                                            if (!(Convert.ToInt32(melvoLin.ValveConfigStore.Instance().PrevStemMaterialID) == melvoLin.ValveConfigStore.Instance().StemMaterialID && melvoLin.ValveConfigStore.Instance().StemPostID == melvoLin.ValveConfigStore.Instance().PrevStemPostID) | melvoLin.ValveConfigStore.Instance().ValveSize != melvoLin.ValveConfigStore.Instance().PrevValveSizeID)
                                            {

                                                if (dActMastBeforCalc > 0)
                                                {
                                                    this.bPopActSizeCondition = false;
                                                    if (Convert.ToInt32(cboActTorqueUnit.SelectedValue) == (int)clsActuator.ActuatorTorqueUnit.ImperialUnit)
                                                    {
                                                        if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == melvoLin.clmelvoLinVeriables.e_ValveModelUS.FourWayPlug | melvoLin.ValveConfigStore.Instance().ValveSeriesID == melvoLin.clmelvoLinVeriables.e_ValveModelUS.FourWayBallValve)
                                                        {
                                                            if (cboActTorqueUnit.Text.Trim() == "lbs-in")
                                                            {
                                                                txtMast.Text = Convert.ToString(dActMastBeforCalc * 8.85075);
                                                                dActMastBeforCalc = Convert.ToDouble(txtMast.Text);
                                                            }
                                                            else if (cboActTorqueUnit.Text.Trim() == "Nm")
                                                                txtMast.Text = Convert.ToString(dActMastBeforCalc);
                                                        }
                                                        else
                                                            txtMast.Text = Convert.ToString(dActMastBeforCalc);
                                                    }

                                                    else
                                                    {
                                                        txtMast.Text = Convert.ToString(Math.Round(Convert.ToDouble(ConvertStemThrust("lbs-in", "Nm", dActMastBeforCalc.ToString()))));

                                                    }
                                                    dMast = dActMastBeforCalc;
                                                    this.bPopActSizeCondition = true;
                                                    this.txtMast.Enabled = false;
                                                }
                                                else
                                                {
                                                    txtMast.Text = "";
                                                    dMast = 0;
                                                    this.txtMast.Enabled = true;
                                                    if (cboActuatorType.SelectedValue != null)
                                                    {
                                                        if (Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Handwheel && Convert.ToInt32(cboActuatorType.SelectedValue)!=melvoLin.clmelvoLinVeriables.e_ActType.NoActuation)
                                                        {
                                                            frmMsgBox.Show("Actuator Sizing done without MAST Value ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                                        }
                                                    }
                                                }
                                            }
                                            StatuscharforAcc = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.StatusChar;
                                            if (!(melvoLin.ValveConfigStore.Instance().ServiceID == melvoLin.ValveConfigStore.Instance().PrevServiceID))
                                            {
                                                TempActType = Convert.ToString(cboActuatorType.SelectedValue);
                                                TempCustomeActType = txtCustumActType.Text;
                                                string strAvlblAirSupply = txtAvailableAirSupply.Text;
                                                string strsupplypress = txtMaxAirSupply.Text;
                                                string strMaxAllowPressDia = txt_MaxAllowPressure.Text;
                                                string strMinReqPressDia = txt_MinReqPressure.Text;
                                                string strFailPosition = txt_CustomFailPosition.Text;
                                                string strActModelnew = txtCustumActModel.Text;
                                                string strActSizenew = txtCustumActSize.Text;
                                                string strActOrientation = txt_CustomActOrientation.Text;
                                                string strActMOR = txt_CustomManOverRide.Text;
                                                clsObjectClass.objclsActuator.PopActType(ref this.cboActuatorType, this.cboApplicationFactor);
                                                cboActuatorType.SelectedIndex = FindInCombo1(cboActuatorType, TempActType, true);
                                                if (Convert.ToInt32(cboActuatorType.SelectedValue) == melvoLin.clmelvoLinVeriables.e_ActType.Custom)
                                                {
                                                    txtCustumActType.Text = TempCustomeActType;
                                                    txtCustumActType.Text = TempCustomeActType;
                                                    txt_MaxAllowPressure.Text = strMaxAllowPressDia;
                                                    txt_MinReqPressure.Text = strMinReqPressDia;
                                                    txt_CustomFailPosition.Text = strFailPosition;
                                                    txtCustumActModel.Text = strActModelnew;
                                                    txtCustumActSize.Text = strActSizenew;
                                                    txt_CustomActOrientation.Text = strActOrientation;
                                                    txt_CustomManOverRide.Text = strActMOR;
                                                    txtAvailableAirSupply.Text = strAvlblAirSupply;
                                                    txtMaxAirSupply.Text = strsupplypress;
                                                }

                                            }
                                            // Both brands rebuild the type list by size here. The
                                            // enclosing brand check has already limited this block
                                            // to the first brand, so only that brand reaches this
                                            // test.
                                            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan) | melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Durco))
                                            {
                                                if (melvoLin.ValveConfigStore.Instance().ValveSize <= 111)
                                                {
                                                    if (!(melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.ValveConfigStore.Instance().PrevValveSizeID))
                                                    {
                                                        clsObjectClass.objclsActuator.PopActType(ref this.cboActuatorType, this.cboApplicationFactor);
                                                    }
                                                }
                                                else
                                                    clsObjectClass.objclsActuator.PopActType(ref this.cboActuatorType, this.cboApplicationFactor);
                                            }

                                            if (txtValveTorque.Text != "CF" && this.cboActuatorType.SelectedValue != null && this.cboActuatorType.SelectedIndex != 0 && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && bPopActSizeCondition == true)
                                            {

                                                TempActSize = Convert.ToString(melvoLin.ValveConfigStore.Instance().ActSizeID);
                                                TempActModel = Convert.ToString(melvoLin.ValveConfigStore.Instance().ActModelID);
                                                TempActTorqueForElec = Convert.ToString(melvoLin.ValveConfigStore.Instance().ActBAvlTorqueElecID);
                                                double dTorqueCondition = 0;
                                                string strTorqueStatus = "Required Valve Torque";
                                                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan) && melvoLin.ValveConfigStore.Instance().ValveSeriesID == melvoLin.clmelvoLinVeriables.e_ValveModelUS.TZBraiseTrim2Way && melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.clmelvoLinVeriables.OtherValveSize)
                                                {
                                                    if (dDynamicTorque > dTorqur)
                                                    {
                                                        dTorqueCondition = dDynamicTorque;
                                                        strTorqueStatus = "Dynamic Torque";
                                                    }
                                                    else
                                                    {
                                                        dTorqueCondition = dTorqur;
                                                    }
                                                }
                                                else
                                                {
                                                    if (dDynamicTorque > dTorqueWithSafetyFactor)
                                                    {
                                                        dTorqueCondition = dDynamicTorque;
                                                        strTorqueStatus = "Dynamic Torque";
                                                    }
                                                    else
                                                    {
                                                        dTorqueCondition = dTorqueWithSafetyFactor;
                                                        strTorqueStatus = "Required Valve Torque";
                                                    }
                                                }
                                                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Electric)
                                                {
                                                    clsObjectClass.objclsActuator.PopActModel(ref this.cboActuatorModel, this.cboActuatorType);
                                                    clsObjectClass.objclsActuator.PopActAvlTorqueForElec(ref this.cboActBAvlTorqueElec, this.cboActuatorType, this.cboActuatorModel, dTorqueCondition, this.cboActTorqueUnit);
                                                    cboActuatorModel.SelectedIndex = FindInCombo1(cboActuatorModel, TempActModel, true);
                                                    cboActBAvlTorqueElec.SelectedIndex = FindInCombo1(cboActBAvlTorqueElec, TempActTorqueForElec, true);
                                                }
                                                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                                                {
                                                    RequiredTorqueWithSafetyFactorScotchYoke();
                                                    RequiredTorqueWithSafetyFactorScotchYokeUOMChange();
                                                }
                                                if (dAviAirSup >= 39.6 && dAviAirSup <= 40)
                                                {
                                                    dAviAirSup = 40;
                                                }
                                                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                                                {
                                                    if (dAviAirSup >= 150 && dAviAirSup <= 150.5)
                                                    {
                                                        dAviAirSup = 150;
                                                    }
                                                }
                                                else
                                                {
                                                    if (dAviAirSup >= 120 && dAviAirSup <= 120.5)
                                                    {
                                                        dAviAirSup = 120;
                                                    }
                                                }
                                                if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Double_Acting || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)clsActuator.e_ActType.Scotch_Yoke_Pnuematic_Spring_Return)
                                                {
                                                    clsObjectClass.objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                                                    setSYSpringReturnValue();
                                                    clsObjectClass.objclsActuator.PopActSizeScotchYoke(ref this.cboActuatorSize, dAviAirSup, this.cboActuatorType, this.cboActNoOfCylinders, this.cboFailPosition, this.cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF);
                                                    DataTable dtAvailableTorque = clsObjectClass.objclsActuator.PopAvailableTorqueScotchYoke(dAviAirSup, this.cboActuatorType, this.cboActNoOfCylinders, this.cboFailPosition, this.cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF, 0);
                                                    AvilableTorqueScotchYoke(dtAvailableTorque);
                                                    AvilableTorqueScotchYokeUOMChange();
                                                    SafetyFactorScotchYoke();
                                                    txtAvailableAirSupply_Leave(txtAvailableAirSupply, null);
                                                }
                                                else
                                                {
                                                    // As in the first branch, PopActSize is followed by
                                                    // the full MAST-less error check, which needs the
                                                    // first brand, no saved data loading and
                                                    // IsSizingChanged.
                                                    clsObjectClass.objclsActuator.PopActSize(ref this.cboActuatorSize, dTorqueCondition, dAviAirSup, this.cboActuatorType, this.cboActuatorModel, this.cboFailPosition, this.cboActBAvlTorqueElec);
                                                    if (clsObjectClass.objclsActuator.IsMastLessAvailable && (cboActuatorSize.DataSource == null) && ((cboActuatorType.DataSource) != null) && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Custom && melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Durco) && melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false && IsSizingChanged())
                                                    {
                                                        frmMsgBox.Show("MAST value is less for the selected stem. Please select alternate stem material to select actuator .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                                                        clsObjectClass.objclsActuator.IsMastLessAvailable = false;
                                                        lblMsgforsize.Visible = false;
                                                    }
                                                }
                                                cboActuatorSize.SelectedIndex = FindInCombo1(cboActuatorSize, TempActSize, true);
                                                if (Convert.ToInt32(TempActSize) == Convert.ToInt32(cboActuatorSize.SelectedValue))
                                                {
                                                    string[] strArrStatusChars = StatuscharforAcc.Split(' ');
                                                    objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, Convert.ToInt32(strArrStatusChars[2]));
                                                }
                                                if (cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0 && cboActuatorType.SelectedValue != null && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Custom && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.ElecRotaryGP && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.HydroLinear && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.HydroRotary && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.ElecRotaryXL && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Handwheel && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.NoActuation)
                                                {
                                                    objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
                                                    lblMsgforsize.Visible = true;
                                                    lblMsgforsize.Text = "* The " + strTorqueStatus + " exceeds  Available " + cboActuatorType.Text + " Actuator Torque. Please consult factory";
                                                }
                                                else
                                                {
                                                    objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(this.ValidateActuator()));
                                                    lblMsgforsize.Visible = false;
                                                }
                                            }
                                            else
                                            {
                                                clsObjectClass.objclsCommon.DisableCombo(ref this.cboActuatorSize);
                                                EnableDisableForSpring(false);
                                                lblAvailableActuatorTorque.Visible = true;
                                                lblAvailActTorqueUnit.Visible = true;
                                                txtAvailableActTorque.Visible = true;
                                                EnableDisableValue(false);

                                            }
                                            // Only this path copies StemMaterialID into
                                            // PrevStemMaterialID as a double. The next comparison
                                            // then sees no stem-material change unless the
                                            // material changes again.
                                            melvoLin.ValveConfigStore.Instance().PrevStemMaterialID = Convert.ToDouble(melvoLin.ValveConfigStore.Instance().StemMaterialID);

                                        }
                                    }
                                    // The selection data is rebuilt when the shut-off pressure
                                    // unit text no longer matches the inlet pressure unit on the
                                    // sizing form.
                                    if (cboActShutOfPressureUnit.Text != clsObjectClass.objfrmSizingSelection.cboInletPressureUnit.Text)
                                    {
                                        PopSelectionData();
                                    }

                                    // The warning text is derived again from dynamic torque
                                    // against safety-factored torque. For example, dynamic 80
                                    // against 90 gives "Required Valve Torque".
                                    strTorqueCondn = "Required Valve Torque";
                                    if (dDynamicTorque > dTorqueWithSafetyFactor)
                                    {
                                        strTorqueCondn = "Dynamic Torque";
                                    }
                                    else
                                    {
                                        strTorqueCondn = "Required Valve Torque";
                                    }
                                    if (cboActuatorSize.DataSource == null && cboActuatorSize.Items.Count == 0 && cboActuatorType.SelectedValue != null && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Custom && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.ElecRotaryGP && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.HydroLinear && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.HydroRotary && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.ElecRotaryXL && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Handwheel && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.NoActuation)
                                    {

                                        objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, 0);
                                        lblMsgforsize.Visible = true;
                                        lblMsgforsize.Text = "* The " + strTorqueCondn + " exceeds  Available " + cboActuatorType.Text + " Actuator Torque. Please consult factory";

                                    }
                                    else
                                    {
                                        objfrmMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(this.ValidateActuator()));
                                        lblMsgforsize.Visible = false;

                                    }
                                    bPoponceValue = false;
                                }
                                melvoLin.ValveConfigStore.Instance().PrevPressureRatingID = melvoLin.ValveConfigStore.Instance().PressRatingID;
                                melvoLin.ValveConfigStore.Instance().PrevRatingID = melvoLin.ValveConfigStore.Instance().RatingID;
                            }

                        }
                    }
                    else if (iValveModelID == 0)
                    {

                        // Series ID 0 together with the actuator product type sets up the form for
                        // an actuator on its own. Any other product type clears the form through
                        // ClearActuator.
                        if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType == Convert.ToInt16(melvoLin.clmelvoLinVeriables.EnumProductType.Actuator))
                        {
                            bPoponceValue = true;
                            // The standalone setup refills the minimum air supply units and sets
                            // the characteristic combo by brand. Any brand other than the first
                            // gets the disabled "Not Applicable" style.
                            clsObjectClass.objclsSizingSelection.PopPressureUOMTable(ref cboMinAirSupplyUom);
                            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Durco))
                            {
                                cboActBCharOfApp.Text = "";
                                cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDownList;
                                clsObjectClass.objclsActuator.PopActCharofApplication(ref cboActBCharOfApp);
                            }
                            else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                            {
                                clsObjectClass.objclsCommon.DisableCombo(ref cboActBCharOfApp);
                                cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDown;
                                cboActBCharOfApp.Text = "Not Applicable";
                            }
                            else
                            {
                                clsObjectClass.objclsCommon.DisableCombo(ref cboActBCharOfApp);
                                cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDown;
                                cboActBCharOfApp.Text = "Not Applicable";
                            }
                            // The order here is SetInitialValues, then PopSelectionData, then
                            // LoadSelectionCombo, all with bPoponceValue raised.
                            SetInitialValues();
                            PopSelectionData();
                            LoadSelectionCombo();
                            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                            {
                                cboActBCharOfApp.Enabled = false;
                            }
                            bPoponceValue = false;
                            // For an actuator on its own, IsActuatorValuesChanged is set false,
                            // while the valve reload paths set it true.
                            melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged = false;
                        }
                        else
                        {
                            // Any other product with no series selected leaves nothing to size, so
                            // the actuator inputs are cleared.
                            ClearActuator();
                        }
                    }
                    // A final MAST-less check covers every branch, including paths that rebuilt
                    // the size list without checking. Clearing IsMastLessAvailable after the
                    // message keeps it from repeating on the next load.
                    if (clsObjectClass.objclsActuator.IsMastLessAvailable && (cboActuatorSize.DataSource == null) && ((cboActuatorType.DataSource) != null) && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Mulitispring && Convert.ToInt32(cboActuatorType.SelectedValue) != melvoLin.clmelvoLinVeriables.e_ActType.Custom && melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Durco) && melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading == false && IsSizingChanged())
                    {
                        frmMsgBox.Show("MAST value is less for the selected stem. Please select alternate stem material to select actuator .", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                        clsObjectClass.objclsActuator.IsMastLessAvailable = false;
                        lblMsgforsize.Visible = false;
                    }
                    // The shut-off flag is cleared once the work is done, so a change it signalled
                    // is acted on only once.
                    melvoLin.clmelvoLinVeriables.bIsActShuttOffPressChanged = false;
                    // The torque unit text and fail position are copied into static fields only
                    // when their combos have a selection. Otherwise the earlier values are kept.
                    if (cboActTorqueUnit.SelectedValue != null)
                        melvoLin.clmelvoLinVeriables.ActTorqueUnit = cboActTorqueUnit.Text;
                    if (cboFailPosition.SelectedValue != null)
                        melvoLin.clmelvoLinVeriables.ActfailPosition = Convert.ToInt32(cboFailPosition.SelectedValue);
                }
                catch (Exception ex)
                {
                    // The message names the form and the method and adds the exception text. The
                    // exception is not rethrown, so the finally block and the last reset still
                    // run.
                    frmMsgBox.Show("frmActuator : LoadActuator -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                }
            }
            finally
            {
                // Variable to show the data while data binding.
                this.bformdataloading = false;
                // The finally clears the shut-off flag again, so it is false even if the steps
                // before its earlier reset threw.
                melvoLin.clmelvoLinVeriables.bIsActShuttOffPressChanged = false;
            }
            // This reset sits outside the finally. It is reached after any exception caught above,
            // but not if the setup before the try throws.
            MDIMain.bIsActMastHigher = false;
        }
        #endregion

    }
}
