/*
 * Keeps the shared ValveConfigStore in step with the material choices made on this form, one valve
 * part at a time. Each combo box has a SelectedIndexChanged handler that sets or clears the
 * changed mark, stores the selected ID, and puts a tinted text box on top when the selected value
 * takes the custom branch. A second TextChanged handler on the same combo repeats only the text
 * box step. Each text box has its own TextChanged handler that copies what the user types into the
 * matching Custom property of the store. After a change, most handlers ask the MDIMain parent to
 * redraw the material status icon from ValidateMaterial, but only when the ninth character of
 * StatusChar is not "0".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using melvoLin;
using MelvaRo.Classes;
using System.Data.SqlClient;
namespace MelvaRo.Forms
{
    public partial class frmMaterial : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles a new stem packing selection. The steps run in a fixed order: changed mark,
        /// stored ID, custom box handling, tooltip, then icon refresh. Because of that order, the
        /// store already holds the new ID by the time ValidateMaterial is called.
        /// </summary>
        private void cboCalrivanStemPacking_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // While G_IsSavedDataLoading is true, every event resets IsMaterialValuesChanged to
            // false, so filling the controls from saved data leaves the values marked as
            // unchanged. Any event after loading ends sets the mark to true. The same rule opens
            // every SelectedIndexChanged handler and every text box TextChanged handler below.
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            // SelectedIndex is -1 when nothing is selected. In that case the guard leaves the
            // earlier SteamPackingID in the store rather than writing a converted value.
            if (cboCalrivanSteamPacking.SelectedIndex > -1)
                ValveConfigStore.Instance().SteamPackingID = Convert.ToInt32(cboCalrivanSteamPacking.SelectedValue);

            // Convert.ToInt32 of a null SelectedValue would give 0. The null check therefore skips
            // the custom/normal branch entirely when there is no value, and the text box stays as
            // it was.
            if (cboCalrivanSteamPacking.SelectedValue != null)
            {
                // A value of 100 takes the custom branch. The text box is put above the combo in
                // z-order, given focus, emptied and tinted with RGB 255, 215, 150.
                // CustomSteamPacking is read from the box before Clear runs, so it receives
                // whatever text the box held at that moment.
                if (Convert.ToInt32(cboCalrivanSteamPacking.SelectedValue) == 100)
                {
                    ValveConfigStore.Instance().CustomSteamPacking = txtCalrivanStemPacking.Text;
                    txtCalrivanStemPacking.BringToFront();
                    txtCalrivanStemPacking.Focus();
                    txtCalrivanStemPacking.Clear();
                    txtCalrivanStemPacking.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    // For any other value the text box is emptied and the combo is brought back in
                    // front of it.
                    txtCalrivanStemPacking.Clear();
                    cboCalrivanSteamPacking.BringToFront();
                }
            }

            // The tooltip mirrors the combo's display text, so hovering over the combo shows the
            // full selected text.
            ToolTip1.SetToolTip(cboCalrivanSteamPacking, cboCalrivanSteamPacking.Text);
            // The cast assumes this form is hosted inside MDIMain; any other parent type throws
            // InvalidCastException. With no parent at all, c is null, and that only matters when
            // the flag check below lets the call through.
            MDIMain c = (MDIMain)this.ParentForm;
            // Substring(8, 1) reads the ninth character of StatusChar, so StatusChar must be at
            // least nine characters long or this throws ArgumentOutOfRangeException. For example,
            // with "000000001" the character is "1" and the icon is redrawn, while with
            // "111111110" it is "0" and the refresh is skipped. ValidateMaterial's result is
            // narrowed to Int16 for SetImageStatus.
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        /// <summary>
        /// Runs when the combo's text changes. It only decides which control is on top; it does not
        /// write to the store or touch the changed mark. It compares the selected value, as a
        /// string, with G_Custom rather than with the literal 100 used in the SelectedIndexChanged
        /// handler, so the two handlers pick the same branch only when G_Custom converts to "100".
        /// </summary>
        private void cboCalrivanStemPacking_TextChanged(object sender, EventArgs e)
        {

            if (cboCalrivanSteamPacking.SelectedIndex > -1)
            {
                // ToString is called directly on SelectedValue, so any selected item must carry a
                // non-null value; the SelectedIndex check is the only guard.
                if (cboCalrivanSteamPacking.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtCalrivanStemPacking.BringToFront();
                    txtCalrivanStemPacking.Focus();
                    txtCalrivanStemPacking.Clear();
                    txtCalrivanStemPacking.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    // SendToBack places the text box behind its siblings. That gives the same
                    // stacking between the two controls as bringing the combo forward in the
                    // SelectedIndexChanged handler.
                    txtCalrivanStemPacking.SendToBack();
                }

                // The icon refresh sits inside the SelectedIndex guard, so a text change with no
                // selected item does not redraw the material icon.
                MDIMain c = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }
        /// <summary>
        /// Copies every text change into CustomSteamPacking, so the store holds the typed custom
        /// text without a separate save step. Clear also raises TextChanged when the box had text,
        /// so while this handler is attached to the box, a Clear from a combo handler leaves an
        /// empty string in the store.
        /// </summary>
        private void txtCalrivanStemPacking_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomSteamPacking = txtCalrivanStemPacking.Text;
        }
        /// <summary>
        /// Follows the stem packing handler for disc seals, except that the tooltip is set before
        /// the custom branch rather than after it. The tooltip and icon steps still run when
        /// SelectedValue is null.
        /// </summary>
        private void cboCalrivanDiscSeals_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            // The ID is written only while an item is selected; otherwise DiscSealsID keeps its
            // earlier value.
            if (cboCalrivanDiscSeals.SelectedIndex > -1)
                ValveConfigStore.Instance().DiscSealsID = Convert.ToInt32(cboCalrivanDiscSeals.SelectedValue);

            ToolTip1.SetToolTip(cboCalrivanDiscSeals, cboCalrivanDiscSeals.Text);
            if (cboCalrivanDiscSeals.SelectedValue != null)
            {
                // On 100, CustomDiscSeals is read from the box before the box is cleared, focused
                // and tinted.
                if (Convert.ToInt32(cboCalrivanDiscSeals.SelectedValue) == 100)
                {
                    ValveConfigStore.Instance().CustomDiscSeals = txtCalrivanDiscSeals.Text;
                    txtCalrivanDiscSeals.BringToFront();
                    txtCalrivanDiscSeals.Focus();
                    txtCalrivanDiscSeals.Clear();
                    txtCalrivanDiscSeals.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    // Any other value empties the disc seals text box and lifts the combo above
                    // it.
                    txtCalrivanDiscSeals.Clear();
                    cboCalrivanDiscSeals.BringToFront();
                }
            }
            MDIMain c = (MDIMain)this.ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        /// <summary>
        /// Stores the typed liner material in CustomCalrivanLiner on every text change, after
        /// applying the same loading rule to the changed mark.
        /// </summary>
        private void txtCalrivanLiner_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomCalrivanLiner = txtCalrivanLiner.Text;
        }
        /// <summary>
        /// Keeps CustomDiscSeals equal to the disc seals text box contents, including the empty
        /// string left by a Clear.
        /// </summary>
        private void txtCalrivanDiscSeals_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomDiscSeals = txtCalrivanDiscSeals.Text;
        }
        /// <summary>
        /// Keeps CustomStemSeals equal to the stem seals text box contents after each change.
        /// </summary>
        private void txtCalrivanStemSeals_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomStemSeals = txtCalrivanStemSeals.Text;
        }
        /// <summary>
        /// Unlike the stem packing version, the icon refresh here is outside the SelectedIndex
        /// guard. It therefore also runs when no item is selected.
        /// </summary>
        private void cboCalrivanDiscSeals_TextChanged(object sender, EventArgs e)
        {

            if (cboCalrivanDiscSeals.SelectedIndex > -1)
            {
                if (cboCalrivanDiscSeals.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtCalrivanDiscSeals.BringToFront();
                    txtCalrivanDiscSeals.Focus();
                    txtCalrivanDiscSeals.Clear();
                    txtCalrivanDiscSeals.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanDiscSeals.SendToBack();
                }
            }
            MDIMain c = (MDIMain)this.ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        /// <summary>
        /// Stem seals follow the disc seals TextChanged pattern. No ID is written; only the text
        /// box's z-order, focus, contents and tint change, and the icon refresh runs even with no
        /// selection.
        /// </summary>
        private void cboCalrivanStemSeals_TextChanged(object sender, EventArgs e)
        {

            if (cboCalrivanStemSeals.SelectedIndex > -1)
            {
                if (cboCalrivanStemSeals.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtCalrivanStemSeals.BringToFront();
                    txtCalrivanStemSeals.Focus();
                    txtCalrivanStemSeals.Clear();
                    txtCalrivanStemSeals.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanStemSeals.SendToBack();
                }
            }
            MDIMain c = (MDIMain)this.ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        /// <summary>
        /// Any change of the material code makes the sizing selection form regenerate the Calrivan
        /// order code straight away. This requires objfrmSizingSelection to be set before the combo
        /// can fire.
        /// </summary>
        private void cboCalrivanMaterialCode_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            clsObjectClass.objfrmSizingSelection.GenCalrivanOrderCode();
        }
        /// <summary>
        /// Leave cannot be cancelled. So when checkCalrivanCustomValue returns false for a Calrivan
        /// valve, the handler moves focus back to the first tab page instead. Valves of other
        /// brands leave the tab control without any check.
        /// </summary>
        private void docTabMaterial_Leave_1(object sender, EventArgs e)
        {
            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
            {
                if (!checkCalrivanCustomValue()) {
                    docTabMaterial.TabPages[0].Focus();
                }
            }
        }
        /// <summary>
        /// Has the same body as the handler above, so attaching either one to the combo gives the
        /// same result.
        /// </summary>
        private void cboCalrivanMaterialCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            clsObjectClass.objfrmSizingSelection.GenCalrivanOrderCode();
        }
        /// <summary>
        /// From here on, the handlers also require the combo to be Enabled before storing its ID,
        /// so a disabled combo keeps whatever ID the store already held. They also test
        /// SelectedValue without a null check: Convert.ToInt32 turns null into 0, which falls into
        /// the else branch and clears the text box.
        /// </summary>
        private void cboSegmentedBall_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            if (cboSegment.SelectedIndex > -1 && cboSegment.Enabled)
                ValveConfigStore.Instance().SegmentID = Convert.ToInt32(cboSegment.SelectedValue);
            // Unlike the Calrivan handlers, this custom branch does not clear the box, so text
            // already typed is kept and copied into CustomSegment. The branch runs even when the
            // combo is disabled, because only the ID write checks Enabled.
            if (Convert.ToInt32(cboSegment.SelectedValue) == 100)
            {
                ValveConfigStore.Instance().CustomSegment = txtSegmentedBall.Text;
                txtSegmentedBall.BringToFront();
                txtSegmentedBall.Focus();
                txtSegmentedBall.BackColor = Color.FromArgb(255, 215, 150);
            }
            else
            {
                // Any other value empties the segment text box and brings the combo back to the
                // front.
                txtSegmentedBall.Clear();
                cboSegment.BringToFront();
            }
            ToolTip1.SetToolTip(cboSegment, cboSegment.Text);
            MDIMain c = (MDIMain)this.ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        /// <summary>
        /// Works like the segment handler, but its else branch only empties the text box and leaves
        /// the z-order unchanged.
        /// </summary>
        private void cboSeatRetainer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            if (cboSeatRetainer.SelectedIndex > -1 && cboSeatRetainer.Enabled)
                ValveConfigStore.Instance().SeatRetainerID = Convert.ToInt32(cboSeatRetainer.SelectedValue);

            // On 100, the seat retainer text already in the box is stored and kept.
            if (Convert.ToInt32(cboSeatRetainer.SelectedValue) == 100)
            {
                ValveConfigStore.Instance().CustomSeatRetainer = txtSeatRetainer.Text;
                txtSeatRetainer.BringToFront();
                txtSeatRetainer.Focus();
                txtSeatRetainer.BackColor = Color.FromArgb(255, 215, 150);
            }
            else
                txtSeatRetainer.Clear();

            ToolTip1.SetToolTip(cboSeatRetainer, cboSeatRetainer.Text);
            MDIMain c = (MDIMain)this.ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        /// <summary>
        /// Stem post follows the same pattern, with an extra actuator icon refresh between the
        /// custom branch and the tooltip.
        /// </summary>
        private void cboStemPost_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            if (cboStemPost.SelectedIndex > -1 && cboStemPost.Enabled)
                ValveConfigStore.Instance().StemPostID = Convert.ToInt32(cboStemPost.SelectedValue);

            if (Convert.ToInt32(cboStemPost.SelectedValue) == 100)
            {
                ValveConfigStore.Instance().CustomStemPost = txtStemPost.Text;
                txtStemPost.BringToFront();
                txtStemPost.Focus();
                txtStemPost.BackColor = Color.FromArgb(255, 215, 150);
            }
            else
                txtStemPost.Clear();
            MDIMain c = (MDIMain)this.ParentForm;
            // The actuator refresh happens only when TrimTypeID is 104, CurrentFormName is
            // "frmMaterial" and the brand is Tortador. It is not gated by StatusChar, unlike the
            // material icon refresh further down, and it needs objfrmActuator to be set.
            if (ValveConfigStore.Instance().TrimTypeID == 104 && ValveConfigStore.Instance().CurrentFormName == "frmMaterial")
            {
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Tortador))
                    c.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));
            }

            ToolTip1.SetToolTip(cboStemPost, cboStemPost.Text);
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        /// <summary>
        /// Bearing handler: stores the ID only while the combo is enabled and has a selection,
        /// keeps typed text on 100, and empties the box for any other value.
        /// </summary>
        private void cboBearing_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            if (cboBearing.SelectedIndex > -1 && cboBearing.Enabled)
                ValveConfigStore.Instance().BearingID = Convert.ToInt32(cboBearing.SelectedValue);

            // A null SelectedValue converts to 0, so it clears txtBearing rather than showing it.
            if (Convert.ToInt32(cboBearing.SelectedValue) == 100)
            {
                ValveConfigStore.Instance().CustomBearing = txtBearing.Text;
                txtBearing.BringToFront();
                txtBearing.Focus();
                txtBearing.BackColor = Color.FromArgb(255, 215, 150);
            }
            else
                txtBearing.Clear();

            ToolTip1.SetToolTip(cboBearing, cboBearing.Text);
            MDIMain c = (MDIMain)this.ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        /// <summary>
        /// Gasket handler, in the same order as bearing: changed mark, guarded ID write, custom
        /// box, tooltip, icon.
        /// </summary>
        private void cboGasket_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            if (cboGasket.SelectedIndex > -1 && cboGasket.Enabled)
                ValveConfigStore.Instance().GasketID = Convert.ToInt32(cboGasket.SelectedValue);

            if (Convert.ToInt32(cboGasket.SelectedValue) == 100)
            {
                ValveConfigStore.Instance().CustomGasket = txtGasket.Text;
                txtGasket.BringToFront();
                txtGasket.Focus();
                txtGasket.BackColor = Color.FromArgb(255, 215, 150);
            }
            else
                txtGasket.Clear();
            ToolTip1.SetToolTip(cboGasket, cboGasket.Text);
            MDIMain c = (MDIMain)this.ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        /// <summary>
        /// Spring handler; CustomSpring receives the current box text only when the value is 100.
        /// </summary>
        private void cboSpring_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            if (cboSpring.SelectedIndex > -1 && cboSpring.Enabled)
                ValveConfigStore.Instance().SpringID = Convert.ToInt32(cboSpring.SelectedValue);

            if (Convert.ToInt32(cboSpring.SelectedValue) == 100)
            {
                ValveConfigStore.Instance().CustomSpring = txtSpring.Text;
                txtSpring.BringToFront();
                txtSpring.Focus();
                txtSpring.BackColor = Color.FromArgb(255, 215, 150);
            }
            else
                txtSpring.Clear();

            ToolTip1.SetToolTip(cboSpring, cboSpring.Text);
            MDIMain c = (MDIMain)this.ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        /// <summary>
        /// End post flange handler; a disabled combo still runs the custom branch and the icon
        /// refresh, but does not overwrite EndPostFlangeID.
        /// </summary>
        private void cboEndPostFlange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            if (cboEndPostFlange.SelectedIndex > -1 && cboEndPostFlange.Enabled)
                ValveConfigStore.Instance().EndPostFlangeID = Convert.ToInt32(cboEndPostFlange.SelectedValue);

            if (Convert.ToInt32(cboEndPostFlange.SelectedValue) == 100)
            {
                ValveConfigStore.Instance().CustomEndPostFlange = txtEndPostFlange.Text;
                txtEndPostFlange.BringToFront();
                txtEndPostFlange.Focus();
                txtEndPostFlange.BackColor = Color.FromArgb(255, 215, 150);
            }
            else
                txtEndPostFlange.Clear();

            ToolTip1.SetToolTip(cboEndPostFlange, cboEndPostFlange.Text);
            MDIMain c = (MDIMain)this.ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }
        /// <summary>
        /// O-ring handler; its ID is stored in OringID and its typed text in CustomOring.
        /// </summary>
        private void cboORing_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            if (cboORing.SelectedIndex > -1 && cboORing.Enabled)
                ValveConfigStore.Instance().OringID = Convert.ToInt32(cboORing.SelectedValue);
            if (Convert.ToInt32(cboORing.SelectedValue) == 100)
            {
                ValveConfigStore.Instance().CustomOring = txtORing.Text;
                txtORing.BringToFront();
                txtORing.Focus();
                txtORing.BackColor = Color.FromArgb(255, 215, 150);
            }

            else
                txtORing.Clear();
            ToolTip1.SetToolTip(cboORing, cboORing.Text);
            MDIMain c = (MDIMain)this.ParentForm;
            if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
        }

        /// <summary>
        /// The TextChanged handlers for the later combos mirror the Calrivan ones. They leave the
        /// changed mark and the store alone, lift and clear the text box when the selected value
        /// equals G_Custom, and refresh the icon only inside the SelectedIndex guard. Unlike the
        /// segment SelectedIndexChanged handler, this one clears the box when the custom value is
        /// selected.
        /// </summary>
        private void cboSegmentedBall_TextChanged(object sender, EventArgs e)
        {
            if (cboSegment.SelectedIndex > -1)
            {
                if (cboSegment.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtSegmentedBall.BringToFront();
                    txtSegmentedBall.Focus();
                    txtSegmentedBall.Clear();
                    txtSegmentedBall.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    // For any non-custom value, the segment text box is sent behind the combo.
                    txtSegmentedBall.SendToBack();
                }

                MDIMain c = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }
        /// <summary>
        /// Seat retainer text handler. It follows the segment handler and puts the text box
        /// forward, emptied and tinted, on the custom value.
        /// </summary>
        private void cboSeatRetainer_TextChanged(object sender, EventArgs e)
        {

            if (cboSeatRetainer.SelectedIndex > -1)
            {
                if (cboSeatRetainer.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtSeatRetainer.BringToFront();
                    txtSeatRetainer.Focus();
                    txtSeatRetainer.Clear();
                    txtSeatRetainer.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtSeatRetainer.SendToBack();
                }
                MDIMain c = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }
        /// <summary>
        /// Stem post text handler. It does not repeat the actuator icon refresh done in
        /// cboStemPost_SelectedIndexChanged.
        /// </summary>
        private void cboStemPost_TextChanged(object sender, EventArgs e)
        {

            if (cboStemPost.SelectedIndex > -1)
            {
                if (cboStemPost.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtStemPost.BringToFront();
                    txtStemPost.Focus();
                    txtStemPost.Clear();
                    txtStemPost.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtStemPost.SendToBack();
                }

                MDIMain c = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }
        /// <summary>
        /// Bearing text handler. SelectedValue must be non-null whenever an item is selected,
        /// because ToString is called on it directly.
        /// </summary>
        private void cboBearing_TextChanged(object sender, EventArgs e)
        {

            if (cboBearing.SelectedIndex > -1)
            {
                if (cboBearing.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtBearing.BringToFront();
                    txtBearing.Focus();
                    txtBearing.Clear();
                    txtBearing.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtBearing.SendToBack();
                }
                MDIMain c = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }
        /// <summary>
        /// Gasket text handler. It only changes which control is on top and redraws the icon.
        /// </summary>
        private void cboGasket_TextChanged(object sender, EventArgs e)
        {

            if (cboGasket.SelectedIndex > -1)
            {
                if (cboGasket.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtGasket.BringToFront();
                    txtGasket.Focus();
                    txtGasket.Clear();
                    txtGasket.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtGasket.SendToBack();
                }
                MDIMain c = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }
        /// <summary>
        /// Spring text handler. The icon redraw is skipped when nothing is selected.
        /// </summary>
        private void cboSpring_TextChanged(object sender, EventArgs e)
        {

            if (cboSpring.SelectedIndex > -1)
            {
                if (cboSpring.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtSpring.BringToFront();
                    txtSpring.Focus();
                    txtSpring.Clear();
                    txtSpring.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtSpring.SendToBack();
                }
                MDIMain c = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }
        /// <summary>
        /// End post flange text handler. It runs the same z-order swap as the others.
        /// </summary>
        private void cboEndPostFlange_TextChanged(object sender, EventArgs e)
        {

            if (cboEndPostFlange.SelectedIndex > -1)
            {
                if (cboEndPostFlange.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtEndPostFlange.BringToFront();
                    txtEndPostFlange.Focus();
                    txtEndPostFlange.Clear();
                    txtEndPostFlange.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtEndPostFlange.SendToBack();
                }
                MDIMain c = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }
        /// <summary>
        /// O-ring text handler. It compares the value as text with G_Custom.
        /// </summary>
        private void cboORing_TextChanged(object sender, EventArgs e)
        {
            if (cboORing.SelectedIndex > -1)
            {
                if (cboORing.SelectedValue.ToString() == Convert.ToString(clsObjectClass.objclmelvoLinVeriables.G_Custom))
                {
                    txtORing.BringToFront();
                    txtORing.Focus();
                    txtORing.Clear();
                    txtORing.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtORing.SendToBack();
                }
                MDIMain c = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(8, 1) != "0")
                    c.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(ValidateMaterial()));
            }
        }
        /// <summary>
        /// Writes the typed segment text to CustomSegment. Together with the combo handler, the
        /// store receives the custom text both when it is typed and when the custom value is
        /// chosen.
        /// </summary>
        private void txtSegmentedBall_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomSegment = txtSegmentedBall.Text;
        }
        /// <summary>
        /// Keeps CustomSeatRetainer equal to the seat retainer box contents after every change.
        /// </summary>
        private void txtSeatRetainer_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomSeatRetainer = txtSeatRetainer.Text;
        }
        /// <summary>
        /// Keeps CustomStemPost equal to the stem post box contents after every change.
        /// </summary>
        private void txtStemPost_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomStemPost = txtStemPost.Text;
        }
        /// <summary>
        /// Keeps CustomBearing equal to the bearing box contents after every change.
        /// </summary>
        private void txtBearing_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomBearing = txtBearing.Text;
        }
        /// <summary>
        /// Keeps CustomGasket equal to the gasket box contents after every change.
        /// </summary>
        private void txtGasket_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomGasket = txtGasket.Text;
        }
        /// <summary>
        /// Keeps CustomSpring equal to the spring box contents after every change.
        /// </summary>
        private void txtSpring_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomSpring = txtSpring.Text;
        }
        /// <summary>
        /// Keeps CustomEndPostFlange equal to the end post flange box contents after every change.
        /// </summary>
        private void txtEndPostFlange_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomEndPostFlange = txtEndPostFlange.Text;
        }
        /// <summary>
        /// Keeps CustomOring equal to the O-ring box contents after every change.
        /// </summary>
        private void txtORing_TextChanged(object sender, EventArgs e)
        {
            if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
            {
                ValveConfigStore.Instance().IsMaterialValuesChanged = true;
            }
            else
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;

            ValveConfigStore.Instance().CustomOring = txtORing.Text;
        }
        /// <summary>
        /// The components container is disposed only when disposing is true, meaning an explicit
        /// Dispose call rather than finalization. base.Dispose then releases the form's controls
        /// and window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
