/*
 * Decides whether the valve sizing form is ready, checks the pipe entries, marks results as
 * needing recalculation, colours warning cells in the sizing grid, and loads stored user
 * preferences into the form. ValidSizingSelection turns the brand held in the shared
 * ValveConfigStore singleton, the Calculate button's text, the warning button's enabled state and
 * a set of combo values into a code of 0, 1 or 2. ReCalculate(true) sets the button text to
 * "ReCalc", clears IsCalculate and disables btnWarning, so ValidSizingSelection returns 0 while
 * that text stays. grdSizing_FetchCellStyle enables btnWarning again whenever it colours a cell
 * red. Its row 6 check reads the limit that row 5 of the same column stored in dVelocityLimit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;


namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        /// <summary>
        /// Returns 0 in any of these cases: the form is loading, the brand is neither Fisher nor
        /// Calrivan, the readiness checks fail, or an exception is caught. Returns 2 when the
        /// checks pass but a listed combo holds one of the marker values 137, 100 or 41. Returns 1
        /// otherwise. The Fisher and Calrivan branches differ only in which combos they read and in
        /// how they treat a null pipe combo.
        /// </summary>
        public int ValidSizingSelection()
        {
            // Starts at 0, and the loading, unknown-brand and exception paths leave it there.
            int functionReturnValue = 0;
            try
            {
                if (!bFormLoading)
                {
                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.e_Fisher))
                    {
                        // isInvalid stays true unless the inner block clears it, so a failed
                        // ValidSizing call or any failed condition below gives result 0.
                        bool isInvalid = true;
                        // When chkNoServiceConditions is checked, the || skips the ValidSizing
                        // call, so its side effects on btnCalculate do not happen.
                        if (chkNoServiceConditions.Checked || ValidSizing(btnCalculate))
                        {
                            // These conditions all must hold: the button does not read "ReCalc",
                            // btnWarning is disabled (the grid styling has flagged no red cell),
                            // the series value is not "0" (null passes), and the Cv label does not
                            // read "Estimated" unless no service conditions are used.
                            if (btnCalculate.Text != "ReCalc" && !btnWarning.Enabled
                                && (cboValveSeries.SelectedValue == null || cboValveSeries.SelectedValue.ToString() != "0")
                                && (lblUnCorrectedCv.Text != "Estimated" || chkNoServiceConditions.Checked)
                                && (!chkNoServiceConditions.Checked || cboValveSeries.SelectedValue == null || cboValveSeries.SelectedValue.ToString() != "0"))
                            {
                                // With no service conditions checked this gives false whatever
                                // IsCalculate holds. Otherwise it is valid only when IsCalculate
                                // is true. Example: unchecked box and IsCalculate false give
                                // isInvalid true, so the result is 0.
                                isInvalid = !chkNoServiceConditions.Checked && !melvoLin.ValveConfigStore.Instance().IsCalculate;
                            }
                        }
                        if (isInvalid)
                        {
                            functionReturnValue = 0;
                        }
                        else
                        {
                            // Every null combo maps to "0" here, which matches none of 137, 100 or
                            // 41, so an unselected combo in the Fisher branch never forces result
                            // 2. The fluid combo is compared with 41, not 100. Example: an inlet
                            // schedule value of "100" alone gives result 2.
                            if ((cboPipeInSize.SelectedValue == null ? "0" : cboPipeInSize.SelectedValue.ToString()) == "137"
                                || (cboPipeOutSize.SelectedValue == null ? "0" : cboPipeOutSize.SelectedValue.ToString()) == "137"
                                || (cboPipeInSch.SelectedValue == null ? "0" : cboPipeInSch.SelectedValue.ToString()) == "100"
                                || (cboPipeOutSch.SelectedValue == null ? "0" : cboPipeOutSch.SelectedValue.ToString()) == "100"
                                || (cboBodyMaterial.SelectedValue == null ? "0" : cboBodyMaterial.SelectedValue.ToString()) == "100"
                                || (cboFlangeFinish.SelectedValue == null ? "0" : cboFlangeFinish.SelectedValue.ToString()) == "100"
                                || (cboSeatMaterial.SelectedValue == null ? "0" : cboSeatMaterial.SelectedValue.ToString()) == "100"
                                || (cboTrimType.SelectedValue == null ? "0" : cboTrimType.SelectedValue.ToString()) == "100"
                                || (cboEndConnection.SelectedValue == null ? "0" : cboEndConnection.SelectedValue.ToString()) == "100"
                                || (cboRatedCv.SelectedValue == null ? "0" : cboRatedCv.SelectedValue.ToString()) == "100"
                                || (cboFlowCharacteristics.SelectedValue == null ? "0" : cboFlowCharacteristics.SelectedValue.ToString()) == "100"
                                || (cboFluidName.SelectedValue == null ? "0" : cboFluidName.SelectedValue.ToString()) == "41")
                            {   // Default subcase values for calculations
                                functionReturnValue = 2;
                            }
                            else
                                functionReturnValue = 1;
                        }
                    }
                    else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.e_Calrivan))
                    {
                        // Calrivan follows the same steps as Fisher but reads
                        // cboCalrivanValveSeries and the Calrivan-specific material, rating,
                        // leakage, painting and flange combos.
                        bool isInvalid = true;
                        if (chkNoServiceConditions.Checked || ValidSizing(btnCalculate))
                        {
                            // Same four conditions as the Fisher branch, with the Calrivan series
                            // combo in place of cboValveSeries.
                            if (btnCalculate.Text != "ReCalc" && !btnWarning.Enabled
                                && (cboCalrivanValveSeries.SelectedValue == null || cboCalrivanValveSeries.SelectedValue.ToString() != "0")
                                && (lblUnCorrectedCv.Text != "Estimated" || chkNoServiceConditions.Checked)
                                && (!chkNoServiceConditions.Checked || cboCalrivanValveSeries.SelectedValue == null || cboCalrivanValveSeries.SelectedValue.ToString() != "0"))
                            {
                                // Same rule as Fisher: checked no-service box gives valid,
                                // otherwise IsCalculate must be true.
                                isInvalid = !chkNoServiceConditions.Checked && !melvoLin.ValveConfigStore.Instance().IsCalculate;
                            }
                        }
                        if (isInvalid)
                        {
                            functionReturnValue = 0;
                        }
                        else
                        {
                            // In the Calrivan branch a null pipe size counts as the default 137,
                            // and a null schedule as the default 100, so an unselected pipe gives
                            // result 2. The Fisher branch maps null to "0" and does not.
                            if ((cboPipeInSize.SelectedValue == null ? "137" : cboPipeInSize.SelectedValue.ToString()) == "137"
                                || (cboPipeOutSize.SelectedValue == null ? "137" : cboPipeOutSize.SelectedValue.ToString()) == "137"
                                || (cboPipeInSch.SelectedValue == null ? "100" : cboPipeInSch.SelectedValue.ToString()) == "100"
                                || (cboPipeOutSch.SelectedValue == null ? "100" : cboPipeOutSch.SelectedValue.ToString()) == "100"
                                || (cboCalrivanBodyMaterial.SelectedValue == null ? "0" : cboCalrivanBodyMaterial.SelectedValue.ToString()) == "100"
                                || (cboCalrivanRating.SelectedValue == null ? "0" : cboCalrivanRating.SelectedValue.ToString()) == "100"
                                || (cboCalrivanRatedCV.SelectedValue == null ? "0" : cboCalrivanRatedCV.SelectedValue.ToString()) == "100"
                                || (cboCalrivanLeakageClass.SelectedValue == null ? "0" : cboCalrivanLeakageClass.SelectedValue.ToString()) == "100"
                                || (cboCalrivanPainting.SelectedValue == null ? "0" : cboCalrivanPainting.SelectedValue.ToString()) == "100"
                                || (cboCalrivanFlangeFinish.SelectedValue == null ? "0" : cboCalrivanFlangeFinish.SelectedValue.ToString()) == "100"
                                || (cboFluidName.SelectedValue == null ? "0" : cboFluidName.SelectedValue.ToString()) == "41")
                            {    // Default subcase values for calculations
                                functionReturnValue = 2;
                            }
                            else
                                functionReturnValue = 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported in a message box and not rethrown. The method then
                // returns the value functionReturnValue held when the exception occurred.
                frmMsgBox.Show(ex.Message + "SaveServiceAttributes(ref TextBox,sColName)", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Returns true only when no pipe field is reported missing and no O.D/wall conflict was
        /// found. It writes the list of missing items into the form field warning and any conflict
        /// into OdWallWarning, and colours an empty custom inlet size box red.
        /// </summary>
        public bool ValidPipeSizing()
        {
            // Counts the pipe sections visited so far. Any count above zero makes the next
            // section's first name start with a comma. The count rises after each section whether
            // or not that section added a name.
            int temp = 0;
            // Within a section it records that the size or schedule name was just added, so a
            // missing O.D or wall is appended only as a short suffix. At the end it holds the
            // result.
            bool IsEmpty = false;
            // Reset to the bare prefix each call. The final test compares against exactly this
            // text to decide that nothing was missing.
            warning = "Enter ";
            OdWallWarning = string.Empty;
            // Detailed checks are skipped only when both pipe sizes are standard entries (nonzero
            // and not OtherValveSize), both schedules are non-null, and neither schedule is 100.
            // Convert.ToInt16 turns a null value into 0, so an unselected size counts as 0, and an
            // unselected outlet schedule does not count as 100 in the trailing test.
            if (!(Convert.ToInt16(cboPipeInSize.SelectedValue) != melvoLin.clmelvoLinVeriables.OtherValveSize && Convert.ToInt16(cboPipeInSize.SelectedValue) != 0 && Convert.ToInt16(cboPipeOutSize.SelectedValue) != melvoLin.clmelvoLinVeriables.OtherValveSize && Convert.ToInt16(cboPipeOutSize.SelectedValue) != 0
                && cboPipeInSch.SelectedValue != null && cboPipeOutSch.SelectedValue != null && Convert.ToInt16(cboPipeInSch.SelectedValue) != 100) || Convert.ToInt16(cboPipeOutSch.SelectedValue) == 100)
            {
                // A zero size on either side ends the check at once. The whole warning text is
                // replaced by this message and false is returned, with OdWallWarning left empty.
                if (Convert.ToInt16(cboPipeInSize.SelectedValue) == 0 || Convert.ToInt16(cboPipeOutSize.SelectedValue) == 0)
                {
                    warning = "Please Select Pipe Size";
                    return IsEmpty = false;
                }
                // Sizes at or above OtherValveSize need a typed O.D. Only exactly OtherValveSize
                // also needs the size text, so a larger value skips the size-text check.
                if (Convert.ToInt16(cboPipeInSize.SelectedValue) >= melvoLin.clmelvoLinVeriables.OtherValveSize)
                {
                    if (Convert.ToInt16(cboPipeInSize.SelectedValue) == melvoLin.clmelvoLinVeriables.OtherValveSize)
                    {
                        // Size text equal to G_sOtherDesc counts the same as an empty box. Either
                        // case adds the name and turns the box red. This method never resets that
                        // colour.
                        if (txtPipeInSize.Text == melvoLin.clmelvoLinVeriables.G_sOtherDesc || string.IsNullOrEmpty(txtPipeInSize.Text))
                        {
                            IsEmpty = true;
                            warning += "PipeIn Size";
                            txtPipeInSize.BackColor = Color.Red;
                        }
                        // After a missing size the O.D is appended as ",O.D". Example: both
                        // missing gives "Enter PipeIn Size,O.D". An O.D alone missing gives "Enter
                        // PipeIn O.D".
                        if (string.IsNullOrEmpty(txtPipeInOD.Text))
                        {
                            if (!IsEmpty)
                                warning += "PipeIn O.D";
                            else
                                warning += ",O.D";
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(txtPipeInWall.Text))
                            {
                                if (Convert.ToDouble(txtPipeInOD.Text) < Convert.ToDouble(txtPipeInWall.Text))
                                {
                                    // Any section can set this same message. A non-empty value
                                    // alone makes the final result false, even if every field is
                                    // filled.
                                    OdWallWarning = "O.D Must be Greater than WallThickNess";
                                }
                            }
                        }

                        // The count rises and IsEmpty is reset, so the outlet section starts with
                        // comma-prefixed names and no suffix state.
                        temp = temp + 1;
                        IsEmpty = false;
                    }
                    else
                    {
                        // Above OtherValveSize only the O.D is required; the size text is not
                        // checked.
                        if (string.IsNullOrEmpty(txtPipeInOD.Text))
                        {
                            if (!IsEmpty)
                                warning += "PipeIn O.D";
                            else
                                warning += ",O.D";
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(txtPipeInWall.Text))
                            {
                                if (Convert.ToDouble(txtPipeInOD.Text) < Convert.ToDouble(txtPipeInWall.Text))
                                {
                                    OdWallWarning = "O.D Must be Greater than WallThickNess";
                                }
                            }
                        }
                        temp = temp + 1;
                        IsEmpty = false;
                    }

                }
                // The outlet size checks mirror the inlet ones, but each first name takes a
                // leading comma when temp is above zero.
                if (Convert.ToInt16(cboPipeOutSize.SelectedValue) >= melvoLin.clmelvoLinVeriables.OtherValveSize)
                {
                    if (Convert.ToInt16(cboPipeOutSize.SelectedValue) == melvoLin.clmelvoLinVeriables.OtherValveSize)
                    {
                        if (txtPipeOutSize.Text == melvoLin.clmelvoLinVeriables.G_sOtherDesc || string.IsNullOrEmpty(txtPipeOutSize.Text))
                        {
                            // Example: inlet size and O.D missing, then outlet size missing, gives
                            // "Enter PipeIn Size,O.D,PipeOut Size".
                            if (temp == 0)
                                warning += "PipeOut Size";
                            else
                                warning += ",PipeOut Size";
                            // Marks the outlet size as reported, so a missing outlet O.D becomes
                            // the short ",O.D".
                            IsEmpty = true;
                        }
                        // Uses the same short-or-full naming as the inlet O.D, with the added
                        // comma when earlier sections exist.
                        if (string.IsNullOrEmpty(txtPipeOutOD.Text))
                        {
                            if (!IsEmpty)
                            {
                                if (temp == 0)
                                    warning += "PipeOut O.D";
                                else
                                    warning += ",PipeOut O.D";
                            }
                            else
                                warning += ",O.D";
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(txtPipeOutWall.Text))
                            {
                                if (Convert.ToDouble(txtPipeOutOD.Text) < Convert.ToDouble(txtPipeOutWall.Text))
                                {
                                    OdWallWarning = "O.D Must be Greater than WallThickNess";
                                }
                            }
                        }
                        // The count is raised so the schedule sections that follow prefix their
                        // names with a comma.
                        temp = temp + 1;
                        IsEmpty = false;
                    }
                    else
                    {
                        // For outlet sizes above OtherValveSize only the O.D is required.
                        if (string.IsNullOrEmpty(txtPipeOutOD.Text))
                        {
                            if (!IsEmpty)
                            {
                                if (temp == 0)
                                    warning += "PipeOut O.D";
                                else
                                    warning += ",PipeOut O.D";
                            }
                            else
                                warning += ",O.D";
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(txtPipeOutWall.Text))
                            {
                                if (Convert.ToDouble(txtPipeOutOD.Text) < Convert.ToDouble(txtPipeOutWall.Text))
                                {
                                    OdWallWarning = "O.D Must be Greater than WallThickNess";
                                }
                            }
                        }
                        temp = temp + 1;
                        IsEmpty = false;
                    }

                }
                // A null or 100 inlet schedule needs typed schedule text and a wall thickness. The
                // O.D/wall comparison is made here too, so a conflict can be reported from this
                // section.
                if (cboPipeInSch.SelectedValue == null || Convert.ToInt16(cboPipeInSch.SelectedValue) == 100)
                {
                    if (string.IsNullOrEmpty(txtPipeInSch.Text))
                    {
                        if (temp == 0)
                            warning += "PipeIn Schedule";
                        else
                            warning += ",PipeIn Schedule";
                        IsEmpty = true;
                    }
                    // After a missing schedule the wall is appended as ",WallThickNess". Otherwise
                    // its full name is used.
                    if (string.IsNullOrEmpty(txtPipeInWall.Text))
                    {
                        if (!IsEmpty)
                        {
                            if (temp == 0)
                                warning += "PipeIn WallThickNess";
                            else
                                warning += ",PipeIn WallThickNess";
                        }
                        else
                            warning += ",WallThickNess";
                    }
                    else
                    {
                        // The wall text is non-empty here, so the comparison needs only the O.D
                        // present.
                        if (!string.IsNullOrEmpty(txtPipeInOD.Text))
                        {
                            if (Convert.ToDouble(txtPipeInOD.Text) < Convert.ToDouble(txtPipeInWall.Text))
                            {
                                OdWallWarning = "O.D Must be Greater than WallThickNess";
                            }
                        }
                    }
                    // Raised so the outlet schedule's first name gets a comma.
                    temp = temp + 1;
                    IsEmpty = false;
                }
                // The outlet schedule check mirrors the inlet one. temp is not raised afterwards
                // because nothing follows it.
                if (cboPipeOutSch.SelectedValue == null || (Convert.ToInt16(cboPipeOutSch.SelectedValue) == 100))
                {
                    if (string.IsNullOrEmpty(txtpipeOutSch.Text))
                    {
                        if (temp == 0)
                            warning += "PipeOut Schedule";
                        else
                            warning += ",PipeOut Schedule";
                        IsEmpty = true;
                    }
                    if (string.IsNullOrEmpty(txtPipeOutWall.Text))
                    {
                        if (!IsEmpty)
                        {
                            if (temp == 0)
                                warning += "PipeOut WallThickNess";
                            else
                                warning += ",PipeOut WallThickNess";
                        }
                        else
                            warning += ",WallThickNess";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(txtPipeOutOD.Text))
                        {
                            if (Convert.ToDouble(txtPipeOutOD.Text) < Convert.ToDouble(txtPipeOutWall.Text))
                            {
                                OdWallWarning = "O.D Must be Greater than WallThickNess";
                            }
                        }
                    }
                }
            }
            // When the detailed checks were skipped, both fields keep their reset values, so the
            // result is true. Example: standard sizes and schedules give true with warning still
            // "Enter ".
            if (warning == "Enter " && OdWallWarning == string.Empty)
                IsEmpty = true;
            else
                IsEmpty = false;
            return IsEmpty;
        }

        /// <summary>
        /// true marks results as stale: the button turns red and reads "ReCalc", IsCalculate is
        /// cleared, btnWarning is disabled, and the actuator status may be refreshed. false
        /// restores the normal Calculate look. Both paths clear InfiniteCv and hide lblvisible.
        /// </summary>
        public void ReCalculate(bool ReCalculate)
        {
            try
            {
                if (ReCalculate)
                {
                    // ValidSizingSelection tests for this exact text, so while it shows, that
                    // method returns 0.
                    btnCalculate.Text = "ReCalc";
                    btnCalculate.VisualStyle = C1.Win.C1Input.VisualStyle.System;
                    btnCalculate.UseVisualStyleBackColor = false;
                    btnCalculate.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
                    btnCalculate.UseVisualStyleBackColor = false;
                    btnCalculate.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);

                    // ValidSizingSelection reads this flag when service conditions are in use.
                    melvoLin.ValveConfigStore.Instance().IsCalculate = false;
                    btnWarning.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
                    btnWarning.UseVisualStyleBackColor = true;
                    btnWarning.BackColor = Color.FromArgb(255, 0, 0);
                    // The grid styling enables this button again when it flags a red cell.
                    // ValidSizingSelection needs it disabled to report a valid selection.
                    btnWarning.Enabled = false;
                    btnWarning.Text = "Warrning";

                    if (!(Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 209 && Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 218 && Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 223 && Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 224 && Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 225 && Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 226 && Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 231 && Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 229 && melvoLin.ValveConfigStore.Instance().ValveSeriesID != 232 && melvoLin.ValveConfigStore.Instance().ValveSeriesID != 233 && melvoLin.ValveConfigStore.Instance().ValveSeriesID != 234) || melvoLin.ValveConfigStore.Instance().TrimTypeID == (int)melvoLin.clmelvoLinVeriables.TrimType.Diaphragm)
                        if (!(isFromTemperaturePressure))
                        {
                            // The parent must be an MDIMain. Any other parent makes the cast
                            // throw, and with no parent the call below throws. The catch below
                            // reports either one.
                            var Frm = (MDIMain)ParentForm;
                            // The actuator form's InValidateActuator result becomes the Int16
                            // status passed for the actuator image.
                            Frm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(MelvaRo.Classes.clsObjectClass.objfrmActuator.InValidateActuator()));
                        }

                }
                else
                {
                    // Puts back the Office2007Blue style and the light blue back colour that the
                    // warning button also uses below.
                    btnCalculate.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
                    btnCalculate.UseVisualStyleBackColor = true;
                    btnCalculate.Text = "Calculate";
                    btnCalculate.BackColor = Color.FromArgb(224, 235, 252);

                    btnWarning.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
                    btnWarning.UseVisualStyleBackColor = true;
                    btnWarning.BackColor = Color.FromArgb(224, 235, 252);

                }
                // All five InfiniteCv flags read by the grid loop (indexes 0 to 4) are reset.
                Array.Clear(InfiniteCv, 0, 5);
                // lblvisible is hidden whether or not a recalculation was requested.
                lblvisible.Visible = false;
            }
            catch (Exception ex)
            {
                // Errors are shown with the form and method name in front and are not rethrown.
                frmMsgBox.Show("FrmSizingSelection : ReCalculate - " + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }

        }

        /// <summary>
        /// The velocity limit each column's row 5 cell last applied, for its row 6 cell.
        /// </summary>
        private double[] dVelocityLimit = new double[5];

        /// <summary>
        /// Colours cells in rows 0, 2, 3, 5, 6 and 7 of columns 0 to 4 of grdSizing, indexed as
        /// [row, col]. A flagged cell gets a red background and white text, and btnWarning is
        /// enabled. Any exception, such as a null or non-numeric cell, is swallowed, and the cell
        /// keeps whatever style was already set.
        /// </summary>
        private void grdSizing_FetchCellStyle(object sender, FetchCellStyleEventArgs e)
        {
            try
            {
                // The loop runs i from 0 to 4, and each pass acts only when e.Col equals i.
                // Columns above 4 are therefore never styled.
                byte i = 0;
                while ((i <= 4))
                {
                    double SizingValue = 0;

                    // Row 0 with a selected series (index neither 0 nor -1) while the grid is not
                    // being filled compares the cell with GetRatedCv. Example: cell 120 against a
                    // rated value of 100 is flagged.
                    if (e.Row == 0)
                    {
                        double dbl = 0;
                        // IsGridFill being true sends row 0 to the else branch even when a series
                        // is selected.
                        if (cboValveSeries.SelectedIndex != 0 && cboValveSeries.SelectedIndex != -1 && IsGridFill == false)
                        {
                            if (e.Col == i)
                            {
                                if (grdSizing[0, i] != null && grdSizing[0, i].ToString() != string.Empty)
                                {
                                    // GetRatedCv's result must convert to a number. Otherwise
                                    // Convert throws and the catch leaves the cell unstyled.
                                    SizingValue = Convert.ToDouble(GetRatedCv());
                                    if (double.TryParse(grdSizing[0, i].ToString(), out dbl))
                                        if (Convert.ToDouble(grdSizing[0, i].ToString()) > (SizingValue))
                                        {
                                            e.CellStyle.BackColor = Color.Red;
                                            e.CellStyle.ForeColor = Color.White;
                                            btnWarning.Enabled = true;
                                        }
                                }
                            }
                        }
                        else
                        {
                            // An empty row 0 cell whose InfiniteCv flag is set is flagged, and its
                            // 1-based column number is added to the sewage message. Example:
                            // columns 0 and 2 give "…Service Condition 1,3". A null cell here
                            // throws and ends the whole loop through the catch.
                            if (e.Col == i && grdSizing[0, i].ToString() == "" && InfiniteCv[i])
                            {
                                e.CellStyle.BackColor = Color.Red;
                                e.CellStyle.ForeColor = Color.White;
                                btnWarning.Enabled = true;
                                if (lblSevegeMessage.Text == "")
                                    lblSevegeMessage.Text = "Insufficient Sewage Capacity.\nUnable to Calculate Piping Geometry Factor (Fp) For Service Condition " + (i + 1);
                                else
                                    lblSevegeMessage.Text += "," + (i + 1);
                                lblSevegeMessage.Visible = true;
                            }
                            else if (e.Col == i)
                            {
                                // Without a selected series, row 0 is flagged when the row 2
                                // opening of the same column is exactly 100.
                                if (grdSizing[2, i] != null && grdSizing[2, i].ToString() != string.Empty)
                                {
                                    double dblValue = 0;
                                    if (double.TryParse(grdSizing[2, i].ToString(), out dblValue))
                                        if (Convert.ToDouble(grdSizing[2, i].ToString()) == 100)
                                        {
                                            e.CellStyle.BackColor = Color.Red;
                                            e.CellStyle.ForeColor = Color.White;
                                            btnWarning.Enabled = true;
                                        }
                                }
                            }
                        }
                    }
                    else if (e.Row == 2)
                    {
                        // Row 2 is flagged when the opening lies outside TravelMinOpening to
                        // TravelMaxOpening. Both branches apply the same test and differ only in
                        // whether the column or the null check comes first. Example: min 10, max
                        // 90 and value 95 are flagged.
                        if ((cboValveSeries.SelectedIndex != 0 && !(cboValveSeries.SelectedIndex == -1)))
                        {
                            if (e.Col == i)
                            {
                                if (grdSizing[2, i] != null && grdSizing[2, i].ToString() != string.Empty)
                                {
                                    if (Convert.ToDouble(grdSizing[2, i].ToString()) < melvoLin.ValveConfigStore.Instance().TravelMinOpening)
                                    {
                                        e.CellStyle.BackColor = Color.Red;
                                        e.CellStyle.ForeColor = Color.White;
                                        btnWarning.Enabled = true;
                                    }

                                    if (Convert.ToDouble(grdSizing[2, i].ToString()) > melvoLin.ValveConfigStore.Instance().TravelMaxOpening)
                                    {
                                        e.CellStyle.BackColor = Color.Red;
                                        e.CellStyle.ForeColor = Color.White;
                                        btnWarning.Enabled = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (grdSizing[2, i] != null && grdSizing[2, i].ToString() != string.Empty)
                            {
                                if (e.Col == i)
                                {
                                    if (Convert.ToDouble(grdSizing[2, i].ToString()) < melvoLin.ValveConfigStore.Instance().TravelMinOpening)
                                    {
                                        e.CellStyle.BackColor = Color.Red;
                                        e.CellStyle.ForeColor = Color.White;
                                        btnWarning.Enabled = true;
                                    }

                                    if (Convert.ToDouble(grdSizing[2, i].ToString()) > melvoLin.ValveConfigStore.Instance().TravelMaxOpening)
                                    {
                                        e.CellStyle.BackColor = Color.Red;
                                        e.CellStyle.ForeColor = Color.White;
                                        btnWarning.Enabled = true;
                                    }
                                }
                            }
                        }
                    }
                    else if (e.Row == 3)
                    {
                        // Row 3 is flagged when its number exceeds G_AllowableSpl, or when its
                        // text does not parse and equals "Infinity".
                        if (e.Col == i)
                        {
                            if (grdSizing[3, i] != null && grdSizing[3, i].ToString() != string.Empty)
                            {
                                double DoubleData;
                                if (double.TryParse(grdSizing[3, i].ToString(), out DoubleData))
                                {
                                    if (DoubleData > (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_AllowableSpl))
                                    {
                                        e.CellStyle.BackColor = Color.Red;
                                        e.CellStyle.ForeColor = Color.White;
                                        btnWarning.Enabled = true;
                                    }
                                }
                                else if (grdSizing[3, i].ToString() == "Infinity")
                                {
                                    e.CellStyle.BackColor = Color.Red;
                                    e.CellStyle.ForeColor = Color.White;
                                    btnWarning.Enabled = true;
                                }
                            }

                        }
                    }
                    else if (e.Row == 5)
                    {
                        if (e.Col == i)
                        {
                            // Row 5 picks a velocity limit from the fluid type text and the row 7
                            // flow-state text, then flags values over it. For liquids: Cavitation
                            // gives 9.1 m/s or 30, Flashing gives 151.51 or 500, other states give
                            // 15.15 or 50. Example: liquid, no state, m/s and 16 are flagged.
                            // Fluid types outside these four keep the previous Velocity_Limit, and
                            // that value is still stored for row 6.
                            if (grdSizing[5, i] != null && Convert.ToString(grdSizing[5, i]) != string.Empty)
                            {
                                // For Liquid
                                if (cboFluidType.Text.ToLower() =="water" || cboFluidType.Text.ToLower() =="liquid")
                                {
                                    // With no series id, only the flow state picks the limit. With
                                    // a series id, the Calrivan case below is checked first.
                                    if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 0)
                                    {
                                        // A null row 7 cell makes ToString throw, and the catch
                                        // leaves the cell unstyled.
                                        if (grdSizing[7, i].ToString() == "Cavitation" || grdSizing[7, i].ToString() =="Flashing")
                                        {
                                            if (grdSizing[7, i].ToString() =="Cavitation")
                                            {
                                                if (OutletVelocityUnit == "m/s")
                                                    _sizingParameters.Velocity_Limit = 9.1;
                                                else
                                                    _sizingParameters.Velocity_Limit = 30;
                                            }
                                            else if (grdSizing[7, i].ToString() == "Flashing")
                                            {
                                                if (OutletVelocityUnit == "m/s")
                                                    _sizingParameters.Velocity_Limit = 151.51;
                                                else
                                                    _sizingParameters.Velocity_Limit = 500;
                                            }

                                        }
                                        else
                                        {
                                            // With neither Cavitation nor Flashing, the general
                                            // liquid limit applies.
                                            if (OutletVelocityUnit == "m/s")
                                                _sizingParameters.Velocity_Limit = 15.15;
                                            else
                                                _sizingParameters.Velocity_Limit = 50;
                                        }
                                     }
                                    else
                                    {
                                        // For Calrivan with service 102, valve type 101 and no
                                        // flow-state text, the cavitation limit applies.
                                        if ((melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.e_Calrivan)) && melvoLin.ValveConfigStore.Instance().ServiceID == 102 && melvoLin.ValveConfigStore.Instance().SelValveTypeID == 101 && grdSizing[7, i].ToString() == "")
                                        {
                                            if (OutletVelocityUnit == "m/s")
                                                _sizingParameters.Velocity_Limit = 9.1;
                                            else
                                                _sizingParameters.Velocity_Limit = 30;
                                        }
                                        else
                                        {
                                            // Outside the Calrivan case the limits match the
                                            // no-series path.
                                            if (grdSizing[7, i].ToString() =="Flashing")
                                            {
                                                if (OutletVelocityUnit == "m/s")
                                                    _sizingParameters.Velocity_Limit = 151.51;
                                                else
                                                    _sizingParameters.Velocity_Limit = 500;
                                            }
                                            else if (grdSizing[7, i].ToString() =="Cavitation")
                                            {
                                                if (OutletVelocityUnit == "m/s")
                                                    _sizingParameters.Velocity_Limit = 9.1;
                                                else
                                                    _sizingParameters.Velocity_Limit = 30;
                                            }
                                            else
                                            {
                                                if (OutletVelocityUnit == "m/s")
                                                    _sizingParameters.Velocity_Limit = 15.15;
                                                else
                                                    _sizingParameters.Velocity_Limit = 50;
                                            }
                                        }
                                    }
                                    // Liquids are flagged only when strictly above the limit.
                                    double dblData = 0;
                                    if (double.TryParse(grdSizing[5, i].ToString(), out dblData))
                                        if (Convert.ToDouble(grdSizing[5, i].ToString()) > _sizingParameters.Velocity_Limit)
                                        {
                                            e.CellStyle.BackColor = Color.Red;
                                            e.CellStyle.ForeColor = Color.White;
                                            btnWarning.Enabled = true;
                                        }
                                    // A text of "NA" is flagged even though it does not parse as a
                                    // number.
                                    if (grdSizing[5, i].ToString() =="NA")
                                    {
                                        e.CellStyle.BackColor = Color.Red;
                                        e.CellStyle.ForeColor = Color.White;
                                        btnWarning.Enabled = true;
                                    }
                                }
                                // For Gas/Steam
                                else if (cboFluidType.Text.ToLower() =="steam" || cboFluidType.Text.ToLower() =="gas")
                                {
                                    // The gas and steam limit does not depend on
                                    // OutletVelocityUnit, and the test uses >= instead of >.
                                    // Example: 0.33 is flagged.
                                    _sizingParameters.Velocity_Limit = 0.33;
                                    double dblGas = 0;
                                    if (double.TryParse(grdSizing[5, i].ToString(), out dblGas) && dblGas >= _sizingParameters.Velocity_Limit)
                                    {
                                        e.CellStyle.BackColor = Color.Red;
                                        e.CellStyle.ForeColor = Color.White;
                                        btnWarning.Enabled = true;
                                    }
                                    if (grdSizing[5, i].ToString() =="NA")
                                    {
                                        e.CellStyle.BackColor = Color.Red;
                                        e.CellStyle.ForeColor = Color.White;
                                        btnWarning.Enabled = true;
                                    }
                                }
                                // Row 6 of this column is checked against the limit kept here.
                                dVelocityLimit[i] = _sizingParameters.Velocity_Limit;
                            }
                        }
                    }
                    else if (e.Row == 6)
                    {
                        if (e.Col == i)
                        {
                            // Row 6 is cleared when the brand's series combo reads "initial
                            // calculation" in any letter case. Otherwise it is flagged at or above
                            // the stored limit. Until row 5 of that column has been styled, the
                            // stored limit is 0, so any non-negative value is flagged.
                            if (grdSizing[6, i].ToString() != string.Empty)
                            {
                                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.e_Fisher))
                                {

                                    if (cboValveSeries.Text.ToLower() == "initial calculation" )
                                    {
                                        // This changes the grid data itself from inside the style
                                        // handler, not only the cell's look.
                                        grdSizing[6,i]= "";
                                    }
                                    else
                                    {
                                        // Row 6 takes the limit that the row 5 cell of the same
                                        // column last kept, so its result depends on row 5 being
                                        // styled first.
                                        if (Convert.ToDouble(grdSizing[6, i].ToString()) >= dVelocityLimit[i])
                                        {
                                            e.CellStyle.BackColor = Color.Red;
                                            e.CellStyle.ForeColor = Color.White;
                                            btnWarning.Enabled = true;
                                        }

                                    }

                                }
                                // The Calrivan check mirrors the Fisher one, using
                                // cboCalrivanValveSeries. Only one of the two brand tests can
                                // match.
                                if (melvoLin.ValveConfigStore.Instance().BrandID ==Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.e_Calrivan))
                                {
                                    if (cboCalrivanValveSeries.Text.ToLower() == "initial calculation" )
                                    {
                                        grdSizing[6, i] = "";
                                    }
                                    else
                                    {
                                        if (Convert.ToDouble(grdSizing[6, i].ToString()) >= dVelocityLimit[i])
                                        {
                                            e.CellStyle.BackColor = Color.Red;
                                            e.CellStyle.ForeColor = Color.White;
                                            btnWarning.Enabled = true;
                                        }
                                    }

                                }

                            }
                        }
                    }
                    else if (e.Row == 7)
                    {
                        // Row 7 is flagged for any non-empty text when the fluid is gas or steam.
                        // For any fluid it is flagged on "Flashing" or on text containing
                        // "Cavitation".
                        if (e.Col == i)
                        {
                            if ((cboFluidType.Text.ToLower() =="steam" || cboFluidType.Text.ToLower() =="gas") && grdSizing[7, i].ToString() != string.Empty)
                            {
                                e.CellStyle.BackColor = Color.Red;
                                e.CellStyle.ForeColor = Color.White;
                                btnWarning.Enabled = true;
                            }

                            if (grdSizing[7, i].ToString() == "Flashing" || grdSizing[7, i].ToString().Contains("Cavitation"))
                            {
                                e.CellStyle.BackColor = Color.Red;
                                e.CellStyle.ForeColor = Color.White;
                                btnWarning.Enabled = true;
                            }
                        }
                    }
                    // i is a byte, and the loop ends after 4, well within range.
                    i += 1;
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Only the first preference row is used, and an empty table changes nothing. Unit combos
        /// are set only once bound to data. Flow rate unit and opening mode depend on the fluid
        /// type and on form loading. At the end the allowed SPL and the opening limits go to the
        /// MDI parent as strings.
        /// </summary>
        public void fnUserPreferencesLoad()
        {
            // The table must not be null, because Rows.Count is read at once.
            DataTable dt = MelvaRo.Classes.clsObjectClass.objclsSizingSelection.PopUserPreference();
            if (dt.Rows.Count > 0)
            {
                SC1.Text = dt.Rows[0]["UP_SCFirstHeading"].ToString();
                SC2.Text = dt.Rows[0]["UP_SCSecondHeading"].ToString();
                SC3.Text = dt.Rows[0]["UP_SCThirdHeading"].ToString();
                SC4.Text = dt.Rows[0]["UP_SCFourthHeading"].ToString();
                SC5.Text = dt.Rows[0]["UP_SCFifthHeading"].ToString();
                // The pipe size unit preference is applied to both the pipe size combo and the
                // O.D/wall combo.
                if (cboPipesizeuom.DataSource != null)
                    cboPipesizeuom.SelectedValue = dt.Rows[0]["UP_PipeSizeUnit"];

                if (cboOdWalluom.DataSource != null)
                    cboOdWalluom.SelectedValue = dt.Rows[0]["UP_PipeSizeUnit"];

                // One temperature preference sets both the design and inlet temperature units. The
                // pressure preference below does the same for its two combos.
                if (cboDesignTempUom.DataSource != null)
                    cboDesignTempUom.SelectedValue = dt.Rows[0]["UP_TemperatureUom"];
                if (cboInletTempUOM.DataSource != null)
                    cboInletTempUOM.SelectedValue = dt.Rows[0]["UP_TemperatureUom"];

                if (cboDesignPressCombo.DataSource != null)
                    cboDesignPressCombo.SelectedValue = dt.Rows[0]["UP_InletPressureUom"];
                if (cboInletPressureUnit.DataSource != null)
                    cboInletPressureUnit.SelectedValue = dt.Rows[0]["UP_InletPressureUom"];

                if (cboViscosityUOM.DataSource != null)
                    cboViscosityUOM.SelectedValue = dt.Rows[0]["UP_ViscosityUOM"];



                // The flow rate unit and the Opening value are read only when this combo is bound.
                // Otherwise Opening keeps its earlier value.
                if (cboFlowRateUnit.DataSource != null)
                {
                    // The flow unit column is chosen by fluid type. A fluid type other than
                    // liquid, gas or steam leaves the unit unchanged.
                    if (Convert.ToInt16(cboFluidType.SelectedValue) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.Liquid)
                    {
                        cboFlowRateUnit.SelectedValue = dt.Rows[0]["UP_LiquidFlowRateUOM"];
                    }
                    else if (Convert.ToInt16(cboFluidType.SelectedValue) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.Gas)
                    {
                        cboFlowRateUnit.SelectedValue = dt.Rows[0]["UP_GasFlowRateUOM"];
                    }
                    else if (Convert.ToInt16(cboFluidType.SelectedValue) == (int)melvoLin.clmelvoLinVeriables.e_FluidType.Steam)
                    {
                        cboFlowRateUnit.SelectedValue = dt.Rows[0]["UP_SteamFlowRateUOM"];
                    }
                    // A DBNull in UP_Opening makes Convert.ToInt16 throw, and this method has no
                    // catch.
                    Opening = Convert.ToInt16(dt.Rows[0]["UP_Opening"]);
                    // Only while the form loads does the opening mode set the travel label and
                    // IsOpeningPercent. This writes to row 0 of dtServiceCondition, so that table
                    // must already have a row.
                    if (bFormLoading)
                    {
                        if (Opening == melvoLin.clmelvoLinVeriables.e_CvType.OpeningDeg)
                        {
                            lblTravelPercent.Text = "Opening Deg"; 
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] = false;
                        }
                        else if (Opening == melvoLin.clmelvoLinVeriables.e_CvType.Opening)
                        {
                            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"] = true;
                            lblTravelPercent.Text = "Opening %";
                        }
                    }
                }
                // The vapour pressure preference sets both the vapour and critical pressure units.
                if (cboVapourPressUnit.DataSource != null)
                    cboVapourPressUnit.SelectedValue = dt.Rows[0]["UP_VapourPressure"];
                if (cboCriticalPressUom.DataSource != null)
                    cboCriticalPressUom.SelectedValue = dt.Rows[0]["UP_VapourPressure"];
                string Spl = dt.Rows[0]["UP_AllowSPL"].ToString();
                String Max = "";
                String Min = "";
                // OutletVelocityUnit picks between the m/s limits and the other limits in the
                // grid's row 5 check. It is left alone while isFluidLoad is true. New line items
                // take it from the preference, others from the outlet unit combo's text.
                if (!(isFluidLoad))
                {
                    if (bIsAddedNewLineItem)
                    {
                        OutletVelocityUnit = dt.Rows[0]["UP_OutletVelocity"].ToString();
                    }
                    else
                    {
                        OutletVelocityUnit = cboValveOutletUnit.Text;
                    }
                }
                // Read as plain strings and passed on unparsed.
                Max = dt.Rows[0]["UP_MaxOpening"].ToString();
                Min = dt.Rows[0]["UP_MinOpening"].ToString();
                // The parent must be an MDIMain. Any other parent makes the cast throw, and no
                // parent makes the next call throw, with no catch here.
                MDIMain mainFrm = (MDIMain)ParentForm;
                mainFrm.SetMDISIZEValueFromDataBase(Spl, Max, Min);
            }
        }
    }
}
