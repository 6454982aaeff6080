/*
 * Drives the material page of the valve configuration form, where a combo box picks a material for
 * each valve part. When a part's value matches the custom marker, an overlaid text box is brought
 * forward, highlighted and focused so free text can be typed. The text box handlers copy that text
 * into the shared ValveConfigStore singleton and set its IsMaterialValuesChanged flag, unless the
 * global saved-data-loading flag is on. After combo changes, the string from ValidateMaterial is
 * turned into a number and pushed to the MDI parent's Material icon. InitializeForm picks the
 * Elsato or the other-brand panel and resets its controls, while ValidMaterial, InValidateMaterial
 * and InvaildValvesize turn stored IDs into status codes for callers.
 */
#region Namespaces
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelvaRo.Classes;
using System.Data.SqlClient;
using melvoLin;

#endregion

namespace MelvaRo.Forms
{
    public partial class frmMaterial : Form
    {
        #region Event handler
        /// <summary>
        /// Handles a new pick on the body bolting combo: records the change, stores the chosen ID,
        /// swaps in the custom text box when the value is 100, updates the tooltip and refreshes
        /// the Material icon.
        /// </summary>
        private void cboBodyBolting_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The change flag is raised only for user edits. While saved data is loading, the same
            // event resets it to false, so filling controls from a saved record does not count as
            // an edit.
            if (!(clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading))
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else

                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            // The ID is stored only for a real selection on an enabled combo, so SelectedIndex -1
            // or a disabled combo leaves the previous BodyBoltingID in the store. Convert.ToInt32
            // throws if SelectedValue is not numeric.
            if (cboBodyBolting.SelectedIndex > -1 && cboBodyBolting.Enabled)
                ValveConfigStore.Instance().BodyBoltingID = Convert.ToInt32(cboBodyBolting.SelectedValue);
            // A null SelectedValue skips both branches, so the text box is neither shown nor
            // cleared.
            if (cboBodyBolting.SelectedValue != null)
            {
                // For value 100, the box's current text is copied into CustomBodyBolting before
                // the box is raised, so earlier custom text is kept. Any other value clears the
                // box, and Clear raises txtBodyBolting_TextChanged, which writes an empty
                // CustomBodyBolting.
                if (Convert.ToInt32(cboBodyBolting.SelectedValue) == 100)
                {
                    ValveConfigStore.Instance().CustomBodyBolting = txtBodyBolting.Text;
                    txtBodyBolting.BringToFront();
                    txtBodyBolting.Focus();
                    // The light orange back color (RGB 255, 215, 150) is the highlight used by
                    // every custom branch in this file.
                    txtBodyBolting.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                    txtBodyBolting.Clear();
            }
            // The tooltip repeats the combo's display text, so a name cut off by the combo width
            // can still be read by hovering.
            ToolTip1.SetToolTip((Control)cboBodyBolting, cboBodyBolting.Text);

            // The form must run as an MDI child of MDIMain. Any other parent type makes this cast
            // throw, and with no parent mdi is null and the SetImageStatus call below throws.
            MDIMain mdi = (MDIMain)this.ParentForm;
            // The icon is refreshed only when the ninth character (index 8) of the shared
            // StatusChar string is not "0". StatusChar needs at least nine characters or Substring
            // throws. ValidateMaterial's "0", "1" or "2" becomes a short for SetImageStatus.
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        #endregion
        #region UserMethods

        /// <summary>
        /// Loads the material attributes of the current valve series into dtMain. The query joins
        /// ModelConfig to Attributes on AttributeID, keeps rows with IsMaterial true and
        /// ValveModelID equal to ValveSeriesID, and sorts them by Sequence.
        /// </summary>
        public void fillDataTable()
        {
            try
            {
                // ValveSeriesID is written into the query text. Series 212, for example, yields
                // "... AND ValveModelID = 212 AND M.IsMaterial=TRUE ORDER BY Sequence ".
                squery = "SELECT A.AttributeID,A.AttributeColName,A.AttributeIDColName,A.AttributeTableName,M.Sequence,M.IsMaterial,M.IsVisible FROM ModelConfig M , Attributes A WHERE M.AttributeID=A.AttributeID" + " AND ValveModelID = " + ValveConfigStore.Instance().ValveSeriesID.ToString() + " AND M.IsMaterial=TRUE ORDER BY Sequence ";

                // The query runs on the input connection string held in the shared variables
                // object, and the returned table replaces dtMain.
                dtMain = clsObjectClass.objclsCommon.FillDataTable(squery, clsObjectClass.objclmelvoLinVeriables.sInputConnString);

            }
            catch (Exception ex)
            {
                // On any failure the error is shown in a message box, and dtMain keeps whatever it
                // held before.
                frmMsgBox.Show("frmMaterial : fillDattable - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        /// <summary>
        /// Shows the end cap custom box when the selected value equals G_Custom, and otherwise
        /// hides it. Its icon refresh sits outside the selection check, so it also runs when
        /// nothing is selected.
        /// </summary>
        private void cboEndCap_TextChanged(object sender, System.EventArgs e)
        {
            if (cboEndCap.SelectedIndex > -1)
            {
                // The match is textual: both SelectedValue and G_Custom are turned into strings
                // first. The box is not cleared here, so earlier text in CustomEndCap is kept.
                if (cboEndCap.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtEndCap.BringToFront();
                    txtEndCap.Focus();
                    txtEndCap.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    // Besides hiding the box, this branch also raises the combo, which the sibling
                    // handlers below do not do.
                    txtEndCap.SendToBack();
                    cboEndCap.BringToFront();


                }
            }

            MDIMain mdi = (MDIMain)this.ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }

        /// <summary>
        /// Same custom-box switch for the ball combo, but here the box is cleared when Custom is
        /// chosen. Clear raises txtBall_TextChanged, which writes the empty text into CustomBall.
        /// The icon refresh runs only when an item is selected.
        /// </summary>
        private void cboBall_TextChanged(object sender, System.EventArgs e)
        {
            if (cboBall.SelectedIndex > -1)
            {
                if (cboBall.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtBall.BringToFront();
                    txtBall.Focus();
                    txtBall.Clear();
                    txtBall.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtBall.SendToBack();
                }
                MDIMain mdi = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }

        /// <summary>
        /// Same switch for the cavity filler. Clearing the box raises txtCavityFiller_TextChanged,
        /// which only updates the change flag.
        /// </summary>
        private void cboCavityFiller_TextChanged(object sender, System.EventArgs e)
        {
            if (cboCavityFiller.SelectedIndex > -1)
            {
                if (cboCavityFiller.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtCavityFiller.BringToFront();
                    txtCavityFiller.Focus();
                    txtCavityFiller.Clear();
                    txtCavityFiller.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCavityFiller.SendToBack();
                }
                MDIMain mdi = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }

        /// <summary>
        /// Same switch for the ball stem. The combo cboBallSteam drives the box txtBallStem, and
        /// clearing that box blanks CustomBallSteam through its TextChanged handler.
        /// </summary>
        private void cboBallSteam_TextChanged(object sender, System.EventArgs e)
        {
            if (cboBallSteam.SelectedIndex > -1)
            {
                if (cboBallSteam.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtBallStem.BringToFront();
                    txtBallStem.Focus();
                    txtBallStem.Clear();
                    txtBallStem.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtBallStem.SendToBack();
                }
                MDIMain mdi = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }

        /// <summary>
        /// Same switch for the body seals. Clearing the box on a Custom pick blanks CustomBodySeals
        /// through txtBodySeals_TextChanged.
        /// </summary>
        private void cboBodySeals_TextChanged(object sender, System.EventArgs e)
        {
            if (cboBodySeals.SelectedIndex > -1)
            {
                if (cboBodySeals.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtBodySeals.BringToFront();
                    txtBodySeals.Focus();
                    txtBodySeals.Clear();
                    txtBodySeals.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtBodySeals.SendToBack();
                }
                MDIMain mdi = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }

        /// <summary>
        /// Same switch for the stem packing, without clearing, so earlier text in
        /// CustomSteamPacking survives a new Custom pick.
        /// </summary>
        private void cboSteamPacking_TextChanged(object sender, System.EventArgs e)
        {
            if (cboSteamPacking.SelectedIndex > -1)
            {
                if (cboSteamPacking.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtStemPacking.BringToFront();
                    txtStemPacking.Focus();
                    txtStemPacking.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtStemPacking.SendToBack();
                }
                MDIMain mdi = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }
        /// <summary>
        /// One pick may raise both this handler and cboBodyBolting_SelectedIndexChanged. That
        /// handler stores the ID and custom text and matches on 100, while this one matches on
        /// G_Custom and only switches the box and refreshes the icon.
        /// </summary>
        private void cboBodyBolting_TextChanged(object sender, System.EventArgs e)
        {
            if (cboBodyBolting.SelectedIndex > -1)
            {
                if (cboBodyBolting.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtBodyBolting.BringToFront();
                    txtBodyBolting.Focus();
                    txtBodyBolting.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtBodyBolting.SendToBack();
                }

                MDIMain mdi = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }

        /// <summary>
        /// Copies the end cap box text into CustomEndCap on every edit and marks the material
        /// values changed, unless saved data is loading.
        /// </summary>
        private void txtEndCap_TextChanged(object sender, System.EventArgs e)
        {
            if (!(clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading))
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else

                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            ValveConfigStore.Instance().CustomEndCap = txtEndCap.Text;
        }

        /// <summary>
        /// Copies the ball box text into CustomBall, so the Clear in cboBall_TextChanged stores an
        /// empty string.
        /// </summary>
        private void txtBall_TextChanged(object sender, System.EventArgs e)
        {
            if (!(clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading))
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else

                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            ValveConfigStore.Instance().CustomBall = txtBall.Text;
        }

        /// <summary>
        /// Only updates the change flag. The cavity filler text is not copied into the store here.
        /// </summary>
        private void txtCavityFiller_TextChanged(object sender, System.EventArgs e)
        {
            if (!(clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading))
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
        }

        /// <summary>
        /// Copies the ball stem box text into CustomBallSteam.
        /// </summary>
        private void txtBallStem_TextChanged(object sender, System.EventArgs e)
        {
            if (!(clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading))
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else

                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            ValveConfigStore.Instance().CustomBallSteam = txtBallStem.Text;
        }

        /// <summary>
        /// Copies the body seals box text into CustomBodySeals.
        /// </summary>
        private void txtBodySeals_TextChanged(object sender, System.EventArgs e)
        {
            if (!(clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading))
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else

                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            ValveConfigStore.Instance().CustomBodySeals = txtBodySeals.Text;
        }

        /// <summary>
        /// Copies the stem packing box text into CustomSteamPacking.
        /// </summary>
        private void txtStemPacking_TextChanged(object sender, System.EventArgs e)
        {
            if (!(clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading))
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else

                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            ValveConfigStore.Instance().CustomSteamPacking = txtStemPacking.Text;
        }
        /// <summary>
        /// Copies the body bolting box text into CustomBodyBolting, which also runs when
        /// cboBodyBolting_SelectedIndexChanged clears the box.
        /// </summary>
        private void txtBodyBolting_TextChanged(object sender, System.EventArgs e)
        {
            if (!(clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading))
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else

                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            ValveConfigStore.Instance().CustomBodyBolting = txtBodyBolting.Text;
        }

        /// <summary>
        /// Prepares the page for the current brand. Each branch raises its own panel, passes its
        /// combos to DisableCombo, empties and lowers its custom boxes, and the change flag is
        /// cleared last.
        /// </summary>
        public void InitializeForm()
        {
            try
            {

                // Any brand other than Elsato gets the Calrivan panel.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato))
                {
                    pnlElsato_Material.BringToFront();
                    pnlCalrivan_Material.SendToBack();
                    // Passing each combo by ref lets DisableCombo act on, or replace, the form's
                    // own field rather than a copy of the reference.
                    clsObjectClass.objclsCommon.DisableCombo(ref cboBodyMaterial);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboEndCap);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboBall);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboBallSteam);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboSegment);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboSeatMaterial);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboSeatRetainer);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboStemPost);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboBearing);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboSteamPacking);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboGasket);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboSpring);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboEndPostFlange);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboORing);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboBodySeals);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboCavityFiller);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboBodyBolting);


                    // Setting Text to "" raises each box's TextChanged handler when the text
                    // actually changes. For the boxes handled in this file, that writes an empty
                    // string into the matching Custom field of the store and can set the change
                    // flag, which is why the flag is reset at the end.
                    txtBodyMaterial.Text = "";
                    txtBodyMaterial.SendToBack();
                    txtSeatMaterial.Text = "";
                    txtSeatMaterial.SendToBack();
                    txtEndCap.Text = "";
                    txtEndCap.SendToBack();
                    txtBall.Text = "";
                    txtBall.SendToBack();
                    txtCavityFiller.Text = "";
                    txtCavityFiller.SendToBack();
                    txtBallStem.Text = "";
                    txtBallStem.SendToBack();
                    txtBodySeals.Text = "";
                    txtBodySeals.SendToBack();
                    txtStemPacking.Text = "";
                    txtStemPacking.SendToBack();
                    txtBodyBolting.Text = "";
                    txtBodyBolting.SendToBack();
                    txtSegmentedBall.Text = "";
                    txtSegmentedBall.SendToBack();
                    txtSeatRetainer.Text = "";
                    txtSeatRetainer.SendToBack();
                    txtStemPost.Text = "";
                    txtStemPost.SendToBack();
                    txtBearing.Text = "";
                    txtBearing.SendToBack();
                    txtGasket.Text = "";
                    txtGasket.SendToBack();
                    txtSpring.Text = "";
                    txtSpring.SendToBack();
                    txtEndPostFlange.Text = "";
                    txtEndPostFlange.SendToBack();
                    txtORing.Text = "";
                    txtORing.SendToBack();
                }


                else
                {
                    // The else serves every brand other than Elsato. Only its own combos and boxes
                    // are reset, and the Elsato panel is just sent back with its controls left as
                    // they are.
                    pnlCalrivan_Material.BringToFront();
                    pnlElsato_Material.SendToBack();

                    clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanBodyMaterial);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanDiscMaterial);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanStemMaterial);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanSeatMaterial);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanBodyseals);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanDiscMaterial);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanStemBushing);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanBodyBolting);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanStemSeals);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanDiscSeals);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanLiner);
                    clsObjectClass.objclsCommon.DisableCombo(ref cboCalrivanSteamPacking);


                    txtCalrivanBodyMaterial.Text = "";
                    txtCalrivanBodyMaterial.SendToBack();
                    txtCalrivanDiscMaterial.Text = "";
                    txtCalrivanDiscMaterial.SendToBack();
                    txtCalrivanStemMaterial.Text = "";
                    txtCalrivanStemMaterial.SendToBack();
                    txtCalrivanSeatMaterial.Text = "";
                    txtCalrivanSeatMaterial.SendToBack();
                    txtCalrivanStemBushing.Text = "";
                    txtCalrivanStemBushing.SendToBack();
                    txtCalrivanBodyBolting.Text = "";
                    txtCalrivanBodyBolting.SendToBack();
                    txtCalrivanDiscSeals.Text = "";
                    txtCalrivanDiscSeals.SendToBack();
                    txtCalrivanStemSeals.Text = "";
                    txtCalrivanStemSeals.SendToBack();
                    txtCalrivanLiner.Text = "";
                    txtCalrivanLiner.SendToBack();
                    txtCalrivanStemPacking.Text = "";
                    txtCalrivanStemPacking.SendToBack();
                }
                // This reset must come after all the Text assignments above, because their
                // TextChanged handlers can set the flag to true. Placed earlier, it would leave a
                // freshly opened page marked as changed.
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            }
            catch (Exception ex)
            {
                // When an exception occurs, control jumps straight here, so the flag reset above
                // is skipped.
                frmMsgBox.Show(ex.Message + "Material:-InitializeForm()", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Returns a status code as a string for the Material icon. "1" means no Custom choice is
        /// active or no valve series is chosen yet. "2" means at least one part is set to Custom
        /// while a series is chosen. For Calrivan, "0" is returned when the global bIsInvalid flag is
        /// set. Any other brand, or an exception, falls through to "1".
        /// </summary>
        public string ValidateMaterial()
        {
            try
            {
                // The Custom checks compare each combo's displayed Text with the literal "Custom",
                // not SelectedValue with G_Custom as the handlers do. Example: for Elsato with
                // cboBall showing "Custom", the result is "2" for ValveSeriesID 212 and "1" for 0.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Elsato))
                {
                    if (cboBodyMaterial.Text == "Custom" || cboEndCap.Text == "Custom" || cboBall.Text == "Custom" || cboSeatMaterial.Text == "Custom" ||
                       cboCavityFiller.Text == "Custom" || cboBallSteam.Text == "Custom" || cboBodySeals.Text == "Custom" || cboSteamPacking.Text == "Custom" ||
                       cboSegment.Text == "Custom" || cboSeatRetainer.Text == "Custom" || cboStemPost.Text == "Custom" || cboBearing.Text == "Custom" ||
                       cboGasket.Text == "Custom" || cboSpring.Text == "Custom" || cboEndPostFlange.Text == "Custom" || cboORing.Text == "Custom" || cboBodyBolting.Text == "Custom")
                    {
                        if (ValveConfigStore.Instance().ValveSeriesID == 0)
                        {
                            return "1";
                        }
                        else
                        {
                            return "2";
                        }
                    }
                    else
                    {
                        return "1";
                    }
                }


                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.Calrivan))
                {
                    // The global invalid flag overrides every combo check, so "0" wins over "2"
                    // for Calrivan.
                    if (clsObjectClass.objclmelvoLinVeriables.bIsInvalid)
                        return "0";
                    // Some parts count only for certain series. Disc seals count only for series
                    // 230 or 248, and stem seals only for 212, 205, 206, 207, 215 or 208. Example:
                    // if only cboCalrivanDiscSeals shows "Custom", series 230 gives "2" while
                    // series 212 gives "1".
                    if (cboCalrivanBodyMaterial.Text == "Custom" || cboCalrivanBodyseals.Text == "Custom" || cboCalrivanStemBushing.Text == "Custom"
                        || cboCalrivanSeatMaterial.Text == "Custom" || cboCalrivanStemMaterial.Text == "Custom"
                        || cboCalrivanDiscMaterial.Text == "Custom" || cboCalrivanSteamPacking.Text == "Custom"
                        || ((ValveConfigStore.Instance().ValveSeriesID == 230 || ValveConfigStore.Instance().ValveSeriesID == 248) && cboCalrivanDiscSeals.Text == "Custom")
                        || ((ValveConfigStore.Instance().ValveSeriesID == 212 || ValveConfigStore.Instance().ValveSeriesID == 205 ||
                            ValveConfigStore.Instance().ValveSeriesID == 206 || ValveConfigStore.Instance().ValveSeriesID == 207 ||
                            ValveConfigStore.Instance().ValveSeriesID == 215 || ValveConfigStore.Instance().ValveSeriesID == 208)
                                && cboCalrivanStemSeals.Text == "Custom")
                        || ((ValveConfigStore.Instance().ValveSeriesID == 212 || ValveConfigStore.Instance().ValveSeriesID == 204 ||
                            ValveConfigStore.Instance().ValveSeriesID == 205 || ValveConfigStore.Instance().ValveSeriesID == 212 ||
                            ValveConfigStore.Instance().ValveSeriesID == 206 || ValveConfigStore.Instance().ValveSeriesID == 207 ||
                            ValveConfigStore.Instance().ValveSeriesID == 215 || ValveConfigStore.Instance().ValveSeriesID == 208)
                                && cboCalrivanBodyseals.Text == "Custom")
                        || cboCalrivanLiner.Text == "Custom" || cboCalrivanBodyBolting.Text == "Custom")
                    {
                        // As in the Elsato branch, a Custom pick with no series chosen (ID 0)
                        // still yields "1".
                        if (ValveConfigStore.Instance().ValveSeriesID == 0)
                        {
                            return "1";
                        }
                        else
                        {
                            return "2";
                        }
                    }
                    else
                    {
                        return "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported in a message box, and control then falls through to
                // the final "1".
                frmMsgBox.Show("frmMaterial : ValidateMaterial - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return "1";
        }

        /// <summary>
        /// Combines stored IDs with ValidateMaterial and only ever returns "1" or "2"; a "0" from
        /// ValidateMaterial ends as "1". Elsato trace: if all four IDs differ from 100,
        /// ValidateMaterial's "2" passes through and anything else gives "1". If BodyMaterialId is
        /// 100, "2" passes through and anything else reaches the final "1". If another of the four
        /// is 100, the result is "1".
        /// </summary>
        public string ValidMaterial()
        {
            try
            {
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato))
                {
                    // The Elsato branch checks four stored IDs against 100. The Calrivan branch below
                    // checks only body material and size.
                    if (ValveConfigStore.Instance().BodyMaterialId != 100 && ValveConfigStore.Instance().SeatMaterialID != 100 &&
                         ValveConfigStore.Instance().ValveSize != 100 && ValveConfigStore.Instance().EndConnID != 100)
                    {
                        if (ValidateMaterial() == "2")
                        {
                            return "2";
                        }
                        else
                        {
                            return "1";
                        }
                    }
                    else
                    {
                        // When BodyMaterialId is 100 but ValidateMaterial is not "2", no return
                        // runs here, and control reaches the last line's "1".
                        if (ValveConfigStore.Instance().BodyMaterialId == 100)
                        {
                            if (ValidateMaterial() == "2")
                                return "2";
                        }
                        else
                        {
                            return "1";
                        }
                    }
                }
                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                {
                    // The Calrivan branch has the same shape but tests only BodyMaterialId and
                    // ValveSize against 100. Example: body 100 with a Custom combo gives "2", and
                    // size 100 with body 103 gives "1".
                    if (ValveConfigStore.Instance().BodyMaterialId != 100 && ValveConfigStore.Instance().ValveSize != 100)
                    {
                        if (ValidateMaterial() == "2")
                        {
                            return "2";
                        }
                        else
                        {
                            return "1";
                        }
                    }
                    else
                    {
                        if (ValveConfigStore.Instance().BodyMaterialId == 100)
                        {
                            if (ValidateMaterial() == "2")
                                return "2";
                        }
                        else
                        {
                            return "1";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmMaterial : ValidMaterial - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            // Brands other than Elsato and Calrivan, and any caught exception, end at this "1".
            return "1";
        }
        /// <summary>
        /// Returns a size status only for series 105 or 106, and 1 for every other series. The
        /// checks run in order: no previous series (PreviousMValveSeriesID 0) gives 1, then
        /// ValveSize above 109 gives 0, then BodyMaterialId 100 gives 2, else 1. Example: series
        /// 105 with a previous series set, size 110 and body 100 returns 0, because the size check
        /// comes first.
        /// </summary>
        public int InvaildValvesize()
        {
            try
            {
                if (ValveConfigStore.Instance().ValveSeriesID == 105 || ValveConfigStore.Instance().ValveSeriesID == 106)
                {
                    if (ValveConfigStore.Instance().PreviousMValveSeriesID == 0)
                    {
                        return 1;
                    }
                    if (ValveConfigStore.Instance().ValveSize > 109)
                    {
                        return 0;
                    }
                    if (ValveConfigStore.Instance().BodyMaterialId == 100)
                    {
                        return 2;
                    }
                    return 1;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmMaterial : InvaildValvesize - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return 1;
        }
        /// <summary>
        /// Returns 0 or 1 from stored IDs and the current combo values, and both brand branches
        /// return 1 when no series is chosen. There is no try/catch, so a conversion error reaches
        /// the caller. Convert.ToInt16 turns a null SelectedValue into 0 and throws on a
        /// non-numeric one.
        /// </summary>
        public int InValidateMaterial()
        {

            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato))
            {
                if (ValveConfigStore.Instance().ValveSeriesID == 0)
                {
                    return 1;
                }
                // This first branch is taken when any of the previous body, seat or end connection
                // IDs is 0, or the previous size ID is 0. Both branches begin with the same test:
                // 0 when the stored body ID equals the body combo's value or the stored seat ID
                // equals the seat combo's value. Here a mismatch returns 1 straight away.
                if (!(ValveConfigStore.Instance().PreviousBodyMaterialID != 0 && ValveConfigStore.Instance().PreviousSeatMaterialID != 0
                    && ValveConfigStore.Instance().PreviousEndConnectionID != 0) || ValveConfigStore.Instance().PreviousValveSizeID == 0)
                {
                    if (ValveConfigStore.Instance().BodyMaterialId == Convert.ToInt16(cboBodyMaterial.SelectedValue) || ValveConfigStore.Instance().SeatMaterialID == Convert.ToInt16(cboSeatMaterial.SelectedValue))
                    {
                        return 0;
                    }
                    else
                        return 1;
                }
                else
                {
                    // With all previous IDs set, a mismatch goes on to the list check below
                    // instead of returning 1. Example: stored body 103, a different combo value
                    // and no seat match still return 0, because 103 is in the list.
                    if (ValveConfigStore.Instance().BodyMaterialId == Convert.ToInt16(cboBodyMaterial.SelectedValue) || ValveConfigStore.Instance().SeatMaterialID == Convert.ToInt16(cboSeatMaterial.SelectedValue))
                    {
                        return 0;
                    }
                    // Returns 0 when the body material ID is one of the listed values or the seat
                    // ID is 100. The list does not contain 101 or 102, so those IDs fall
                    // through to 1.
                    if (!(ValveConfigStore.Instance().BodyMaterialId != 100 && ValveConfigStore.Instance().BodyMaterialId != 103 && ValveConfigStore.Instance().BodyMaterialId != 104
                        && ValveConfigStore.Instance().BodyMaterialId != 105 && ValveConfigStore.Instance().BodyMaterialId != 106 && ValveConfigStore.Instance().BodyMaterialId != 107
                        && ValveConfigStore.Instance().BodyMaterialId != 108 && ValveConfigStore.Instance().BodyMaterialId != 109 && ValveConfigStore.Instance().BodyMaterialId != 110
                        && ValveConfigStore.Instance().BodyMaterialId != 111 && ValveConfigStore.Instance().BodyMaterialId != 112 && ValveConfigStore.Instance().BodyMaterialId != 113
                        && ValveConfigStore.Instance().BodyMaterialId != 114 && ValveConfigStore.Instance().BodyMaterialId != 115 && ValveConfigStore.Instance().BodyMaterialId != 116)
                        || ValveConfigStore.Instance().SeatMaterialID == 100)

                        return 0;
                    else
                        return 1;
                }
            }
            else
            {
                // This else covers every brand other than Elsato, not only Calrivan.
                if (ValveConfigStore.Instance().ValveSeriesID == 0)
                {
                    return 1;
                }
                // For Calrivan, when another form is current, any body ID other than 100 yields 0. On
                // this form, only body ID 100 yields 0, and that is regardless of the NACE value,
                // since the next two checks return the same result.
                if (ValveConfigStore.Instance().CurrentFormName != "frmMaterial" && ValveConfigStore.Instance().BodyMaterialId != 100)
                {
                    return 0;
                }
                if (ValveConfigStore.Instance().BodyMaterialId == 100 && ValveConfigStore.Instance().NaceComplianceID == 101)
                {
                    return 0;
                }
                if (ValveConfigStore.Instance().BodyMaterialId == 100)
                {
                    return 0;
                }
                // Reached only on this form with a body ID other than 100. Example: with
                // CurrentFormName "frmMaterial", body 103 returns 1, while the same body on
                // another form returns 0 at the first check.
                return 1;
            }

        }
        /// <summary>
        /// A Custom value raises and highlights txtBodyMaterial and refreshes the icon, and that
        /// refresh exists only in this branch. Any other value hides and clears the box, and the
        /// clear blanks CustomBmaterial through txtBodyMaterial_TextChanged.
        /// </summary>
        private void cboBodyMaterial_TextChanged(object sender, System.EventArgs e)
        {
            if (cboBodyMaterial.SelectedIndex > -1)
            {
                if (cboBodyMaterial.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtBodyMaterial.BringToFront();
                    txtBodyMaterial.Focus();
                    txtBodyMaterial.BackColor = Color.FromArgb(255, 215, 150);
                    MDIMain mdi = (MDIMain)this.ParentForm;
                    if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                        mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
                }
                else
                {
                    txtBodyMaterial.SendToBack();
                    txtBodyMaterial.Clear();
                }
            }
        }

        /// <summary>
        /// The seat combo also refreshes the icon only on a Custom pick. Any other value just
        /// lowers the box, so earlier text stays in CustomSmaterial.
        /// </summary>
        public void cboSeatMaterial_TextChanged(object sender, System.EventArgs e)
        {
            if (cboSeatMaterial.SelectedIndex > -1)
            {
                if (cboSeatMaterial.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtSeatMaterial.BringToFront();
                    txtSeatMaterial.ReadOnly = true;
                    txtSeatMaterial.Focus();
                    txtSeatMaterial.BackColor = Color.FromArgb(255, 215, 150);
                    MDIMain mdi = (MDIMain)this.ParentForm;
                    if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                        mdi.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
                }
                else
                {
                    txtSeatMaterial.SendToBack();
                }
            }
        }


        /// <summary>
        /// Copies the body material box text into CustomBmaterial, including the empty text set by
        /// Clear or InitializeForm.
        /// </summary>
        private void txtBodyMaterial_TextChanged(object sender, System.EventArgs e)
        {

            if (!(clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading))
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else

                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            ValveConfigStore.Instance().CustomBmaterial = txtBodyMaterial.Text;

        }

        /// <summary>
        /// Copies the seat material box text into CustomSmaterial, following the same
        /// saved-data-loading rule for the change flag.
        /// </summary>
        private void txtSeatMaterial_TextChanged(object sender, System.EventArgs e)
        {
            if (!(clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading))
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
            ValveConfigStore.Instance().CustomSmaterial = txtSeatMaterial.Text;

        }
        #endregion
    }
}
