/*
 * Handles language setup and the change events for the valve series, valve size, rating standard
 * and end connection combo boxes of the sizing selection form. Each choice is written into the
 * shared ValveConfigStore singleton, and the status images on the parent MDIMain are refreshed.
 * The selection handlers share the bIsProcessing flag. The first handler to run claims it. Any
 * handler fired while it is set, for example when another handler repopulates its combo, runs as a
 * nested call that skips clearing custom text, releasing the flag and most status refreshes. The
 * series, size and rating handlers finish with setReCal, which rebuilds the sizing grid only when
 * calculation is enabled and no saved or form data is loading.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using System.Globalization;
using MelvaRo.Classes;
using melvoLin;
using MelvaRo.LanguageResources;
namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        #region "Language Selection"
        /// <summary>
        /// Fills the form's captions from the localized Resource strings. It formats each caption
        /// with the shared culture and passes the culture symbol as the first format argument.
        /// </summary>
        void SetUILanguage()
        {
            // Any exception stops the remaining caption updates and is discarded, so labels after
            // the failing one keep their previous text.
            try
            {
                // Every label in this block uses the same pattern: the shared myCultureInfo
                // formats the resource string, and sCultureSymbol fills its placeholder.
                lblTag.Text = string.Format(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo, Resource.resSizingSelTagNo, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sCultureSymbol);
                lblBodyDesign.Text = string.Format(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo, Resource.resSizingBodyDesign, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sCultureSymbol);
                lblSelBodyDesign.Text = string.Format(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo, Resource.resSizingSelBodyDesign, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sCultureSymbol);
                // lblSelPortType and lblPortType are both filled from resSizingSelPortType, so
                // they show the same text.
                lblSelPortType.Text = string.Format(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo, Resource.resSizingSelPortType, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sCultureSymbol);
                lblPortType.Text = string.Format(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo, Resource.resSizingSelPortType, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sCultureSymbol);
                lblSelTrimType.Text = string.Format(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo, Resource.resSizingSelTrimType, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sCultureSymbol);
                lblOrderCode.Text = string.Format(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo, Resource.resSizingSelOrderCode, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sCultureSymbol);
                lblValveSeries.Text = string.Format(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo, Resource.resSizingSelValveSeries, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sCultureSymbol);
                lblService.Text = string.Format(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo, Resource.resSizingSelService, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sCultureSymbol);
                // The flange label is set only for the Calrivan brand, and it is set after the
                // resource captions. Other brands keep whatever text lblFlangeConn already had.
                lblValveSize.Text = string.Format(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo, Resource.resSizingSelValveSize, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sCultureSymbol);
                // Setup flange label to Face to Face
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                {
                    // For Calrivan, series 240 to 247 use the "Face to Face" label and all other
                    // series use "Flange Type".
                    if (!(ValveConfigStore.Instance().ValveSeriesID != 240 && ValveConfigStore.Instance().ValveSeriesID != 241 && ValveConfigStore.Instance().ValveSeriesID != 242
                        && ValveConfigStore.Instance().ValveSeriesID != 243 && ValveConfigStore.Instance().ValveSeriesID != 244 && ValveConfigStore.Instance().ValveSeriesID != 245 &&
                        ValveConfigStore.Instance().ValveSeriesID != 246)
                        || ValveConfigStore.Instance().ValveSeriesID == 247)
                        lblFlangeConn.Text = "Face to Face";
                    else
                        lblFlangeConn.Text = "Flange Type";
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Builds the culture from the resource symbol looked up for "Spanish" and overrides its
        /// separators and date pattern. Numbers then format like 1,234.5 and short dates use
        /// MM/dd/yyyy, whatever that culture's defaults are.
        /// </summary>
        public void SetCulture()
        {
            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sCultureSymbol = clsObjectClass.objclsCommon.GetResourceSymbol("Spanish");
            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo = new CultureInfo(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sCultureSymbol);
            // Once this has run, numbers converted with plain ToString on this thread use "." as
            // the decimal point. An example is the rounded temperatures that the rating handler
            // concatenates into its query text.
            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo.NumberFormat.NumberDecimalSeparator = ".";
            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo.NumberFormat.NumberGroupSeparator = ",";
            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo.DateTimeFormat.DateSeparator = "/";
            melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo.DateTimeFormat.ShortDatePattern = "MM/dd/yyyy";
            // Both thread cultures are set: CurrentCulture drives number and date formatting, and
            // CurrentUICulture drives which localized Resource strings are loaded. This affects
            // only the calling thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo;
        }

        #endregion

        /// <summary>
        /// Rebuilds the sizing grid after a valve attribute changes. It does nothing while saved
        /// data or form data is loading, when "no service conditions" is checked, or when the
        /// store's IsCalculate is false.
        /// </summary>
        private void setReCal()
        {
            // After sizing selection values get saved correctly when iscalculate and iscalculateenabled are true
            if(!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading && !IsDataLoading)
            {
                if(!chkNoServiceConditions.Checked)
                {
                    if (ValveConfigStore.Instance().IsCalculate)
                    {
                        // bRecalculate is set before FillSizingGrid so the grid fill runs as a
                        // recalculation. ClearDatabasevalueOfGrid then runs on the freshly filled
                        // grid.
                        bRecalculate = true;
                        FillSizingGrid();
                        ClearDatabasevalueOfGrid();
                        // Recalculate the size selection,whenever valve attribute is changed
                        if (Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) == 209 || //V151
                            Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) == 218 || //V106
                            Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) == 223 || //V95
                            Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) == 224 || //V97
                            Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) == 225 || //V60/63
                            Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) == 226 || //VN4
                            Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) == 231 || //VP4
                            Convert.ToDouble(cboCalrivanValveSeries.SelectedValue) == 229 || //V102
                            melvoLin.ValveConfigStore.Instance().ValveSeriesID == 232 || //V98
                            melvoLin.ValveConfigStore.Instance().ValveSeriesID == 233 || //IB4
                            melvoLin.ValveConfigStore.Instance().ValveSeriesID == 234) //V92
                        {
                            // For the listed series, the actuator status image is refreshed, but
                            // only when the change did not come from the temperature/pressure path
                            // and the product type is Actuation. The first eight IDs are read from
                            // cboCalrivanValveSeries and the last three from the store's
                            // ValveSeriesID.
                            if (!isFromTemperaturePressure)
                            {
                                // ParentForm is cast to MDIMain here, so the form must be hosted
                                // as an MDI child of MDIMain.
                                MDIMain objfrmMDIMain = (MDIMain)this.ParentForm;
                                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_iProductType == Convert.ToInt16(clmelvoLinVeriables.e_ProductTypes.Actuation))
                                    objfrmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors every edit of the order code box straight into the shared store, including edits
        /// made by code when the handlers assign txtOrderCode.Text.
        /// </summary>
        private void txtOrderCode_TextChanged(object sender, EventArgs e)
        {
            ValveConfigStore.Instance().OrderCode = txtOrderCode.Text;
        }
        /// <summary>
        /// When the series text no longer matches an entry (SelectedIndex is -1), the accessory
        /// status is invalidated, unless the change came from the temperature/pressure path or a
        /// calculation is running. Both branches release bIsProcessing only if this call claimed
        /// it.
        /// </summary>
        private void cboValveSeries_TextChanged(object sender, EventArgs e)
        {
            // The local flag is true when another handler already held bIsProcessing. In that case
            // this call must leave the flag set for its owner.
            bool bIsSelectedIndexChanged = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }
            else
            {
                bIsSelectedIndexChanged = true;
            }
            if (cboValveSeries.SelectedIndex == -1)
            {
                MDIMain objfrmMDIMain = (MDIMain)this.ParentForm;
                if (!isFromTemperaturePressure && !bIsCalculating)
                {
                    objfrmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, Convert.ToInt16(clsObjectClass.objfrmAccessories.InvalidateAccessory()));
                }
                if (!bIsSelectedIndexChanged)
                {
                    bIsProcessing = false;
                }
                return;
            }
            else
            {
                if (!bIsSelectedIndexChanged)
                {
                    bIsProcessing = false;
                }
                return;
            }
        }
        /// <summary>
        /// Main series change handler. It stores the new series ID, resets Elsato material state
        /// when no series is chosen, reloads the port type, trim type and body design combos for
        /// the series, and refreshes the status images. Only the outermost call revalidates
        /// material, recalculates and updates the sizing status.
        /// </summary>
        private void cboValveSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bIsSelectedIndexChanged1 = true;
            try
            {
            try
            {
                Cursor = Cursors.WaitCursor;
                // A null SelectedValue is stored as series ID 0, which the following checks treat
                // as "no series chosen".
                ValveConfigStore.Instance().ValveSeriesID = Convert.ToInt32((cboValveSeries.SelectedValue == null ? "0" : cboValveSeries.SelectedValue).ToString());
                CurrValveSeries = ValveConfigStore.Instance().ValveSeriesID.ToString();
                // The fire-safe checkbox is hidden for series 110 and 248 and shown for every
                // other series, including ID 0.
                if (CurrValveSeries == "110" || CurrValveSeries == "248")
                    cbx_firesafe.Visible = false;
                else
                    cbx_firesafe.Visible = true;
                // isBodyMaterialChange stays false for the rest of this handler. The finally block
                // sets it back to true even on early return or exception.
                isBodyMaterialChange = false;
                isValveSeriesChanged = true;
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato))
                {
                    // For Elsato, the label reads "Estimated" while the first (empty) entry is
                    // selected and "Calculated" once a real series is picked.
                    if (cboValveSeries.SelectedIndex == 0)
                    {
                        lblUnCorrectedCv.Text = "Estimated";
                    }
                    else
                    {
                        lblUnCorrectedCv.Text = "Calculated";
                    }
                }
                // Index 0 or an ID of 0 means no series is chosen. For Elsato this resets the
                // stored material state and all the Previous* IDs to 0, so the next series
                // selection is treated as a change.
                if (cboValveSeries.SelectedIndex == 0 || ValveConfigStore.Instance().ValveSeriesID == 0)
                {
                    if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato))
                    {
                        //elsato - clear all stored session values of valve attributes if trim type attribute is not selected
                        if (!isFromTemperaturePressure)
                        {
                            // Inside a calculation, the Elsato reset still runs when the trim type
                            // is Diaphragm. Outside a calculation, it always runs.
                            if (!clsObjectClass.objfrmSizingSelection.bIsCalculating || ValveConfigStore.Instance().TrimTypeID == (int)clmelvoLinVeriables.TrimType.Diaphragm)
                            {
                                MDIMain objfrmMDIMain = (MDIMain)this.ParentForm;
                                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato))
                                    objfrmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));
                                // When the actuator comes back valid (0) during a calculation,
                                // bIsPrevCalculated is cleared so the actuator form treats its
                                // next calculation as new.
                                if (Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()) == 0 && clsObjectClass.objfrmSizingSelection.bIsCalculating)
                                {
                                    clsObjectClass.objfrmActuator.bIsPrevCalculated = false;
                                }

                                //Elsato - keep always "n" to visible bowl diaphragm material when not calculated and not bowl diaphragm trim type
                                if (!clsObjectClass.objfrmSizingSelection.bIsCalculating)
                                {
                                    // Clearing and reinitializing the material form comes before
                                    // ValidateMaterial, so the status image reflects the emptied
                                    // form.
                                    clsObjectClass.objfrmMaterial.clearElsaToMaterial();
                                    clsObjectClass.objfrmMaterial.InitializeForm();
                                    objfrmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(clsObjectClass.objfrmMaterial.ValidateMaterial()));
                                    ValveConfigStore.Instance().PreviousMValveSeriesID = 0;
                                    ValveConfigStore.Instance().PreviousBodyMaterialID = 0;
                                    ValveConfigStore.Instance().PreviousSeatMaterialID = 0;
                                    ValveConfigStore.Instance().PreviousEndConnectionID = 0;
                                    ValveConfigStore.Instance().PreviousValveSizeID = 0;
                                    ValveConfigStore.Instance().PreviousMaxTemp = 0;
                                    ValveConfigStore.Instance().PreviousMinTemp = 0;
                                    ValveConfigStore.Instance().PreviousFireSafeValveID = 0;
                                    ValveConfigStore.Instance().PreviousNaceComplianceID = 0;
                                    ValveConfigStore.Instance().PreviousRatingID = 0;

                                }

                            }
                        }
                    }
                }
                // While a calculation runs, the handler stops after storing the series ID. It does
                // not reload dependent combos or claim bIsProcessing, and the finally block still
                // restores isBodyMaterialChange and the cursor.
                if (bIsCalculating)
                    return;
                bIsSelectedIndexChanged1 = false;
                if (!bIsProcessing)
                {
                    bIsProcessing = true;
                }
                else
                {
                    bIsSelectedIndexChanged1 = true;
                }
                DataTable dtTemp = new DataTable();
                // A positive series ID reloads the dependent combos. An explicit 0 only disables
                // them and brings the body material combo to the front.
                if (Convert.ToInt16(cboValveSeries.SelectedValue) > 0)
                {
                    DisableSelCombo();
                    clsObjectClass.objclmelvoLinVeriables.iValveSeriesId = Convert.ToInt32((Convert.ToString(cboValveSeries.SelectedValue) == "null" ? "0" : cboValveSeries.SelectedValue).ToString());
                    //Used to populate the combo 
                    //Change the query to get the trimtype id also
                    sQuery = "SELECT portType,portTypeID FROM portType_ref WHERE portTypeID IN( SELECT  portTypeID from valveModel_ref where valveModelID= " + Convert.ToInt16(cboValveSeries.SelectedValue).ToString() + " )";
                    dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                    clsObjectClass.objclsCommon.BindComboBox(ref cboPortType, dtTemp);
                    //Used to populate the combo 
                    sQuery = "SELECT portTypeID from valveModel_ref where valveModelID= " + Convert.ToInt16(cboValveSeries.SelectedValue).ToString() + "";
                    cboPortType.SelectedValue = clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);

                    // The trim type query is filtered by cboSelTrimType's current value, so
                    // cboTrimType receives at most that one trim type plus the optional Custom
                    // row.
                    sQuery = "SELECT TrimType,TrimTypeID FROM TrimType_ref WHERE TrimTypeID=" + Convert.ToInt16(cboSelTrimType.SelectedValue).ToString();
                    dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                   
                    // Engineers get an extra "Custom" entry with ID 100 inserted at position 1,
                    // after the first trim type row, or at the end if the query returned no rows.
                    if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_sEmployeeType == "Engineer")
                    {
                        DataRow newRow = dtTemp.NewRow();
                        newRow[0] = "Custom";
                        newRow[1] = "100";
                        dtTemp.Rows.InsertAt(newRow, 1);
                    }
                   
                    // DisplayMember and ValueMember are set from the column captions before
                    // DataSource, so the combo binds to TrimType and TrimTypeID as soon as the
                    // table is attached.
                    this.cboTrimType.DisplayMember = dtTemp.Columns[0].Caption;
                    this.cboTrimType.ValueMember = dtTemp.Columns[1].Caption;
                    cboTrimType.DataSource = dtTemp;
                    cboTrimType.Enabled = true;
                    //Used to populate the combo 
                    sQuery = "SELECT bodyDesign,bodyDesignID FROM BodyDesign_ref WHERE BodyDesignID IN( SELECT  bodyDesignID from valveModel_ref where valveModelID= " + Convert.ToInt16(cboValveSeries.SelectedValue).ToString() + ")";
                    dtTemp = clsObjectClass.objclsCommon.FillDataTable(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                    clsObjectClass.objclsCommon.BindComboBox(ref cboBodyDesign, dtTemp);
                    //Used to populate the combo 
                    sQuery = "SELECT bodyDesignID from valveModel_ref where valveModelID= " + Convert.ToInt16(cboValveSeries.SelectedValue).ToString() + "";
                    cboBodyDesign.SelectedValue = clsObjectClass.objclsCommon.GetQueryValue(sQuery, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                    PopulateSelCombo();
                    
                    // The material form's combos are repopulated only when the new series differs
                    // from PreviousMValveSeriesID. Re-selecting the same series keeps the material
                    // choices.
                    if (!(ValveConfigStore.Instance().PreviousMValveSeriesID == ValveConfigStore.Instance().ValveSeriesID))
                    {
                        clsObjectClass.objfrmMaterial.popselcombo();
                    }
                }
                else if ((cboValveSeries.SelectedValue != null) && (Convert.ToInt16(cboValveSeries.SelectedValue) == 0))
                {
                    cboBodyMaterial.BringToFront();
                    DisableSelCombo();
                }

                // Actuator and accessory status images are refreshed after every series change,
                // nested or not, unless the change came from the temperature/pressure path.
                if (!isFromTemperaturePressure)
                {
                    MDIMain objfrmMDIMain = (MDIMain)this.ParentForm;
                    objfrmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));
                    objfrmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, Convert.ToInt16(clsObjectClass.objfrmAccessories.InvalidateAccessory()));
                }

                //if any attribute changes include sizing and trim type
                if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                {
                    // Only user-driven changes mark the sizing selection as changed. Loading saved
                    // data leaves it false, so a freshly loaded job does not look modified.
                    ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                }
                else
                {
                    ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                }

                // Recorded after the dependent combos are reloaded. A null or non-numeric
                // SelectedValue here throws, and the exception is handled by the catch block.
                iLastValveSeries = Convert.ToInt32(cboValveSeries.SelectedValue);

                // Only the call that claimed bIsProcessing revalidates material, recalculates and
                // updates the sizing status. This keeps nested calls from recalculating several
                // times during one user change.
                if (!bIsSelectedIndexChanged1)
                {
                    MDIMain objfrmMDIMain = (MDIMain)this.ParentForm;
                    objfrmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt16(clsObjectClass.objfrmMaterial.ValidateMaterial()));
                    setReCal();
                    objfrmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, ValidSizingSelection());
                    bIsProcessing = false;
                }
                Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                // On failure the cursor is restored and bIsProcessing is released only if this
                // call claimed it. Nothing else from the partial update is rolled back.
                Cursor = Cursors.Default;
                if (!bIsSelectedIndexChanged1)
                    bIsProcessing = false;
            }
        }
            finally
            {
                // Runs on every exit path, including the early return during calculation, so
                // isBodyMaterialChange is never left false after this handler.
                isBodyMaterialChange = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles a valve size change. It first confirms discarding entered custom Cv values.
        /// Series 110 and 248 with the "other" size get their own path; every other case handles
        /// custom size, rated Cv, order code, seat material and recalculation.
        /// </summary>
        private void cboValveSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty or unbound selection is ignored, which also covers the clearing that
            // happens while the combo is rebound.
            if (cboValveSize.SelectedIndex == -1 || cboValveSize.SelectedValue == null)
                return;
            // IsSetOther is true only while this handler restores the previous size after the user
            // declines. It stops that programmatic change from prompting again.
            if (!IsSetOther)
            {
                if (clmelvoLinVeriables.objclmelvoLinVariables.IsCustomValuesEntered)
                {
                    // The prompt appears only for a top-level change to a size other than
                    // OtherValveSize while custom Cv values exist. Nested changes from other
                    // handlers never prompt.
                    if (!bIsProcessing)
                    {
                        if (!(Convert.ToInt32(cboValveSize.SelectedValue) == clmelvoLinVeriables.OtherValveSize))
                        {

                            DialogResult result = DialogResult.Cancel;
                            result = frmMsgBox.Show("The entered CV values at 10 % interval will be lost.Do you want to proceed?", frmMsgBox.Buttons.YesNo, frmMsgBox.Icons.Info);
                            // Yes clears the custom Cv input grid and drops the custom-values
                            // flag, so later size changes do not prompt.
                            if (result == DialogResult.Yes)
                            {
                                if (!(Convert.ToInt32(cboValveSize.SelectedValue) == clmelvoLinVeriables.OtherValveSize))
                                {
                                    clsObjectClass.objlblFlowChar.ClearInputGrid();
                                }
                                clmelvoLinVeriables.objclmelvoLinVariables.IsCustomValuesEntered = false;
                            }
                            else
                            {
                                // No puts back the stored ValveSize and its custom text. The
                                // custom text box is brought to the front, highlighted and
                                // focused, so the entered Cv values remain.
                                IsSetOther = true;
                                //retaining the value while in second cancel
                                cboValveSize.SelectedValue = ValveConfigStore.Instance().ValveSize;
                                cboValveSize.SendToBack();
                                txtValveSize.BringToFront();
                                txtValveSize.BackColor = Color.FromArgb(255, 215, 150);
                                txtValveSize.Focus();
                                txtValveSize.Text = ValveConfigStore.Instance().CustomValveSize;
                                IsSetOther = false;
                            }
                        }
                    }
                }
            }
            // Series 110 and 248 treat the "other" size separately: dependent combos are reloaded,
            // flow characteristic and rated Cv are reset to their first entries, and the custom
            // size text is re-applied.
            if ((ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)
                && (Convert.ToInt32(cboValveSize.SelectedValue) == melvoLin.clmelvoLinVeriables.OtherValveSize))
            {
                bool bIsSelectedIndexChanged = false;
                if (!bIsProcessing)
                {
                    bIsProcessing = true;
                }
                else
                {
                    bIsSelectedIndexChanged = true;
                }
                PopulateOtherDepCombo("ValveSize");
                if (cboFlowCharacteristics.SelectedValue != null)
                {
                    cboFlowCharacteristics.SelectedIndex = 0;
                    if (!(cboRatedCv.SelectedIndex == -1))
                        cboRatedCv.SelectedIndex = 0;
                }
                cboValveSize.BringToFront();
                // When none of the design pressure or temperature text boxes triggered this
                // change, the text box is filled from the label if no custom size exists anywhere,
                // and otherwise from the stored custom size.
                if (!IstxtDesignPressLeave && !IstxtMinTempPressLeave && !IstxtTempPressLeave)
                {
                if (String.IsNullOrEmpty(txtValveSize.Text) && String.IsNullOrEmpty(ValveConfigStore.Instance().CustomValveSize))
                    SetOtherComboValue(ref cboValveSize, ref txtValveSize, lblValveSize);
                else
                    SetOtherComboValue(ref cboValveSize, ref txtValveSize, ValveConfigStore.Instance().CustomValveSize);
                }
                // When a pressure or temperature text box triggered this change, the stored custom
                // size is re-applied only if it is non-empty and the combo is still on
                // OtherValveSize.
                if ((IstxtDesignPressLeave || IstxtMinTempPressLeave || IstxtTempPressLeave)
                    && !String.IsNullOrEmpty(ValveConfigStore.Instance().CustomValveSize)
                    && Convert.ToInt32(cboValveSize.SelectedValue) == melvoLin.clmelvoLinVeriables.OtherValveSize)
                {
                    SetOtherComboValue(ref cboValveSize, ref txtValveSize, ValveConfigStore.Instance().CustomValveSize);
                }
                MDIMain f = (MDIMain)this.ParentForm;
                // The menu choice follows the stored ValveSize rather than the combo. The custom
                // flow curve item is shown only when the stored size is OtherValveSize, and the
                // standard flow curve item otherwise.
                if(ValveConfigStore.Instance().ValveSize == melvoLin.clmelvoLinVeriables.OtherValveSize)
                {
                    f.CustomFlowCurveTSMI.Visible = true;
                    f.flowCurveToolStripMenuItem.Visible = false;
                }
                else
                {
                    f.CustomFlowCurveTSMI.Visible = false;
                    f.flowCurveToolStripMenuItem.Visible = true;
                }
                if (!bIsSelectedIndexChanged)
                {
                    bIsProcessing = false;
                }
            }
            else
            {
                bool bIsSelectedIndexChanged = false;
                if (!bIsProcessing)
                {
                    bIsProcessing = true;
                }
                else
                {
                    bIsSelectedIndexChanged = true;
                }
                // CountForBodyMaterial and the current body material ID are saved before dependent
                // combos are repopulated, so the body material selection can be restored
                // afterwards.
                CountForBodyMaterial = 1;
                selectedValueForBodyMaterial = Convert.ToInt32(cboBodyMaterial.SelectedValue);
                int iFlowId = Convert.ToInt32(cboFlowCharacteristics.SelectedValue);
                int iValveSize;
                // If SelectedValue is not an integer, TryParse leaves iValveSize at 0, so the size
                // is handled as a normal, non-custom selection.
                int.TryParse(cboValveSize.SelectedValue.ToString(), out iValveSize);
                iPreviousRatedCV = 0.0;

                // The rated Cv ID and custom text are read from the store before
                // PopulateOtherDepCombo rebinds the dependent combos. They are used after the
                // rebind to restore the custom rated Cv text.
                int iRatedCvId = melvoLin.ValveConfigStore.Instance().RatedCVID;
                string sRatedCv = melvoLin.ValveConfigStore.Instance().CustomRatedCV;

                if (iValveSize == 100)
                {
                    FillCustomAttribute(ref cboValveSize, "ValveSize");
                    cboValveSize.SendToBack();
                }
                else if (!(iValveSize == 100))
                {
                    PopulateOtherDepCombo("ValveSize");
                    cboValveSize.BringToFront();
                    if (!bIsSelectedIndexChanged)
                    {
                        // The custom size text is cleared only on a top-level change. A nested
                        // call keeps it, so text restored by another handler is not wiped.
                        txtValveSize.Text = "";
                    }
                }
                // A stored rated Cv ID of 100 puts the saved custom rated Cv back into its text
                // box after the reload.
                if (iRatedCvId == 100)
                {
                    txtRatedCv.Text = sRatedCv;
                }

                // GenOrderCode writes into the shared sOrderCode, which is then copied to the text
                // box. The copy also passes through txtOrderCode_TextChanged into the store before
                // SetValveConfigStore runs.
                MelvaRo.Classes.clsObjectClass.objclsCommon.GenOrderCode(this.cboValveSize, ValveConfigStore.Instance().ValveSeriesID, "ValveSizeID");
                txtOrderCode.Text = clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode;
                SetValveConfigStore();
                if (!isFromTemperaturePressure)
                {
                    MDIMain objfrmMDIMain = (MDIMain)this.ParentForm;
                    objfrmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt32(clsObjectClass.objfrmActuator.InValidateActuator()));

                    // For series 105 and 106, the material status depends on the valve size, so it
                    // is revalidated here.
                    if (ValveConfigStore.Instance().ValveSeriesID == 105 || ValveConfigStore.Instance().ValveSeriesID == 106)
                        objfrmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, Convert.ToInt32(clsObjectClass.objfrmMaterial.InvaildValvesize()));
                }

                if (!bIsSelectedIndexChanged)
                {
                    bIsProcessing = false;
                    if(ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Elsato))
                    {
                        int iSeatValueID = 0;

                        // For Elsato series 105 and 106, the seat material list is rebuilt for the
                        // new size. The current seat ID and custom text are captured before the
                        // reload, the list is filtered by AvailableMaterials with the stored
                        // temperatures, pressure and fluid type, and the old selection is then
                        // found again.
                        if (ValveConfigStore.Instance().ValveSeriesID == 105 || ValveConfigStore.Instance().ValveSeriesID == 106)
                        {
                            if (cboSeatMaterial.DataSource != null)
                            {
                                iSeatValueID = Convert.ToInt32(cboSeatMaterial.SelectedValue);
                            }
                            string customSeatMaterial = ValveConfigStore.Instance().CustomSeatMaterial;
                            DataTable dtTempSeat = clsObjectClass.objclsCommon.FillDataTable(this.sSeatMaterialQuery, MelvaRo.Classes.clsObjectClass.objclmelvoLinVeriables.sInputConnString);
                            dtTempSeat = clsObjectClass.objclsSizingSelection.AvailableMaterials(dtTempSeat, dtAttribute, System.Convert.ToInt16(this.cboValveSeries.SelectedValue), 113, this.dMAXTemperatureInF, this.dMINTemperatureInF, this.Pressure, this.iFluidTypeID);
                            this.cboSeatMaterial.DisplayMember = dtTempSeat.Columns[0].Caption;
                            this.cboSeatMaterial.ValueMember = dtTempSeat.Columns[1].Caption;
                            // A copy's DefaultView is bound, so the combo does not share rows with
                            // dtTempSeat.
                            cboSeatMaterial.DataSource = dtTempSeat.Copy().DefaultView;
                            FindInCombo(ref cboSeatMaterial, iSeatValueID);
                            // A seat ID of 100 restores the custom seat material text that was
                            // saved before the rebind.
                            if(iSeatValueID == 100)
                            {
                                txtSeatMaterial.Text = customSeatMaterial;
                            }
                        }
                    }
                    // Series 110 and 248 recalculate only when the series combo is bound and the
                    // change did not come from ValidateValveSize. Every other series always
                    // recalculates on a top-level size change.
                    if ((ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)
                        && cboValveSeries.DataSource != null && isFromValidateValveSize == false)
                    {
                        setReCal();
                    }
                    else if (ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 && ValveConfigStore.Instance().ValveSeriesID != (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)
                    {
                        setReCal();
                    }
                }
            }
        }

        /// <summary>
        /// Handles a rating standard change. Custom entries (ID 100) go to FillCustomAttribute and
        /// others reload the dependent combos. The CUSTOM rating rebuilds the body material list,
        /// optionally filtered by the stored temperature range, and then the store is updated and
        /// the top-level call recalculates.
        /// </summary>
        private void cboRatingStd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Temperatures are rounded to one decimal for use in the query text. For example,
            // 212.46 °F becomes 212.5.
            double dTemperature1 = System.Math.Round(dMINTemperatureInF, 1);
            double dTemperature2 = System.Math.Round(dMAXTemperatureInF, 1);

            DataTable dt = new DataTable();

            if (cboRatingStd.SelectedIndex == -1 || cboRatingStd.SelectedValue == null)
                return;

            bool bIsSelectedIndexChanged = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }
            else
            {
                bIsSelectedIndexChanged = true;
            }
            CountForBodyMaterial = 1;
            selectedValueForBodyMaterial = Convert.ToInt32(cboBodyMaterial.SelectedValue);

            int iValue;
            // A non-numeric SelectedValue parses to 0, which takes the non-custom branch.
            int.TryParse(cboRatingStd.SelectedValue.ToString(), out iValue);
            if (iValue == 100)
            {
                FillCustomAttribute(ref cboRatingStd, "RatingStd");
                cboRatingStd.SendToBack();
            }
            else if (!(iValue == 100))
            {
                PopulateOtherDepCombo("RatingStd");
                cboRatingStd.BringToFront();
                if (!bIsSelectedIndexChanged)
                {
                    txtRatingStd.Text = "";
                }
            }
            if (Convert.ToInt32(cboRatingStd.SelectedValue) == (int)clmelvoLinVeriables.enumRatingStdID.CUSTOM)
            {
                int iOldValueId = Convert.ToInt32(cboBodyMaterial.SelectedValue);

                // Temperature rows for attribute 107 decide whether the body material query joins
                // the Temperature table. With none, the list is filtered only by the series'
                // attribute values.
                DataRow[] drs = dsTemperature.Tables[0].Rows.Cast<DataRow>().Where(row => row["AttributeID"].ToString() == "107").ToArray();
                string query = " SELECT BodyMaterial,BodyMaterialId FROM BodyMaterial_ref" + (drs.Length != 0 ? ", Temperature" : "") + " WHERE BodyMaterialId IN (SELECT AttrvalueID " +
                    " FROM NonDependentAttr " +
                    " WHERE AttributeID = 107 " +
                    "AND ValveModelID = " + Convert.ToInt16(cboValveSeries.SelectedValue).ToString() + " )";

                if (drs.Length != 0)
                {
                    query += " AND ValveModelID =" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + " ";
                    query += " AND  Temperature.AttributeValueid = BodyMaterial_ref.BodyMaterialId";
                    query += " AND  Temperature.ValveModelid =" + clsObjectClass.objclmelvoLinVeriables.iValveSeriesId.ToString() + " AND  Temperature.AttributeID =107 ";
                    // Rows with FluidTypeID -1 are accepted together with those matching the
                    // current fluid type.
                    query += " AND  (FluidTypeID=" + iFluidTypeID.ToString() + " Or FluidTypeID =-1 )";
                    // A body material is kept only when its temperature row covers the whole
                    // operating range. For example, min 50 and max 300 pass a row with MinTemp 20
                    // and MaxTemp 400, but fail one with MaxTemp 250.
                    query += " AND  " + dTemperature1.ToString() + ">=Temperature.MinTemp AND " + dTemperature2.ToString() + " <= Temperature.MaxTemp";                    
                }
                query = query + "  ORDER BY rank";
                DataTable dt2 = clsObjectClass.objclsCommon.FillDataTable(query, melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.objOleDbConnInput);
                // After rebinding a copy of the result, FindInCombo re-selects the body material
                // that was chosen before, found by its ID.
                cboBodyMaterial.DataSource = dt2.Copy();
                FindInCombo(ref cboBodyMaterial, iOldValueId);
            }
            ToolTip1.SetToolTip(cboRatingStd, cboRatingStd.Text);
            SetValveConfigStore();

            // Only the top-level call clears bIsProcessing and recalculates. For series 110 and
            // 248 it first sets the material status image to 0.
            if (!bIsSelectedIndexChanged)
            {
                if (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_110 || ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_248)
                {
                    MDIMain objfrmMDIMain = (MDIMain)this.ParentForm;
                    objfrmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
                }
                bIsProcessing = false;
                setReCal();
            }
        }
        /// <summary>
        /// Handles an end connection change the same way as the rating handler: custom (ID 100) or
        /// dependent reload, order code regeneration, tooltip and store update. It does not call
        /// setReCal.
        /// </summary>
        private void cboEndConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboEndConnection.SelectedIndex == -1 || cboEndConnection.SelectedValue == null)
                return;
            bool bIsSelectedIndexChanged = false;
            if (!bIsProcessing)
            {
                bIsProcessing = true;
            }
            else
            {
                bIsSelectedIndexChanged = true;
            }
            int iValue;
            // A non-numeric SelectedValue parses to 0 and is handled as a normal end connection.
            int.TryParse(cboEndConnection.SelectedValue.ToString(), out iValue);
            if (iValue == 100)
            {
                FillCustomAttribute(ref cboEndConnection, "EndConnection");
                cboEndConnection.SendToBack();
            }
            else if (!(iValue == 100))
            {
                PopulateOtherDepCombo("EndConnection");
                cboEndConnection.BringToFront();
                if (!bIsSelectedIndexChanged)
                {
                    txtEndConnection.Text = "";
                }
            }
            // The order code is regenerated from the end connection choice and copied into the
            // text box, which also updates the store through txtOrderCode_TextChanged.
            MelvaRo.Classes.clsObjectClass.objclsCommon.GenOrderCode(this.cboEndConnection, ValveConfigStore.Instance().ValveSeriesID, "EndConnectionID");
            txtOrderCode.Text = clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode;
            ToolTip1.SetToolTip(cboEndConnection, cboEndConnection.Text);
            SetValveConfigStore();

            if (!bIsSelectedIndexChanged)
            {
                bIsProcessing = false;
            }

            // For series 105, 107, 108 and 109, a top-level change sets the material status image
            // to 0. Nested calls leave it unchanged.
            MDIMain objfrmMDIMain = (MDIMain)this.ParentForm;
            if (ValveConfigStore.Instance().ValveSeriesID == 107 || ValveConfigStore.Instance().ValveSeriesID == 108 || ValveConfigStore.Instance().ValveSeriesID == 109
                || ValveConfigStore.Instance().ValveSeriesID == 105)
            {
                if (!bIsSelectedIndexChanged)
                objfrmMDIMain.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
            }
        }
    }
}
