/*
 * Moves the current line item's saved valve selection from the shared ValveConfigStore data set
 * into this form's controls, and reports custom text boxes left blank. SetSelectionValues reads
 * the Selection, LineIndex and Actuator rows for CurrentLineItem and copies temperatures and
 * pressures from the text boxes into the store. It then fills the panel of the active brand,
 * updates the parent MDI status image, and records or resets the store's previous-selection
 * values. ClearSelection refills the brand panel's lists and then runs SetValveConfigStore several
 * times, switching isFromTemperaturePressure on and then off. CheakCustom returns true without
 * checking while IsDataLoading is set, the flag SetSelectionValues raises for the length of a
 * load.
 */
#region Imports

using System;
using System.Data;
using System.Windows.Forms;
using OVT;
using MelvaRo.Classes;
using SSizing;
using System.Linq;
using melvoLin;
using System.Xml.Serialization;
using C1.Win.C1Chart;
#endregion

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        /// <summary>
        /// Loads the stored selection of ValveConfigStore.CurrentLineItem into the form. The row
        /// lookups build their filters from CurrentLineItem, so the Selection, LineIndex and
        /// Actuator tables must each hold a row for it before this is called. IsDataLoading stays
        /// true until the end, so CheakCustom ignores the control changes made here.
        /// </summary>
        public void SetSelectionValues()
        {
            try
            {
                IsDataLoading = true;
                // This assumes a Selection row exists for the current line item. Indexing [0]
                // throws on an empty result, and the outer catch then abandons the whole load
                // and reports the error.
                DataRow dr = ValveConfigStore.Instance().GlobalDataSet.Tables["Selection"].Select("LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString())[0];
                // TryParse leaves 0 when the box is blank or not a number, so MinTemp becomes 0
                // instead of failing. The value goes to the store in the unit shown in the box,
                // not in Fahrenheit.
                double parsedTemperature = 0;
                double.TryParse(txtMinDesignTemperature.Text.Trim(), out parsedTemperature);
                ValveConfigStore.Instance().MinTemp = parsedTemperature;
                parsedTemperature = 0;
                // MaxTemp follows the same rule: an empty box or "abc" gives 0.
                double.TryParse(txtMaxDesignTemperature.Text.Trim(), out parsedTemperature);
                ValveConfigStore.Instance().MaxTemp = parsedTemperature;
                parsedTemperature = 0;

                // Temperatures are converted only when a temperature unit is selected. Otherwise
                // dMINTemperatureInF and dMAXTemperatureInF keep the values they held before this
                // call.
                if (cboDesignTempUom.SelectedValue != null)
                {
                    if (!string.IsNullOrEmpty(txtMinDesignTemperature.Text))
                    {
                        dMINTemperatureInF = Convert.ToDouble(txtMinDesignTemperature.Text);
                    }
                    if (!string.IsNullOrEmpty(txtMaxDesignTemperature.Text))
                    {
                        dMAXTemperatureInF = Convert.ToDouble(txtMaxDesignTemperature.Text);
                    }
                    SSizing.clsUnitsConversion objUnitconv = new SSizing.clsUnitsConversion();
                    // An entered reading, zero included, is converted to its Fahrenheit
                    // equivalent, unless both are 0, as PopulateValuesOnTempChange does.
                    if (dMINTemperatureInF != 0 || dMAXTemperatureInF != 0)
                    {
                        if (!string.IsNullOrEmpty(txtMinDesignTemperature.Text))
                            dMINTemperatureInF = objUnitconv.ConvertTemperatureToDegF(dMINTemperatureInF, cboDesignTempUom.SelectedValue.ToString());
                        if (!string.IsNullOrEmpty(txtMaxDesignTemperature.Text))
                            dMAXTemperatureInF = objUnitconv.ConvertTemperatureToDegF(dMAXTemperatureInF, cboDesignTempUom.SelectedValue.ToString());
                    }
                }

                // A pressure already entered in Psig (or 0) is stored as it is. Other units go
                // through bar absolute to psi gauge and are rounded to a whole number.
                if (txtDesignPress.Text != String.Empty && txtDesignPress.Text != "0" && cboDesignPressCombo.Text != "Psig")
                {
                    // dDesignPress keeps the raw entered number, while the store's DesignPressure
                    // gets the psi g value. Math.Round rounds halves to even, so 145.5 becomes 146
                    // and 144.5 becomes 144. The unit test reads the combo's displayed Text, but
                    // the conversion uses its SelectedValue. Only the exact text "0" skips
                    // conversion, so "0.0" takes this path.
                    dDesignPress = Convert.ToDouble(txtDesignPress.Text);
                    ValveConfigStore.Instance().DesignPressure = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(Convert.ToDouble(txtDesignPress.Text == String.Empty ? "0" : txtDesignPress.Text), cboDesignPressCombo.SelectedValue.ToString()), "psi g"));
                    parsedTemperature = 0;
                }
                else if (txtDesignPress.Text != String.Empty)
                {
                    // Reached when the box holds "0" or the unit shows Psig, and the value is
                    // stored unconverted. An empty box skips both branches and leaves
                    // DesignPressure as it was.
                    dDesignPress = Convert.ToDouble(txtDesignPress.Text);
                    ValveConfigStore.Instance().DesignPressure = dDesignPress;
                    parsedTemperature = 0;
                }

                // Shut-off pressure follows the design-pressure rule, using the inlet pressure
                // unit combo.
                if (txtShutOffPress.Text != String.Empty && txtShutOffPress.Text != "0" && cboInletPressureUnit.Text != "Psig")
                {
                    dShutPress = Convert.ToDouble(txtShutOffPress.Text);
                    ValveConfigStore.Instance().ShutoffPressure = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(Convert.ToDouble(txtShutOffPress.Text == String.Empty ? "0" : txtShutOffPress.Text), cboInletPressureUnit.SelectedValue.ToString()), "psi g"));
                }
                else
                {
                    // Covers an empty box (stored as 0), a literal "0" and a Psig unit. Unlike
                    // design pressure, an empty box here still writes 0 to the store. Non-numeric
                    // text throws into the catch.
                    ValveConfigStore.Instance().ShutoffPressure = Convert.ToDouble(txtShutOffPress.Text == String.Empty ? "0" : txtShutOffPress.Text);
                }

                // Only the ElsaTo and Calrivan brand IDs fill a panel. For any other BrandID no
                // selection combo is set, but the grid, status image and previous values below are
                // still updated.
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.ElsaTo))
                {
                    #region  Sizing Selection ElsaTo
                    pnlElsato.BringToFront();

                    // The body-design list is set to no selection and is filled only when it has
                    // no data source yet. The three upper lists then start at their first item.
                    // Because of the -1 step, setting index 0 counts as a change even when item 0
                    // was already selected. cboSelPortType and cboSelTrimType must already hold
                    // items, since index 0 on an empty list throws.
                    cboSelBodyDesign.SelectedIndex = -1;
                    if (cboSelBodyDesign.DataSource == null) clsObjectClass.objclsSizingSelection.FillBodyDesign(ref cboSelBodyDesign);
                    cboSelPortType.SelectedIndex = 0;
                    cboSelTrimType.SelectedIndex = 0;
                    cboSelBodyDesign.SelectedIndex = 0;

                    // Convert.ToBoolean throws on a DBNull in these columns, which ends the load
                    // in the catch.
                    cbx_firesafe.Checked = Convert.ToBoolean(dr["FireSafeValve"]);
                    cbx_Nace.Checked = Convert.ToBoolean(dr["NaceCompliance"]);

                    // Every ID column follows one pattern. A stored "0" leaves the combo's current
                    // selection as it is, and any other ID goes through IdValue and becomes the
                    // combo's SelectedValue.
                    if (dr["SelTrimType"].ToString() != "0" && dr["SelTrimType"].ToString() != null)
                        cboSelTrimType.SelectedValue = IdValue(dr["SelTrimType"]);
                    // ValveModelID has no "0" test, so a zero model ID is also passed to the
                    // series combo.
                    if (dr["ValveModelID"].ToString() != null)
                        cboValveSeries.SelectedValue = IdValue(dr["ValveModelID"]);
                    if (dr["BodyDesignID"].ToString() != "0" && dr["BodyDesignID"].ToString() != null)
                        cboBodyDesign.SelectedValue = IdValue(dr["BodyDesignID"]);

                    // Reselects the body design by the index FindComboSelectionValue returns for
                    // the stored ID, replacing what the SelectedValue assignment above chose. This
                    // runs even when BodyDesignID is "0".
                    cboBodyDesign.SelectedIndex = FindComboSelectionValue(cboBodyDesign, dr["BodyDesignID"].ToString(), true);

                    if (dr["PortTypeID"].ToString() != "0" && dr["PortTypeID"].ToString() != null)
                        cboPortType.SelectedValue = IdValue(dr["PortTypeID"]);
                    if (dr["ServiceID"].ToString() != "0" && dr["ServiceID"].ToString() != null)
                        cboService.SelectedValue = IdValue(dr["ServiceID"]);
                    if (dr["ValveSizeID"].ToString() != "0" && dr["ValveSizeID"].ToString() != null)
                        cboValveSize.SelectedValue = IdValue(dr["ValveSizeID"]);
                    if (dr["RatingStdID"].ToString() != "0" && dr["RatingStdID"].ToString() != null)
                        cboRatingStd.SelectedValue = IdValue(dr["RatingStdID"]);
                    if (dr["BodyMaterialID"].ToString() != "0" && dr["BodyMaterialID"].ToString() != null)
                        cboBodyMaterial.SelectedValue = IdValue(dr["BodyMaterialID"]);
                    if (dr["RatingID"].ToString() != "0" && dr["RatingID"].ToString() != null)
                        cboRating.SelectedValue = IdValue(dr["RatingID"]);
                    if (dr["EndConnectionID"].ToString() != "0" && dr["EndConnectionID"].ToString() != null)
                        cboEndConnection.SelectedValue = IdValue(dr["EndConnectionID"]);
                    if (dr["FlangeFinishID"].ToString() != "0" && dr["FlangeFinishID"].ToString() != null)
                        cboFlangeFinish.SelectedValue = IdValue(dr["FlangeFinishID"]);
                    if (dr["TrimTypeID"].ToString() != "0" && dr["TrimTypeID"].ToString() != null)
                        cboTrimType.SelectedValue = IdValue(dr["TrimTypeID"]);
                    if (dr["RatedCvID"].ToString() != "0" && dr["RatedCvID"].ToString() != null)
                        cboRatedCv.SelectedValue = IdValue(dr["RatedCvID"]);
                    if (dr["FlowCharacteristicsID"].ToString() != "0" && dr["FlowCharacteristicsID"].ToString() != null)
                        cboFlowCharacteristics.SelectedValue = IdValue(dr["FlowCharacteristicsID"]);
                    if (dr["MCUID"].ToString() != "0" && dr["MCUID"].ToString() != null)
                        cboMCU.SelectedValue = IdValue(dr["MCUID"]);
                    if (dr["SeatTypeID"].ToString() != "0" && dr["SeatTypeID"].ToString() != null)
                        cboSeatType.SelectedValue = IdValue(dr["SeatTypeID"]);
                    if (dr["SeatMaterialID"].ToString() != "0" && dr["SeatMaterialID"].ToString() != null)
                        cboSeatMaterial.SelectedValue = IdValue(dr["SeatMaterialID"]);
                    if (dr["LeakageClassID"].ToString() != "0" && dr["LeakageClassID"].ToString() != null)
                        cboLeakageClass.SelectedValue = IdValue(dr["LeakageClassID"]);
                    if (dr["FacetoFaceID"].ToString() != "0" && dr["FacetoFaceID"].ToString() != null)
                        cboFacetoFace.SelectedValue = IdValue(dr["FacetoFaceID"]);
                    if (dr["FlowDirectionID"].ToString() != "0" && dr["FlowDirectionID"].ToString() != null)
                        cboFlowDirection.SelectedValue = IdValue(dr["FlowDirectionID"]);

                    // When the size ID equals OtherValveSize, the box is disabled and shows the
                    // custom size with a DN figure of 25 times the inch value. A stored "2.5"
                    // gives val 2.5, mmSize 62.5 and the text 2.5" [DN 62.5]. Both ValveSizeID and
                    // CustomValveSize must hold numbers here, or the conversion throws into the
                    // catch.
                    if (Convert.ToInt32(dr["ValveSizeID"].ToString()) == clmelvoLinVeriables.OtherValveSize)
                    {
                        string customValvaSize = dr["CustomValveSize"].ToString();
                        double val = Convert.ToDouble(customValvaSize);
                        double mmSize = val * 25;
                        txtValveSize.Enabled = false;
                        txtValveSize.Text = val.ToString() + "\"" + " [DN " + mmSize.ToString() + "]";
                    }
                    else
                        txtValveSize.Text = dr["CustomValveSize"].ToString();

                    // These free-text boxes are filled straight from the Custom columns, whatever
                    // the matching combos hold. CheakCustom later tests them against combos set to
                    // 100.
                    txtFacetoFace.Text = dr["CustomFacetoFace"].ToString();
                    txtBodyMaterial.Text = dr["CustomBodyMaterial"].ToString();
                    txtFlangeFinish.Text = dr["CustomFlangeFinish"].ToString();
                    txtSeatMaterial.Text = dr["CustomSeatMaterial"].ToString();
                    txtLeakageClass.Text = dr["CustomLeakageClass"].ToString();
                    txtTrimType.Text = dr["CustomTrimType"].ToString();
                    txtRatedCv.Text = dr["CustomRatedCV"].ToString();
                    txtFlowCharacteristics.Text = dr["CustomFlowCharacteristic"].ToString();
                    txtEndConnection.Text = dr["CustomEndConnection"].ToString();
                    txtRatingStd.Text = dr["CustomRatingStdID"].ToString();
                    txtRating.Text = dr["CustomRating"].ToString();
                    txtTag.Text = dr["TagNo"].ToString();
                    // This is called after all Elsato combos are set, so the material form sees
                    // the loaded selection.
                    clsObjectClass.objfrmMaterial.popselcombo();

                    #endregion
                }
                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                {
                    #region Sizing Selection Calrivan

                    pnlCalrivan.BringToFront();

                    // Uses the same first-fill rule as the ElsaTo body-design list: set -1, fill
                    // only when unbound, select the first item, then apply the stored SelValveType
                    // if it is not "0".
                    cboSelCalrivanValveType.SelectedIndex = -1;

                    if (cboSelCalrivanValveType.DataSource == null) clsObjectClass.objclsSizingSelection.FillSelValveType(ref cboSelCalrivanValveType);
                    cboSelCalrivanValveType.SelectedIndex = 0;
                    if (dr["SelValveType"].ToString() != "0" && dr["SelValveType"].ToString() != null)
                        cboSelCalrivanValveType.SelectedValue = IdValue(dr["SelValveType"]);
                    // The stored EndConnectionID goes to the Calrivan upper end-connection list.
                    // The ElsaTo branch sends the same column to cboEndConnection.
                    if (dr["EndConnectionID"].ToString() != "0" && dr["EndConnectionID"].ToString() != null)
                        cboSelCalrivanEndConnection.SelectedValue = IdValue(dr["EndConnectionID"]);

                    if (dr["ValveModelID"].ToString() != null)
                    {
                        // A stored model ID of 248 is shown as series value 0 instead of going
                        // through IdValue.
                        if (dr["ValveModelID"].ToString() == "248")
                        {
                            cboCalrivanValveSeries.SelectedValue = 0;
                        }
                        else
                        {
                            cboCalrivanValveSeries.SelectedValue = IdValue(dr["ValveModelID"]);
                        }
                    }
                    if (dr["ServiceID"].ToString() != "0" && dr["ServiceID"].ToString() != null)
                        cboCalrivanService.SelectedValue = IdValue(dr["ServiceID"]);
                    if (dr["NACEComplianceID"].ToString() != "0" && dr["NACEComplianceID"].ToString() != null)
                        cboCalrivanNaceCompliance.SelectedValue = IdValue(dr["NACEComplianceID"]);
                    if (dr["FireSafeValveID"].ToString() != "0" && dr["FireSafeValveID"].ToString() != null)
                        cboCalrivanFireSafeValve.SelectedValue = IdValue(dr["FireSafeValveID"]);
                    if (dr["FlowDirectionID"].ToString() != "0" && dr["FlowDirectionID"].ToString() != null)
                        cboCalrivanFlowDirection.SelectedValue = IdValue(dr["FlowDirectionID"]);
                    if (dr["ExtensionBonnetID"].ToString() != "0" && dr["ExtensionBonnetID"].ToString() != null)
                        cboCalrivanExtensionBonnet.SelectedValue = IdValue(dr["ExtensionBonnetID"]);
                    if (dr["FlowDirectionID"].ToString() != "0" && dr["FlowDirectionID"].ToString() != null)
                        cboCalrivanFlowDirection.SelectedValue = IdValue(dr["FlowDirectionID"]);
                    // This test uses the store's ValveSeriesID, not the row's ValveModelID. For
                    // series 232, a stored flow direction of 104 is rewritten to 105 in the
                    // database at sTempConnString, and the combo falls back to its first item. The
                    // UPDATE filters only on FlowDirectionID, so every Selection row holding 104
                    // in that database changes, while the in-memory row dr keeps 104.
                    if(ValveConfigStore.Instance().ValveSeriesID == 232)
                    {
                        if (Convert.ToInt32(dr["FlowDirectionID"].ToString()) == 104)
                        {
                            string sSqlStr = "UPDATE Selection SET FlowDirectionID = 105 WHERE FlowDirectionID=104 ";
                            clsObjectClass.objclsCommon.ExecuteQuery(sSqlStr, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                            cboCalrivanFlowDirection.SelectedIndex = 0;
                        }
                    }

                    if (dr["ValveSizeID"].ToString() != "0" && dr["ValveSizeID"].ToString() != null)
                        cboCalrivanValveSize.SelectedValue = IdValue(dr["ValveSizeID"]);
                    if (dr["PressRatingID"].ToString() != "0" && dr["PressRatingID"].ToString() != null)
                        cboCalrivanPressRating.SelectedValue = IdValue(dr["PressRatingID"]);
                    if (dr["BodyMaterialID"].ToString() != "0" && dr["BodyMaterialID"].ToString() != null)
                        cboCalrivanBodyMaterial.SelectedValue = IdValue(dr["BodyMaterialID"]);
                    if (dr["FlangeConnectionID"].ToString() != "0" && dr["FlangeConnectionID"].ToString() != null)
                        cboCalrivanFlangeConnection.SelectedValue = IdValue(dr["FlangeConnectionID"]);
                    if (dr["RatingStdID"].ToString() != "0" && dr["RatingStdID"].ToString() != null)
                        cboCalrivanRatingStd.SelectedValue = IdValue(dr["RatingStdID"]);
                    if (dr["RatingID"].ToString() != "0" && dr["RatingID"].ToString() != null)
                        cboCalrivanRating.SelectedValue = IdValue(dr["RatingID"]);
                    // SERIES_230 follows the same pattern: a stored RatingID of 128 is written as
                    // 101 in the database, and the rating combo goes to its first item.
                    if (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_230)
                    {
                        if (Convert.ToInt32(dr["RatingID"].ToString()) == 128)
                        {
                            string sSqlStr = "UPDATE Selection SET RatingID = 101 WHERE RatingID=128 ";
                            clsObjectClass.objclsCommon.ExecuteQuery(sSqlStr, clmelvoLinVeriables.objclmelvoLinVariables.sTempConnString);
                            cboCalrivanRating.SelectedIndex = 0;
                        }
                    }
                    if (dr["FlangeFinishID"].ToString() != "0" && dr["FlangeFinishID"].ToString() != null)
                        cboCalrivanFlangeFinish.SelectedValue = IdValue(dr["FlangeFinishID"]);
                    if (dr["RatedCvID"].ToString() != "0" && dr["RatedCvID"].ToString() != null)
                        cboCalrivanRatedCV.SelectedValue = IdValue(dr["RatedCvID"]);
                    // The UPDATE above does not touch dr, so dr["RatingID"] still reads 128 here.
                    // The rated Cv combo is therefore reset whenever the rating was.
                    if (ValveConfigStore.Instance().ValveSeriesID == (int)clmelvoLinVeriables.enumSeriesID.SERIES_230)
                    {
                        if (Convert.ToInt32(dr["RatingID"].ToString()) == 128)
                        {
                            cboCalrivanRatedCV.SelectedIndex = 0;
                        }
                    }
                    if (dr["FlowCharacteristicsID"].ToString() != "0" && dr["FlowCharacteristicsID"].ToString() != null)
                        cboCalrivanFlowCharacteristics.SelectedValue = IdValue(dr["FlowCharacteristicsID"]);
                    if (dr["SeatTypeID"].ToString() != "0" && dr["SeatTypeID"].ToString() != null)
                        cboCalrivanSeatType.SelectedValue = IdValue(dr["SeatTypeID"]);
                    // If the stored ID was "0" or is not in the list, the combo can be left at
                    // index -1. When the combo is bound, it then falls back to its first entry.
                    if (cboCalrivanSeatType.SelectedIndex == -1)
                        if (cboCalrivanSeatType.DataSource != null)
                            cboCalrivanSeatType.SelectedIndex = 0;
                    if (dr["LeakageClassID"].ToString() != "0" && dr["LeakageClassID"].ToString() != null)
                        cboCalrivanLeakageClass.SelectedValue = IdValue(dr["LeakageClassID"]);
                    // The leakage class uses the same first-entry fallback.
                    if (cboCalrivanLeakageClass.SelectedIndex == -1)
                        if (cboCalrivanLeakageClass.DataSource != null)
                            cboCalrivanLeakageClass.SelectedIndex = 0;
                    if (dr["PaintingID"].ToString() != "0" && dr["PaintingID"].ToString() != null)
                        cboCalrivanPainting.SelectedValue = IdValue(dr["PaintingID"]);

                    txtCalrivanRatedCv.Text = dr["CustomRatedCV"].ToString();
                    // This is the same custom-size display rule used for Elsato, applied to the
                    // Calrivan text box.
                    if (Convert.ToInt32(dr["ValveSizeID"].ToString()) == clmelvoLinVeriables.OtherValveSize)
                    {
                        string customValvaSize = dr["CustomValveSize"].ToString();
                        double val = Convert.ToDouble(customValvaSize);
                        double mmSize = val * 25;
                        txtCalrivanValveSize.Enabled = false;
                        txtCalrivanValveSize.Text = val.ToString() + "\"" + " [DN " + mmSize.ToString() + "]";
                    }
                    else
                        txtCalrivanValveSize.Text = dr["CustomValveSize"].ToString();

                    // Calrivan fills its own custom boxes, but TagNo goes to the same txtTag box
                    // the ElsaTo branch uses.
                    txtCalrivanBodyMaterial.Text = dr["CustomBodyMaterial"].ToString();
                    txtCalrivanFlangeConn.Text = dr["CustomFlangeConn"].ToString();
                    txtCalrivanExtBonnet.Text = dr["CustomExtBonnet"].ToString();
                    txtCalrivanLeakageClass.Text = dr["CustomLeakageClass"].ToString();
                    txtCalrivanPainting.Text = dr["CustomPainting"].ToString();
                    txtCalrivanRating.Text = dr["CustomRating"].ToString();
                    txtCalrivanFlowCharacteristics.Text = dr["CustomFlowCharacteristic"].ToString();
                    txtCalrivanFlangFinish.Text = dr["CustomFlangeFinish"].ToString();
                    txtTag.Text = dr["TagNo"].ToString();
                    txtCalrivanRatingStandard.Text = dr["CustomRatingStdID"].ToString();
                    
                    #endregion
                }



                // Turns on per-cell style fetching for the first four display columns of the
                // sizing grid's first split. The grid must have at least four display columns, or
                // the indexer throws.
                this.grdSizing.Splits[0].DisplayColumns[0].FetchStyle = true;
                this.grdSizing.Splits[0].DisplayColumns[1].FetchStyle = true;
                this.grdSizing.Splits[0].DisplayColumns[2].FetchStyle = true;
                this.grdSizing.Splits[0].DisplayColumns[3].FetchStyle = true;

                #region mdi status changes
                // The cast expects this form to sit in an MDIMain parent. Another parent type
                // throws InvalidCastException, and a null parent fails at SetImageStatus, both
                // into the catch.
                MDIMain m = (MDIMain)this.ParentForm;
                DataRow drow = ValveConfigStore.Instance().GlobalDataSet.Tables["LineIndex"].Select("LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString())[0];
                // Only the first space-separated token of StatusChars is used, read as an integer:
                // "2 0 1" gives status 2 for the size-selection image. An empty or non-numeric
                // first token throws FormatException.
                string statusChars = Convert.ToString(drow["StatusChars"]);
                string[] statusTokens = statusChars.Split(' ');
                m.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, Convert.ToInt32(statusTokens[0]));
                #endregion

                //Add actuator values to store.
                DataRow dracRow = ValveConfigStore.Instance().GlobalDataSet.Tables["Actuator"].Select("LineItemID = " + ValveConfigStore.Instance().CurrentLineItem.ToString())[0];
                // When the Actuator row's ActValveModel is neither empty nor "0", the selection
                // just loaded is recorded as the previous one together with the actuator IDs.
                // Otherwise the previous values and actuator IDs are set to 0.
                if (Convert.ToString(dracRow["ActValveModel"]) != string.Empty && Convert.ToString(dracRow["ActValveModel"]) != "0")
                {
                    #region Set prev values on loading
                    // Convert.ToInt16 throws on DBNull or on IDs above 32767. That ends the load
                    // in the catch before IsMaterialValuesChanged is reset. ServiceID is written
                    // to both PreviousServiceID and PrevServiceID.
                    ValveConfigStore.Instance().PrevValveSeriesID = Convert.ToInt16(dr["ValveModelID"]);
                    ValveConfigStore.Instance().PrevMCU = Convert.ToInt16(dr["MCUID"]);
                    ValveConfigStore.Instance().PreviousServiceID = Convert.ToInt16(dr["ServiceID"]);
                    ValveConfigStore.Instance().PrevSeatMaterialID = Convert.ToInt16(dr["SeatMaterialID"]);
                    ValveConfigStore.Instance().PrevServiceID = Convert.ToInt16(dr["ServiceID"]);
                    ValveConfigStore.Instance().PrevPortTypeID = Convert.ToInt16(dr["PortTypeID"]);
                    ValveConfigStore.Instance().PrevValveSizeID = Convert.ToInt16(dr["ValveSizeID"]);
                    ValveConfigStore.Instance().PrevFireSafeID = Convert.ToInt16(dr["FireSafeValveID"]);
                    ValveConfigStore.Instance().PrevFlowDirectionID = Convert.ToInt16(dr["FlowDirectionID"]);
                    ValveConfigStore.Instance().PrevPressureRatingID = Convert.ToInt16(dr["PressRatingID"]);
                    ValveConfigStore.Instance().PrevRatingID = Convert.ToInt16(dr["RatingID"]);
                    ValveConfigStore.Instance().PrevSeatTypeID = Convert.ToInt16(dr["SeatTypeID"].ToString());
                    ValveConfigStore.Instance().PrevTorque = dracRow["ActTorque"].ToString();
                    // The changed flag is raised unless G_IsSavedDataLoading is set, in which case
                    // it is cleared.
                    if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                        ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                    else 
                        ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                    #endregion
                    ValveConfigStore.Instance().ActTypeID = Convert.ToInt16(dracRow["ActTypeID"]);
                    ValveConfigStore.Instance().ActFailPositionID = Convert.ToInt16(dracRow["ActFailPositionID"]);
                    ValveConfigStore.Instance().ActModelID = Convert.ToInt16(dracRow["ActModelID"]);
                }
                else
                {
                    // PrevShutoffPressure and the actuator form's bIsPrevCalculated are reset only
                    // on this path. The branch above leaves both untouched.
                    ValveConfigStore.Instance().PrevMCU = 0;
                    ValveConfigStore.Instance().PrevPortTypeID = 0;
                    ValveConfigStore.Instance().PrevSeatMaterialID = 0;
                    ValveConfigStore.Instance().PrevServiceID = 0;
                    ValveConfigStore.Instance().PrevShutoffPressure = 0;
                    ValveConfigStore.Instance().PrevTorque = "";
                    ValveConfigStore.Instance().PrevValveSeriesID = 0;
                    ValveConfigStore.Instance().PrevValveSizeID = 0;
                    clsObjectClass.objfrmActuator.bIsPrevCalculated = false;
                    ValveConfigStore.Instance().ActTypeID = 0;
                    ValveConfigStore.Instance().ActFailPositionID = 0;
                    ValveConfigStore.Instance().ActModelID = 0;

                    #region Additional Selection Parameters
                    ValveConfigStore.Instance().PrevFireSafeID = 0;
                    ValveConfigStore.Instance().PrevSeatTypeID = 0;
                    ValveConfigStore.Instance().PrevFlowDirectionID = 0;
                    ValveConfigStore.Instance().PrevPressureRatingID = 0;
                    ValveConfigStore.Instance().PrevRatingID = 0;
                    #endregion
                }
                // Reached only after a complete load. Whatever value IsMaterialValuesChanged holds
                // after the control changes above is cleared, so loaded values do not count as
                // material changes.
                ValveConfigStore.Instance().IsMaterialValuesChanged = false;
                IsDataLoading = false;
            }
            catch (Exception ee)
            {
                // Errors during loading are reported. The loading flag is restored, so the
                // form may show a partly loaded selection.
                IsDataLoading = false;
                frmMsgBox.Show("frmSizingSelection : SetSelectionValues() -" + ee.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Resets the active brand's selection panel and pushes the cleared state into the store.
        /// clearProperties runs first. The brand branch then refills the upper lists, zeroes both
        /// brands' series combos and sends the custom text boxes back. SetValveConfigStore runs
        /// once inside a brand branch and twice after it, first with isFromTemperaturePressure true
        /// and then false. For a BrandID that is neither ElsaTo nor Calrivan, only those last two
        /// calls happen.
        /// </summary>
        public void ClearSelection()
        {
            try
            {
                clearProperties();

                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.ElsaTo))
                {
                    pnlElsato.BringToFront();
                    // Unlike SetSelectionValues, the clear refills these lists every time, even
                    // when they already have a data source.
                    clsObjectClass.objclsSizingSelection.FillBodyDesign(ref cboSelBodyDesign);
                    clsObjectClass.objclsSizingSelection.FillPortType(ref cboSelPortType);
                    clsObjectClass.objclsSizingSelection.FillTrimType(ref cboSelTrimType);
                    // Both series combos are zeroed whatever the brand, so the panel that is not
                    // shown does not keep an old series.
                    cboValveSeries.SelectedValue = 0;
                    cboCalrivanValveSeries.SelectedValue = 0;
                    // Each custom text box is moved to the back of its container's z-order.
                    txtBodyMaterial.SendToBack();
                    txtEndConnection.SendToBack();
                    txtFlangeFinish.SendToBack();
                    txtFlowCharacteristics.SendToBack();
                    txtLeakageClass.SendToBack();
                    txtMCU.SendToBack();
                    txtRatedCv.SendToBack();
                    txtRating.SendToBack();
                    txtRatingStd.SendToBack();
                    txtSeatMaterial.SendToBack();
                    txtService.SendToBack();
                    txtValveSize.SendToBack();
                    txtFacetoFace.SendToBack();
                    cbx_firesafe.Checked = false;
                    cbx_Nace.Checked = false;
                    SetValveConfigStore();
                }
                else if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.Calrivan))
                {
                    pnlCalrivan.BringToFront();
                    clsObjectClass.objclsSizingSelection.FillSelValveType(ref cboSelCalrivanValveType);
                    clsObjectClass.objclsSizingSelection.FnSelEndConnection(ref cboSelCalrivanEndConnection);
                    cboCalrivanValveSeries.SelectedValue = 0;
                    cboValveSeries.SelectedValue = 0;
                    txtCalrivanValveSize.SendToBack();
                    txtCalrivanBodyMaterial.SendToBack();
                    txtCalrivanFlangeConn.SendToBack();
                    txtCalrivanRatingStandard.SendToBack();
                    txtCalrivanRating.SendToBack();
                    txtCalrivanFlangFinish.SendToBack();
                    txtCalrivanFlowCharacteristics.SendToBack();
                    txtCalrivanRatedCv.SendToBack();
                    txtCalrivanLeakageClass.SendToBack();
                    txtCalrivanPainting.SendToBack();
                    SetValveConfigStore();
                }
                // If the first of these calls throws, the catch leaves isFromTemperaturePressure
                // at true.
                isFromTemperaturePressure = true;
                SetValveConfigStore();
                isFromTemperaturePressure = false;
                SetValveConfigStore();
            }
            catch (Exception ee)
            {
                frmMsgBox.Show("frmSizingSelection : ClearSelection() -" + ee.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// Returns false with a message when a combo is set to its custom entry but the matching
        /// text box is blank, and true otherwise. The conditions are joined with ||, so the first
        /// match ends the test. Convert.ToInt16 of a null SelectedValue gives 0, so a combo with no
        /// selection never matches. A non-numeric value throws, and since there is no try block
        /// here, the exception reaches the caller.
        /// </summary>
        public bool CheakCustom()
        {
            if (!IsDataLoading)
            {
                if (ValveConfigStore.Instance().BrandID == Convert.ToInt16(clmelvoLinVeriables.e_Brand.ElsaTo))
                {
                    // ElsaTo compares untrimmed text, so a box holding only spaces counts as
                    // filled. Most combos are tested against the custom value 100, the pipe sizes
                    // against OtherValveSize and the fluid name against 41. Each schedule box is
                    // paired with its own pipe's size combo: txtpipeOutSch with cboPipeOutSize and
                    // txtPipeInSch with cboPipeInSize.
                    if ((txtBodyMaterial.Text == "" && Convert.ToInt16(cboBodyMaterial.SelectedValue) == 100)
                        || (txtFacetoFace.Text == "" && Convert.ToInt16(cboFacetoFace.SelectedValue) == 100)
                        || (txtEndConnection.Text == "" && Convert.ToInt16(cboEndConnection.SelectedValue) == 100)
                        || (txtFlangeFinish.Text == "" && Convert.ToInt16(cboFlangeFinish.SelectedValue) == 100)
                        || (txtFlowCharacteristics.Text == "" && Convert.ToInt16(cboFlowCharacteristics.SelectedValue) == 100)
                        || (txtLeakageClass.Text == "" && Convert.ToInt16(cboLeakageClass.SelectedValue) == 100)
                        || (txtMCU.Text == "" && Convert.ToInt16(cboMCU.SelectedValue) == 100)
                        || (txtRatedCv.Text == "" && Convert.ToInt16(cboRatedCv.SelectedValue) == 100)
                        || (txtRating.Text == "" && Convert.ToInt16(cboRating.SelectedValue) == 100)
                        || (txtRatingStd.Text == "" && Convert.ToInt16(cboRatingStd.SelectedValue) == 100)
                        || (txtSeatMaterial.Text == "" && Convert.ToInt16(cboSeatMaterial.SelectedValue) == 100)
                        || (txtService.Text == "" && Convert.ToInt16(cboService.SelectedValue) == 100)
                        || (txtTrimType.Text == "" && Convert.ToInt16(cboTrimType.SelectedValue) == 100)
                        || (txtValveSize.Text == "" && Convert.ToInt16(cboValveSize.SelectedValue) == 100)
                        || (txtPipeInSize.Text == "" && Convert.ToInt16(cboPipeInSize.SelectedValue) == clmelvoLinVeriables.OtherValveSize)
                        || (txtPipeOutSize.Text == "" && Convert.ToInt16(cboPipeOutSize.SelectedValue) == clmelvoLinVeriables.OtherValveSize)
                        || (txtpipeOutSch.Text == "" && Convert.ToInt16(cboPipeOutSize.SelectedValue) == clmelvoLinVeriables.OtherValveSize)
                        || (txtPipeInSch.Text == "" && Convert.ToInt16(cboPipeInSize.SelectedValue) == clmelvoLinVeriables.OtherValveSize)
                        || (txtOtherFluidName.Text == "" && Convert.ToInt16(cboFluidName.SelectedValue) == 41))
                    {
                        frmMsgBox.Show("Blank Custom Fields On Selection Tab", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                        return false;
                    }
                }
                else
                {
                    // This branch serves every brand other than ElsaTo. Only the body material and
                    // valve size boxes are trimmed, so in the other boxes spaces count as content.
                    if ((txtCalrivanBodyMaterial.Text.Trim() == "" && Convert.ToInt16(cboCalrivanBodyMaterial.SelectedValue) == 100)
                        || (txtCalrivanValveSize.Text.Trim() == "" && Convert.ToInt16(cboCalrivanValveSize.SelectedValue) == 100)
                        || (txtCalrivanPainting.Text == "" && Convert.ToInt16(cboCalrivanPainting.SelectedValue) == 100)
                        || (txtCalrivanLeakageClass.Text == "" && Convert.ToInt16(cboCalrivanLeakageClass.SelectedValue) == 100)
                        || (txtCalrivanFlangFinish.Text == "" && Convert.ToInt16(cboCalrivanFlangeFinish.SelectedValue) == 100)
                        || (txtCalrivanRatingStandard.Text == "" && Convert.ToInt16(cboCalrivanRatingStd.SelectedValue) == 100)
                        || (txtCalrivanFlowCharacteristics.Text == "" && Convert.ToInt16(cboCalrivanFlowCharacteristics.SelectedValue) == 100)
                        || (txtCalrivanRatedCv.Text == "" && Convert.ToInt16(cboCalrivanRatedCV.SelectedValue) == 100)
                        || (txtCalrivanRating.Text == "" && Convert.ToInt16(cboCalrivanRating.SelectedValue) == 100))
                    {
                        // The message depends on the store's ValveSize, not on which field failed.
                        // When the stored size is OtherValveSize, the user is asked for a standard
                        // size even if another field is the blank one.
                        if (ValveConfigStore.Instance().ValveSize == clmelvoLinVeriables.OtherValveSize)
                        {
                            frmMsgBox.Show("Please select standard valve size.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                        }
                        else
                        {
                            frmMsgBox.Show("Blank Custom Fields On Selection Tab.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                        }
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
