/*
 * Refreshes the sizing form after a design-temperature change. The min/max fields are normalised
 * and converted to degF, and the brand's valve series list is reloaded against those temperatures
 * and the other sizing inputs. Earlier series, size and rating choices are restored where they
 * survive the reload. ELSATO and CALRIVAN have separate combos, so most steps first pick the
 * brand's combo and then run shared logic on it. State passes between steps through form fields
 * such as isFromTemperaturePressure, the degF temperatures and sQuery, and through the
 * ValveConfigStore singleton's BrandID and ValveSeriesID.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelvaRo.Classes;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reacts to a design-temperature change: normalises the min/max fields, converts them to
        /// degF, reloads valve models for the active brand, then rebuilds the rating list. Any
        /// exception resets the cursor and the temperature flag, so a partial reload stays on screen.
        /// </summary>
        private void PopulateValuesOnTempChange()
        {
            try
            {
                // Every exit below puts the default cursor back, including the early return and
                // the catch.
                this.Cursor = Cursors.WaitCursor;
                // Both stay 0 unless a rating and a rating standard are selected and a series was
                // chosen before the reload. They are used to reselect the earlier rating after the
                // list is rebound.
                int iRating = 0;
                int iRatingStd = 0;

                txtMaxDesignTemperature.Text = txtMaxDesignTemperature.Text == "" ? "0" : txtMaxDesignTemperature.Text;
                txtMinDesignTemperature.Text = txtMinDesignTemperature.Text == "" ? "0" : txtMinDesignTemperature.Text;

                // A lone "-" is left by a user starting a negative number. It is reset here, before
                // the comparison below converts the value.
                if (txtMinDesignTemperature.Text.Trim() == "-" || txtMinDesignTemperature.Text.Trim() == "") txtMinDesignTemperature.Text = "0";
                if (Convert.ToDouble(txtMaxDesignTemperature.Text) < Convert.ToDouble(txtMinDesignTemperature.Text))
                {
                    txtMaxDesignTemperature.Text = txtMinDesignTemperature.Text;
                }
                // TryParse leaves 0 in a field if its text does not parse. Despite the field
                // names, the values are still in the selected unit at this point.
                double.TryParse(txtMinDesignTemperature.Text, out dMINTemperatureInF);
                double.TryParse(txtMaxDesignTemperature.Text, out dMAXTemperatureInF);

                // Conversion is skipped when no unit is selected or both values are 0. A 0/0 range
                // is therefore passed on as 0 whatever the unit, while a range such as 0 to 100 is
                // converted in full, the 0 included.
                if (cboDesignTempUom.SelectedValue != null && (dMINTemperatureInF != 0 || dMAXTemperatureInF != 0))
                {
                    dMINTemperatureInF = objclsUnitConversions.ConvertTemperatureToDegF(dMINTemperatureInF, cboDesignTempUom.SelectedValue.ToString());
                    dMAXTemperatureInF = objclsUnitConversions.ConvertTemperatureToDegF(dMAXTemperatureInF, cboDesignTempUom.SelectedValue.ToString());
                }

                int iSeriID = 0;
                int ibValveSizeID = 0;
                // Convert.ToInt16 returns 0 when no fluid type is selected.
                iFluidTypeID = Convert.ToInt16(cboFluidType.SelectedValue);
                // isModelPresent is only reset here and read at the end. The method returns early
                // there unless something during the reload below sets it.
                isModelPresent = false;
                // The flag is raised for the reload and lowered on the series-0 and fallback paths
                // below; the catch also lowers it.
                isFromTemperaturePressure = true;

                // Placeholder combos keep later calls valid when the brand is neither ELSATO nor
                // CALRIVAN. Their SelectedValue is then null, and the series lookup is skipped.
                ComboBox cboValveSeriesVal = new ComboBox();
                ComboBox cboCalrivanValveSlze = new ComboBox();
                // Picks the brand's own series combo. For CALRIVAN the size combo is also selected so
                // its value can be restored after the reload.
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.ELSATO))
                {
                    cboValveSeriesVal = cboValveSeries;
                }
                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.CALRIVAN))
                {
                    cboValveSeriesVal = cboCalrivanValveSeries;
                    cboCalrivanValveSlze = cboCalrivanValveSize;
                }

                // On a placeholder combo SelectedValue is null, so iSeriID and ibValveSizeID stay
                // 0.
                if (cboValveSeriesVal.SelectedValue != null)
                {
                    iSeriID = Convert.ToInt32(cboValveSeriesVal.SelectedValue.ToString());
                    // A selected value of 0 moves the selection to the first entry and lowers the
                    // flag. iSeriID stays 0, which makes the code after the reload select the
                    // first entry again.
                    if (iSeriID == 0)
                    {
                        cboValveSeriesVal.SelectedIndex = 0;
                        isFromTemperaturePressure = false;
                    }

                    // The size id is captured before the reload so it can be looked up again
                    // afterwards.
                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.CALRIVAN))
                    {
                        if (cboCalrivanValveSize.SelectedValue != null)
                        {
                            ibValveSizeID = Convert.ToInt32(cboCalrivanValveSize.SelectedValue.ToString());
                        }
                    }
                }

                // Reloads the series list in place through the ref combo, filtered by the degF
                // temperatures, pressure, fluid, trim and CV. CV is rounded with Math.Round's
                // default to-even rule, so 12.5 becomes 12 and 13.5 becomes 14.
                MelvaRo.Classes.clsObjectClass.objclsSizingSelection.PopValveModel(Convert.ToInt32(melvoLin.ValveConfigStore.Instance().BrandID), ref cboValveSeriesVal, dtAttribute, dMAXTemperatureInF, dMINTemperatureInF, Pressure, iFluidTypeID, iTrimTypeID, Math.Round(CalculatedCV));

                // With no earlier series there is nothing to restore, so the first entry is
                // selected. Otherwise the store is given the earlier id before FindInCombo checks
                // whether that id is still listed.
                if (iSeriID == 0)
                {
                    cboValveSeriesVal.SelectedIndex = 0;
                    this.Cursor = Cursors.Default;
                    isFromTemperaturePressure = false;
                }
                else
                {
                    melvoLin.ValveConfigStore.Instance().ValveSeriesID = iSeriID;
                }

                // When FindInCombo reports false for the earlier series id, the first series is
                // taken instead. The material form is then reset and the material status image
                // refreshed.
                if (!FindInCombo(ref cboValveSeriesVal, iSeriID))
                {
                    isFromTemperaturePressure = false;
                    cboValveSeriesVal.SelectedIndex = 0;
                    MelvaRo.Classes.clsObjectClass.objfrmMaterial.InitializeForm();
                    MelvaRo.Classes.clsObjectClass.objfrmMaterial.disableCalrivanMaterialCombo();
                    MelvaRo.Classes.clsObjectClass.objfrmMaterial.clearCalrivanMaterialForm();
                    // The cast assumes the parent is MDIMain. A parent of another type makes the
                    // cast throw, and a missing parent makes the call throw; both end in the
                    // catch.
                    MDIMain frmObj = ((MDIMain)this.ParentForm);
                    // ValidateMaterial's result is converted to Int16 to choose the status image.
                    frmObj.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmMaterial.ValidateMaterial()));
                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.CALRIVAN))
                    {
                        // The actuator status is re-validated only when the product type is
                        // Actuator.
                        if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType == (long )melvoLin.clmelvoLinVeriables.e_ProductType.Actuator)
                        {
                            frmObj.SetImageStatus(MDIMain.EnumSetImageFor.Actuator,Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
                        }
                        // For CALRIVAN, the store takes the fallback series' id from the combo rather
                        // than the stale iSeriID.
                        melvoLin.ValveConfigStore.Instance().ValveSeriesID = Convert.ToInt32(cboValveSeriesVal.SelectedValue);
                    }
                    // SetValveConfigStore runs with the flag lowered, and the flag is raised again
                    // for the remaining steps.
                    SetValveConfigStore();
                    isFromTemperaturePressure = true;
                }
                else
                {
         
                    // This branch runs when the earlier series was found again. With no body
                    // materials bound, the condition is true for exactly BR_24, BR_31, BR_22,
                    // BR_28 and BR_29. The negated chain of inequalities means "one of the first
                    // four", and the OR adds BR_29. The check reads ValveSeriesID whatever the
                    // brand.
                    if (cboBodyMaterial.Items.Count == 0)
                    {
                        if (
                        !((melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_24)
                         && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_31)
                         && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_22)
                         && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_28))
                         || (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_29)
                         )
                        {
                            SetRatingStd();
                        }
                    }

                    // The CALRIVAN size lookup only re-validates the actuator status. When the brand
                    // is ELSATO, ibValveSizeID is 0.
                    if (!FindInCombo(ref cboCalrivanValveSize, ibValveSizeID))
                    {
                        MDIMain frmObj = ((MDIMain)this.ParentForm);
                        if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType == (long)melvoLin.clmelvoLinVeriables.e_ProductType.Actuator)
                        {
                            frmObj.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
                        }
                    }

                }

                // This runs on both the fallback and restore paths, before the rating ids are
                // read.
                setLastSelectedValues();

                // The rating and rating-standard ids are read from the brand's own combos after
                // the series step. With no earlier series (iSeriID 0) they stay 0, so no earlier
                // rating is reselected.
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.ELSATO))
                {
                    if (cboRating.SelectedIndex != -1 && iSeriID != 0)
                    {
                        if (cboRating.SelectedValue != null)
                            iRating = Convert.ToInt32(cboRating.SelectedValue.ToString());
                        else
                            iRating = 0;
                    }

                    if (cboRatingStd.SelectedIndex != -1 && iSeriID != 0)
                    {
                        if (cboRatingStd.SelectedValue != null)
                            iRatingStd = Convert.ToInt32(cboRatingStd.SelectedValue.ToString());
                        else
                            iRatingStd = 0;
                    }
                }
                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.CALRIVAN))
                {                 

                    if (cboCalrivanRating.SelectedIndex != -1 && iSeriID != 0)
                    {
                        if (cboCalrivanRating.SelectedValue != null)
                            iRating = Convert.ToInt32(cboCalrivanRating.SelectedValue.ToString());
                        else
                            iRating = 0;
                    }

                    if (cboCalrivanRatingStd.SelectedIndex != -1 && iSeriID != 0)
                    {
                        if (cboCalrivanRatingStd.SelectedValue != null)
                            iRatingStd = Convert.ToInt32(cboCalrivanRatingStd.SelectedValue.ToString());
                        else
                            iRatingStd = 0;
                    }
                }

                // This table stays empty when the rating block is skipped.
                DataTable dtRating = new DataTable();

                // The single & evaluates both operands but gives the same result as &&. The block
                // runs when the ELSATO rating combo is bound and enabled, or the CALRIVAN one is
                // bound and visible.
                if (((cboRating.DataSource != null) & (cboRating.Enabled == true)) || ((cboCalrivanRating.DataSource != null) & (cboCalrivanRating.Visible == true)))
                {
                    // For ELSATO, this RatingQuery result is used unfiltered when the
                    // design-pressure text is empty, "." or "-", because validation is skipped in
                    // that case.
                    dtRating = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(RatingQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);

                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.ELSATO))
                    {
                        // cboValveSeriesVal is reused to hold the brand's body-material combo. The
                        // rating steps need a selected body material, so nothing more happens here
                        // when none is selected.
                        cboValveSeriesVal = cboBodyMaterial;
                    }
                    else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.CALRIVAN))
                    {
                        cboValveSeriesVal = cboCalrivanBodyMaterial;
                    }

                    if (cboValveSeriesVal.SelectedValue != null)
                    {
                        if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.ELSATO))
                        {
                            int ibValveSize = 0;
                            int ibBodyMaterial = 0;

                            DataView dView = new DataView();
                            DataTable dtbMaterial = new DataTable();
                            // A combo's DataSource may be a DataTable or a DataView, and the
                            // DataView case is turned into a table with ToTable. Any other source,
                            // null included, makes the cast or ToTable throw, which ends in the
                            // catch.
                            dtbMaterial = cboBodyMaterial.DataSource as DataTable;
                            if (dtbMaterial == null)
                            {
                                dView = (DataView)cboBodyMaterial.DataSource;
                                dtbMaterial = dView.ToTable();
                            }

                            DataView rView = new DataView();
                            DataTable dtbRatingStd = new DataTable();
                            dtbRatingStd = cboRatingStd.DataSource as DataTable;
                            if (dtbRatingStd == null)
                            {
                                rView = (DataView)cboRatingStd.DataSource;
                                dtbRatingStd = rView.ToTable();
                            }

                            // Convert.ToInt16 yields 0 when no valve size is selected.
                            ibValveSize = Convert.ToInt16(cboValveSize.SelectedValue);
                            ibBodyMaterial = melvoLin.ValveConfigStore.Instance().BodyMaterialId;
                            // Rating validation needs a usable pressure entry. The rejected texts
                            // are an empty box and the partial inputs "." and "-".
                            if (txtDesignPress.Text != "" && txtDesignPress.Text != "." && txtDesignPress.Text != "-")
                            {
                                dtRating = ValidateRatingStdElsaTo(dtbMaterial, ibBodyMaterial, ibValveSize, iRatingStd, dtbRatingStd);
                                // Rating not available for 901.5 degF whereas ANSI RF or ANSI RTJ is available for this temperature
                                if (dMAXTemperatureInF > 901.4 && dtRating.Rows.Count > 0)
                                {
                                    if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.ST_53 ||
                                        melvoLin.ValveConfigStore.Instance().ValveSeriesID == (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.R2M)
                                    {
                                        // Keeps only the last row: with 4 rows, Skip(3) leaves the
                                        // fourth. The 901.4 threshold admits 901.5. The Count > 0
                                        // test means CopyToDataTable never gets an empty sequence,
                                        // on which it throws.
                                        dtRating = dtRating.AsEnumerable().Skip(dtRating.Rows.Count - 1).CopyToDataTable();
                                    }
                                }
                            }

                            if (dtRating.Rows.Count > 0)
                            {
                                if (cboRating.DataSource != null)
                                {
                                    DataTable dtbRating = new DataTable();
                                    dtbRating = cboRating.DataSource as DataTable;
                                    // The list is rebound only when ValueInDatable reports false
                                    // for RatingID. Otherwise the bound list and its selection are
                                    // kept.
                                    if (!ValueInDatable(ref dtRating, dtbRating, "RatingID"))
                                    {
                                        // Clearing DataSource first means DisplayMember and
                                        // ValueMember are set on an unbound combo and take effect
                                        // when the new table is bound. The combo gets a copy, so
                                        // it does not share the table disposed at the end of this
                                        // block. FindInCombo then tries to reselect the earlier
                                        // rating.
                                        cboRating.DataSource = null;
                                        cboRating.Text = "";
                                        cboRating.DisplayMember = "RatingPrintDesc";
                                        cboRating.ValueMember = "RatingID";
                                        cboRating.DataSource = dtRating.Copy();
                                        if (dtRating.Rows.Count != 0)
                                            FindInCombo(ref cboRating, iRating);
                                    }
                                }
                                else
                                {
                                    // An unbound combo is bound through the shared BindComboBox
                                    // helper instead.
                                    MelvaRo.Classes.clsObjectClass.objclsCommon.BindComboBox(ref cboRating, dtRating);
                                }

                                // A selected rating id of 100 shows and enables txtRating in front
                                // of the combo. Any other id clears txtRating and brings the combo
                                // forward, enabled only when it has items. Convert.ToInt16 turns a
                                // null selection into 0, which takes the second branch.
                                if (Convert.ToInt16(cboRating.SelectedValue) == 100)
                                {
                                    cboRating.SendToBack();
                                    txtRating.BringToFront();
                                    txtRating.Enabled = true;
                                }
                                else
                                {
                                    txtRating.Text = "";
                                    cboRating.Enabled = true;
                                    cboRating.BringToFront();
                                    if (cboRating.Items.Count == 0) cboRating.Enabled = false;
                                }
                            }
                            else
                            {
                                // No rating matched. The series is re-read from the ELSATO series
                                // combo, and the list is reloaded with the same first-entry
                                // fallback as above.
                                if (cboValveSeries.SelectedValue != null)
                                {
                                    iSeriID = Convert.ToInt32(cboValveSeries.SelectedValue.ToString());
                                    if (iSeriID == 0)
                                    {
                                        cboValveSeries.SelectedIndex = 0;
                                        isFromTemperaturePressure = false;
                                    }
                                }
                                // While saved data or the form's own data is loading, the list is
                                // not reloaded, and FindInCombo checks the existing entries.
                                if (!(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading) && !(IsDataLoading))
                                {
                                    // Unlike the first reload, this call passes CalculatedCV
                                    // unrounded.
                                    MelvaRo.Classes.clsObjectClass.objclsSizingSelection.PopValveModel(Convert.ToInt32(melvoLin.ValveConfigStore.Instance().BrandID), ref cboValveSeries, dtAttribute, dMAXTemperatureInF, dMINTemperatureInF, Pressure, iFluidTypeID, iTrimTypeID, CalculatedCV);
                                }
                                if (iSeriID == 0)
                                {
                                    cboValveSeries.SelectedIndex = 0;
                                    this.Cursor = Cursors.Default;
                                    isFromTemperaturePressure = false;
                                }

                                // Unlike the first fallback, this one leaves the material form and
                                // the status images untouched.
                                if (!FindInCombo(ref cboValveSeries, iSeriID))
                                {
                                    isFromTemperaturePressure = false;
                                    cboValveSeries.SelectedIndex = 0;
                                    SetValveConfigStore();
                                    isFromTemperaturePressure = true;
                                }
                                setLastSelectedValues();
                            }
                        }
                        else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.CALRIVAN))
                        {
                            // This branch covers CALRIVAN series other than the listed ones, plus
                            // BR_247, which passes even though it is not in the excluded list.
                            if (
                            !((melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.LB_225)
                            && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_209)
                            && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_218)
                            && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_223)
                            && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_224)
                            && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_226)
                            && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_231)
                            && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_229)
                            && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_232)
                            && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_233)
                            && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_234)
                            && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_240)
                            && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_241)
                            && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_242)
                            && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_243)
                             && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_244)
                             && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_245)
                             && (melvoLin.ValveConfigStore.Instance().ValveSeriesID != (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_246))
                            || (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (long)melvoLin.clmelvoLinVeriables.e_ValveSeries.BR_247)
                            )
                            {
                                int ibRatingStd = 0;
                                int ibBodyMaterial = 0;

                                ibBodyMaterial = melvoLin.ValveConfigStore.Instance().BodyMaterialId;
                                // CALRIVAN takes body material and rating standard from the shared
                                // store, not from the combos.
                                ibRatingStd = melvoLin.ValveConfigStore.Instance().RatingStdID;

                                DataView dView = new DataView();
                                DataTable dtbMaterial = new DataTable();
                                dtbMaterial = cboCalrivanBodyMaterial.DataSource as DataTable;
                                if (dtbMaterial == null)
                                {
                                    dView = (DataView)cboCalrivanBodyMaterial.DataSource;
                                    dtbMaterial = dView.ToTable();
                                }

                                DataView rView = new DataView();
                                DataTable dtbRatingStd = new DataTable();
                                dtbRatingStd = cboCalrivanRatingStd.DataSource as DataTable;
                                if (dtbRatingStd == null)
                                {
                                    rView = (DataView)cboCalrivanRatingStd.DataSource;
                                    dtbRatingStd = rView.ToTable();
                                }

                                // Unlike the ELSATO call, no valve size is passed, and the
                                // design-pressure text is not checked first.
                                dtRating = ValidateRatingStdCalrivan(dtbMaterial, ibBodyMaterial, ibRatingStd, dtbRatingStd);

                                if (dtRating.Rows.Count > 0)
                                {

                                    DataView lView = new DataView();
                                    DataTable dtbRating = new DataTable();
                                    // Tests cboRating (the ELSATO combo) but rebinds
                                    // cboCalrivanRating. A CALRIVAN rating list is refreshed only when
                                    // cboRating is also bound.
                                    if (cboRating.DataSource != null)
                                    {

                                        // The DataTable/DataView handling is the same as for the
                                        // material and standard sources.
                                        dtbRating = cboCalrivanRating.DataSource as DataTable;
                                        if (dtbRating == null)
                                        {
                                            lView = (DataView)cboCalrivanRating.DataSource;
                                            dtbRating = lView.ToTable();
                                        }
                                        if (!ValueInDatable(ref dtRating, dtbRating, "RatingID"))
                                        {
                                            // The unbind, configure, bind-a-copy and reselect
                                            // sequence is the same as for cboRating.
                                            cboCalrivanRating.DataSource = null;
                                            cboCalrivanRating.Text = "";
                                            cboCalrivanRating.DisplayMember = "RatingPrintDesc";
                                            cboCalrivanRating.ValueMember = "RatingID";
                                            cboCalrivanRating.DataSource = dtRating.Copy();
                                            if (dtRating.Rows.Count != 0)
                                                FindInCombo(ref cboCalrivanRating, iRating);
                                        }
                                    }

                                }
                                else
                                {
                                    // No CALRIVAN rating matched. The same reload and first-entry
                                    // fallback as in the ELSATO branch runs here on the CALRIVAN
                                    // series combo.
                                    if (cboCalrivanValveSeries.SelectedValue != null)
                                    {
                                        iSeriID = Convert.ToInt32(cboCalrivanValveSeries.SelectedValue.ToString());
                                        if (iSeriID == 0)
                                        {
                                            cboCalrivanValveSeries.SelectedIndex = 0;
                                            isFromTemperaturePressure = false;
                                        }
                                    }
                                    if (!(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading) && !(IsDataLoading))
                                    {
                                        MelvaRo.Classes.clsObjectClass.objclsSizingSelection.PopValveModel(Convert.ToInt32(melvoLin.ValveConfigStore.Instance().BrandID), ref cboCalrivanValveSeries, dtAttribute, dMAXTemperatureInF, dMINTemperatureInF, Pressure, iFluidTypeID, iTrimTypeID, CalculatedCV);
                                    }
                                    if (iSeriID == 0)
                                    {
                                        cboCalrivanValveSeries.SelectedIndex = 0;
                                        this.Cursor = Cursors.Default;
                                        isFromTemperaturePressure = false;
                                    }

                                    if (!FindInCombo(ref cboCalrivanValveSeries, iSeriID))
                                    {
                                        isFromTemperaturePressure = false;
                                        cboCalrivanValveSeries.SelectedIndex = 0;
                                        SetValveConfigStore();
                                        isFromTemperaturePressure = true;
                                    }
                                    setLastSelectedValues();
                                }
                            }
                        }
                    }

                    // Disposes the local result table and drops the reference; the rebind paths
                    // above bound copies of it.
                    if (dtRating != null)
                    {
                        dtRating.Dispose();
                        dtRating = null;
                    }
                }

                // When isModelPresent is still false, the method stops with the flag lowered.
                // Otherwise the flag keeps whatever value the paths above left last.
                if (!(isModelPresent))
                {
                    isFromTemperaturePressure = false;
                    this.Cursor = Cursors.Default;
                    isFromTemperaturePressure = false;
                    return;
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                // Exceptions are swallowed with no message or log, so bad input shows no error to
                // the user.
                this.Cursor = Cursors.Default;
                isFromTemperaturePressure = false;
            }
        }

        /// <summary>
        /// Binds cboRatingStd to one fixed rating standard and records it. The subquery admits only
        /// AttrvalueID 103, so the result can hold only rows with RatingStdId 103, which is then
        /// selected. An empty result leaves nothing to select.
        /// </summary>
        public void SetRatingStd()
        {
            DataTable dtbRating = new DataTable();
            // The flag is lowered while the combo is rebound and the store updated, and raised
            // before PopulateNonDepSelCombo runs.
            isFromTemperaturePressure = false;
            // Writes the shared sQuery field, replacing whatever query it held.
            sQuery = "SELECT RatingStd,RatingStdId FROM RatingStd_ref WHERE RatingStdId IN (SELECT  AttrvalueID FROM NonDependentAttr WHERE ValveModelID=105 AND AttrvalueID=103 AND AttributeID=109)";
            dtbRating = MelvaRo.Classes.clsObjectClass.objclsCommon.FillDataTable(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);
            cboRatingStd.DataSource = dtbRating;
            // SelectedValue is set after binding because it is matched against the bound items.
            cboRatingStd.SelectedValue = 103;
            SetValveConfigStore();
            isFromTemperaturePressure = true;
            // dtAttribute is passed by reference, so the call can replace the form's attribute
            // table.
            PopulateNonDepSelCombo(ref dtAttribute, "107");
        }
    }
}
