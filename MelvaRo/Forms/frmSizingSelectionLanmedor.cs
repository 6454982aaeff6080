/*
 * Copies the sizing screen's current selections into the shared ValveConfigStore singleton and
 * keeps its changed flag and the parent MDI window's status images in step. SetValveConfigStore
 * takes one of two paths. Unless isFromTemperaturePressure is set, it wipes the selection
 * properties with clearProperties and then writes back every combo that has an item selected and
 * is enabled, reading one control set for eWeldetecBrand and another for eCalrivanBrand. Otherwise
 * it writes only the design temperatures and pressures. Pressures not entered in Psig are
 * converted through bar absolute to psi g and rounded, and both paths end by setting
 * IsSizingSelectionValuesChanged, the same decision SetValuesChangedFlage makes on its own.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1TrueDBGrid;
using melvoLin;
using System.Data.SqlClient;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : System.Windows.Forms.Form
    {
       
        /// <summary>
        /// Writes the form's state into ValveConfigStore.Instance(), so any code that later reads
        /// the singleton sees these values. The changed flag is set only after the IDs and texts
        /// have been written.
        /// </summary>
        private void SetValveConfigStore()
        {
            // Everything sits in one try. A parse or cast failure anywhere stops at that point and
            // is reported, and writes already made stay in the store. Examples are a SelectedValue
            // that is not a whole number, or pressure text that is not a number.
            try
            {
                // While a calculation is running nothing is written, not even the changed flag, so
                // the store keeps the values the calculation started with.
                if (bIsCalculating)
                {
                    return;
                }
                // The selection path clears and then rebuilds. The temperature/pressure path skips
                // the clearing, so selections made earlier survive an edit of only temperatures or
                // pressures.
                if (!isFromTemperaturePressure)
                {
                    // Clearing first is what lets a combo that is disabled or has no item selected
                    // end up as 0 or empty in the store, instead of keeping a stale value from an
                    // earlier selection. It resets only the properties clearProperties lists, so
                    // OrderCode, temperatures and pressures keep their old values here.
                    clearProperties();

                    // Declared here but assigned only at the end of this branch, after all store
                    // writes.
                    MDIMain objmainparent;

                    // BrandID is not reset by clearProperties, so it can still choose which
                    // control set to read. A BrandID matching neither brand writes nothing in this
                    // block and leaves the cleared values, but the pressure step and image update
                    // below still run.
                    if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.eWeldetecBrand))
                    {
                        // This brand takes fire-safe and NACE from check boxes. Convert.ToInt16
                        // turns checked into 1 and unchecked into 0, and these two are written
                        // even when the check boxes are disabled.
                        melvoLin.ValveConfigStore.Instance().FireSafeValveID = System.Convert.ToInt16(cbx_firesafe.Checked);
                        melvoLin.ValveConfigStore.Instance().NaceComplianceID = System.Convert.ToInt16(cbx_Nace.Checked);
                        if (cboValveSeries.SelectedIndex > -1 && cboValveSeries.Enabled)
                        {
                            // This pattern repeats below. A null SelectedValue becomes "0", so a
                            // selected row with no value stores 0. A value whose text is not a
                            // whole number makes int.Parse throw, which ends the method in the
                            // catch.
                            melvoLin.ValveConfigStore.Instance().ValveSeriesID = int.Parse(Convert.ToString(cboValveSeries.SelectedValue == null ? "0" : cboValveSeries.SelectedValue));
                        }
                        if (cboValveSize.SelectedIndex > -1 && cboValveSize.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().ValveSize = int.Parse(Convert.ToString(cboValveSize.SelectedValue == null ? "0" : cboValveSize.SelectedValue));
                            // The typed size is kept only when the chosen size equals
                            // OtherValveSize. For any other size, CustomValveSize stays empty from
                            // clearProperties.
                            if (melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.clmelvoLinVeriables.OtherValveSize)
                            {
                                melvoLin.ValveConfigStore.Instance().CustomValveSize = txtValveSize.Text;
                            }
                        }
                        if (cboTrimType.SelectedIndex > -1 && cboTrimType.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().TrimTypeID = int.Parse(Convert.ToString(cboTrimType.SelectedValue == null ? "0" : cboTrimType.SelectedValue));
                            // When the selected trim type ID is 100, the text of txtTrimType is
                            // stored as well; any other ID leaves CustomTrimType empty. Later
                            // fields with the same test on 100 follow this rule with their own
                            // text box.
                            if (melvoLin.ValveConfigStore.Instance().TrimTypeID == 100)
                                melvoLin.ValveConfigStore.Instance().CustomTrimType = txtTrimType.Text;
                        }
                        if (cboBodyDesign.SelectedIndex > -1 && cboBodyDesign.Enabled)
                            melvoLin.ValveConfigStore.Instance().BodyDesignID = int.Parse(Convert.ToString(cboBodyDesign.SelectedValue == null ? "0" : cboBodyDesign.SelectedValue));
                        if (cboPortType.SelectedIndex > -1 && cboPortType.Enabled)
                            melvoLin.ValveConfigStore.Instance().PortTypeID = int.Parse(Convert.ToString(cboPortType.SelectedValue == null ? "0" : cboPortType.SelectedValue));
                     
                        // These values are need to be reset if user resets the values in sizing screen.
                        if (cboService.SelectedIndex > -1 && cboService.Enabled)
                            melvoLin.ValveConfigStore.Instance().ServiceID = int.Parse(Convert.ToString(cboService.SelectedValue == null ? "0" : cboService.SelectedValue));

                        if (cboSeatType.SelectedIndex > -1 && cboSeatType.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().SeatTypeID = int.Parse(Convert.ToString(cboSeatType.SelectedValue == null ? "0" : cboSeatType.SelectedValue));
                        }

                        if (cboFlowDirection.SelectedIndex > -1 && cboFlowDirection.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().FlowDirectionID = int.Parse(Convert.ToString(cboFlowDirection.SelectedValue == null ? "0" : cboFlowDirection.SelectedValue));
                        }
                        if (cboFacetoFace.SelectedIndex > -1 && cboFacetoFace.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().FacetoFaceID = int.Parse(Convert.ToString(cboFacetoFace.SelectedValue == null ? "0" : cboFacetoFace.SelectedValue));
                            if (melvoLin.ValveConfigStore.Instance().FacetoFaceID == 100)
                            {
                                melvoLin.ValveConfigStore.Instance().CustomFacetoFace = txtFacetoFace.Text;
                            }
                        }
                        if (cboSeatMaterial.SelectedIndex > -1 && cboSeatMaterial.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().SeatMaterialID = int.Parse(Convert.ToString(cboSeatMaterial.SelectedValue == null ? "0" : cboSeatMaterial.SelectedValue));
                            if (melvoLin.ValveConfigStore.Instance().SeatMaterialID == 100)
                            {
                                melvoLin.ValveConfigStore.Instance().CustomSeatMaterial = txtSeatMaterial.Text;
                            }
                        }
                        if (cboRatingStd.SelectedIndex > -1 && cboRatingStd.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().RatingStdID = int.Parse(Convert.ToString(cboRatingStd.SelectedValue == null ? "0" : cboRatingStd.SelectedValue));
                            // The rating standard uses enumRatingStdID.CUSTOM instead of the
                            // literal 100 to decide whether txtRatingStd is kept.
                            if (melvoLin.ValveConfigStore.Instance().RatingStdID == (int)clmelvoLinVeriables.enumRatingStdID.CUSTOM)
                            {
                                melvoLin.ValveConfigStore.Instance().CustomRatingStdID = txtRatingStd.Text;
                            }
                        }
                        if (cboRating.SelectedIndex > -1 && cboRating.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().RatingID = int.Parse(Convert.ToString(cboRating.SelectedValue == null ? "0" : cboRating.SelectedValue));
                            if (melvoLin.ValveConfigStore.Instance().RatingID == 100)
                                melvoLin.ValveConfigStore.Instance().CustomRating = txtRating.Text;
                        }

                        // For JT II trims the rating is disabled when none is selected.
                        if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)
                        {
                            // This runs after the rating block above and uses the series just
                            // written. For series 110 or 248 with no rating chosen, the rating
                            // combo is disabled. Later calls then skip the rating block, because
                            // it requires Enabled, until the combo is enabled again.
                            if (cboRating.SelectedIndex == -1)
                            {
                                cboRating.Enabled = false;
                                // Order Code image should not be green for class sizes.
                                if (cboRating.Enabled == false)
                                {
                                    // The inner test is reached right after disabling, so the
                                    // status update runs whenever this block runs. ParentForm is
                                    // cast to MDIMain; if the form has no parent or a different
                                    // one, the cast or the call throws and the catch reports it.
                                    MDIMain objmainparent1 = (MDIMain)this.ParentForm;
                                    // Sets the Matrial image status on the parent window to 0.
                                    objmainparent1.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
                                }

                            }
                        }
                        if (cboLeakageClass.SelectedIndex > -1 && cboLeakageClass.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().LeakageClassID = int.Parse(Convert.ToString(cboLeakageClass.SelectedValue == null ? "0" : cboLeakageClass.SelectedValue));
                            // The leakage-class text is stored with any selected ID, not only with
                            // 100, so whatever is in txtLeakageClass goes into CustomLeakageClass.
                            melvoLin.ValveConfigStore.Instance().CustomLeakageClass = txtLeakageClass.Text;
                        }
                        if (cboFlowCharacteristics.SelectedIndex > -1 && cboFlowCharacteristics.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().FlowCharacteristicID = int.Parse(Convert.ToString(cboFlowCharacteristics.SelectedValue == null ? "0" : cboFlowCharacteristics.SelectedValue));
                            if (melvoLin.ValveConfigStore.Instance().FlowCharacteristicID == 100)
                                melvoLin.ValveConfigStore.Instance().CustomFlowCharacteristic = txtFlowCharacteristics.Text;
                        }
                        else if (cboFlowCharacteristics.SelectedIndex == -1 && txtFlowCharacteristics.Text != "")
                        {
                            // Reached only when nothing is selected and the text box is not empty.
                            // The typed text is kept even though FlowCharacteristicID stays 0. A
                            // disabled combo with a selection matches neither test and stores
                            // nothing.
                            melvoLin.ValveConfigStore.Instance().CustomFlowCharacteristic = txtFlowCharacteristics.Text;

                        }


                        // Rated Cv has three outcomes. If an item is selected and the combo is
                        // enabled, the ID and the combo's display text are stored, plus txtRatedCv
                        // when the ID is 100. If nothing is selected but the combo shows text,
                        // txtRatedCv is stored. Otherwise the else below decides.
                        if (cboRatedCv.SelectedIndex > -1 && cboRatedCv.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().RatedCVID = int.Parse(Convert.ToString(cboRatedCv.SelectedValue == null ? "0" : cboRatedCv.SelectedValue));
                            melvoLin.ValveConfigStore.Instance().RatedCV = cboRatedCv.Text;
                            if (melvoLin.ValveConfigStore.Instance().RatedCVID == 100)
                                melvoLin.ValveConfigStore.Instance().CustomRatedCV = txtRatedCv.Text;
                        }
                        else if (cboRatedCv.SelectedIndex == -1 && cboRatedCv.Text != "")
                        {
                            melvoLin.ValveConfigStore.Instance().CustomRatedCV = txtRatedCv.Text;
                        }
                        else
                        {
                            // This depends on TrimTypeID and FlowCharacteristicID written earlier
                            // in this call, so those blocks must stay above. Example: trim ID 100
                            // and flow ID 100 with the Cv combo disabled store txtRatedCv. Trim ID
                            // 100 with flow ID 5 stores nothing.
                            if (melvoLin.ValveConfigStore.Instance().TrimTypeID == 100 && melvoLin.ValveConfigStore.Instance().FlowCharacteristicID == 100)
                                melvoLin.ValveConfigStore.Instance().CustomRatedCV = txtRatedCv.Text;
                        }

                        if (cboFlangeFinish.SelectedIndex > -1 && cboFlangeFinish.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().FlangeFinishID = int.Parse(Convert.ToString(cboFlangeFinish.SelectedValue == null ? "0" : cboFlangeFinish.SelectedValue));
                            // The flange finish text is stored with any selected ID here, not only
                            // with 100.
                            melvoLin.ValveConfigStore.Instance().CustomFlangeFinish = txtFlangeFinish.Text;
                        }
                        // EndConnID was set to 0 by clearProperties just before for this brand, so
                        // a disabled or unselected combo leaves it at 0.
                        if (cboEndConnection.SelectedIndex > -1 && cboEndConnection.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().EndConnID = int.Parse(Convert.ToString(cboEndConnection.SelectedValue == null ? "0" : cboEndConnection.SelectedValue));
                        }
                        // The extra null test means a selected row without a value leaves
                        // BodyMaterialId at the 0 set by clearProperties.
                        if (cboBodyMaterial.SelectedIndex > -1 && cboBodyMaterial.Enabled && cboBodyMaterial.SelectedValue != null)
                        {
                            melvoLin.ValveConfigStore.Instance().BodyMaterialId = int.Parse(Convert.ToString(cboBodyMaterial.SelectedValue == null ? "0" : cboBodyMaterial.SelectedValue));
                            if (melvoLin.ValveConfigStore.Instance().BodyMaterialId == 100)
                            {
                                melvoLin.ValveConfigStore.Instance().CustomBodyMaterial = txtBodyMaterial.Text;
                            }
                        }
                        if (cboMCU.SelectedIndex > -1 && cboMCU.Enabled)
                            melvoLin.ValveConfigStore.Instance().McuID = int.Parse(Convert.ToString(cboMCU.SelectedValue == null ? "0" : cboMCU.SelectedValue));
                    }
                    else if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.eCalrivanBrand))
                    {
                        // Same select-and-enabled pattern with this brand's own controls. Unlike
                        // the branch above, NACE and fire-safe come from combos, so their stored
                        // values are combo IDs rather than 0 or 1.
                        if (cboCalrivanValveSeries.SelectedIndex > -1 && cboCalrivanValveSeries.Enabled)
                            melvoLin.ValveConfigStore.Instance().ValveSeriesID = int.Parse(Convert.ToString(cboCalrivanValveSeries.SelectedValue == null ? "0" : cboCalrivanValveSeries.SelectedValue));
                        if (cboCalrivanValveSize.SelectedIndex > -1 && cboCalrivanValveSize.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().ValveSize = int.Parse(Convert.ToString(cboCalrivanValveSize.SelectedValue == null ? "0" : cboCalrivanValveSize.SelectedValue));
                            if (melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.clmelvoLinVeriables.OtherValveSize)
                            {
                                // As in the other branch, the typed size is kept only when the
                                // chosen size equals OtherValveSize, here taken from
                                // txtCalrivanValveSize.
                                melvoLin.ValveConfigStore.Instance().CustomValveSize = txtCalrivanValveSize.Text;
                            }
                        }
                      
                        if (cboCalrivanService.SelectedIndex > -1 && cboCalrivanService.Enabled)
                            melvoLin.ValveConfigStore.Instance().ServiceID = int.Parse(Convert.ToString(cboCalrivanService.SelectedValue == null ? "0" : cboCalrivanService.SelectedValue));
                        if (cboCalrivanNaceCompliance.SelectedIndex > -1 && cboCalrivanNaceCompliance.Enabled)
                            melvoLin.ValveConfigStore.Instance().NaceComplianceID = int.Parse(Convert.ToString(cboCalrivanNaceCompliance.SelectedValue == null ? "0" : cboCalrivanNaceCompliance.SelectedValue));
                        if (cboCalrivanFireSafeValve.SelectedIndex > -1 && cboCalrivanFireSafeValve.Enabled)
                            melvoLin.ValveConfigStore.Instance().FireSafeValveID = int.Parse(Convert.ToString(cboCalrivanFireSafeValve.SelectedValue == null ? "0" : cboCalrivanFireSafeValve.SelectedValue));
                        if (cboCalrivanRatingStd.SelectedIndex > -1 && cboCalrivanRatingStd.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().RatingStdID = int.Parse(Convert.ToString(cboCalrivanRatingStd.SelectedValue == null ? "0" : cboCalrivanRatingStd.SelectedValue));
                            if (melvoLin.ValveConfigStore.Instance().RatingStdID == (int)clmelvoLinVeriables.enumRatingStdID.CUSTOM)
                            {
                                // Same enumRatingStdID.CUSTOM test, with the text taken from
                                // txtCalrivanRatingStandard.
                                melvoLin.ValveConfigStore.Instance().CustomRatingStdID = txtCalrivanRatingStandard.Text;
                            }
                        }
                        if (cboCalrivanRating.SelectedIndex > -1 && cboCalrivanRating.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().RatingID = int.Parse(Convert.ToString(cboCalrivanRating.SelectedValue == null ? "0" : cboCalrivanRating.SelectedValue));
                            // CustomRating is stored with any selected rating ID here, whereas the
                            // other branch keeps it only for ID 100.
                            melvoLin.ValveConfigStore.Instance().CustomRating = txtCalrivanRating.Text;
                        }
                        if (cboCalrivanRatedCV.SelectedIndex > -1 && cboCalrivanRatedCV.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().RatedCVID = int.Parse(Convert.ToString(cboCalrivanRatedCV.SelectedValue == null ? "0" : cboCalrivanRatedCV.SelectedValue));
                            melvoLin.ValveConfigStore.Instance().RatedCV = cboCalrivanRatedCV.Text;
                            if (melvoLin.ValveConfigStore.Instance().RatedCVID == 100)
                            {
                                melvoLin.ValveConfigStore.Instance().CustomRatedCV = txtCalrivanRatedCv.Text;
                            }
                        }
                        else if (cboCalrivanRatedCV.SelectedIndex == -1 && cboCalrivanRatedCV.Text != "")
                        {
                            melvoLin.ValveConfigStore.Instance().CustomRatedCV = txtCalrivanRatedCv.Text;
                        }

                        // This runs after the block above and overrides it: any non-blank
                        // txtCalrivanRatedCv becomes CustomRatedCV whatever the combo holds. Text
                        // made only of spaces fails this test, so "  " is stored only if the block
                        // above stored it, through ID 100 or text shown in the combo.
                        if (!string.IsNullOrEmpty(txtCalrivanRatedCv.Text.Trim()))
                        {
                            melvoLin.ValveConfigStore.Instance().CustomRatedCV = txtCalrivanRatedCv.Text;
                        }

                        if (cboCalrivanSeatType.SelectedIndex > -1 && cboCalrivanSeatType.Enabled)
                            melvoLin.ValveConfigStore.Instance().SeatTypeID = int.Parse(Convert.ToString(cboCalrivanSeatType.SelectedValue == null ? "0" : cboCalrivanSeatType.SelectedValue));
                        if (cboCalrivanLeakageClass.SelectedIndex > -1 && cboCalrivanLeakageClass.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().LeakageClassID = int.Parse(Convert.ToString(cboCalrivanLeakageClass.SelectedValue == null ? "0" : cboCalrivanLeakageClass.SelectedValue));
                            // The leakage text is stored with any selected ID, the same as in the
                            // other branch.
                            melvoLin.ValveConfigStore.Instance().CustomLeakageClass = txtCalrivanLeakageClass.Text;
                        }

                        if (cboCalrivanFlowCharacteristics.SelectedIndex > -1 && cboCalrivanFlowCharacteristics.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().FlowCharacteristicID = int.Parse(Convert.ToString(cboCalrivanFlowCharacteristics.SelectedValue == null ? "0" : cboCalrivanFlowCharacteristics.SelectedValue));
                            // Only this brand stores the flow characteristic's display text. On
                            // the other path FlowCharacteristic stays empty from clearProperties.
                            melvoLin.ValveConfigStore.Instance().FlowCharacteristic = cboCalrivanFlowCharacteristics.Text;
                            if (melvoLin.ValveConfigStore.Instance().FlowCharacteristicID == 100)
                            {
                                melvoLin.ValveConfigStore.Instance().CustomFlowCharacteristic = txtCalrivanFlowCharacteristics.Text;
                            }
                        }
                        else if (cboCalrivanFlowCharacteristics.SelectedIndex == -1 && txtCalrivanFlowCharacteristics.Text != "")
                        {
                            melvoLin.ValveConfigStore.Instance().CustomFlowCharacteristic = txtCalrivanFlowCharacteristics.Text;

                        }
                        // Same override as for rated Cv. Non-blank text in
                        // txtCalrivanFlowCharacteristics is always kept, so the two tests above
                        // matter only for text that is empty or all spaces.
                        if (!string.IsNullOrEmpty(txtCalrivanFlowCharacteristics.Text.Trim()))
                        {
                            melvoLin.ValveConfigStore.Instance().CustomFlowCharacteristic = txtCalrivanFlowCharacteristics.Text;
                        }

                        if (cboCalrivanPainting.SelectedIndex > -1 && cboCalrivanPainting.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().PaintingID = int.Parse(Convert.ToString(cboCalrivanPainting.SelectedValue == null ? "0" : cboCalrivanPainting.SelectedValue));
                            // The painting text is stored with any selected painting ID, not only
                            // with 100.
                            melvoLin.ValveConfigStore.Instance().CustomPainting = txtCalrivanPainting.Text;
                        }
                        if (cboCalrivanPressRating.SelectedIndex > -1 && cboCalrivanPressRating.Enabled)
                            melvoLin.ValveConfigStore.Instance().PressRatingID = int.Parse(Convert.ToString(cboCalrivanPressRating.SelectedValue == null ? "0" : cboCalrivanPressRating.SelectedValue));
                        if (cboCalrivanFlangeConnection.SelectedIndex > -1 && cboCalrivanFlangeConnection.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().FlangeConnectionID = int.Parse(Convert.ToString(cboCalrivanFlangeConnection.SelectedValue == null ? "0" : cboCalrivanFlangeConnection.SelectedValue));
                            // The flange connection text is kept only for ID 100.
                            if (melvoLin.ValveConfigStore.Instance().FlangeConnectionID == 100)
                            {
                                melvoLin.ValveConfigStore.Instance().CustomFlangeConnection = txtCalrivanFlangeConn.Text;
                            }
                        }
                        if (cboCalrivanBodyMaterial.SelectedIndex > -1 && cboCalrivanBodyMaterial.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().BodyMaterialId = int.Parse(Convert.ToString(cboCalrivanBodyMaterial.SelectedValue == null ? "0" : cboCalrivanBodyMaterial.SelectedValue));
                            if (melvoLin.ValveConfigStore.Instance().BodyMaterialId == 100)
                            {
                                melvoLin.ValveConfigStore.Instance().CustomBodyMaterial = txtCalrivanBodyMaterial.Text;
                            }
                        }
                        if (cboCalrivanFlowDirection.SelectedIndex > -1 && cboCalrivanFlowDirection.Enabled)
                            melvoLin.ValveConfigStore.Instance().FlowDirectionID = int.Parse(Convert.ToString(cboCalrivanFlowDirection.SelectedValue == null ? "0" : cboCalrivanFlowDirection.SelectedValue));
                        if (cboCalrivanExtensionBonnet.SelectedIndex > -1 && cboCalrivanExtensionBonnet.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().ExtensionBonnetID = int.Parse(Convert.ToString(cboCalrivanExtensionBonnet.SelectedValue == null ? "0" : cboCalrivanExtensionBonnet.SelectedValue));
                            if (melvoLin.ValveConfigStore.Instance().ExtensionBonnetID == 100)
                            {
                                melvoLin.ValveConfigStore.Instance().CustomExtBonnet = txtCalrivanExtBonnet.Text;
                            }
                        }
                        if (cboCalrivanValveMountingCode.SelectedIndex > -1 && cboCalrivanValveMountingCode.Enabled)
                            melvoLin.ValveConfigStore.Instance().ValveMountingCodeID = int.Parse(Convert.ToString(cboCalrivanValveMountingCode.SelectedValue == null ? "0" : cboCalrivanValveMountingCode.SelectedValue));
                        // This combo is read without an Enabled test, so a disabled combo with a
                        // selection still sets EndConnID. clearProperties resets EndConnID only
                        // for eWeldetecBrand, so with nothing selected here the previous EndConnID
                        // stays.
                        if(cboSelCalrivanEndConnection.SelectedIndex >-1)
                            melvoLin.ValveConfigStore.Instance().EndConnID = int.Parse(Convert.ToString(cboSelCalrivanEndConnection.SelectedValue == null ? "0" : cboSelCalrivanEndConnection.SelectedValue));
                        if (cboCalrivanFlangeFinish.SelectedIndex > -1 && cboCalrivanFlangeFinish.Enabled)
                        {
                            melvoLin.ValveConfigStore.Instance().FlangeFinishID = int.Parse(Convert.ToString(cboCalrivanFlangeFinish.SelectedValue == null ? "0" : cboCalrivanFlangeFinish.SelectedValue));
                            // Here the flange finish text is kept only for ID 100, whereas the
                            // other brand stores txtFlangeFinish with any ID.
                            if (melvoLin.ValveConfigStore.Instance().FlangeFinishID == 100)
                            {
                                melvoLin.ValveConfigStore.Instance().CustomFlangeFinish = txtCalrivanFlangFinish.Text;
                            }
                        }
                        if (cboCalrivanValveSeries.SelectedIndex > -1 && cboCalrivanValveSeries.Enabled)
                        {
                            // The order code text is copied only when the series combo has a
                            // selection and is enabled. clearProperties does not touch OrderCode,
                            // so otherwise the earlier code remains.
                            melvoLin.ValveConfigStore.Instance().OrderCode = txtCalrivanCode.Text;
                        }

                    }

                    // Uses the series just written by either brand branch. The else below belongs
                    // to the inner if, so for any other series ShutoffPressure is not written at
                    // all on this path.
                    if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_230)
                        if (txtShutOffPress.Text != string.Empty && txtShutOffPress.Text != "0" && cboInletPressureUnit.Text != "Psig")
                        {

                            dShutPress = System.Convert.ToDouble(txtShutOffPress.Text);
                            // The value is converted to bar absolute from the unit in
                            // SelectedValue, then to "psi g". Math.Round then makes it a whole
                            // number with ties to even, so 150.5 becomes 150 and 151.5 becomes
                            // 152.
                            melvoLin.ValveConfigStore.Instance().ShutoffPressure = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(System.Convert.ToDouble(txtShutOffPress.Text == string.Empty ? "0" : txtShutOffPress.Text), cboInletPressureUnit.SelectedValue.ToString()), "psi g"));

                        }
                        else
                        {
                            // Psig, empty text or exactly "0" are stored unconverted and
                            // unrounded, so "12.6" in Psig stays 12.6 and empty text becomes 0.
                            // The text "0.0" does not match the "0" test and goes through the
                            // conversion above.
                            melvoLin.ValveConfigStore.Instance().ShutoffPressure = System.Convert.ToDouble(txtShutOffPress.Text == string.Empty ? "0" : txtShutOffPress.Text);
                        }


                    // This runs on the selection path for every brand, and ValidSizingSelection is
                    // called only after all the writes above. The same parent-cast rule as the
                    // Matrial update applies.
                    objmainparent = (MDIMain)this.ParentForm;
                    objmainparent.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, ValidSizingSelection());

                }
                else
                {
                    // On the temperature/pressure path, TryParse sets the out value to 0 on
                    // failure, so "abc" or empty text stores 0 and does not throw. The same local
                    // is reset and reused for the maximum.
                    double dblMinTemp = 0;
                    double.TryParse(txtMinDesignTemperature.Text.Trim(), out dblMinTemp);
                    melvoLin.ValveConfigStore.Instance().MinTemp = dblMinTemp;
                    dblMinTemp = 0;
                    double.TryParse(txtMaxDesignTemperature.Text.Trim(), out dblMinTemp);
                    melvoLin.ValveConfigStore.Instance().MaxTemp = dblMinTemp;
                    dblMinTemp = 0;
                    // Design pressure is converted the same way as shut-off pressure. An empty
                    // value leaves DesignPressure unchanged, and a value already in Psig (or 0) is
                    // stored as it is.
                    if (txtDesignPress.Text != string.Empty && txtDesignPress.Text != "0" && cboDesignPressCombo.Text != "Psig")
                    {
                        // dDesignPress keeps the raw entered number, while the store receives the
                        // converted and rounded value.
                        dDesignPress = System.Convert.ToDouble(txtDesignPress.Text);
                        melvoLin.ValveConfigStore.Instance().DesignPressure = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(System.Convert.ToDouble(txtDesignPress.Text == string.Empty ? "0" : txtDesignPress.Text), cboDesignPressCombo.SelectedValue.ToString()), "psi g"));

                        dblMinTemp = 0;
                    }
                    else if (txtDesignPress.Text != string.Empty)
                    {
                        // Reached for Psig or the text "0". The raw number is stored without
                        // rounding, so "0" stores 0 and "12.6" in Psig stores 12.6.
                        dDesignPress = System.Convert.ToDouble(txtDesignPress.Text);
                        melvoLin.ValveConfigStore.Instance().DesignPressure = dDesignPress;
                        dblMinTemp = 0;
                    }
                    // On this path the shut-off pressure is rewritten for every series, unlike the
                    // selection path, which does so only for SERIES_230.
                    if (txtShutOffPress.Text != string.Empty && txtShutOffPress.Text != "0" && cboInletPressureUnit.Text != "Psig")
                    {
                        dShutPress = System.Convert.ToDouble(txtShutOffPress.Text);
                        melvoLin.ValveConfigStore.Instance().ShutoffPressure = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(System.Convert.ToDouble(txtShutOffPress.Text == string.Empty ? "0" : txtShutOffPress.Text), cboInletPressureUnit.SelectedValue.ToString()), "psi g"));

                    }
                    else
                    {
                        // Empty text stores 0 here, whereas empty design pressure text leaves
                        // DesignPressure as it was.
                        melvoLin.ValveConfigStore.Instance().ShutoffPressure = System.Convert.ToDouble(txtShutOffPress.Text == string.Empty ? "0" : txtShutOffPress.Text);
                    }
                   

                }
                // The changed flag is set after both paths, using the same rules as
                // SetValuesChangedFlage. A null SelectedValue leaves the flag untouched.
                if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.eWeldetecBrand))
                {
                    if (cboValveSeries.SelectedValue != null)
                    {
                        // While saved data is loading the flag is forced to false, so loading a
                        // stored configuration does not count as a change.
                        if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                        {
                            // Only "no series before and none now" counts as unchanged.
                            // iLastValveSeries 0 with selected value "0" gives false;
                            // iLastValveSeries 0 with "12", or 12 with "0", gives true. A
                            // selection equal to a nonzero previous series also gives true.
                            if (iLastValveSeries == 0 && cboValveSeries.SelectedValue.ToString() == "0")
                                melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                            else
                                melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                            // The variables have already been populated on SetSizingSelectionValues load function 

                        }
                    }
                }
                // This is a separate if rather than an else-if. BrandID holds one value, so at
                // most one of the two blocks runs.
                if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.eCalrivanBrand))
                {
                    if (cboCalrivanValveSeries.SelectedValue != null)
                    {
                        if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                        {
                            if (iLastValveSeries == 0 && cboCalrivanValveSeries.SelectedValue.ToString() == "0")
                                melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                            else
                                melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                        }
                        else
                        {
                            melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                            // The variables have already been populated on SetSizingSelectionValues load function 


                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The message ends with the method name. Nothing is rethrown, so the caller
                // carries on after the box is closed.
                frmMsgBox.Show(ex.Message + " SetValveConfigStore ", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Sets IsSizingSelectionValuesChanged alone, without touching any other store value, using
        /// the same rules as the end of SetValveConfigStore. The flag is false while saved data
        /// loads or when both iLastValveSeries and the current series value are 0, and true
        /// otherwise. A null series value, or a BrandID matching neither brand, leaves the flag as
        /// it was. There is no try here, so an exception reaches the caller.
        /// </summary>
        private void SetValuesChangedFlage()
        {
            if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.eWeldetecBrand))
            {
                if (cboValveSeries.SelectedValue != null)
                {
                    if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                    {
                        if (iLastValveSeries == 0 && cboValveSeries.SelectedValue.ToString() == "0")
                            melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                        else
                            melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                    }
                    else
                    {
                        melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                        // The variables have already been populated on SetSizingSelectionValues load function 

                    }
                }
            }
            else if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.eCalrivanBrand))
            {
                if (cboCalrivanValveSeries.SelectedValue != null)
                {
                    if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                    {
                        if (iLastValveSeries == 0 && cboCalrivanValveSeries.SelectedValue.ToString() == "0")
                            melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                        else
                            melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                    }
                    else
                    {
                        melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                        // The variables have already been populated on SetSizingSelectionValues load function 


                    }
                }
            }
        }

        /// <summary>
        /// Resets the selection properties to 0 or empty so that SetValveConfigStore can write back
        /// only what the form currently shows. BrandID, OrderCode, temperatures and pressures are
        /// not touched, so brand checks made after clearing still work. EndConnID and
        /// SeatMaterialID are reset only for eWeldetecBrand, so for other brands they keep their
        /// previous values unless rewritten.
        /// </summary>
        private void clearProperties()
        {

            melvoLin.ValveConfigStore.Instance().ValveSeriesID = 0;
            melvoLin.ValveConfigStore.Instance().BodyMaterialId = 0;
            melvoLin.ValveConfigStore.Instance().ServiceID = 0;
            melvoLin.ValveConfigStore.Instance().FireSafeValveID = 0;
            melvoLin.ValveConfigStore.Instance().NaceComplianceID = 0;
            melvoLin.ValveConfigStore.Instance().BodyDesignID = 0;
            melvoLin.ValveConfigStore.Instance().PortTypeID = 0;
            melvoLin.ValveConfigStore.Instance().ValveSize = 0;
            melvoLin.ValveConfigStore.Instance().RatingStdID = 0;
            melvoLin.ValveConfigStore.Instance().RatingClassID = 0;
            melvoLin.ValveConfigStore.Instance().McuID = 0;
            // For eCalrivanBrand, EndConnID survives here and is rewritten only when that brand's
            // end-connection combo has a selection.
            if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.eWeldetecBrand))
            {
                melvoLin.ValveConfigStore.Instance().EndConnID = 0;
            }
            melvoLin.ValveConfigStore.Instance().RatingID = 0;
            // Reset the custom inputs so old ratings are not shown after the values change.
            melvoLin.ValveConfigStore.Instance().CustomRating = "";
            melvoLin.ValveConfigStore.Instance().CustomRatingStdID = "";
            melvoLin.ValveConfigStore.Instance().FlangeFinishID = 0;
            // Only the eWeldetecBrand branch writes SeatMaterialID, so for other brands it is
            // neither reset nor rewritten.
            if (melvoLin.ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.eWeldetecBrand))
            {
            melvoLin.ValveConfigStore.Instance().SeatMaterialID = 0;
            }
            // Clearing CustomValveSize means a size other than OtherValveSize never carries an
            // earlier typed size.
            melvoLin.ValveConfigStore.Instance().CustomValveSize = string.Empty;
            melvoLin.ValveConfigStore.Instance().TrimTypeID = 0;
            melvoLin.ValveConfigStore.Instance().RatedCVID = 0;
            melvoLin.ValveConfigStore.Instance().RatedCV = "";
            melvoLin.ValveConfigStore.Instance().FlowCharacteristicID = 0;
           melvoLin.ValveConfigStore.Instance().FlowCharacteristic = string.Empty;
            melvoLin.ValveConfigStore.Instance().LeakageClassID = 0;
            melvoLin.ValveConfigStore.Instance().CustomLeakageClass = string.Empty;
            melvoLin.ValveConfigStore.Instance().PaintingID = 0;
            melvoLin.ValveConfigStore.Instance().PressRatingID = 0;
            // The free-text fields are emptied so that each holds text only when
            // SetValveConfigStore stores it during the current call.
            melvoLin.ValveConfigStore.Instance().CustomBodyMaterial = string.Empty;
            melvoLin.ValveConfigStore.Instance().CustomFlangeFinish = string.Empty;
            melvoLin.ValveConfigStore.Instance().CustomSeatMaterial = string.Empty;
            melvoLin.ValveConfigStore.Instance().CustomTrimType = string.Empty;
            melvoLin.ValveConfigStore.Instance().CustomRatedCV = string.Empty;
            melvoLin.ValveConfigStore.Instance().CustomFlowCharacteristic = string.Empty;
            melvoLin.ValveConfigStore.Instance().FlowDirectionID = 0;
            melvoLin.ValveConfigStore.Instance().CustomLeakageClass = string.Empty;
            melvoLin.ValveConfigStore.Instance().ValveSeriesID = 0;
            melvoLin.ValveConfigStore.Instance().ServiceID = 0;
             melvoLin.ValveConfigStore.Instance().NaceComplianceID = 0;
            melvoLin.ValveConfigStore.Instance().FireSafeValveID = 0;
            melvoLin.ValveConfigStore.Instance().FlowDirectionID = 0;
            // ExtensionBonnetID and its text are written only by the eCalrivanBrand branch, so for
            // the other brand they stay 0 and empty after this reset.
            melvoLin.ValveConfigStore.Instance().ExtensionBonnetID = 0;
            melvoLin.ValveConfigStore.Instance().ValveSize = 0;
            melvoLin.ValveConfigStore.Instance().PressRatingID = 0;
            melvoLin.ValveConfigStore.Instance().BodyMaterialId = 0;
            melvoLin.ValveConfigStore.Instance().FlangeFinishID = 0;
            melvoLin.ValveConfigStore.Instance().RatingStdID = 0;
            melvoLin.ValveConfigStore.Instance().RatingClassID = 0;
            melvoLin.ValveConfigStore.Instance().FacetoFaceID = 0;
            melvoLin.ValveConfigStore.Instance().RatingID = 0;
            melvoLin.ValveConfigStore.Instance().FlangeConnectionID = 0;
            melvoLin.ValveConfigStore.Instance().FlowCharacteristicID = 0;
            melvoLin.ValveConfigStore.Instance().FlowCharacteristic = string.Empty;
            melvoLin.ValveConfigStore.Instance().RatedCVID = 0;
            melvoLin.ValveConfigStore.Instance().RatedCV = "";
            
            melvoLin.ValveConfigStore.Instance().SeatTypeID = 0;
            melvoLin.ValveConfigStore.Instance().LeakageClassID = 0;
            melvoLin.ValveConfigStore.Instance().CustomLeakageClass = string.Empty;
            melvoLin.ValveConfigStore.Instance().PaintingID = 0;
            melvoLin.ValveConfigStore.Instance().CustomPainting = string.Empty;
            // ValveMountingCodeID is written only by the eCalrivanBrand branch and has no matching
            // text field.
            melvoLin.ValveConfigStore.Instance().ValveMountingCodeID = 0;
            melvoLin.ValveConfigStore.Instance().CustomFlangeFinish = string.Empty;
            melvoLin.ValveConfigStore.Instance().CustomFlangeConnection = string.Empty;
            melvoLin.ValveConfigStore.Instance().CustomExtBonnet = string.Empty;
            melvoLin.ValveConfigStore.Instance().CustomRating = string.Empty;
            melvoLin.ValveConfigStore.Instance().CustomRatingStdID = string.Empty;
            melvoLin.ValveConfigStore.Instance().RatingID = 0;
            melvoLin.ValveConfigStore.Instance().FlowCharacteristic = string.Empty;
            melvoLin.ValveConfigStore.Instance().CustomLeakageClass = string.Empty;
            melvoLin.ValveConfigStore.Instance().CustomPainting = string.Empty;
            // CustomFacetoFace is refilled by SetValveConfigStore only when the face-to-face ID is
            // 100.
            melvoLin.ValveConfigStore.Instance().CustomFacetoFace = string.Empty;
        }
    }
}
