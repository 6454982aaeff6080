/*
 * Restores a line item's saved material choices into the form and reacts when the user changes SPL
 * material combos. SetLastMaterialValue finds the row in the global dataset's Material table whose
 * LineItemID equals ValveConfigStore's CurrentLineItem. It copies that row's IDs into combos and
 * its Custom* columns into text boxes, then snapshots the store's sizing values into the Previous*
 * properties. The Zenlavio brand fills the Calrivan controls and the SPL brand fills the other
 * set. The handlers share the ValveConfigStore singleton: each sets IsMaterialValuesChanged from
 * G_IsSavedDataLoading, and most write the chosen ID back to the store and may regenerate the
 * order code or refresh status images on the MDIMain parent.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelvaRo.Classes;
using C1.Win.C1SuperTooltip;
using melvoLin;
using System.Linq;

namespace MelvaRo.Forms
{
    public partial class frmMaterial
    {
        #region setters and getters to set last valvedata
        /// <summary>
        /// Callers must have loaded the Material table and set CurrentLineItem, BrandID and
        /// ValveSeriesID first. The brand decides which block runs, and the series ID decides which
        /// seal and custom seal fields the Calrivan block restores. Errors inside either block are
        /// shown in a message box instead of being thrown to the caller.
        /// </summary>
        public void SetLastMaterialValue()
        {
            // The Zenlavio block fills the Calrivan controls. The SPL block further down fills the
            // other set of controls.
            if (ValveConfigStore.Instance().BrandID == System.Convert.ToInt16(clmelvoLinVeriables.e_Brand.Zenlavio))
            {

                popselcombo();
                try
                {
                    // Select builds its filter by concatenating the number, so CurrentLineItem 3
                    // gives "LineItemID = 3". Only the first matching row is used. With no match,
                    // indexing [0] throws, the catch shows the message, and none of the Previous*
                    // values below are updated.
                    DataRow drMaterial = ValveConfigStore.Instance().GlobalDataSet.Tables["Material"].Select("LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString())[0];

                    // A stored "0" counts as no choice, so the combo keeps whatever selection it
                    // already had.
                    if (drMaterial["BodyMaterialID"].ToString() != "0" && drMaterial["BodyMaterialID"].ToString() != null)
                    {
                        // The body ID is passed as a string, while the other Calrivan combos
                        // receive the raw cell value.
                        cboCalrivanBodyMaterial.SelectedValue = Convert.ToString(drMaterial["BodyMaterialID"]);
                    }
                    if (drMaterial["DiscMaterialID"].ToString() != "0" && drMaterial["DiscMaterialID"].ToString() != null)
                    {
                        cboCalrivanDiscMaterial.SelectedValue = drMaterial["DiscMaterialID"];
                    }
                    if (drMaterial["StemMaterialID"].ToString() != "0" && drMaterial["StemMaterialID"].ToString() != null)
                    {
                        cboCalrivanStemMaterial.SelectedValue = drMaterial["StemMaterialID"];
                        // For stem IDs 102 and 110 the selection is set a second time, by the
                        // index FindComboMaterialValue returns with its third argument true.
                        // setStemMaterialComboValue then runs after that index is in place.
                        if (Convert.ToInt32(drMaterial["StemMaterialID"]) == 102 || Convert.ToInt32(drMaterial["StemMaterialID"]) == 110)
                        {
                            cboCalrivanStemMaterial.SelectedIndex = FindComboMaterialValue(cboCalrivanStemMaterial, drMaterial["StemMaterialID"].ToString(), true);
                            setStemMaterialComboValue();
                        }
                    }
                    if (drMaterial["SeatMaterialID"].ToString() != "0" && drMaterial["SeatMaterialID"].ToString() != null)
                    { cboCalrivanSeatMaterial.SelectedValue = drMaterial["SeatMaterialID"]; }

                    // Read through the double negation, this is true when the series is any of
                    // 201–204, 209–211, 216, 218, 219, 221–227, 232–234, 240–246, 249 or 250, or
                    // is 247. For example, series 212 fails every equality test, so the inner
                    // chain of negations is true, its negation is false, and 247 is false too. Any
                    // series outside the set skips BodySealsID.
                    if (!(!ValveConfigStore.Instance().ValveSeriesID.Equals(209) && !ValveConfigStore.Instance().ValveSeriesID.Equals(218) && !ValveConfigStore.Instance().ValveSeriesID.Equals(223) && !ValveConfigStore.Instance().ValveSeriesID.Equals(224) && !ValveConfigStore.Instance().ValveSeriesID.Equals(225) && !ValveConfigStore.Instance().ValveSeriesID.Equals(226) && !ValveConfigStore.Instance().ValveSeriesID.Equals(227) && !ValveConfigStore.Instance().ValveSeriesID.Equals(216) && !ValveConfigStore.Instance().ValveSeriesID.Equals(221) && !ValveConfigStore.Instance().ValveSeriesID.Equals(219) && !ValveConfigStore.Instance().ValveSeriesID.Equals(222) && !ValveConfigStore.Instance().ValveSeriesID.Equals(211) && !ValveConfigStore.Instance().ValveSeriesID.Equals(210) && !ValveConfigStore.Instance().ValveSeriesID.Equals(201) && !ValveConfigStore.Instance().ValveSeriesID.Equals(202) && !ValveConfigStore.Instance().ValveSeriesID.Equals(204) && !ValveConfigStore.Instance().ValveSeriesID.Equals(203) && !ValveConfigStore.Instance().ValveSeriesID.Equals(232) && !ValveConfigStore.Instance().ValveSeriesID.Equals(233) && !ValveConfigStore.Instance().ValveSeriesID.Equals(234) && !ValveConfigStore.Instance().ValveSeriesID.Equals(240) && !ValveConfigStore.Instance().ValveSeriesID.Equals(241) && !ValveConfigStore.Instance().ValveSeriesID.Equals(242) && !ValveConfigStore.Instance().ValveSeriesID.Equals(243) && !ValveConfigStore.Instance().ValveSeriesID.Equals(244) && !ValveConfigStore.Instance().ValveSeriesID.Equals(245) && !ValveConfigStore.Instance().ValveSeriesID.Equals(246) && !ValveConfigStore.Instance().ValveSeriesID.Equals(249) && !ValveConfigStore.Instance().ValveSeriesID.Equals(250)) || ValveConfigStore.Instance().ValveSeriesID.Equals(247))
                    {
                        if (drMaterial["BodySealsID"].ToString() != "0" && drMaterial["BodySealsID"].ToString() != null)
                        {
                            cboCalrivanBodyseals.SelectedValue = drMaterial["BodySealsID"];
                            // Sending the stem and disc seal combos to the back leaves the body
                            // seal combo above both of them in the z-order.
                            cboCalrivanStemSeals.SendToBack();
                            cboCalrivanDiscSeals.SendToBack();
                        }
                    }
                    // True for series 205, 206, 207, 212, 215 or 208. The same set guards the
                    // custom stem seal text further down.
                    if (!(!ValveConfigStore.Instance().ValveSeriesID.Equals(212) && !ValveConfigStore.Instance().ValveSeriesID.Equals(205) && !ValveConfigStore.Instance().ValveSeriesID.Equals(206) && !ValveConfigStore.Instance().ValveSeriesID.Equals(207) && !ValveConfigStore.Instance().ValveSeriesID.Equals(215)) || ValveConfigStore.Instance().ValveSeriesID.Equals(208))
                    {
                        if (drMaterial["StemSealsID"].ToString() != "0" && drMaterial["StemSealsID"].ToString() != null)
                        {
                            cboCalrivanStemSeals.SelectedValue = drMaterial["StemSealsID"];
                            cboCalrivanDiscSeals.SendToBack();
                            cboCalrivanBodyseals.SendToBack();
                        }
                    }
                    // Disc seals are restored only for series 230 and 248. The three seal checks
                    // share no series, so at most one of these seal blocks runs for a given
                    // series.
                    if (ValveConfigStore.Instance().ValveSeriesID.Equals(230) || ValveConfigStore.Instance().ValveSeriesID.Equals(248))
                    {
                        if (drMaterial["DiscSealsID"].ToString() != "0" && drMaterial["DiscSealsID"].ToString() != null)
                        {
                            cboCalrivanDiscSeals.SelectedValue = drMaterial["DiscSealsID"];
                            cboCalrivanBodyseals.SendToBack();
                            cboCalrivanStemSeals.SendToBack();
                        }
                    }

                    if (drMaterial["StemBushingID"].ToString() != "0" && drMaterial["StemBushingID"].ToString() != null)
                    {
                        cboCalrivanStemBushing.SelectedValue = drMaterial["StemBushingID"];
                    }

                    if (drMaterial["BodyBoltingID"].ToString() != "0" && drMaterial["BodyBoltingID"].ToString() != null)
                    {
                        cboCalrivanBodyBolting.SelectedValue = drMaterial["BodyBoltingID"];
                    }
                    if (drMaterial["CalrivanLinerID"].ToString() != "0" && drMaterial["CalrivanLinerID"].ToString() != null)
                    {
                        cboCalrivanLiner.SelectedValue = drMaterial["CalrivanLinerID"];
                    }
                    if (drMaterial["SteamPackingID"].ToString() != "0" && drMaterial["SteamPackingID"].ToString() != null)
                    {
                        cboCalrivanSteamPacking.SelectedValue = drMaterial["SteamPackingID"];
                    }
                    // When the stem combo is bound and has items but has no selected value after
                    // the restore, its first item is chosen.
                    if (cboCalrivanStemMaterial.DataSource != null && cboCalrivanStemMaterial.SelectedValue == null && cboCalrivanStemMaterial.Items.Count != 0)
                    {
                        cboCalrivanStemMaterial.SelectedIndex = 0;
                    }
                    // The seat combo gets the same first-item fallback as the stem combo above.
                    if (cboCalrivanSeatMaterial.DataSource != null && cboCalrivanSeatMaterial.SelectedValue == null && cboCalrivanSeatMaterial.Items.Count != 0)
                    {
                        cboCalrivanSeatMaterial.SelectedIndex = 0;
                    }
                    // Each custom text is copied even when it is empty. Only a non-empty text box
                    // is brought in front of its combo, so empty ones keep their current z-order.
                    txtCalrivanBodyMaterial.Text = drMaterial["CustomBmaterial"].ToString();
                    if (txtCalrivanBodyMaterial.Text != "") txtCalrivanBodyMaterial.BringToFront();
                    txtCalrivanStemBushing.Text = drMaterial["CustomStemBushing"].ToString();
                    if (txtCalrivanStemBushing.Text != "") txtCalrivanStemBushing.BringToFront();
                    txtCalrivanBodyBolting.Text = drMaterial["CustomBodyBolting"].ToString();
                    if (txtCalrivanBodyBolting.Text != "") txtCalrivanBodyBolting.BringToFront();
                    txtCalrivanSeatMaterial.Text = drMaterial["CustomSmaterial"].ToString();
                    if (txtCalrivanSeatMaterial.Text != "") txtCalrivanSeatMaterial.BringToFront();
                    txtCalrivanDiscMaterial.Text = drMaterial["CustomDiscMaterial"].ToString();
                    if (txtCalrivanDiscMaterial.Text != "") txtCalrivanDiscMaterial.BringToFront();
                    txtCalrivanStemMaterial.Text = drMaterial["CustomStemMaterial"].ToString();
                    if (txtCalrivanStemMaterial.Text != "") txtCalrivanStemMaterial.BringToFront();
                    txtCalrivanStemPacking.Text = drMaterial["CustomSteamPacking"].ToString();
                    if (txtCalrivanStemPacking.Text != "") txtCalrivanStemPacking.BringToFront();

                    // Same series set as the stem seal check above. For these series the custom
                    // stem seal text is copied and the disc seal text box goes behind.
                    if (!(!ValveConfigStore.Instance().ValveSeriesID.Equals(212) && !ValveConfigStore.Instance().ValveSeriesID.Equals(205) && !ValveConfigStore.Instance().ValveSeriesID.Equals(206) && !ValveConfigStore.Instance().ValveSeriesID.Equals(207) && !ValveConfigStore.Instance().ValveSeriesID.Equals(215)) || ValveConfigStore.Instance().ValveSeriesID.Equals(208))
                    {
                        txtCalrivanStemSeals.Text = drMaterial["CustomStemSeals"].ToString();
                        txtCalrivanDiscSeals.SendToBack();
                    }
                    // True for series 230, 248, 240–246 or 247. Series 240–247 therefore reach
                    // both the body seal block above and this custom disc seal block.
                    if (!(!ValveConfigStore.Instance().ValveSeriesID.Equals(230) && !ValveConfigStore.Instance().ValveSeriesID.Equals(248) && !ValveConfigStore.Instance().ValveSeriesID.Equals(240) && !ValveConfigStore.Instance().ValveSeriesID.Equals(241) && !ValveConfigStore.Instance().ValveSeriesID.Equals(242) && !ValveConfigStore.Instance().ValveSeriesID.Equals(243) && !ValveConfigStore.Instance().ValveSeriesID.Equals(244) && !ValveConfigStore.Instance().ValveSeriesID.Equals(245) && !ValveConfigStore.Instance().ValveSeriesID.Equals(246)) || ValveConfigStore.Instance().ValveSeriesID.Equals(247))
                    {
                        txtCalrivanDiscSeals.Text = drMaterial["CustomDiscSeals"].ToString();
                        txtCalrivanStemSeals.SendToBack();
                    }
                    // The liner text is always copied, with no z-order change.
                    txtCalrivanLiner.Text = drMaterial["CustomCalrivanLiner"].ToString();
                    // Loading saved data leaves IsMaterialValuesChanged false. Any other call of
                    // this method marks the materials as changed.
                    if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                    {
                        ValveConfigStore.Instance().IsMaterialValuesChanged = true;
                    }
                    else
                        ValveConfigStore.Instance().IsMaterialValuesChanged = false;

                    // Reached only if every step above succeeded, since an exception jumps
                    // straight to the catch. These twelve assignments copy the current series,
                    // body and seat materials, end connection, size, temperatures, pressures,
                    // fire-safe, NACE and pressure rating values into their Previous*
                    // counterparts.
                    ValveConfigStore.Instance().PreviousMValveSeriesID = ValveConfigStore.Instance().ValveSeriesID;
                    ValveConfigStore.Instance().PreviousBodyMaterialID = ValveConfigStore.Instance().BodyMaterialId;
                    ValveConfigStore.Instance().PreviousSeatMaterialID = ValveConfigStore.Instance().SeatMaterialID;
                    ValveConfigStore.Instance().PreviousEndConnectionID = ValveConfigStore.Instance().EndConnID;
                    ValveConfigStore.Instance().PreviousValveSizeID = ValveConfigStore.Instance().ValveSize;
                    ValveConfigStore.Instance().PreviousMaxTemp = ValveConfigStore.Instance().MaxTemp;
                    ValveConfigStore.Instance().PreviousMinTemp = ValveConfigStore.Instance().MinTemp;
                    ValveConfigStore.Instance().PreviousShutOffPress = ValveConfigStore.Instance().ShutoffPressure;
                    ValveConfigStore.Instance().PreviousDesignPress = ValveConfigStore.Instance().DesignPressure;
                    ValveConfigStore.Instance().PreviousFireSafeValveID = ValveConfigStore.Instance().FireSafeValveID;
                    ValveConfigStore.Instance().PreviousNaceComplianceID = ValveConfigStore.Instance().NaceComplianceID;
                    ValveConfigStore.Instance().PreviousPressRatingID = ValveConfigStore.Instance().PressRatingID;
                }
                catch (Exception ex)
                {
                    // The method tag is appended to the exception message with no separator.
                    // Execution then continues to the series check below.
                    frmMsgBox.Show(ex.Message + "Material:-SetLastMaterialValue", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                }
            }
            // This runs after the Zenlavio block too. With no series, or with both series combos
            // at index 0, the form is reinitialised, and that can clear values that were just
            // restored.
            if (ValveConfigStore.Instance().ValveSeriesID == 0 || (clsObjectClass.objfrmSizingSelection.cboValveSeries.SelectedIndex == 0 && clsObjectClass.objfrmSizingSelection.cboCalrivanValveSeries.SelectedIndex == 0))
            {
                // InitializeForm is called on the shared clsObjectClass.objfrmMaterial instance,
                // not through this. Taking this branch also skips the SPL restore, even when the
                // brand is SPL.
                clsObjectClass.objfrmMaterial.InitializeForm();
            }
            else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.SPL))
            {
                // The SPL restore follows the same rules as the Zenlavio one. A "0" ID is skipped,
                // a missing row is reported in the catch, and the snapshot is taken only on
                // success.
                try
                {
                    // Same lookup as the Zenlavio block. A missing row throws at [0] and is caught
                    // below.
                    DataRow drMaterial = ValveConfigStore.Instance().GlobalDataSet.Tables["Material"].Select("LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString())[0];

                    // Unlike the Calrivan block, no SPL field is gated by valve series. Every ID
                    // column is read for every SPL line item.
                    if (drMaterial["BodyMaterialID"].ToString() != "0" && drMaterial["BodyMaterialID"].ToString() != null)
                        cboBodyMaterial.SelectedValue = drMaterial["BodyMaterialID"];

                    if (drMaterial["EndCapID"].ToString() != "0" && drMaterial["EndCapID"].ToString() != null)
                        cboEndCap.SelectedValue = drMaterial["EndCapID"];

                    if (drMaterial["BallID"].ToString() != "0" && drMaterial["BallID"].ToString() != null)
                        cboBall.SelectedValue = drMaterial["BallID"];
                    if (drMaterial["SeatMaterialID"].ToString() != "0" && drMaterial["SeatMaterialID"].ToString() != null)
                        cboSeatMaterial.SelectedValue = drMaterial["SeatMaterialID"];

                    if (drMaterial["CavityFillerID"].ToString() != "0" && drMaterial["CavityFillerID"].ToString() != null)
                    {
                        cboCavityFiller.SelectedValue = drMaterial["CavityFillerID"];
                    }
                    if (drMaterial["BallSteamID"].ToString() != "0" && drMaterial["BallSteamID"].ToString() != null)
                        cboBallSteam.SelectedValue = drMaterial["BallSteamID"];

                    if (drMaterial["BodySealsID"].ToString() != "0" && drMaterial["BodySealsID"].ToString() != null)
                        cboBodySeals.SelectedValue = drMaterial["BodySealsID"];

                    if (drMaterial["SteamPackingID"].ToString() != "0" && drMaterial["SteamPackingID"].ToString() != null)
                        cboSteamPacking.SelectedValue = drMaterial["SteamPackingID"];
                    if (drMaterial["SegmentID"].ToString() != "0" && drMaterial["SegmentID"].ToString() != null)
                        cboSegment.SelectedValue = drMaterial["SegmentID"];
                    if (drMaterial["SeatRetainerID"].ToString() != "0" && drMaterial["SeatRetainerID"].ToString() != null)
                        cboSeatRetainer.SelectedValue = drMaterial["SeatRetainerID"];

                    if (drMaterial["StemPostID"].ToString() != "0" && drMaterial["StemPostID"].ToString() != null)
                        cboStemPost.SelectedValue = drMaterial["StemPostID"];
                    if (drMaterial["BearingID"].ToString() != "0" && drMaterial["BearingID"].ToString() != null)
                        cboBearing.SelectedValue = drMaterial["BearingID"];
                    if (drMaterial["GasketID"].ToString() != "0" && drMaterial["GasketID"].ToString() != null)
                        cboGasket.SelectedValue = drMaterial["GasketID"];
                    if (drMaterial["SpringID"].ToString() != "0" && drMaterial["SpringID"].ToString() != null)
                        cboSpring.SelectedValue = drMaterial["SpringID"];
                    if (drMaterial["EndPostFlangeID"].ToString() != "0" && drMaterial["EndPostFlangeID"].ToString() != null)
                        cboEndPostFlange.SelectedValue = drMaterial["EndPostFlangeID"];
                    if (drMaterial["OringID"].ToString() != "0" && drMaterial["OringID"].ToString() != null)
                        cboORing.SelectedValue = drMaterial["OringID"];

                    if (drMaterial["BodyBoltingID"].ToString() != "0" && drMaterial["BodyBoltingID"].ToString() != null)
                    {
                        cboBodyBolting.SelectedValue = drMaterial["BodyBoltingID"];
                    }
                    // Custom texts are copied unconditionally. No text box is brought forward
                    // here, so this block leaves the z-order unchanged.
                    txtBodyMaterial.Text = drMaterial["CustomBmaterial"].ToString();
                    txtSeatMaterial.Text = drMaterial["CustomSmaterial"].ToString();
                    txtEndCap.Text = drMaterial["CustomEndCap"].ToString();
                    txtBall.Text = drMaterial["CustomBall"].ToString();
                    txtBallStem.Text = drMaterial["CustomBallSteam"].ToString();
                    txtBodySeals.Text = drMaterial["CustomBodySeals"].ToString();
                    txtStemPacking.Text = drMaterial["CustomSteamPacking"].ToString();
                    txtSegmentedBall.Text = drMaterial["CustomSegment"].ToString();
                    txtSeatRetainer.Text = drMaterial["CustomSeatRetainer"].ToString();
                    txtStemPost.Text = drMaterial["CustomStemPost"].ToString();
                    txtBearing.Text = drMaterial["CustomBearing"].ToString();
                    txtGasket.Text = drMaterial["CustomGasket"].ToString();
                    txtSpring.Text = drMaterial["CustomSpring"].ToString();
                    txtEndPostFlange.Text = drMaterial["CustomEndPostFlange"].ToString();
                    txtORing.Text = drMaterial["CustomOring"].ToString();
                    txtBodyBolting.Text = drMaterial["CustomBodyBolting"].ToString();
                    // The changed flag follows the same rule as in the Zenlavio block, so loading
                    // saved data leaves it false.
                    if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                    {
                        ValveConfigStore.Instance().IsMaterialValuesChanged = true;
                    }
                    else
                        ValveConfigStore.Instance().IsMaterialValuesChanged = false;
                    // Same twelve-value snapshot as the Zenlavio block, taken only when no step
                    // above threw.
                    ValveConfigStore.Instance().PreviousMValveSeriesID = ValveConfigStore.Instance().ValveSeriesID;
                    ValveConfigStore.Instance().PreviousBodyMaterialID = ValveConfigStore.Instance().BodyMaterialId;
                    ValveConfigStore.Instance().PreviousSeatMaterialID = ValveConfigStore.Instance().SeatMaterialID;
                    ValveConfigStore.Instance().PreviousEndConnectionID = ValveConfigStore.Instance().EndConnID;
                    ValveConfigStore.Instance().PreviousValveSizeID = ValveConfigStore.Instance().ValveSize;
                    ValveConfigStore.Instance().PreviousMaxTemp = ValveConfigStore.Instance().MaxTemp;
                    ValveConfigStore.Instance().PreviousMinTemp = ValveConfigStore.Instance().MinTemp;
                    ValveConfigStore.Instance().PreviousShutOffPress = ValveConfigStore.Instance().ShutoffPressure;
                    ValveConfigStore.Instance().PreviousDesignPress = ValveConfigStore.Instance().DesignPressure;
                    ValveConfigStore.Instance().PreviousFireSafeValveID = ValveConfigStore.Instance().FireSafeValveID;
                    ValveConfigStore.Instance().PreviousNaceComplianceID = ValveConfigStore.Instance().NaceComplianceID;
                    ValveConfigStore.Instance().PreviousPressRatingID = ValveConfigStore.Instance().PressRatingID;
                }
                catch (Exception ex)
                {
                    frmMsgBox.Show(ex.Message + "Material:-SetLastMaterialValue", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                }

            }
        }
        #endregion

        #region "select combo index change events"
        #region SPL combo
        /// <summary>
        /// Stores no ID in ValveConfigStore, unlike most handlers below. It only updates the
        /// changed flag and the custom body text.
        /// </summary>
        private void cboBodyMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            // The combo disables itself on every selection change, including changes raised while
            // saved data loads.
            cboBodyMaterial.Enabled = false;
            // Convert.ToInt32 of a null SelectedValue gives 0, so an empty selection takes the
            // else branch and clears the text. For value 100 the text box content is copied to
            // CustomBmaterial, but the text box is not brought forward or focused here.
            if (Convert.ToInt32(cboBodyMaterial.SelectedValue) == 100)
            { ValveConfigStore.Instance().CustomBmaterial = txtBodyMaterial.Text; }

            else
                txtBodyMaterial.Clear();
        }
        /// <summary>
        /// Like the body material handler, this stores no seat ID and disables its own combo.
        /// </summary>
        private void cboSeatMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            cboSeatMaterial.Enabled = false;
            // Value 100 copies the text box into CustomSmaterial, brings the text box forward,
            // focuses it and highlights it with RGB 255, 215, 150. Any other value, including a
            // null selection read as 0, clears the text box.
            if (Convert.ToInt32(cboSeatMaterial.SelectedValue) == 100)
            {
                ValveConfigStore.Instance().CustomSmaterial = txtSeatMaterial.Text;
                txtSeatMaterial.BringToFront();
                txtSeatMaterial.Focus();
                txtSeatMaterial.BackColor = Color.FromArgb(255, 215, 150);
            }
            else
                txtSeatMaterial.Clear();
            ToolTip1.SetToolTip(cboSeatMaterial, cboSeatMaterial.Text);
            // The cast requires the form to be hosted in an MDIMain parent. Any other parent type
            // throws InvalidCastException.
            MDIMain MainForm = (MDIMain)this.ParentForm;

            // The material status image is refreshed only when the ninth character of StatusChar
            // is not "0". Substring(8, 1) throws if StatusChar has fewer than nine characters.
            // ValidateMaterial's result is converted to Int16 before it is passed to
            // SetImageStatus.
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                MainForm.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        /// <summary>
        /// Runs the handler pattern in this order: changed flag, ID write-back, custom-entry
        /// switch, tooltip, then status image.
        /// </summary>
        private void cboEndCap_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            // EndCapID is written only for a real selection (index above -1) on an enabled combo.
            // Filling or clearing a disabled combo therefore leaves the stored ID as it was.
            if (cboEndCap.SelectedIndex > -1 && cboEndCap.Enabled)
                ValveConfigStore.Instance().EndCapID = Convert.ToInt32(cboEndCap.SelectedValue);

            // With a null selection, both the text box and the z-order stay untouched. For any
            // value other than 100, the text is cleared and the combo is brought back in front of
            // its text box.
            if (cboEndCap.SelectedValue != null)
            {
                if (Convert.ToInt32(cboEndCap.SelectedValue) == 100)
                {
                    ValveConfigStore.Instance().CustomEndCap = txtEndCap.Text;
                    txtEndCap.BringToFront();
                    txtEndCap.Focus();
                    txtEndCap.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtEndCap.Clear();
                    cboEndCap.BringToFront();
                }

            }
            ToolTip1.SetToolTip(cboEndCap, cboEndCap.Text);
            MDIMain MainForm = (MDIMain)this.ParentForm;
            // Same StatusChar gate as in the seat handler.
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                MainForm.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        private void cboBall_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            // Same guard as the end cap: BallID is written only for a selection on an enabled
            // combo.
            if (cboBall.SelectedIndex > -1 && cboBall.Enabled)
            {
                ValveConfigStore.Instance().BallID = Convert.ToInt32(cboBall.SelectedValue);
            }

            // There is no null check here. A null SelectedValue converts to 0, so the custom ball
            // text is cleared.
            if (Convert.ToInt32(cboBall.SelectedValue) == 100)
            {
                ValveConfigStore.Instance().CustomBall = txtBall.Text;
                txtBall.BringToFront();
                txtBall.Focus();
                txtBall.BackColor = Color.FromArgb(255, 215, 150);
            }
            else
                txtBall.Clear();
            // GenOrderCode runs only for a non-null selection and receives the combo, the series
            // ID and the column name "BallID". The next line copies sOrderCode into the sizing
            // form's order code box in every case, so a null selection shows whatever code is
            // currently held.
            if (cboBall.SelectedValue != null)
                clsObjectClass.objclsCommon.GenOrderCode(cboBall, ValveConfigStore.Instance().ValveSeriesID, "BallID");
            clsObjectClass.objfrmSizingSelection.txtOrderCode.Text = clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode;
            ToolTip1.SetToolTip(cboBall, cboBall.Text);
            MDIMain MainForm = (MDIMain)this.ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                MainForm.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        /// <summary>
        /// Only updates the changed flag and CavityFillerID. There is no custom text, tooltip,
        /// order code or status image step for the cavity filler.
        /// </summary>
        private void cboCavityFiller_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            if (cboCavityFiller.SelectedIndex > -1 && cboCavityFiller.Enabled)
                ValveConfigStore.Instance().CavityFillerID = Convert.ToInt32(cboCavityFiller.SelectedValue);


        }
        private void cboBallSteam_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            // BallSteamID is written under the same selected-and-enabled guard.
            if (cboBallSteam.SelectedIndex > -1 && cboBallSteam.Enabled)
            {
                ValveConfigStore.Instance().BallSteamID = Convert.ToInt32(cboBallSteam.SelectedValue);
            }

            // A null selection converts to 0 here as well, so it clears the custom ball stem text.
            if (Convert.ToInt32(cboBallSteam.SelectedValue) == 100)
            {
                ValveConfigStore.Instance().CustomBallSteam = txtBallStem.Text;
                txtBallStem.BringToFront();
                txtBallStem.Focus();
                txtBallStem.BackColor = Color.FromArgb(255, 215, 150);
            }
            else
                txtBallStem.Clear();
            // The order code is regenerated with the column name "BallSteamID". As in the ball
            // handler, the sizing form's order code box is refreshed even when nothing is
            // selected.
            if (cboBallSteam.SelectedValue != null)
                clsObjectClass.objclsCommon.GenOrderCode(cboBallSteam, ValveConfigStore.Instance().ValveSeriesID, "BallSteamID");
            clsObjectClass.objfrmSizingSelection.txtOrderCode.Text = clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode;
            ToolTip1.SetToolTip(cboBallSteam, cboBallSteam.Text);
            MDIMain MainForm = (MDIMain)this.ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                MainForm.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }

        private void cboBodySeals_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            // BodySealsID is written under the same selected-and-enabled guard.
            if (cboBodySeals.SelectedIndex > -1 && cboBodySeals.Enabled)
                ValveConfigStore.Instance().BodySealsID = Convert.ToInt32(cboBodySeals.SelectedValue);

            // Here the order code is regenerated before the custom-entry switch, while the ball
            // and ball stem handlers switch first. Either way the sizing form's box receives
            // sOrderCode afterwards.
            if (cboBodySeals.SelectedValue != null)
                clsObjectClass.objclsCommon.GenOrderCode(cboBodySeals, ValveConfigStore.Instance().ValveSeriesID, "BodySealsID");
            clsObjectClass.objfrmSizingSelection.txtOrderCode.Text = clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode;

            // Value 100 copies the text box into CustomBodySeals and brings it forward. A null
            // selection reads as 0 and clears the text box.
            if (Convert.ToInt32(cboBodySeals.SelectedValue) == 100)
            {
                ValveConfigStore.Instance().CustomBodySeals = txtBodySeals.Text;
                txtBodySeals.BringToFront();
                txtBodySeals.Focus();
                txtBodySeals.BackColor = Color.FromArgb(255, 215, 150);
            }
            else
                txtBodySeals.Clear();
            ToolTip1.SetToolTip(cboBodySeals, cboBodySeals.Text);
            MDIMain MainForm = (MDIMain)this.ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                MainForm.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        private void cboSteamPacking_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            // SteamPackingID is written under the same selected-and-enabled guard.
            if (cboSteamPacking.SelectedIndex > -1 && cboSteamPacking.Enabled)
                ValveConfigStore.Instance().SteamPackingID = Convert.ToInt32(cboSteamPacking.SelectedValue);
            // The null check wraps the whole custom-entry switch, so a cleared combo leaves the
            // packing text as it was.
            if (cboSteamPacking.SelectedValue != null)
            {
                if (Convert.ToInt32(cboSteamPacking.SelectedValue) == 100)
                {
                    ValveConfigStore.Instance().CustomSteamPacking = txtStemPacking.Text;
                    txtStemPacking.BringToFront();
                    txtStemPacking.Focus();
                    txtStemPacking.BackColor = Color.FromArgb(255, 215, 150);

                }
                else
                    txtStemPacking.Clear();
            }

            MDIMain MainForm = (MDIMain)this.ParentForm;
            // The actuator status image is refreshed only when TrimTypeID is 104, CurrentFormName
            // is "frmMaterial" and the brand is SPL. It uses InValidateActuator from the shared
            // actuator form instance.
            if (ValveConfigStore.Instance().TrimTypeID == 104 && ValveConfigStore.Instance().CurrentFormName == "frmMaterial")
            {
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.SPL))
                    MainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));
            }
            ToolTip1.SetToolTip(cboSteamPacking, cboSteamPacking.Text);
            // The material status image follows the same StatusChar gate as the other handlers,
            // after any actuator refresh above.
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                MainForm.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        #endregion
        #endregion "select combo index change events"
    }
}
