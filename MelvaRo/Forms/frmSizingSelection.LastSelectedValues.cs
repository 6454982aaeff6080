/*
 * Synchronises the sizing form's dropdowns with the valve configuration held in
 * ValveConfigStore.Instance(), field by field, for whichever of two brands the store's BrandID
 * names. For each dropdown that has a selection and is enabled, FindInCombo's result sets the
 * direction: true copies the stored ID into the dropdown's SelectedValue, and false (for most
 * fields) converts the dropdown's current value and writes it into the store. Where the resulting
 * value reads "100", the matching Custom text from the store is copied into a companion text box.
 * Fields run in a fixed order, and a single try/catch ends the whole pass at the first exception
 * and shows it in a message box.
 */
using System;
using System.Windows.Forms;
using MelvaRo.Classes;
using C1.Win.C1FlexGrid;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        /// <summary>
        /// Each dropdown is handled by its own block, so the method can be called repeatedly.
        /// Stored IDs that still exist in a list are re-applied, and stale ones are replaced by
        /// what the list currently shows. While bIsCalculating is true the method returns at once,
        /// so neither the controls nor the store change during that state.
        /// </summary>
        public void setLastSelectedValues()
        {
            try
            {
                if (bIsCalculating)
                    return;

                // Only the two brands compared in this chain are handled. For any other BrandID
                // neither branch runs and nothing changes. Every read and write goes through
                // ValveConfigStore.Instance(), so later checks in the pass, such as the series and
                // rating tests in the rating fallback, see whatever earlier blocks wrote.
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.eSeldatra))
                {
                    // The SelectedIndex test skips a dropdown that is empty or has nothing
                    // selected, and the Enabled test skips a disabled one. Series is only pushed
                    // from the store. If the stored series is not found, the dropdown keeps its
                    // own selection and the store is left unchanged.
                    if (cboValveSeries.SelectedIndex > -1 && cboValveSeries.Enabled)
                    {
                        if (FindInCombo(ref cboValveSeries, melvoLin.ValveConfigStore.Instance().ValveSeriesID))
                            cboValveSeries.SelectedValue = melvoLin.ValveConfigStore.Instance().ValveSeriesID;
                    }

                    // Size is two-way. Convert.ToInt16 returns 0 for a null SelectedValue. It
                    // throws for values outside -32768..32767 or for non-numeric text, which ends
                    // the pass in the catch.
                    if (cboValveSize.SelectedIndex > -1 && cboValveSize.Enabled)
                    {
                        if (FindInCombo(ref cboValveSize, melvoLin.ValveConfigStore.Instance().ValveSize))
                        {
                            cboValveSize.SelectedValue = melvoLin.ValveConfigStore.Instance().ValveSize;
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().ValveSize = Convert.ToInt16(cboValveSize.SelectedValue);
                        }
                    }

                    if (cboTrimType.SelectedIndex > -1 && cboTrimType.Enabled)
                    {
                        if (FindInCombo(ref cboTrimType, melvoLin.ValveConfigStore.Instance().TrimTypeID))
                        {
                            cboTrimType.SelectedValue = melvoLin.ValveConfigStore.Instance().TrimTypeID.ToString();
                            // The "100" test compares the string form of SelectedValue after the
                            // assignment, so a numeric 100 and a string "100" both match. If
                            // SelectedValue is null at that point, ToString throws and the
                            // remaining fields are skipped.
                            if (cboTrimType.SelectedValue.ToString() == "100") { txtTrimType.Text = melvoLin.ValveConfigStore.Instance().CustomTrimType; }
                        }
                        else
                            melvoLin.ValveConfigStore.Instance().TrimTypeID = Convert.ToInt16(cboTrimType.SelectedValue);
                    }

                    if (cboService.SelectedIndex > -1 && cboService.Enabled)
                    {
                        // Service is selected only when FindInCombo finds the stored ID. Otherwise
                        // the dropdown's value is written back to the store.
                        if (FindInCombo(ref cboService, melvoLin.ValveConfigStore.Instance().ServiceID))
                            cboService.SelectedValue = melvoLin.ValveConfigStore.Instance().ServiceID;
                        else
                            melvoLin.ValveConfigStore.Instance().ServiceID = Convert.ToInt16(cboService.SelectedValue);
                    }

                    // Body material follows the same found/not-found pattern. Its "100" case
                    // copies CustomBodyMaterial into txtBodyMaterial.
                    if (cboBodyMaterial.SelectedIndex > -1 && cboBodyMaterial.Enabled)
                    {
                        if (FindInCombo(ref cboBodyMaterial, melvoLin.ValveConfigStore.Instance().BodyMaterialId))
                        {
                            cboBodyMaterial.SelectedValue = melvoLin.ValveConfigStore.Instance().BodyMaterialId;                          
                            FindInCombo(ref cboBodyMaterial, melvoLin.ValveConfigStore.Instance().BodyMaterialId);
                            if (cboBodyMaterial.SelectedValue.ToString() == "100") { txtBodyMaterial.Text = melvoLin.ValveConfigStore.Instance().CustomBodyMaterial; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().BodyMaterialId = Convert.ToInt16(cboBodyMaterial.SelectedValue);
                        }
                    }
                    else
                    {
                        // When body material has no selection or is disabled, the store is left
                        // alone and the dropdown is only raised to the top of its parent's
                        // z-order.
                        cboBodyMaterial.BringToFront();
                    }

                    // For seat material, a found ID is selected and its "100" case copies
                    // CustomSeatMaterial. This block has no not-found branch, so the store's
                    // SeatMaterialID is not written here.
                    if (cboSeatMaterial.SelectedIndex > -1 && cboSeatMaterial.Enabled)
                    {
                        if (FindInCombo(ref cboSeatMaterial, melvoLin.ValveConfigStore.Instance().SeatMaterialID))
                        {
                            cboSeatMaterial.SelectedValue = melvoLin.ValveConfigStore.Instance().SeatMaterialID;
                            FindInCombo(ref cboSeatMaterial, melvoLin.ValveConfigStore.Instance().SeatMaterialID);
                            if (cboSeatMaterial.SelectedValue.ToString() == "100") { txtSeatMaterial.Text = melvoLin.ValveConfigStore.Instance().CustomSeatMaterial; }
                        }
                    }
                    else
                    {
                        // As with body material, an unselected or disabled seat material dropdown
                        // is only brought to the front, with no change to the store.
                        cboSeatMaterial.BringToFront();
                    }

                    // Rating standard is two-way. A selected "100" shows the stored
                    // CustomRatingStdID text in txtRatingStd.
                    if (cboRatingStd.SelectedIndex > -1 && cboRatingStd.Enabled)
                    {
                        if (FindInCombo(ref cboRatingStd, melvoLin.ValveConfigStore.Instance().RatingStdID))
                        {
                            cboRatingStd.SelectedValue = melvoLin.ValveConfigStore.Instance().RatingStdID;
                            if (cboRatingStd.SelectedValue.ToString() == "100") { txtRatingStd.Text = melvoLin.ValveConfigStore.Instance().CustomRatingStdID; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().RatingStdID = Convert.ToInt16(cboRatingStd.SelectedValue);
                        }
                    }

                    // Rating is two-way when selectable. The else-if below only runs when this
                    // dropdown is empty, unselected or disabled.
                    if (cboRating.SelectedIndex > -1 && cboRating.Enabled)
                    {
                        if (FindInCombo(ref cboRating, melvoLin.ValveConfigStore.Instance().RatingID))
                        {
                            cboRating.SelectedValue = melvoLin.ValveConfigStore.Instance().RatingID;
                            if (cboRating.SelectedValue.ToString() == "100") { txtRating.Text = melvoLin.ValveConfigStore.Instance().CustomRating; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().RatingID = Convert.ToInt16(cboRating.SelectedValue);
                        }
                    }
                    else if ((melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)melvoLin.clmelvoLinVeriables.enumSeriesID.SERIES_110 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)melvoLin.clmelvoLinVeriables.enumSeriesID.SERIES_248) && melvoLin.ValveConfigStore.Instance().RatingID == 0)
                    {
                        // The negated test reduces to: size value equals 113, 114 or 115. Example:
                        // 114 gives (114 != 113 && 114 != 114) = false, negated to true, so the
                        // combo is disabled. 116 gives true, negated to false, and 116 != 115, so
                        // nothing happens. A null size converts to 0 and does not disable. This
                        // test is reached only when the stored series is one of the two listed and
                        // RatingID is 0.
                        if (!(Convert.ToInt32(cboValveSize.SelectedValue) != 113 && Convert.ToInt32(cboValveSize.SelectedValue) != 114) || Convert.ToInt32(cboValveSize.SelectedValue) == 115)
                        {
                            // The rating combo is passed by ref to the shared helper object. Its
                            // effect on the combo is decided there.
                            MelvaRo.Classes.clsObjectClass.objclsCommon.DisableCombo(ref cboRating);
                        }
                    }

                    // Leakage class is two-way. A "100" selection pulls CustomLeakageClass into
                    // txtLeakageClass.
                    if (cboLeakageClass.SelectedIndex > -1 && cboLeakageClass.Enabled)
                    {
                        if (FindInCombo(ref cboLeakageClass, melvoLin.ValveConfigStore.Instance().LeakageClassID))
                        {
                            cboLeakageClass.SelectedValue = melvoLin.ValveConfigStore.Instance().LeakageClassID;
                            if (cboLeakageClass.SelectedValue.ToString() == "100") { txtLeakageClass.Text = melvoLin.ValveConfigStore.Instance().CustomLeakageClass; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().LeakageClassID = Convert.ToInt16(cboLeakageClass.SelectedValue);
                        }
                    }

                    // Flow characteristic is two-way. FindInCombo is called again after the
                    // assignment, before the "100" check copies CustomFlowCharacteristic.
                    if (cboFlowCharacteristics.SelectedIndex > -1 && cboFlowCharacteristics.Enabled)
                    {
                        if (FindInCombo(ref cboFlowCharacteristics, melvoLin.ValveConfigStore.Instance().FlowCharacteristicID))
                        {
                            cboFlowCharacteristics.SelectedValue = melvoLin.ValveConfigStore.Instance().FlowCharacteristicID;
                            FindInCombo(ref cboFlowCharacteristics, melvoLin.ValveConfigStore.Instance().FlowCharacteristicID);
                            if (cboFlowCharacteristics.SelectedValue.ToString() == "100") { txtFlowCharacteristics.Text = melvoLin.ValveConfigStore.Instance().CustomFlowCharacteristic; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().FlowCharacteristicID = Convert.ToInt16(cboFlowCharacteristics.SelectedValue);
                        }
                    }

                    // Rated CV is two-way when selectable. The else branch below handles the
                    // dropdown being empty or disabled.
                    if (cboRatedCv.SelectedIndex > -1 && cboRatedCv.Enabled)
                    {
                        if (FindInCombo(ref cboRatedCv, melvoLin.ValveConfigStore.Instance().RatedCVID))
                        {
                            cboRatedCv.SelectedValue = melvoLin.ValveConfigStore.Instance().RatedCVID;
                            FindInCombo(ref cboRatedCv, melvoLin.ValveConfigStore.Instance().RatedCVID);
                            if (cboRatedCv.SelectedValue.ToString() == "100") { txtRatedCv.Text = melvoLin.ValveConfigStore.Instance().CustomRatedCV; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().RatedCVID = Convert.ToInt16(cboRatedCv.SelectedValue);
                        }
                    }
                    else
                    {
                        // With no usable rated CV selection, the stored custom rated CV text is
                        // still shown. This happens only when both the stored trim type and flow
                        // characteristic IDs are 100. Example: trim 100 and flow 3 leaves
                        // txtRatedCv unchanged.
                        if (melvoLin.ValveConfigStore.Instance().TrimTypeID == 100 && melvoLin.ValveConfigStore.Instance().FlowCharacteristicID == 100)
                        { txtRatedCv.Text = melvoLin.ValveConfigStore.Instance().CustomRatedCV; }
                    }

                    // Flange finish is restored and its "100" custom text shown only when the
                    // stored ID is found. There is no not-found branch, so the store's
                    // FlangeFinishID is not written here.
                    if (cboFlangeFinish.SelectedIndex > -1 && cboFlangeFinish.Enabled)
                    {
                        if (FindInCombo(ref cboFlangeFinish, melvoLin.ValveConfigStore.Instance().FlangeFinishID))
                        {
                            cboFlangeFinish.SelectedValue = melvoLin.ValveConfigStore.Instance().FlangeFinishID;
                            if (cboFlangeFinish.SelectedValue.ToString() == "100") { txtFlangeFinish.Text = melvoLin.ValveConfigStore.Instance().CustomFlangeFinish; }
                        }
                    }

                    // End connection is two-way. A "100" selection copies CustomEndConnection into
                    // txtEndConnection.
                    if (cboEndConnection.SelectedIndex > -1 && cboEndConnection.Enabled)
                    {
                        if (FindInCombo(ref cboEndConnection, melvoLin.ValveConfigStore.Instance().EndConnID))
                        {
                            cboEndConnection.SelectedValue = melvoLin.ValveConfigStore.Instance().EndConnID;
                            if (cboEndConnection.SelectedValue.ToString() == "100") { txtEndConnection.Text = melvoLin.ValveConfigStore.Instance().CustomEndConnection; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().EndConnID = Convert.ToInt16(cboEndConnection.SelectedValue);
                        }
                    }

                    // MCU is two-way and has no custom text box, so no "100" check is made.
                    if (cboMCU.SelectedIndex > -1 && cboMCU.Enabled)
                    {
                        if (FindInCombo(ref cboMCU, melvoLin.ValveConfigStore.Instance().McuID))
                        {
                            cboMCU.SelectedValue = melvoLin.ValveConfigStore.Instance().McuID;
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().McuID = Convert.ToInt16(cboMCU.SelectedValue);
                        }
                    }

                    #region "frmSelectConfiguration2  Form"
                    // The blocks in this region use the same pattern for seat type, face-to-face
                    // and flow direction. Only face-to-face has a "100" custom text.
                    if (cboSeatType.SelectedIndex > -1 && cboSeatType.Enabled)
                    {
                        if (FindInCombo(ref cboSeatType, melvoLin.ValveConfigStore.Instance().SeatTypeID))
                        {
                            cboSeatType.SelectedValue = melvoLin.ValveConfigStore.Instance().SeatTypeID;
                            FindInCombo(ref cboSeatType, melvoLin.ValveConfigStore.Instance().SeatTypeID);
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().SeatTypeID = Convert.ToInt16(cboSeatType.SelectedValue);
                        }
                    }

                    // Face-to-face is two-way. A found "100" copies CustomFacetoFace into
                    // txtFacetoFace.
                    if (cboFacetoFace.SelectedIndex > -1 && cboFacetoFace.Enabled)
                    {
                        if (FindInCombo(ref cboFacetoFace, melvoLin.ValveConfigStore.Instance().FacetoFaceID))
                        {
                            cboFacetoFace.SelectedValue = melvoLin.ValveConfigStore.Instance().FacetoFaceID;
                            FindInCombo(ref cboFacetoFace, melvoLin.ValveConfigStore.Instance().FacetoFaceID);
                            if (cboFacetoFace.SelectedValue.ToString() == "100") { txtFacetoFace.Text = melvoLin.ValveConfigStore.Instance().CustomFacetoFace; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().FacetoFaceID = Convert.ToInt16(cboFacetoFace.SelectedValue);
                        }
                    }

                    // Flow direction is two-way with no custom text. It is the last field of this
                    // brand's pass.
                    if (cboFlowDirection.SelectedIndex > -1 && cboFlowDirection.Enabled)
                    {
                        if (FindInCombo(ref cboFlowDirection, melvoLin.ValveConfigStore.Instance().FlowDirectionID))
                        {
                            cboFlowDirection.SelectedValue = melvoLin.ValveConfigStore.Instance().FlowDirectionID;
                            FindInCombo(ref cboFlowDirection, melvoLin.ValveConfigStore.Instance().FlowDirectionID);
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().FlowDirectionID = Convert.ToInt16(cboFlowDirection.SelectedValue);
                        }
                    }
                    #endregion
                }
                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.eCalrivan))
                {
                    #region "Control Selection"
                    // This end connection test has no Enabled condition, so a disabled dropdown
                    // that has a selection is still synchronised. A not-found ID writes the
                    // dropdown's value into EndConnID.
                    if (cboSelCalrivanEndConnection.SelectedIndex > -1)
                    {
                        if (FindInCombo(ref cboSelCalrivanEndConnection, melvoLin.ValveConfigStore.Instance().EndConnID))
                        {
                            cboSelCalrivanEndConnection.SelectedValue = melvoLin.ValveConfigStore.Instance().EndConnID;
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().EndConnID = Convert.ToInt16(cboSelCalrivanEndConnection.SelectedValue);
                        }
                    }
                    // Calrivan series, like the other brand's series, is restored only when found
                    // and never written back.
                    if (cboCalrivanValveSeries.SelectedIndex > -1 && cboCalrivanValveSeries.Enabled)
                    {
                        // Like the other brand's series, this only pushes the stored ID into the
                        // dropdown when it is found.
                        if (FindInCombo(ref cboCalrivanValveSeries, melvoLin.ValveConfigStore.Instance().ValveSeriesID))
                            cboCalrivanValveSeries.SelectedValue = melvoLin.ValveConfigStore.Instance().ValveSeriesID;
                    }

                    // Service is two-way for this brand. It shares ServiceID with the other
                    // brand's service dropdown.
                    if (cboCalrivanService.SelectedIndex > -1 && cboCalrivanService.Enabled)
                    {
                        if (FindInCombo(ref cboCalrivanService, melvoLin.ValveConfigStore.Instance().ServiceID))
                        {
                            cboCalrivanService.SelectedValue = melvoLin.ValveConfigStore.Instance().ServiceID;
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().ServiceID = Convert.ToInt16(cboCalrivanService.SelectedValue);
                        }
                    }

                    if (cboCalrivanNaceCompliance.SelectedIndex > -1 && cboCalrivanNaceCompliance.Enabled)
                    {
                        // NACE compliance is only pushed from the store when found. A missing ID
                        // leaves both the dropdown and the store unchanged.
                        if (FindInCombo(ref cboCalrivanNaceCompliance, melvoLin.ValveConfigStore.Instance().NaceComplianceID))
                            cboCalrivanNaceCompliance.SelectedValue = melvoLin.ValveConfigStore.Instance().NaceComplianceID;
                    }

                    // Fire-safe valve is two-way, with no custom text box.
                    if (cboCalrivanFireSafeValve.SelectedIndex > -1 && cboCalrivanFireSafeValve.Enabled)
                    {
                        if (FindInCombo(ref cboCalrivanFireSafeValve, melvoLin.ValveConfigStore.Instance().FireSafeValveID))
                        {
                            cboCalrivanFireSafeValve.SelectedValue = melvoLin.ValveConfigStore.Instance().FireSafeValveID;
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().FireSafeValveID = Convert.ToInt16(cboCalrivanFireSafeValve.SelectedValue);
                        }
                    }

                    // Flow direction is two-way and writes the same FlowDirectionID that the other
                    // brand uses.
                    if (cboCalrivanFlowDirection.SelectedIndex > -1 && cboCalrivanFlowDirection.Enabled)
                    {
                        if (FindInCombo(ref cboCalrivanFlowDirection, melvoLin.ValveConfigStore.Instance().FlowDirectionID))
                        {
                            cboCalrivanFlowDirection.SelectedValue = melvoLin.ValveConfigStore.Instance().FlowDirectionID;
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().FlowDirectionID = Convert.ToInt16(cboCalrivanFlowDirection.SelectedValue);
                        }
                    }

                    // Extension bonnet is two-way. A found "100" copies CustomExtBonnet into
                    // txtCalrivanExtBonnet.
                    if (cboCalrivanExtensionBonnet.SelectedIndex > -1 && cboCalrivanExtensionBonnet.Enabled)
                    {
                        if (FindInCombo(ref cboCalrivanExtensionBonnet, melvoLin.ValveConfigStore.Instance().ExtensionBonnetID))
                        {
                            cboCalrivanExtensionBonnet.SelectedValue = melvoLin.ValveConfigStore.Instance().ExtensionBonnetID;
                            if (cboCalrivanExtensionBonnet.SelectedValue.ToString() == "100") { txtCalrivanExtBonnet.Text = melvoLin.ValveConfigStore.Instance().CustomExtBonnet; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().ExtensionBonnetID = Convert.ToInt16(cboCalrivanExtensionBonnet.SelectedValue);
                        }
                    }

                    // Size is two-way. A null SelectedValue in the not-found branch stores 0
                    // through Convert.ToInt16.
                    if (cboCalrivanValveSize.SelectedIndex > -1 && cboCalrivanValveSize.Enabled)
                    {
                        if (FindInCombo(ref cboCalrivanValveSize, melvoLin.ValveConfigStore.Instance().ValveSize))
                        {
                            cboCalrivanValveSize.SelectedValue = melvoLin.ValveConfigStore.Instance().ValveSize;
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().ValveSize = Convert.ToInt16(cboCalrivanValveSize.SelectedValue);
                        }
                    }

                    // Pressure rating is two-way, with no custom text box.
                    if (cboCalrivanPressRating.SelectedIndex > -1 && cboCalrivanPressRating.Enabled)
                    {
                        if (FindInCombo(ref cboCalrivanPressRating, melvoLin.ValveConfigStore.Instance().PressRatingID))
                        {
                            cboCalrivanPressRating.SelectedValue = melvoLin.ValveConfigStore.Instance().PressRatingID;
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().PressRatingID = Convert.ToInt16(cboCalrivanPressRating.SelectedValue);
                        }
                    }

                    // Body material also drives the parent window's material status image, in both
                    // the found and not-found branches.
                    if (cboCalrivanBodyMaterial.SelectedIndex > -1 && cboCalrivanBodyMaterial.Enabled)
                    {
                        if (FindInCombo(ref cboCalrivanBodyMaterial, melvoLin.ValveConfigStore.Instance().BodyMaterialId))
                        {
                            // Convert.ToString returns an empty string for a null SelectedValue,
                            // so this "100" check cannot throw. In the found branch the stored ID
                            // is not assigned to the dropdown here; only the custom text is
                            // copied.
                            if (Convert.ToString(cboCalrivanBodyMaterial.SelectedValue) == "100") { txtCalrivanBodyMaterial.Text = melvoLin.ValveConfigStore.Instance().CustomBodyMaterial; }

                            // This cast assumes the form is an MDI child of MDIMain. If ParentForm
                            // is null or of another type, the cast or the SetImageStatus call
                            // throws. The catch then reports it, and the Calrivan dropdowns after
                            // body material are left as they were.
                            MDIMain o_MDIMain = (MDIMain)this.ParentForm;

                            // The status value depends on iSelPreviousBodyMaterialID. Example:
                            // previous 5, stored 7 sends 0. Stored 5 with
                            // isFromTemperaturePressure false sends 1. Stored 5 with the flag true
                            // makes no call at all.
                            if (melvoLin.ValveConfigStore.Instance().BodyMaterialId != iSelPreviousBodyMaterialID)
                                o_MDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
                            else
                            {
                                if(isFromTemperaturePressure == false)
                                    o_MDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 1);
                            }
                        }
                        else
                        {
                            // The dropdown's value is written first, so the comparison below uses
                            // the newly stored ID rather than the one that was not found.
                            melvoLin.ValveConfigStore.Instance().BodyMaterialId = Convert.ToInt16(cboCalrivanBodyMaterial.SelectedValue);

                            MDIMain o_MDIMain = (MDIMain)this.ParentForm;

                            // Same three-way outcome as the found branch: a different ID sends 0,
                            // an equal ID sends 1, and an equal ID with isFromTemperaturePressure
                            // true makes no call.
                            if (melvoLin.ValveConfigStore.Instance().BodyMaterialId != iSelPreviousBodyMaterialID)
                                o_MDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
                            else
                            {
                                if (isFromTemperaturePressure == false)
                                    o_MDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 1);
                            }
                        }
                    }

                    // Flange connection is two-way. A "100" selection copies
                    // CustomFlangeConnection into txtCalrivanFlangeConn.
                    if (cboCalrivanFlangeConnection.SelectedIndex > -1 && cboCalrivanFlangeConnection.Enabled)
                    {
                        if (FindInCombo(ref cboCalrivanFlangeConnection, melvoLin.ValveConfigStore.Instance().FlangeConnectionID))
                        {
                            cboCalrivanFlangeConnection.SelectedValue = melvoLin.ValveConfigStore.Instance().FlangeConnectionID;
                            if (cboCalrivanFlangeConnection.SelectedValue.ToString() == "100") { txtCalrivanFlangeConn.Text = melvoLin.ValveConfigStore.Instance().CustomFlangeConnection; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().FlangeConnectionID = Convert.ToInt16(cboCalrivanFlangeConnection.SelectedValue);
                        }
                    }

                    // Rating standard is two-way and shares RatingStdID and CustomRatingStdID with
                    // the other brand.
                    if (cboCalrivanRatingStd.SelectedIndex > -1 && cboCalrivanRatingStd.Enabled)
                    {
                        if (FindInCombo(ref cboCalrivanRatingStd, melvoLin.ValveConfigStore.Instance().RatingStdID))
                        {
                            cboCalrivanRatingStd.SelectedValue = melvoLin.ValveConfigStore.Instance().RatingStdID;
                            if (cboCalrivanRatingStd.SelectedValue.ToString() == "100") { txtCalrivanRatingStandard.Text = melvoLin.ValveConfigStore.Instance().CustomRatingStdID; }
                        }

                        else
                        {
                            melvoLin.ValveConfigStore.Instance().RatingStdID = Convert.ToInt16(cboCalrivanRatingStd.SelectedValue);
                        }
                    }

                    // Rating is two-way. Unlike the other brand, there is no fallback when the
                    // dropdown is unusable.
                    if (cboCalrivanRating.SelectedIndex > -1 && cboCalrivanRating.Enabled)
                    {
                        if (FindInCombo(ref cboCalrivanRating, melvoLin.ValveConfigStore.Instance().RatingID))
                        {
                            cboCalrivanRating.SelectedValue = melvoLin.ValveConfigStore.Instance().RatingID;
                            if (cboCalrivanRating.SelectedValue.ToString() == "100") { txtCalrivanRating.Text = melvoLin.ValveConfigStore.Instance().CustomRating; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().RatingID = Convert.ToInt16(cboCalrivanRating.SelectedValue);
                        }
                    }

                    // End connection is synchronised again after the rating fields, with the same
                    // check that ignores Enabled.
                    if (cboSelCalrivanEndConnection.SelectedIndex > -1)
                    {
                        if (FindInCombo(ref cboSelCalrivanEndConnection, melvoLin.ValveConfigStore.Instance().EndConnID))
                        {
                            cboSelCalrivanEndConnection.SelectedValue = melvoLin.ValveConfigStore.Instance().EndConnID;
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().EndConnID = Convert.ToInt16(cboSelCalrivanEndConnection.SelectedValue);
                        }
                    }

                    // Flange finish is two-way for this brand. A not-found ID writes the
                    // dropdown's value into FlangeFinishID.
                    if (cboCalrivanFlangeFinish.SelectedIndex > -1 && cboCalrivanFlangeFinish.Enabled)
                    {
                        if (FindInCombo(ref cboCalrivanFlangeFinish, melvoLin.ValveConfigStore.Instance().FlangeFinishID))
                        {
                            cboCalrivanFlangeFinish.SelectedValue = melvoLin.ValveConfigStore.Instance().FlangeFinishID;
                            if (cboCalrivanFlangeFinish.SelectedValue.ToString() == "100") { txtCalrivanFlangFinish.Text = melvoLin.ValveConfigStore.Instance().CustomFlangeFinish; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().FlangeFinishID = Convert.ToInt16(cboCalrivanFlangeFinish.SelectedValue);
                        }
                    }

                    // Flow characteristic is two-way. Its not-found branch behaves differently
                    // from the found branch, as described below.
                    if (cboCalrivanFlowCharacteristics.SelectedIndex > -1 && cboCalrivanFlowCharacteristics.Enabled)
                    {
                        if (FindInCombo(ref cboCalrivanFlowCharacteristics, melvoLin.ValveConfigStore.Instance().FlowCharacteristicID))
                        {
                            cboCalrivanFlowCharacteristics.SelectedValue = melvoLin.ValveConfigStore.Instance().FlowCharacteristicID;
                            if (cboCalrivanFlowCharacteristics.SelectedValue.ToString() == "100") { txtCalrivanFlowCharacteristics.Text = melvoLin.ValveConfigStore.Instance().CustomFlowCharacteristic; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().FlowCharacteristicID = Convert.ToInt16(cboCalrivanFlowCharacteristics.SelectedValue);
                            // In the not-found branch the custom text is copied whatever the
                            // dropdown's value is. It is not limited to the "100" case.
                            txtCalrivanFlowCharacteristics.Text = melvoLin.ValveConfigStore.Instance().CustomFlowCharacteristic;
                        }
                    }

                    // Rated CV works like flow characteristic. A found "100" shows the custom
                    // text, and the not-found branch always copies it.
                    if (cboCalrivanRatedCV.SelectedIndex > -1 && cboCalrivanRatedCV.Enabled)
                    {
                        if (FindInCombo(ref cboCalrivanRatedCV, melvoLin.ValveConfigStore.Instance().RatedCVID))
                        {
                            cboCalrivanRatedCV.SelectedValue = melvoLin.ValveConfigStore.Instance().RatedCVID;
                            if (cboCalrivanRatedCV.SelectedValue.ToString() == "100") { txtCalrivanRatedCv.Text = melvoLin.ValveConfigStore.Instance().CustomRatedCV; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().RatedCVID = Convert.ToInt16(cboCalrivanRatedCV.SelectedValue);
                            // As with flow characteristic, CustomRatedCV is shown here even when
                            // the written ID is not 100.
                            txtCalrivanRatedCv.Text = melvoLin.ValveConfigStore.Instance().CustomRatedCV;
                        }
                    }

                    // Seat type is two-way, with no custom text box.
                    if (cboCalrivanSeatType.SelectedIndex > -1 && cboCalrivanSeatType.Enabled)
                    {
                        if (FindInCombo(ref cboCalrivanSeatType, melvoLin.ValveConfigStore.Instance().SeatTypeID))
                        {
                            cboCalrivanSeatType.SelectedValue = melvoLin.ValveConfigStore.Instance().SeatTypeID;
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().SeatTypeID = Convert.ToInt16(cboCalrivanSeatType.SelectedValue);
                        }
                    }

                    // Leakage class is two-way. A found "100" copies CustomLeakageClass into
                    // txtCalrivanLeakageClass.
                    if (cboCalrivanLeakageClass.SelectedIndex > -1 && cboCalrivanLeakageClass.Enabled)
                    {
                        if (FindInCombo(ref cboCalrivanLeakageClass, melvoLin.ValveConfigStore.Instance().LeakageClassID))
                        {
                            cboCalrivanLeakageClass.SelectedValue = melvoLin.ValveConfigStore.Instance().LeakageClassID;
                            if (cboCalrivanLeakageClass.SelectedValue.ToString() == "100") { txtCalrivanLeakageClass.Text = melvoLin.ValveConfigStore.Instance().CustomLeakageClass; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().LeakageClassID = Convert.ToInt16(cboCalrivanLeakageClass.SelectedValue);
                        }
                    }

                    // Painting is the last Calrivan field restored. If an exception occurs in any
                    // earlier field, it is skipped.
                    if (cboCalrivanPainting.SelectedIndex > -1 && cboCalrivanPainting.Enabled)
                    {
                        // Painting is two-way. A found "100" copies CustomPainting into
                        // txtCalrivanPainting.
                        if (FindInCombo(ref cboCalrivanPainting, melvoLin.ValveConfigStore.Instance().PaintingID))
                        {
                            cboCalrivanPainting.SelectedValue = melvoLin.ValveConfigStore.Instance().PaintingID;
                            if (cboCalrivanPainting.SelectedValue.ToString() == "100") { txtCalrivanPainting.Text = melvoLin.ValveConfigStore.Instance().CustomPainting; }
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().PaintingID = Convert.ToInt16(cboCalrivanPainting.SelectedValue);
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception from a conversion, a null SelectedValue, the parent-form cast or a
                // store call lands here. Fields already processed keep their new values, and all
                // later fields are skipped. The method name is appended to the message so the
                // report shows where it came from.
                frmMsgBox.Show(ex.Message + " setLastSelectedValues ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
    }
}
