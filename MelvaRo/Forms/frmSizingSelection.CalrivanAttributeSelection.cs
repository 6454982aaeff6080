/*
 * Handles the change events of the valve attribute combos and their companion text boxes on the
 * sizing selection form, copying each choice into the shared ValveConfigStore singleton and then
 * triggering recalculation, order-code regeneration or status-image refreshes on the parent
 * MDIMain. Most combo handlers follow one pattern: a value of 100 goes through
 * FillCustomAttribute, any other value goes through PopulateOtherDepCombo, and SetValveConfigStore
 * then pushes the form state into the store. The form-level bIsProcessing flag guards these
 * handlers: the first handler to find it clear owns the run and clears it at the end, while any
 * handler entered with it set treats itself as nested and skips the owner-only steps. The file
 * also builds the approximation warning table, filters keystrokes in the rated Cv box, converts
 * pressures through bar absolute, and limits grid edits to the custom Fl/Xt row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1SuperTooltip;
using System.Data.OleDb;
using System.Timers;
using SSizing;
using C1.Win.C1TrueDBGrid;
using MelvaRo.Classes;
using OVT.CustomControls;
using System.Data.SqlClient;
using C1.Win.C1Command;
using melvoLin;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {

        #region " Cmb Rating Selected Changed "

        /// <summary>
        /// Applies a new rating choice. A nested run neither clears the custom rating text nor
        /// releases the flag nor recalculates, and even an owning run recalculates only for the
        /// SERIES_230 and SERIES_248 series.
        /// </summary>
        private void cboCalrivanRatingClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection or no bound value there is nothing to apply, and returning here
            // also keeps the ToString call below from running on null.
            if (cboCalrivanRating.SelectedIndex == -1 || cboCalrivanRating.SelectedValue == null) return;
            // bSkip marks a nested run. If the flag is clear, this run claims it and must release
            // it at the end. If it is already set, the run that set it keeps ownership, so any
            // handler raised while that run is working also runs nested.
            bool bSkip = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }

            else
            {
                bSkip = true;
            }
            int nRating;
            // A value that does not parse leaves nRating at 0, so it takes the non-100 branch.
            Int32.TryParse(cboCalrivanRating.SelectedValue.ToString(), out nRating);

            // Value 100 loads the custom entry through FillCustomAttribute and sends the combo
            // behind overlapping controls. Any other value repopulates the dependent combos and
            // brings the combo back to the front.
            if (nRating == 100)
            {
                FillCustomAttribute(ref cboCalrivanRating, "Rating");
                cboCalrivanRating.SendToBack();
            }


            else if (!(nRating == 100))
            {
                PopulateOtherDepCombo("Rating");
                cboCalrivanRating.BringToFront();

                if (!bSkip)
                {
                    // Only an owning run wipes the custom rating text, so a nested run leaves that
                    // text as it is.
                    txtCalrivanRating.Text = "";
                }

            }
            // The store is written after the branch, so it reflects the combo and text box as this
            // handler left them.
            SetValveConfigStore();

            if (!bSkip)
            {
                bIsProcessing = false;

                if (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248) setReCal();
            }

        }

        /// <summary>
        /// Applies a rated Cv choice. With value 100, the custom Cv box is enabled unless the valve
        /// size combo holds clmelvoLinVeriables.OtherValveSize. With any other value, the box is
        /// emptied and enabled.
        /// </summary>
        private void cboCalrivanRatedCV_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCalrivanRatedCV.SelectedIndex == -1 || cboCalrivanRatedCV.SelectedValue == null) return;
            bool bSkip = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }

            else
            {
                bSkip = true;
            }
            int Index;
            Int32.TryParse(cboCalrivanRatedCV.SelectedValue.ToString(), out Index);

            if (Index == 100)
            {
                FillCustomAttribute(ref cboCalrivanRatedCV, "RatedCV");
                cboCalrivanRatedCV.SendToBack();

                if (Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == clmelvoLinVeriables.OtherValveSize)
                {
                    txtCalrivanRatedCv.Enabled = false;
                }

                else
                {
                    txtCalrivanRatedCv.Enabled = true;
                }
            }

            else if (!(Index == 100))
            {
                PopulateOtherDepCombo("RatedCV");
                cboCalrivanRatedCV.BringToFront();

                if (!bSkip)
                {
                    txtCalrivanRatedCv.Text = "";
                }

                // Unlike the guarded clear just above, this clears and re-enables the box on every
                // non-100 run, nested or not.
                txtCalrivanRatedCv.Text = "";
                txtCalrivanRatedCv.Enabled = true;
            }

            // An owning run recalculates twice: first while it still holds the flag and before
            // SetValveConfigStore, then again after SetValveConfigStore once the flag is released.
            if (!bSkip)
            {
                setReCal();
            }
            SetValveConfigStore();
            if (!bSkip)
            {
                bIsProcessing = false;
                setReCal();
            }
        }

        /// <summary>
        /// Applies a flow characteristic choice. With value 100 it may open the lblFlowChar dialog.
        /// Otherwise it resets the rated Cv combo and, in an owning run, clears the custom flow
        /// characteristic.
        /// </summary>
        private void cboCalrivanFlowCharacteristics_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCalrivanFlowCharacteristics.SelectedIndex == -1 || cboCalrivanFlowCharacteristics.SelectedValue == null) return;
            bool bSkip = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }

            else
            {
                bSkip = true;
            }
            int nIndex;
            Int32.TryParse(cboCalrivanFlowCharacteristics.SelectedValue.ToString(), out nIndex);

            if (nIndex == 100)
            {
                FillCustomAttribute(ref cboCalrivanFlowCharacteristics, "FlowCharacteristics");
                cboCalrivanFlowCharacteristics.SendToBack();

                // The dialog opens only when all of these hold: the series is 206 or 215, the
                // change does not come from the temperature/pressure path, saved data is not
                // loading, the brand equals the enum member checked, and the valve size is one of
                // the five listed codes. The rated Cv box is disabled before the modal dialog
                // opens, and the dialog is disposed after it closes.
                if (ValveConfigStore.Instance().ValveSeriesID == 206 || ValveConfigStore.Instance().ValveSeriesID == 215)

                {
                    if ((!isFromTemperaturePressure))
                    {
                        if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                        {
                            if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Xomox))
                            {
                                if (ValveConfigStore.Instance().ValveSize == 145 || ValveConfigStore.Instance().ValveSize == 146 || ValveConfigStore.Instance().ValveSize == 147 || ValveConfigStore.Instance().ValveSize == 148 || ValveConfigStore.Instance().ValveSize == 149)
                                {
                                    lblFlowChar objFlowchar = new lblFlowChar();
                                    txtCalrivanRatedCv.Enabled = false;
                                    objFlowchar.ShowDialog();
                                    objFlowchar.Dispose();
                                }
                            }
                        }
                    }

                }

            }

            else if (!(nIndex == 100))
            {
                PopulateOtherDepCombo("FlowCharacteristics");
                cboCalrivanFlowCharacteristics.BringToFront();
                // If the index actually changes, resetting the rated Cv combo to its first item
                // raises that combo's handler while the flag is held, so that handler runs nested
                // and leaves the flag alone.
                if (cboCalrivanRatedCV.SelectedValue != null)
                {
                    cboCalrivanRatedCV.SelectedIndex = 0;
                }
                if (!bSkip)
                {
                    txtCalrivanFlowCharacteristics.Text = string.Empty;
                    // The chained assignment clears both the store's custom flow characteristic
                    // and the text box in one statement.
                    txtCalrivanFlowCharacteristics.Text = ValveConfigStore.Instance().CustomFlowCharacteristic = string.Empty;
                }

            }

            // The tooltip shows the combo's current text, including the custom entry when value
            // 100 was chosen.
            ToolTip1.SetToolTip(cboCalrivanFlowCharacteristics, cboCalrivanFlowCharacteristics.Text);
            SetValveConfigStore();
            if (!bSkip)
            {
                bIsProcessing = false;
                // An owning run recalculates and then calls SetValveConfigStore a second time,
                // after the flag is released.
                setReCal();
                SetValveConfigStore();
            }
        }

        /// <summary>
        /// Applies a leakage class choice with the shared pattern. There is no recalculation here,
        /// and the tooltip is refreshed from the combo text.
        /// </summary>
        private void cboCalrivanLeakageClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCalrivanLeakageClass.SelectedIndex == -1 || cboCalrivanLeakageClass.SelectedValue == null) return;
            bool bSkip = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }

            else
            {
                bSkip = true;
            }
            int nIndex;
            Int32.TryParse(cboCalrivanLeakageClass.SelectedValue.ToString(), out nIndex);

            if (nIndex == 100)
            {
                FillCustomAttribute(ref cboCalrivanLeakageClass, "LeakageClass");
                cboCalrivanLeakageClass.SendToBack();
            }

            else if (!(nIndex == 100))
            {
                PopulateOtherDepCombo("LeakageClass");
                cboCalrivanLeakageClass.BringToFront();

                if (!bSkip)
                {
                    txtCalrivanLeakageClass.Text = "";
                }
            }

            ToolTip1.SetToolTip(cboCalrivanLeakageClass, cboCalrivanLeakageClass.Text);
            SetValveConfigStore();
            if (!bSkip)
            {
                bIsProcessing = false;
            }
        }

        /// <summary>
        /// Applies a painting choice with the same shape as the leakage handler: the custom
        /// painting text is cleared only on an owning non-100 run.
        /// </summary>
        private void cboCalrivanPainting_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCalrivanPainting.SelectedIndex == -1 || cboCalrivanPainting.SelectedValue == null) return;
            bool bSkip = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }

            else
            {
                bSkip = true;
            }
            int nIndex;
            Int32.TryParse(cboCalrivanPainting.SelectedValue.ToString(), out nIndex);

            if (nIndex == 100)
            {
                FillCustomAttribute(ref cboCalrivanPainting, "Painting");
                cboCalrivanPainting.SendToBack();
            }

            else if (!(nIndex == 100))
            {
                PopulateOtherDepCombo("Painting");
                cboCalrivanPainting.BringToFront();

                if (!bSkip)
                {
                    txtCalrivanPainting.Text = "";
                }
            }

            ToolTip1.SetToolTip(cboCalrivanPainting, cboCalrivanPainting.Text);
            SetValveConfigStore();
            if (!bSkip)
            {
                bIsProcessing = false;
            }
        }

        /// <summary>
        /// Applies a service choice. The companion text is never cleared here. Outside the
        /// temperature/pressure path, the actuator status image is refreshed for the Calrivan
        /// product type.
        /// </summary>
        private void cboCalrivanService_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCalrivanService.SelectedIndex == -1 || cboCalrivanService.SelectedValue == null) return;
            bool bSkip = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }

            else
            {
                bSkip = true;
            }
            int nIndex;
            Int32.TryParse(cboCalrivanService.SelectedValue.ToString(), out nIndex);

            if (nIndex == 100)
            {
                FillCustomAttribute(ref cboCalrivanService, "Service");
                cboCalrivanService.SendToBack();

            }

            else if (!(nIndex == 100))
            {
                PopulateOtherDepCombo("Service");
                cboCalrivanService.BringToFront();
            }

            if (!isFromTemperaturePressure)
            {
                // The cast relies on this form's parent being MDIMain. The status passed is
                // InValidateActuator's result converted to Int16.
                MDIMain frmMDIMain = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType == (int)clmelvoLinVeriables.e_ProductType.Calrivan)
                {
                    frmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));
                }
            }

            // For series 227, values 104 and 105 get descriptive tooltips. Any other value keeps
            // whatever tooltip the combo already had.
            if (ValveConfigStore.Instance().ValveSeriesID == 227 && cboCalrivanService.SelectedValue != null)
            {
                if (Convert.ToInt32(cboCalrivanService.SelectedValue) == 104)
                {
                    ToolTip1.SetToolTip(cboCalrivanService, "Light to Medium Slurry");
                }
                else if (Convert.ToInt32(cboCalrivanService.SelectedValue) == 105)
                {
                    ToolTip1.SetToolTip(cboCalrivanService, "Medium to heavy Slurry");
                }
            }


            SetValveConfigStore();
            if (!bSkip)
            {
                bIsProcessing = false;
            }
        }

        /// <summary>
        /// Applies a flow direction choice. It refreshes the actuator status for a set of series
        /// and recalculates for a slightly different set. It never clears a companion text box.
        /// </summary>
        private void cboCalrivanFlowDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCalrivanFlowDirection.SelectedIndex == -1 || cboCalrivanFlowDirection.SelectedValue == null) return;
            bool bSkip = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }

            else
            {
                bSkip = true;
            }
            int nIndex;
            Int32.TryParse(cboCalrivanFlowDirection.SelectedValue.ToString(), out nIndex);

            if (nIndex == 100)
            {
                FillCustomAttribute(ref cboCalrivanFlowDirection, "FlowDirection");
                cboCalrivanFlowDirection.SendToBack();
            }

            else if (!(nIndex == 100))
            {
                PopulateOtherDepCombo("FlowDirection");
                cboCalrivanFlowDirection.BringToFront();
            }
            ToolTip1.SetToolTip(cboCalrivanFlowDirection, cboCalrivanFlowDirection.Text);
            SetValveConfigStore();
            if (!isFromTemperaturePressure)
            {
                // True when the series combo holds 209, 218, 223 to 226, 229 or 231, or the
                // store's series is SERIES_230, SERIES_248, 232, 233 or 234. For example, a combo
                // value of 218 refreshes, while combo and store both at 210 do not.
                if (!(Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 209 && Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 218 && Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 223 && Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 224 && Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 225 && Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 226 && Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 231 && Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) != 229 && ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 && ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_248 && ValveConfigStore.Instance().ValveSeriesID != 232 && ValveConfigStore.Instance().ValveSeriesID != 233) || ValveConfigStore.Instance().ValveSeriesID == 234)
                {
                    MDIMain frmMDIMain = (MDIMain)this.ParentForm;
                    if (clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType == (int)clmelvoLinVeriables.e_ProductType.Calrivan)
                    {
                        frmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));

                    }
                }
            }
            if (!bSkip)
            {
                bIsProcessing = false;
                // Recalculation happens only in an owning run whose store series is 209, 218, 223
                // to 226, 229, 231, SERIES_230 or SERIES_248. For example, 224 recalculates and
                // 232 does not, even though 232 refreshes the actuator status above.
                if (!(ValveConfigStore.Instance().ValveSeriesID != 209 && ValveConfigStore.Instance().ValveSeriesID != 218 && ValveConfigStore.Instance().ValveSeriesID != 223 && ValveConfigStore.Instance().ValveSeriesID != 224 && ValveConfigStore.Instance().ValveSeriesID != 225 && ValveConfigStore.Instance().ValveSeriesID != 226 &&
                ValveConfigStore.Instance().ValveSeriesID != 229 && ValveConfigStore.Instance().ValveSeriesID != 231 && ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_230) || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)
                {

                    setReCal();
                }
            }
            // Creates the shared lblFlowChar instance the first time it is needed.
            if (clsObjectClass.objlblFlowChar == null) clsObjectClass.lblFlowChar_Instance();
        }

        /// <summary>
        /// Applies a flange connection choice with the shared pattern and then rebuilds the order
        /// code.
        /// </summary>
        private void cboCalrivanFlangeConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCalrivanFlangeConnection.SelectedIndex == -1 || cboCalrivanFlangeConnection.SelectedValue == null) return;
            bool bSkip = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }

            else
            {
                bSkip = true;
            }
            int nIndex;
            Int32.TryParse(cboCalrivanFlangeConnection.SelectedValue.ToString(), out nIndex);

            if (nIndex == 100)
            {
                FillCustomAttribute(ref cboCalrivanFlangeConnection, "FlangeConnection");
                cboCalrivanFlangeConnection.SendToBack();
            }

            else if (!(nIndex == 100))
            {
                PopulateOtherDepCombo("FlangeConnection");
                cboCalrivanFlangeConnection.BringToFront();

                if (!bSkip)
                {
                    txtCalrivanFlangeConn.Text = "";
                }
            }

            SetValveConfigStore();
            // The order code is regenerated on every run, nested or not, after SetValveConfigStore
            // has been called.
            txtCalrivanCode.Text = GenCalrivanOrderCode();

            if (!bSkip)
            {
                bIsProcessing = false;
            }
        }
        #endregion

        #region " Text Events "

        /// <summary>
        /// An owning run copies the custom body material into the store (skipped on the
        /// temperature/pressure path) and marks values as changed. A nested run instead overwrites
        /// the box with the stored value. That assignment raises TextChanged again, which also runs
        /// nested and stops there because the text no longer changes.
        /// </summary>
        private void txtCalrivanBodyMaterial_TextChanged(object sender, EventArgs e)
        {
            bool bSkip = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }

            else
            {
                bSkip = true;
            }
            if (!bSkip)
            {

                if (!isFromTemperaturePressure) ValveConfigStore.Instance().CustomBodyMaterial = txtCalrivanBodyMaterial.Text;
                SetValuesChangedFlage();
                bIsProcessing = false;

            }

            else
            {
                txtCalrivanBodyMaterial.Text = ValveConfigStore.Instance().CustomBodyMaterial;

                // The second assignment writes the same stored value, so it raises no further
                // TextChanged.
                if (ValveConfigStore.Instance().ValveSeriesID != 0) txtCalrivanBodyMaterial.Text = ValveConfigStore.Instance().CustomBodyMaterial;
            }
        }

        /// <summary>
        /// An owning run stores the custom painting text, marks values as changed and recalculates.
        /// A nested run does nothing, so text set while another handler holds the flag is not
        /// written back to the store.
        /// </summary>
        private void txtCalrivanPainting_TextChanged(object sender, EventArgs e)
        {
            bool bSkip = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }

            else
            {
                bSkip = true;
            }
            if (!bSkip)
            {

                if (!isFromTemperaturePressure) ValveConfigStore.Instance().CustomPainting = txtCalrivanPainting.Text;
                SetValuesChangedFlage();
                setReCal();
                bIsProcessing = false;

            }
        }

        /// <summary>
        /// Reads txtCalrivanLeakageClass.Text whatever the sender, and otherwise follows the
        /// painting text handler.
        /// </summary>
        private void txtCalrivanLeakage_TextChanged(object sender, EventArgs e)
        {
            bool bSkip = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }

            else
            {
                bSkip = true;
            }
            if (!bSkip)
            {
                if (!isFromTemperaturePressure) ValveConfigStore.Instance().CustomLeakageClass = txtCalrivanLeakageClass.Text;
                SetValuesChangedFlage();
                setReCal();
                bIsProcessing = false;

            }
        }

        /// <summary>
        /// Same owning-run-only write-back as the painting text handler, into CustomRating.
        /// </summary>
        private void txtCalrivanRating_TextChanged(object sender, EventArgs e)
        {
            bool bSkip = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }

            else
            {
                bSkip = true;
            }
            if (!bSkip)
            {
                if (!isFromTemperaturePressure) ValveConfigStore.Instance().CustomRating = txtCalrivanRating.Text;
                SetValuesChangedFlage();
                setReCal();
                bIsProcessing = false;

            }
        }

        /// <summary>
        /// Same owning-run-only write-back, into CustomFlangeConnection.
        /// </summary>
        private void txtCalrivanFlangeConn_TextChanged(object sender, EventArgs e)
        {
            bool bSkip = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }

            else
            {
                bSkip = true;
            }
            if (!bSkip)
            {
                if (!isFromTemperaturePressure) ValveConfigStore.Instance().CustomFlangeConnection = txtCalrivanFlangeConn.Text;
                SetValuesChangedFlage();
                setReCal();
                bIsProcessing = false;

            }
        }
        #endregion

        #region " cmb SelectedIndexChanged "

        /// <summary>
        /// Applies a mounting code choice. It does not touch bIsProcessing, so it runs in full even
        /// when raised during another handler's run.
        /// </summary>
        private void cboCalrivanValeMountingCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCalrivanValveMountingCode.SelectedIndex == -1 || cboCalrivanValveMountingCode.SelectedValue == null) return;
            int nIndex;
            Int32.TryParse(cboCalrivanValveMountingCode.SelectedValue.ToString(), out nIndex);

            if (nIndex == 100)
            {
                FillCustomAttribute(ref cboCalrivanValveMountingCode, "ValeMountingCode");
                cboCalrivanValveMountingCode.SendToBack();
            }

            else if (!(nIndex == 100))
            {
                PopulateOtherDepCombo("ValeMountingCode");
                cboCalrivanValveMountingCode.BringToFront();
            }
            SetValveConfigStore();
            if (!isFromTemperaturePressure)
            {
                MDIMain frmMDIMain = (MDIMain)this.ParentForm;

                if (clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType == (int)clmelvoLinVeriables.e_ProductType.Calrivan)
                {
                    frmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));

                }
            }
        }

        /// <summary>
        /// Works on the extension bonnet combo and its text box, and, like the mounting code
        /// handler, does not use the bIsProcessing guard.
        /// </summary>
        private void cboCalrivanSlurryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCalrivanExtensionBonnet.SelectedIndex == -1 || cboCalrivanExtensionBonnet.SelectedValue == null) return;
            int nIndex;
            Int32.TryParse(cboCalrivanExtensionBonnet.SelectedValue.ToString(), out nIndex);

            if (nIndex == 100)
            {
                FillCustomAttribute(ref cboCalrivanExtensionBonnet, "ExtensionBonnet");
                cboCalrivanExtensionBonnet.SendToBack();

                // True for store series 240 through 247. The extension bonnet box is focused and
                // given a light orange background for the custom value. The non-100 branch clears
                // the text but leaves the color as it is.
                if (!(ValveConfigStore.Instance().ValveSeriesID != 240 && ValveConfigStore.Instance().ValveSeriesID != 241 && ValveConfigStore.Instance().ValveSeriesID != 242

                        && ValveConfigStore.Instance().ValveSeriesID != 243 && ValveConfigStore.Instance().ValveSeriesID != 244 && ValveConfigStore.Instance().ValveSeriesID != 245

                        && ValveConfigStore.Instance().ValveSeriesID != 246) || ValveConfigStore.Instance().ValveSeriesID == 247)
                {
                    txtCalrivanExtBonnet.Focus();
                    txtCalrivanExtBonnet.BackColor = Color.FromArgb(255, 215, 150);
                }

            }

            else if (!(nIndex == 100))
            {
                PopulateOtherDepCombo("ExtensionBonnet");
                cboCalrivanExtensionBonnet.BringToFront();
                txtCalrivanExtBonnet.Text = string.Empty;

            }

            if (!isFromTemperaturePressure)
            {
                MDIMain frmMDIMain = (MDIMain)this.ParentForm;
                if (clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType == (int)clmelvoLinVeriables.e_ProductType.Calrivan)
                {
                    frmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));
                }
                // The accessories status is refreshed on every run outside the
                // temperature/pressure path. The actuator status is refreshed only for the
                // Calrivan product type.
                frmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, Convert.ToInt16(clsObjectClass.objfrmAccessories.InvalidateAccessory()));
            }

            SetValveConfigStore();
        }

        /// <summary>
        /// Applies a seat type choice. For some series it also moves the leakage class selection,
        /// refreshes the actuator and material status images, and drives the material form's
        /// combos.
        /// </summary>
        private void cboCalrivanSeatType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCalrivanSeatType.SelectedIndex == -1 || cboCalrivanSeatType.SelectedValue == null) return;
            int nIndex;
            Int32.TryParse(cboCalrivanSeatType.SelectedValue.ToString(), out nIndex);

            int nPrevIndex = 0;
            // Read before SetValveConfigStore is called below, so it holds the store's seat type
            // from before that call. Some series save it as PrevSeatTypeID.
            nPrevIndex = ValveConfigStore.Instance().SeatTypeID;
            if (nIndex == 100)
            {
                FillCustomAttribute(ref cboCalrivanSeatType, "SeatType");
                cboCalrivanSeatType.SendToBack();
            }

            else if (!(nIndex == 100))
            {
                PopulateOtherDepCombo("SeatType");
                cboCalrivanSeatType.BringToFront();

                if ((ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248) && cboCalrivanValveSeries.SelectedValue != null)
                {
                    // For SERIES_230 and SERIES_248, seat 102 selects the second leakage entry and
                    // seat 101 selects the first. Because this handler never sets bIsProcessing,
                    // the leakage handler raised by that selection can run as an owner.
                    if (Convert.ToInt32(cboCalrivanSeatType.SelectedValue) == 102)
                    {
                        cboCalrivanLeakageClass.SelectedIndex = 1;
                    }
                    else if (Convert.ToInt32(cboCalrivanSeatType.SelectedValue) == 101)
                    {
                        if (cboCalrivanLeakageClass.SelectedValue != null) cboCalrivanLeakageClass.SelectedIndex = 0;
                    }
                }
            }
            // Unlike the other handlers, this status refresh has no temperature/pressure check. It
            // runs for series 209, 218, 223 to 226, 229 or 231, and sets the material status to 0.
            MDIMain frmMDIMain = (MDIMain)this.ParentForm;
            if (!(ValveConfigStore.Instance().ValveSeriesID != 209 && ValveConfigStore.Instance().ValveSeriesID != 218 && ValveConfigStore.Instance().ValveSeriesID != 223 && ValveConfigStore.Instance().ValveSeriesID != 224 &&
                 ValveConfigStore.Instance().ValveSeriesID != 225 && ValveConfigStore.Instance().ValveSeriesID != 226 && ValveConfigStore.Instance().ValveSeriesID != 229) || ValveConfigStore.Instance().ValveSeriesID == 231)
            {

                frmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));
                frmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
            }

            ToolTip1.SetToolTip(cboCalrivanSeatType, cboCalrivanSeatType.Text);
            SetValveConfigStore();
            if (!(ValveConfigStore.Instance().ValveSeriesID != 240 && ValveConfigStore.Instance().ValveSeriesID != 241 && ValveConfigStore.Instance().ValveSeriesID != 242

                   && ValveConfigStore.Instance().ValveSeriesID != 243 && ValveConfigStore.Instance().ValveSeriesID != 244 && ValveConfigStore.Instance().ValveSeriesID != 245

                   && ValveConfigStore.Instance().ValveSeriesID != 246) || ValveConfigStore.Instance().ValveSeriesID == 247)

            {
                // For series 240 to 247, seat value "102" only refreshes the material combos. Any
                // other seat resets body material to its first entry (when it has a selection)
                // before the material form applies the seat change and refreshes.
                ValveConfigStore.Instance().PrevSeatTypeID = nPrevIndex;
                if (cboCalrivanSeatType.SelectedValue.ToString() == "102")
                {
                    clsObjectClass.objfrmMaterial.popselcombo();
                }
                else
                {
                    if (!(cboCalrivanBodyMaterial.SelectedIndex == -1))
                    {
                        cboCalrivanBodyMaterial.SelectedIndex = 0;
                        clsObjectClass.objfrmMaterial.SetMaterial_OnSeatTypeChange();
                        clsObjectClass.objfrmMaterial.popselcombo();
                    }
                }

            }
        }

        #endregion

        /// <summary>
        /// An owning run stores the custom Cv, marks values as changed and recalculates. A nested
        /// run restores the rating text from the store and, for a custom rating on SERIES_230 or
        /// SERIES_248, also restores the Cv text.
        /// </summary>
        private void txtCalrivanRatedCv_TextChanged(object sender, EventArgs e)
        {
            bool bSkip = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }

            else
            {
                bSkip = true;
            }
            if (!bSkip)
            {
                if (!isFromTemperaturePressure) ValveConfigStore.Instance().CustomRatedCV = txtCalrivanRatedCv.Text;
                SetValuesChangedFlage();
                setReCal();
                // This inner check is always true here. The flag is released before the second
                // recalculation and SetValveConfigStore, so handlers those calls raise run as
                // owners.
                if (!bSkip)
                {
                    bIsProcessing = false;
                    setReCal();
                    SetValveConfigStore();
                }
                bIsProcessing = false;
            }

            else
            {
                // Setting the rating text raises its TextChanged while the flag is held, so that
                // handler runs nested and does nothing.
                txtCalrivanRating.Text = ValveConfigStore.Instance().CustomRating;
                if (ValveConfigStore.Instance().RatingID == 100 && (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_230 || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248))
                {
                    txtCalrivanRatedCv.Text = ValveConfigStore.Instance().CustomRatedCV;
                }
            }
        }

        /// <summary>
        /// Builds the text the box would hold if the key were accepted, then lets validateDecimal
        /// decide. Setting Handled to true suppresses the key.
        /// </summary>
        private void txtCalrivanRatedCv_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            string strNewText;
            if (txtCalrivanRatedCv.SelectionLength > 0)
            {
                // A selection is replaced by the typed character. For example, "12.5" with "2"
                // selected and "7" typed gives "17.5".
                strNewText = txtCalrivanRatedCv.Text.Remove(txtCalrivanRatedCv.SelectionStart, txtCalrivanRatedCv.SelectionLength).Insert(txtCalrivanRatedCv.SelectionStart, e.KeyChar.ToString());
            }
            else
                strNewText = txtCalrivanRatedCv.Text.Insert(txtCalrivanRatedCv.SelectionStart, e.KeyChar.ToString());
            // The candidate text, the current text, the caret position and the two limits 6 and 3
            // are passed to the shared decimal validator.
            e.Handled = clsObjectClass.objclsCommon.validateDecimal(strNewText, txtCalrivanRatedCv.Text, txtCalrivanRatedCv.SelectionStart, 6, 3, e.KeyChar, false);
        }

        /// <summary>
        /// Fills the shared warning table and opens the warning dialog modally when any
        /// service-condition value is flagged. A text box counts as flagged when its text is blue,
        /// the same test the Liquid GF hover tooltip uses.
        /// </summary>
        public void ApproximteValueMsg()
        {
            bool bShowMsg = false;

            // The table is rebuilt on every call and stored on the shared variables object before
            // any cells are set.
            clmelvoLinVeriables.objclmelvoLinVariables.dtWarning = CreateApproximationTable();
            // Cases 1 to 5 map to table columns 2 to 6. For example, a blue, non-empty viscosity
            // for case 3 sets row 1, column 4 to true.
            for (byte i = 1; i < 6; i++)
            {
                // 1 = Liquid
                if (cboFluidType.SelectedValue.ToString() == "1")
                {
                    // For liquid, row 0 is vapour pressure, row 1 is viscosity and row 2 is liquid
                    // GF. A blue box that is empty counts as not flagged.
                    if (pnlServiceCondition.Controls["txtVapourPressure" + i.ToString()].ForeColor == Color.Blue && pnlServiceCondition.Controls["txtVapourPressure" + i.ToString()].Text != string.Empty)
                    {
                        clmelvoLinVeriables.objclmelvoLinVariables.dtWarning.Rows[0][i + 1] = true;
                        bShowMsg = true;
                    }

                    else
                        clmelvoLinVeriables.objclmelvoLinVariables.dtWarning.Rows[0][i + 1] = false;
                    if (pnlServiceCondition.Controls["txtViscosity" + i.ToString()].ForeColor == Color.Blue && pnlServiceCondition.Controls["txtViscosity" + i.ToString()].Text != string.Empty)
                    {
                        clmelvoLinVeriables.objclmelvoLinVariables.dtWarning.Rows[1][i + 1] = true;
                        bShowMsg = true;
                    }

                    else
                        clmelvoLinVeriables.objclmelvoLinVariables.dtWarning.Rows[1][i + 1] = false;

                    if (pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].ForeColor == Color.Blue && pnlServiceCondition.Controls["txtLiquidGF" + i.ToString()].Text != string.Empty)
                    {
                        clmelvoLinVeriables.objclmelvoLinVariables.dtWarning.Rows[2][i + 1] = true;
                        bShowMsg = true;
                    }

                    else
                        clmelvoLinVeriables.objclmelvoLinVariables.dtWarning.Rows[2][i + 1] = false;
                }

                // 2 = Slurry
                else if (cboFluidType.SelectedValue.ToString() == "2")
                {
                    // For slurry, only viscosity is checked, in row 0, and an empty blue box still
                    // counts as flagged. Other fluid types set no cells and never show the dialog.
                    if (pnlServiceCondition.Controls["txtViscosity" + i.ToString()].ForeColor == Color.Blue)
                    {
                        clmelvoLinVeriables.objclmelvoLinVariables.dtWarning.Rows[0][i + 1] = true;
                        bShowMsg = true;
                    }

                    else
                        clmelvoLinVeriables.objclmelvoLinVariables.dtWarning.Rows[0][i + 1] = false;
                }
            }

            // The dialog opens at most once per call, however many cells were flagged.
            if (bShowMsg)
            {
                frmWarningDialog objWarRay = new frmWarningDialog();
                objWarRay.ShowDialog();
                objWarRay.Dispose();
            }
        }            

        #region " Tooltip "

        private void txtBoxMouseLeave(object sender, EventArgs e)
        {
            supValvetooltip.Hide();
        }

        /// <summary>
        /// The explanatory tooltip appears only for a blue, non-empty box and only while the fluid
        /// type is liquid.
        /// </summary>
        private void txtLiquidGFMouseHover(object sender, EventArgs e)
        {
            if (((TextBox)sender).ForeColor == Color.Blue && ((TextBox)sender).Text != string.Empty)
            {
                if (cboFluidType.SelectedValue.ToString() == "1")
                    supValvetooltip.Show("Rackett Method as modified by Spencer & Danner used to predict value.User Should enter exact value if known", (TextBox)sender);
            }
        }

        #endregion

        /// <summary>
        /// Converts between any two pressure units by going through bar absolute: first to bar
        /// absolute from OldUnit, then from bar absolute to Newunit.
        /// </summary>
        private double PressureUnitChange(double Value, string OldUnit, string Newunit)
        {
            return objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(Value, OldUnit), Newunit);

        }
        
        /// <summary>
        /// Records that the service combo was clicked with the mouse.
        /// </summary>
        private void cboService_MouseClick(object sender, MouseEventArgs e)
        {
            isServiceCheck = true;
        }

        /// <summary>
        /// Keeps bIsCustomfl in step with the checkbox state.
        /// </summary>
        private void chkCustomFl_Click(object sender, EventArgs e)
        {
            if (chkCustomFl.Checked)
            {
                bIsCustomfl = true;
            }
            else
                bIsCustomfl = false;
        }

        /// <summary>
        /// Row 4 of the sizing grid holds the custom Fl/Xt values for cases 1–5 in columns 0–4.
        /// Empty cells keep the previous value, and text that is not a number also keeps it.
        /// </summary>
        private void grdSizing_AfterColEdit(object sender, ColEventArgs e)
        {
            // Edits on other rows, or on columns past 4, leave every Fl_Xt field unchanged.
            if (Convert.ToInt32(grdSizing.Row) == 4)
            {
                if (Convert.ToInt32(grdSizing.Col) == 0 && grdSizing[grdSizing.Row, grdSizing.Col].ToString() != string.Empty)
                    Fl_Xt1 = ParseOrKeep(grdSizing[grdSizing.Row, grdSizing.Col], Fl_Xt1);
                if (Convert.ToInt32(grdSizing.Col) == 1 && grdSizing[grdSizing.Row, grdSizing.Col].ToString() != string.Empty)
                    Fl_Xt2 = ParseOrKeep(grdSizing[grdSizing.Row, 1], Fl_Xt2);
                if (Convert.ToInt32(grdSizing.Col) == 2 && grdSizing[grdSizing.Row, grdSizing.Col].ToString() != string.Empty)
                    Fl_Xt3 = ParseOrKeep(grdSizing[grdSizing.Row, 2], Fl_Xt3);
                if (Convert.ToInt32(grdSizing.Col) == 3 && grdSizing[grdSizing.Row, grdSizing.Col].ToString() != string.Empty)
                    Fl_Xt4 = ParseOrKeep(grdSizing[grdSizing.Row, 3], Fl_Xt4);
                if (Convert.ToInt32(grdSizing.Col) == 4 && grdSizing[grdSizing.Row, grdSizing.Col].ToString() != string.Empty)
                    Fl_Xt5 = ParseOrKeep(grdSizing[grdSizing.Row, 4], Fl_Xt5);
            }
        }

        /// <summary>
        /// For example, "0.85" returns 0.85. A null cell converts to an empty string, fails to
        /// parse and returns current. Parsing follows the current culture's number format.
        /// </summary>
        private static double ParseOrKeep(object value, double current)
        {
            double dValue;
            return double.TryParse(Convert.ToString(value), out dValue) ? dValue : current;
        }

        /// <summary>
        /// Editing is unlocked only for the Fl/Xt row, and only while the custom Fl checkbox is
        /// ticked. Together with the after-edit handler, this means only that row's edits reach the
        /// Fl_Xt fields.
        /// </summary>
        private void grdSizing_MouseClick(object sender, MouseEventArgs e)
        {
            if (Convert.ToInt32(grdSizing.Row) != 4)
            {
                grdSizing.AllowUpdate = false;
            }
            else if (Convert.ToInt32(grdSizing.Row) == 4 && chkCustomFl.Checked)
                grdSizing.AllowUpdate = true;
            else
                grdSizing.AllowUpdate = false;
        }
    }
}
