/*
 * Restores the saved actuator selection for the current line item into the actuator form. It reads
 * the highest-revision row of the shared Actuator table and rebuilds the form's combos, texts,
 * torque figures and size lists around it. SetActuatorForm takes one of three paths: a short
 * refresh that returns early, a clear-and-return when a valve series is zero, or a full restore.
 * The full restore fills lists, selects saved ids, derives shut-off pressure and torque per brand,
 * and sets visibility by actuator type. It then derives air supply, fills size lists and selects
 * the remaining ids. State is shared through the ValveConfigStore singleton and form fields such
 * as dTorqur and dSafetyFactor.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Web.UI;
using System.Windows.Forms;
using MelvaRo.Classes;
using melvoLin;
using System.Linq;
using static MelvaRo.Classes.clsObjectClass;

namespace MelvaRo.Forms
{
    #region Partial Class

    public partial class frmActuator : Form
    {
        #region Setting Actuator value
        /// <summary>
        /// SetActuatorForm -Sets values from dataset into Actuator form  
        /// </summary>
        public void SetActuatorForm()
        {
            DataTable tblGlobalActuator = melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["Actuator"].Copy();
            // Select returns every row whose Revision equals the table's maximum, and only the
            // first is used; with revisions 1, 2 and 2 the first row holding 2 is taken. These
            // lines run before the try, so an empty Actuator table makes the index throw to the
            // caller rather than reaching the message box at the end.
            DataRow[] dTableRow = melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["Actuator"].Select("Revision = MAX(Revision)");
            DataRow drActuator = dTableRow[0];

            // Any exception after this point is caught by the single handler at the end, which
            // shows a message and leaves the form holding whatever was restored up to the step
            // that failed.
            try
            {
                // Short path: taken only when the actuator form is current, the saved row has no
                // actuator type ("0"), and the valve series is neither 0 nor 230. It refreshes
                // enablement, labels and selection lists and returns without applying any saved
                // column values. If only the first test passes, control falls through to the full
                // restore below.
                if (melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmActuator")
                {
                    if (drActuator["ActTypeID"].ToString() == "0")
                    {
                        if (melvoLin.ValveConfigStore.Instance().ValveSeriesID != 0 && melvoLin.ValveConfigStore.Instance().ValveSeriesID != 230)
                        {
                            // The cast requires the form to be hosted in an MDIMain parent, which
                            // is used below to update the actuator status image.
                            MDIMain mdimain = (MDIMain)ParentForm;

                            txtSafetyFactor.Enabled = true;

                            // Dynamic torque is editable for OpenValves. For FenraRel both valve
                            // model cases leave it disabled. Any other brand leaves the box's
                            // current state alone.
                            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.OpenValves))
                            {
                                txtDynamicTorque.Enabled = true;
                            }
                            else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.FenraRel))
                            {
                                if (iValveModelID == 110)
                                {
                                    txtDynamicTorque.Enabled = false;
                                }
                                else
                                {
                                    txtDynamicTorque.Enabled = false;
                                }
                            }

                            txtValveTorque.Enabled = false;

                            DataTable dtPreviousActLineItemStatus = melvoLin.ValveConfigStore.Instance().LineItemStatus;
                            int iPreviousValveModelID = melvoLin.ValveConfigStore.Instance().PrevValveSeriesID;
                            // iValveModelID is refreshed from the store here, after the FenraRel
                            // check above has already read its earlier value.
                            iValveModelID = melvoLin.ValveConfigStore.Instance().ValveSeriesID;

                            // On each short refresh the store's current actuator unit becomes its
                            // previous unit.
                            melvoLin.ValveConfigStore.Instance().prevActUOM = melvoLin.ValveConfigStore.Instance().ActUOM;
                            
                            // The actuator step's status image is set from ValidateActuator's
                            // result converted to a 16-bit integer. It therefore reflects the
                            // controls as they stand before the lists below are repopulated.
                            mdimain.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(ValidateActuator()));

                            // High pressure recovery trim drops the asterisk from the safety
                            // factor label and hides the more-info label. Every other trim shows
                            // both. The full restore applies the same rule.
                            if (melvoLin.ValveConfigStore.Instance().TrimTypeID == (int)DatabaseValues.TrimType.HighPressureRecovery)
                            {
                                lblSafetyFactor.Text = "Safety Factor (SF)";
                                lblMoreInfo.Visible = false;
                            }
                            else
                            {
                                lblSafetyFactor.Text = "Safety Factor (SF)*";
                                lblMoreInfo.Visible = true;
                            }

                            // bPopActTypeCondition is true only when the selected application
                            // factor id equals the InokInok value. An empty selection converts to
                            // 0 through Convert.ToInt32 and so gives false unless that value is 0.
                            if (Convert.ToInt32(cboApplicationFactor.SelectedValue) == (int)DatabaseValues.ApplicationFactor.InokInok)
                            {
                                bPopActTypeCondition = true;
                            }
                            else
                            {
                                bPopActTypeCondition = false;
                            }

                            // These flags are set before PopSelectionData and LoadSelectionCombo
                            // run. bPoponceValue stays true only for the length of those two calls
                            // and is cleared right after them.
                            bPopAvailAirSupply = false;
                            bPopActSizeCondition = true;
                            bPoponceValue = true;
                            objclsSizingSelection.PopPressureUOMTable(ref cboMinAirSupplyUom);
                            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.OpenValves))
                            {
                                // For OpenValves the characteristic-of-application combo is
                                // cleared, made a fixed drop-down list and filled. For FenraRel it
                                // is disabled and switched to the editable DropDown style, which
                                // lets the literal "Not Applicable" show as its text.
                                cboActBCharOfApp.Text = "";
                                cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDownList;
                                objclsActuator.PopActCharofApplication(ref cboActBCharOfApp);
                            }
                            else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.FenraRel))
                            {
                                objclsCommon.DisableCombo(ref cboActBCharOfApp);
                                cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDown;
                                cboActBCharOfApp.Text = "Not Applicable";
                            }
                            PopSelectionData();
                            LoadSelectionCombo();
                            bPoponceValue = false;
                            // The hidden label keeps the shut-off pressure unit id as a string.
                            // The full restore later uses this label as the source unit when it
                            // converts shut-off pressure to psig.
                            lblHiddenFieldForShutOffUOM.Text = Convert.ToString(cboActShutOfPressureUnit.SelectedValue);
                            // bIsPrevCalculated records the store's IsCalculate flag as it stood
                            // at this refresh.
                            bIsPrevCalculated = melvoLin.ValveConfigStore.Instance().IsCalculate;
                            return;
                        }
                    }
                }

                // Clear path: when the previous or the current valve series is zero, the form is
                // cleared and the method returns. The changed flag is true only when saved data is
                // not being loaded; during a saved-data load it is set false.
                if (melvoLin.ValveConfigStore.Instance().PrevValveSeriesID == 0 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 0)
                {

                    ClearActuator();

                    if (!clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                    {
                        melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged = true;
                    }
                    else
                        melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged = false;
                    return;
                }

                if (melvoLin.ValveConfigStore.Instance().TrimTypeID == (int)DatabaseValues.TrimType.HighPressureRecovery)
                {
                    lblSafetyFactor.Text = "Safety Factor (SF)";
                    lblMoreInfo.Visible = false;
                }
                else
                {
                    lblSafetyFactor.Text = "Safety Factor (SF)*";
                    lblMoreInfo.Visible = true;
                }

                txtSafetyFactor.Enabled = true;
                // Application and frequency factors apply only to trims other than high pressure
                // recovery. Those trims get filled fixed lists, while high pressure recovery
                // disables both combos and shows "Not Applicable" in the editable style.
                if (melvoLin.ValveConfigStore.Instance().TrimTypeID != (int)DatabaseValues.TrimType.HighPressureRecovery)
                {
                    cboApplicationFactor.Text = "";
                    cboFrequencyFactor.Text = "";
                    cboApplicationFactor.DropDownStyle = ComboBoxStyle.DropDownList;
                    cboFrequencyFactor.DropDownStyle = ComboBoxStyle.DropDownList;
                    // Clearing Text and switching to DropDownList before filling removes any free
                    // text, such as "Not Applicable", that the editable style had allowed.
                    objclsActuator.PopActApplicationFactors(ref cboApplicationFactor);
                    objclsActuator.PopActFrequencyFactors(ref cboFrequencyFactor);
                }
                else
                {
                    objclsCommon.DisableCombo(ref cboApplicationFactor);
                    objclsCommon.DisableCombo(ref cboFrequencyFactor);
                    cboApplicationFactor.DropDownStyle = ComboBoxStyle.DropDown;
                    cboFrequencyFactor.DropDownStyle = ComboBoxStyle.DropDown;
                    cboApplicationFactor.Text = "Not Applicable";
                    cboFrequencyFactor.Text = "Not Applicable";

                }

                // Torque units and minimum air supply units are filled here, so the lists exist
                // before the saved ActUOM and ActMinAirPressureUOM ids are selected further down.
                objclsActuator.PopActTorqueUnits(ref cboActTorqueUnit);
                objclsSizingSelection.PopPressureUOMTable(ref cboMinAirSupplyUom);
                // For OpenValves the factor combos are disabled and set to "Not Applicable" even
                // when the trim step above filled them, so the brand decides last. FenraRel
                // instead disables the characteristic-of-application combo.
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.OpenValves))
                {
                    cboActBCharOfApp.Text = "";
                    cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDownList;
                    objclsActuator.PopActCharofApplication(ref cboActBCharOfApp);

                    objclsCommon.DisableCombo(ref cboApplicationFactor);
                    objclsCommon.DisableCombo(ref cboFrequencyFactor);
                    cboApplicationFactor.DropDownStyle = ComboBoxStyle.DropDown;
                    cboFrequencyFactor.DropDownStyle = ComboBoxStyle.DropDown;
                    cboApplicationFactor.Text = "Not Applicable";
                    cboFrequencyFactor.Text = "Not Applicable";

                }
                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.FenraRel))
                {
                    objclsCommon.DisableCombo(ref cboActBCharOfApp);
                    cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDown;
                    cboActBCharOfApp.Text = "Not Applicable";
                }


                // bPoponceValue stays true while PopSelectionData and the saved selections below
                // run. It is cleared before PopActType fills the actuator type list.
                bPoponceValue = true;
                PopSelectionData();

                // Each saved column is applied only when its text is not "0", which marks an unset
                // value. A DBNull column converts to an empty string and passes this test. For
                // example, ActValveModel "A1" sets the series box to "A1" and the tab caption to
                // "A1 Actuator".
                if (drActuator["ActValveModel"].ToString() != "0")
                {
                    txtValveSeries.Text = drActuator["ActValveModel"].ToString();
                    docTabActPage.Text = txtValveSeries.Text + " Actuator";
                }

                if (drActuator["ActService"].ToString() != "0")
                {
                    // SelectedValue is assigned first, and SelectedIndex is then replaced by
                    // FindInCombo1's result for the same text. That result decides which item ends
                    // up selected. The same pair is used for the other id combos below.
                    cboActService.SelectedValue = drActuator["ActService"].ToString();
                    cboActService.SelectedIndex = FindInCombo1(cboActService, drActuator["ActService"].ToString(), true);
                }
                if (drActuator["ActSeatMaterial"].ToString() != "0")
                {
                    cboActSeatMaterial.SelectedValue = drActuator["ActSeatMaterial"].ToString();
                    cboActSeatMaterial.SelectedIndex = FindInCombo1(cboActSeatMaterial, drActuator["ActSeatMaterial"].ToString(), true);
                }
                if (drActuator["ActPortType"].ToString() != "0")
                {
                    cboActPortType.SelectedValue = drActuator["ActPortType"].ToString();
                    cboActPortType.SelectedIndex = FindInCombo1(cboActPortType, drActuator["ActPortType"].ToString(), true);
                }

                if (drActuator["ActValveSize"].ToString() != "0")
                {
                    cboActValveSize.SelectedValue = drActuator["ActValveSize"].ToString();
                    cboActValveSize.SelectedIndex = FindInCombo1(cboActValveSize, drActuator["ActValveSize"].ToString(), true);
                }

                if (drActuator["ActMCU"].ToString() != "0")
                {
                    cboActMcu.SelectedValue = drActuator["ActMCU"].ToString();
                    cboActMcu.SelectedIndex = FindInCombo1(cboActMcu, drActuator["ActMCU"].ToString(), true);
                }

                // The shut-off pressure text is written here and again further down, where a saved
                // "0" becomes the literal text "0".
                if (drActuator["ActShutOffPressure"].ToString() != "0")
                    txtShutOfPressure.Text = drActuator["ActShutOffPressure"].ToString();

                bPoponceValue = false;
                // PopActType fills the actuator type list, using the application factor combo,
                // before the saved ActTypeID is selected later, after the torque calculations.
                objclsActuator.PopActType(ref cboActuatorType, cboApplicationFactor);
                // Torque unit, application factor, characteristic of application and frequency
                // factor are selected by id only. Their lists were filled above, so these ids must
                // match the values those lists carry.
                if (drActuator["ActUOM"].ToString() != "0")
                    cboActTorqueUnit.SelectedValue = drActuator["ActUOM"];

                if (drActuator["ActApplicationFactorID"].ToString() != "0")
                    cboApplicationFactor.SelectedValue = drActuator["ActApplicationFactorID"];

                if (drActuator["ActBCharOfAppID"].ToString() != "0")
                    cboActBCharOfApp.SelectedValue = drActuator["ActBCharOfAppID"];

                if (drActuator["ActFrequencyFactorID"].ToString() != "0")
                    cboFrequencyFactor.SelectedValue = drActuator["ActFrequencyFactorID"];

                // The saved safety factor is restored as text only. The dSafetyFactor field used
                // in the torque calculations below is not read from it here.
                if (drActuator["ActSafetyFactor"].ToString() != "0")
                    txtSafetyFactor.Text = drActuator["ActSafetyFactor"].ToString();

                if (drActuator["ActPressureUOM"].ToString() != "0")
                {
                    cboActShutOfPressureUnit.SelectedValue = drActuator["ActPressureUOM"].ToString();
                    cboActShutOfPressureUnit.SelectedIndex = FindInCombo1(cboActShutOfPressureUnit, drActuator["ActPressureUOM"].ToString(), true);
                }

                if (drActuator["ActMinAirPressureUOM"].ToString() != "0")
                {
                    cboMinAirSupplyUom.SelectedValue = drActuator["ActMinAirPressureUOM"].ToString();
                    cboMinAirSupplyUom.SelectedIndex = FindInCombo1(cboMinAirSupplyUom, drActuator["ActMinAirPressureUOM"].ToString(), true);
                }
                
                // The source unit for shut-off pressure is the service condition's InletPressUOM
                // when the sizing form's inlet unit combo has a selection and SERVICECONDITION has
                // rows; otherwise it is the saved ActPressureUOM. With a selection but an empty
                // table, the label keeps its earlier text. The first match for the current line
                // item is taken, so rows without one make the index throw into the handler.
                if (objfrmSizingSelection.cboInletPressureUnit.SelectedValue != null)
                {
                    if (melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["SERVICECONDITION"].Rows.Count > 0)
                    {
                        lblHiddenFieldForShutOffUOM.Text = Convert.ToString(melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["SERVICECONDITION"].Select(string.Format("LineItemID = {0}", melvoLin.ValveConfigStore.Instance().CurrentLineItem.ToString()))[0]["InletPressUOM"]);
                    }
                }
                else
                {
                    lblHiddenFieldForShutOffUOM.Text = Convert.ToString(drActuator["ActPressureUOM"]);
                }

                // A saved "0" shut-off pressure is written as "0", so the conversion step below
                // sees either the saved text or "0".
                if (drActuator["ActShutOffPressure"].ToString() != "0")
                {
                    txtShutOfPressure.Text= drActuator["ActShutOffPressure"].ToString();
                }
                else
                {
                    txtShutOfPressure.Text = "0";
                }
            
                // Shut-off pressure becomes a whole-number psig value. When the text is set,
                // non-zero and the visible unit is not psig, it is converted from the hidden
                // label's unit to bar absolute and then to psig before rounding. Otherwise the
                // text is taken as psig, and empty counts as 0. The psig test reads the visible
                // unit combo, while the conversion reads the hidden label. Math.Round uses
                // banker's rounding, so 10.6 gives 11 and 10.5 gives 10.
                if (!(string.IsNullOrEmpty(txtShutOfPressure.Text)) && txtShutOfPressure.Text != "0" && cboActShutOfPressureUnit.Text != "psig")
                {
                    dShutOffPress = Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtShutOfPressure.Text), lblHiddenFieldForShutOffUOM.Text), "psig"), 0);
                }
                else
                    dShutOffPress = Math.Round(Convert.ToDouble(string.IsNullOrEmpty(txtShutOfPressure.Text) ? "0" : txtShutOfPressure.Text));
                // strtorquereqfbf carries the brand's base thrust or torque as text, or "CF" when
                // FenraRel produced no usable thrust. Later steps branch on that marker.
                string strtorquereqfbf = string.Empty;

                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.FenraRel))
                {
                    // For FenraRel the valve thrust comes from the shut-off pressure in psig. A
                    // result of "-1" or empty is turned into "CF", and the valve torque box is
                    // then opened for manual entry.
                    strtorquereqfbf = objclsActuator.CalValveThrust(dShutOffPress);

                    if (strtorquereqfbf == "-1" || strtorquereqfbf == "")
                    {
                        strtorquereqfbf = "CF";
                        txtValveTorque.Enabled = true;
                    }
                    else
                    {
                        txtValveTorque.Enabled = false;
                    }
                }
                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.OpenValves))
                {
                    // For OpenValves the basic torque comes from CalcBasicTorue. A result of
                    // exactly 0 opens the valve torque box for manual entry and disables the
                    // characteristic-of-application combo, which was filled earlier for this
                    // brand.
                    dBasicTorque = CalcBasicTorue();

                    if (dBasicTorque == (double)0)
                    {
                        txtValveTorque.Enabled = true;
                        objclsCommon.DisableCombo(ref cboActBCharOfApp);
                        cboActBCharOfApp.DropDownStyle = ComboBoxStyle.DropDown;
                        cboActBCharOfApp.Text = "Not Applicable";
                    }
                    else
                    {
                        txtValveTorque.Enabled = false;
                    }

                    // The basic torque is kept as text formatted with the current culture.
                    // OpenValves never sets this text to "CF".
                    strtorquereqfbf = Convert.ToString(dBasicTorque);
                }


                // The mast box shows the saved ActMast text, while dMast is parsed from the
                // separate ActMastlbf column. With no saved mast the box is blanked and dMast
                // keeps its earlier value.
                if (drActuator["ActMast"].ToString() != "0")
                {
                    txtMast.Text = drActuator["ActMast"].ToString();
                    dMast = Convert.ToDouble((drActuator["ActMastlbf"]));
                }
                else
                {
                    txtMast.Text = "";
                }



                // The valve torque text is restored without the "0" test, so a stored "0" is shown
                // as is.
                txtValveTorque.Text = drActuator["ActValveThrust"].ToString();

                // A stored "0" clears the torque box to empty text, whereas a stored "0" dynamic
                // torque is shown as "0".
                if (drActuator["ActTorque"].ToString() != "0")
                {
                    txtTorque.Text = drActuator["ActTorque"].ToString();
                }
                else
                {
                    txtTorque.Text = "";
                }
                if (drActuator["ActBDynamicTorque"].ToString() != "0")
                {
                    txtDynamicTorque.Text = drActuator["ActBDynamicTorque"].ToString();
                }
                else
                {
                    txtDynamicTorque.Text = "0";
                }


                // The torque-with-safety-factor text is overwritten only when the saved value is
                // not "0". Otherwise the box keeps its current text, which the "CF" test further
                // down reads before sizing.
                if (drActuator["ActTorqueWithSafetyFactor"].ToString() != "0")
                    txtTorqueWithSafetyFactor.Text = drActuator["ActTorqueWithSafetyFactor"].ToString();
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.FenraRel))
                {
                    // The required torque is recalculated only when FenraRel produced a numeric
                    // thrust. Otherwise the saved torque texts restored above stand.
                    if (strtorquereqfbf != "-1" && strtorquereqfbf != "" && strtorquereqfbf != "CF")
                    {
                        string strTorqueReq = string.Empty;
                        if (melvoLin.ValveConfigStore.Instance().TrimTypeID != (int)DatabaseValues.TrimType.HighPressureRecovery)
                        {
                            // For trims other than high pressure recovery, the required torque is
                            // the valve torque from the factors and shut-off pressure plus the MCU
                            // torque, and the dynamic torque is zero. The factor and MCU ids are
                            // first re-read from the restored controls.
                            iAppFactorID = Convert.ToInt32(cboApplicationFactor.SelectedValue);
                            iFreFactID = Convert.ToInt32(cboFrequencyFactor.SelectedValue);
                            iMCUId = melvoLin.ValveConfigStore.Instance().McuID;
                            // CalcValveTorque returns text that is converted to a double and added
                            // to the MCU torque, so 80 plus an MCU torque of 20 gives "100".
                            // PopActMCUTorque receives dTorqur before it is reassigned just below,
                            // so it sees the value left from the previous calculation.
                            strTorqueReq = Convert.ToString(Convert.ToDouble(objclsActuator.CalcValveTorque(iAppFactorID, iFreFactID, dShutOffPress)) + objclsActuator.PopActMCUTorque(iMCUId, dTorqur));
                            sdynamictorque = "0";
                        }
                        else
                        {
                            strTorqueReq = strtorquereqfbf;
                            // Dynamic torque is zero for slurry service, when the first service
                            // condition row is marked checked (DBNull counts as unchecked), or
                            // when IsCalculate is false. Otherwise CalDynamicTorque supplies it.
                            // Unless the service is slurry, Rows[0] is read, so dtServiceCondition
                            // then needs at least one row.
                            if ((melvoLin.ValveConfigStore.Instance().ServiceID == (int)DatabaseValues.Service.Slurry || Convert.ToBoolean(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"] == DBNull.Value ? false : melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"])) || !melvoLin.ValveConfigStore.Instance().IsCalculate)
                            {
                                sdynamictorque = "0";
                            }
                            else
                            {
                                sdynamictorque = objclsActuator.CalDynamicTorque();
                            }
                        }

                        // An empty requirement counts as 0. The torque with safety factor is then
                        // computed from dTorqur and the current value of the dSafetyFactor field.
                        dTorqur = Convert.ToDouble(strTorqueReq == string.Empty ? "0" : strTorqueReq);
                        dTorqueWithSafetyFactor = objclsActuator.CalcTorqueWithSafetyFactor(dTorqur, dSafetyFactor);
                    }
                }
                // The saved actuator type is selected only now, after PopActType filled the list
                // and after the torque calculations. The visibility branch below reads this
                // selection. The custom type also restores its eight free-text fields.
                if (drActuator["ActTypeID"].ToString() != "0")
                {
                    cboActuatorType.SelectedValue = drActuator["ActTypeID"].ToString();
                    cboActuatorType.SelectedIndex = FindInCombo1(cboActuatorType, drActuator["ActTypeID"].ToString(), true);
                    if (drActuator["ActTypeID"].ToString() == ((int)DatabaseValues.ActuatorType.customActuatorId).ToString())
                    {
                        txtCustumActType.Text = drActuator["CustumActType"].ToString();
                        txt_MaxAllowPressure.Text = drActuator["CustomMaxAllowPress"].ToString();
                        txt_MinReqPressure.Text = drActuator["CustomMinReqPressure"].ToString();
                        txt_CustomFailPosition.Text = drActuator["CustomFailPosition"].ToString();
                        txt_CustomActOrientation.Text = drActuator["CustomActOrie"].ToString();
                        txt_CustomManOverRide.Text = drActuator["CustomManualOverride"].ToString();
                        txtCustumActModel.Text = drActuator["CustumActModel"].ToString();
                        txtCustumActSize.Text = drActuator["CustumActSize"].ToString();
                    }
                }

                // Air supply texts are restored before the visibility branch, which blanks them
                // again for electric and most other types. They survive only for the spring
                // return, scotch yoke and custom types.
                if (drActuator["ActMaxAirSupply"].ToString() != "0")
                {
                    txtMaxAirSupply.Text = drActuator["ActMaxAirSupply"].ToString();
                }
                if (drActuator["ActAvailAirSupply"].ToString() != "0")
                {
                    txtAvailableAirSupply.Text = drActuator["ActAvailAirSupply"].ToString();
                }

                // Controls follow the selected actuator type. Electric shows supply voltage and
                // hides the air supply fields. Spring return and scotch yoke show and enable the
                // air boxes. Other types show the boxes but disable and blank them, except custom,
                // whose enabled state and text are left alone. A null SelectedValue converts to 0
                // and is compared like any id.
                if (Convert.ToDouble(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.ELECTRIC)
                {
                    lblSupplyVoltage.Visible = true;
                    cboSupplyVoltage.Visible = true;
                    // Setlocation runs after the supply voltage controls' visibility is set, in
                    // every branch.
                    Setlocation();
                    cboSupplyVoltage.BringToFront();
                    txtCustumSupplyVoltage.SendToBack();
                    txtAvailableAirSupply.Visible = false;
                    lblAvaiAirSupply.Visible = false;
                    lblUom.Visible = false;
                    cboMinAirSupplyUom.Visible = false;
                    txtMaxAirSupply.Visible = false;
                    lblMaxAirSupplyUOM.Visible = false;
                    lblMaxAirSupply.Visible = false;
                    txtAvailableAirSupply.Enabled = false;
                    txtMaxAirSupply.Enabled = false;
                    txtAvailableAirSupply.Text = "";
                    txtMaxAirSupply.Text = "";
                    txtAvailableAirSupply.BackColor=Color.Gainsboro;
                    txtMaxAirSupply.BackColor = Color.Gainsboro;
                }
                else 
                    if (Convert.ToDouble(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticSpringrReturn || Convert.ToDouble(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticspringRetuen20 ||
                        Convert.ToDouble(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_L || Convert.ToDouble(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_F)
                {
                    // Enabled air boxes get a white background and disabled ones Gainsboro, so the
                    // color matches the Enabled state set beside it.
                    txtAvailableAirSupply.Enabled = true;
                    txtAvailableAirSupply.BackColor = Color.White;
                    txtMaxAirSupply.BackColor = Color.White;
                    txtMaxAirSupply.Enabled = true;
                    cboSupplyVoltage.BringToFront();
                    txtCustumSupplyVoltage.SendToBack();
                    lblSupplyVoltage.Visible = false;
                    cboSupplyVoltage.Visible = false;
                    Setlocation();
                    txtCustumSupplyVoltage.Visible = false;
                    txtAvailableAirSupply.Visible = true;
                    lblAvaiAirSupply.Visible = true;
                    lblUom.Visible = true;
                    cboMinAirSupplyUom.Visible = true;
                    txtMaxAirSupply.Visible = true;
                    lblMaxAirSupplyUOM.Visible = true;
                    lblMaxAirSupply.Visible = true;
                }

                else if (Convert.ToDouble(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticDoubleActing)
                {
                    lblSupplyVoltage.Visible = false;
                    cboSupplyVoltage.Visible = false;
                    Setlocation();
                    txtCustumSupplyVoltage.Visible = false;
                    txtAvailableAirSupply.Visible = true;
                    lblAvaiAirSupply.Visible = true;
                    lblUom.Visible = true;
                    cboMinAirSupplyUom.Visible = true;
                    txtMaxAirSupply.Visible = true;
                    lblMaxAirSupplyUOM.Visible = true;
                    lblMaxAirSupply.Visible = true;
                    txtAvailableAirSupply.Enabled = false;
                    txtMaxAirSupply.Enabled = false;
                    txtAvailableAirSupply.Text = "";
                    txtMaxAirSupply.Text = "";
                    txtAvailableAirSupply.BackColor = Color.Gainsboro;
                    txtMaxAirSupply.BackColor = Color.Gainsboro;
                }
                else if ((Convert.ToDouble(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.HydraulicSingleActing) ||
                        (Convert.ToDouble(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.HydraulicDoubleActing) ||
                        (Convert.ToDouble(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticSingleActing) ||
                        Convert.ToDouble(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticSingleActingNTS)
                {
                    lblSupplyVoltage.Visible = false;
                    cboSupplyVoltage.Visible = false;
                    Setlocation();
                    txtCustumSupplyVoltage.Visible = false;
                    txtAvailableAirSupply.Visible = true;
                    lblAvaiAirSupply.Visible = true;
                    lblUom.Visible = true;
                    cboMinAirSupplyUom.Visible = true;
                    txtMaxAirSupply.Visible = true;
                    lblMaxAirSupplyUOM.Visible = true;
                    lblMaxAirSupply.Visible = true;
                    txtAvailableAirSupply.Enabled = false;
                    txtMaxAirSupply.Enabled = false;
                    txtAvailableAirSupply.Text = "";
                    txtMaxAirSupply.Text = "";
                    txtAvailableAirSupply.BackColor = Color.Gainsboro;
                    txtMaxAirSupply.BackColor = Color.Gainsboro;
                }
                
                else
                {
                    lblSupplyVoltage.Visible = false;
                    cboSupplyVoltage.Visible = false;
                    Setlocation();
                    txtCustumSupplyVoltage.Visible = false;
                    txtAvailableAirSupply.Visible = true;
                    lblAvaiAirSupply.Visible = true;
                    lblUom.Visible = true;
                    cboMinAirSupplyUom.Visible = true;
                    txtMaxAirSupply.Visible = true;
                    lblMaxAirSupplyUOM.Visible = true;
                    lblMaxAirSupply.Visible = true;
                    // The custom actuator keeps whatever air supply state and text it already had.
                    if (Convert.ToDouble(cboActuatorType.SelectedValue) != (int)DatabaseValues.ActuatorType.customActuatorId)
                    {
                        txtAvailableAirSupply.Enabled = false;
                        txtMaxAirSupply.Enabled = false;
                        txtAvailableAirSupply.Text = "";
                        txtMaxAirSupply.Text = "";
                        txtAvailableAirSupply.BackColor = Color.Gainsboro;
                        txtMaxAirSupply.BackColor = Color.Gainsboro;
                    }
                }


                // The fail position is selected only when a saved one exists. Inside that test the
                // shared static torque unit text and fail position id are copied only from combos
                // that have a selection.
                if (drActuator["ActFailPositionID"].ToString() != "0")
                {
                    cboFailPosition.SelectedValue = drActuator["ActFailPositionID"];

                    if (cboActTorqueUnit.SelectedValue != null)
                        melvoLin.clmelvoLinVeriables.ActTorqueUnit = cboActTorqueUnit.Text;
                    if (cboFailPosition.SelectedValue != null)
                        melvoLin.clmelvoLinVeriables.ActfailPosition = Convert.ToInt32(cboFailPosition.SelectedValue);
                }

                // Cylinder count and yoke type are selected before the scotch yoke sizing below,
                // which reads both combos.
                if (drActuator["ActNoOfCylindersID"].ToString() != "0")
                    cboActNoOfCylinders.SelectedValue = drActuator["ActNoOfCylindersID"];

                if (drActuator["ActYokeTypeID"].ToString() != "0")
                    cboActYokeType.SelectedValue = drActuator["ActYokeTypeID"];

                // Air supply derivation and actuator sizing run only when the
                // torque-with-safety-factor box does not read "CF". Otherwise the size lists stay
                // as they are, and the restore moves on to orientation and the remaining ids.
                if (txtTorqueWithSafetyFactor.Text != "CF")
                {
                    // The custom actuator skips air supply derivation, so dMaxAirSup and
                    // dAviAirSup keep their earlier values while the brand sizing below still
                    // runs.
                    if (drActuator["ActTypeID"].ToString() != ((int)DatabaseValues.ActuatorType.customActuatorId).ToString())
                    {
                        // Air supplies in another unit are converted to psig and kept to 2
                        // decimals. Blanks default to a maximum of 120 and an available supply
                        // of 80 psig. With both boxes blank or a psig unit, the values are taken
                        // as psig.
                        if ((txtMaxAirSupply.Text != string.Empty || txtAvailableAirSupply.Text != string.Empty) && cboMinAirSupplyUom.Text != "psig")
                        {
                            dMaxAirSup = txtMaxAirSupply.Text == string.Empty ? 120 : Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtMaxAirSupply.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"), 2);
                            dAviAirSup = txtAvailableAirSupply.Text == string.Empty ? 80 : Math.Round(objUnitconversion.convertPressureFromBarA(objUnitconversion.convertPressureToBarA(Convert.ToDouble(txtAvailableAirSupply.Text), Convert.ToString(cboMinAirSupplyUom.SelectedValue)), "psig"), 2);

                            // Available supply is snapped to nominal values: 39.6 to 40 becomes
                            // 40, then 150 to 150.5 becomes 150 for scotch yoke types or 120 to
                            // 120.5 becomes 120 for all others. For example, 39.7 gives 40 and
                            // 120.3 gives 120, while 39.5 and 120.6 stay unchanged.
                            if (dAviAirSup >= 39.6 && dAviAirSup <= 40)
                            {
                                dAviAirSup = 40;
                            }
                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_F || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_L)
                            {
                                if (dAviAirSup >= 150 && dAviAirSup <= 150.5)
                                {
                                    dAviAirSup = 150;
                                }
                            }
                            else
                            {
                                if (dAviAirSup >= 120 && dAviAirSup <= 120.5)
                                {
                                    dAviAirSup = 120;
                                }
                            }
                        }
                        else
                        {
                            // Filled boxes are parsed with the current culture, so a non-numeric
                            // entry throws into the handler at the end.
                            dMaxAirSup = Convert.ToDouble(txtMaxAirSupply.Text == string.Empty ? "120" : txtMaxAirSupply.Text);
                            dAviAirSup = Convert.ToDouble(txtAvailableAirSupply.Text == string.Empty ? "80" : txtAvailableAirSupply.Text);

                            // The same snapping rules as in the converted branch apply to values
                            // taken directly as psig.
                            if (dAviAirSup >= 39.6 && dAviAirSup <= 40)
                            {
                                dAviAirSup = 40;
                            }
                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_F || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_L)
                            {
                                if (dAviAirSup >= 150 && dAviAirSup <= 150.5)
                                {
                                    dAviAirSup = 150;
                                }
                            }
                            else
                            {
                                if (dAviAirSup >= 120 && dAviAirSup <= 120.5)
                                {
                                    dAviAirSup = 120;
                                }
                            }
                        }
                    }
                    // FenraRel path: the base thrust may be scaled, and the torque with safety
                    // factor is recomputed. Saved lbf values may then replace the computed ones,
                    // and the larger of dynamic and required torque drives the size lists.
                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.FenraRel))
                    {
                        double dCalcFactor = 0;

                        // Unless the thrust is "CF", it is parsed and multiplied by 1.15 for valve
                        // series 107 and 108. The exception is a metal, four-piece seat with
                        // iValveModelID 107, 108 or 109, which keeps it unscaled. For example,
                        // series 108 with a non-metal seat turns 200 into 230.
                        if (strtorquereqfbf != "CF")
                        {
                            int iSeatMaterialID = melvoLin.ValveConfigStore.Instance().SeatMaterialID;
                            int iSeatTypeID = melvoLin.ValveConfigStore.Instance().SeatTypeID;
                            dCalcFactor = Convert.ToDouble(strtorquereqfbf);
                            if (iSeatMaterialID == (int)DatabaseValues.MaterialClass.Metal && iSeatTypeID == (int)DatabaseValues.SeatType.Four_Piece && melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.FenraRel) && (iValveModelID == 107 || iValveModelID == 108 || iValveModelID == 109))
                            {
                            }
                            else
                            {
                                if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 107 || melvoLin.ValveConfigStore.Instance().ValveSeriesID == 108)
                                {
                                    dCalcFactor *= 1.15;
                                }
                                
                            }
                            // The scaled value replaces the text, so in that example the high
                            // pressure recovery branch below uses 230 rather than 200.
                            strtorquereqfbf = dCalcFactor.ToString();
                        }
                        string strTorqueReq = string.Empty;
                        // Factor and MCU ids are re-read from the now-restored controls. The
                        // earlier calculation above read them the same way.
                        iAppFactorID = Convert.ToInt32(cboApplicationFactor.SelectedValue);
                        iFreFactID = Convert.ToInt32(cboFrequencyFactor.SelectedValue);
                        iMCUId = melvoLin.ValveConfigStore.Instance().McuID;

                        // With a numeric thrust the required torque is recomputed by the same trim
                        // rules as the earlier block, including the MCU addition and the dynamic
                        // torque conditions. The result feeds CalcTorqueWithSafetyFactor.
                        if (strtorquereqfbf != "CF")
                        {
                            if (melvoLin.ValveConfigStore.Instance().TrimTypeID != (int)DatabaseValues.TrimType.HighPressureRecovery)
                            {
                                strTorqueReq = Convert.ToString(Convert.ToDouble(objclsActuator.CalcValveTorque(iAppFactorID, iFreFactID, dShutOffPress)) + objclsActuator.PopActMCUTorque(iMCUId, dTorqur));

                                sdynamictorque = "0";
                            }
                            else
                            {
                                strTorqueReq = strtorquereqfbf;
                                if ((melvoLin.ValveConfigStore.Instance().ServiceID == (int)DatabaseValues.Service.Slurry || Convert.ToBoolean(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"] == DBNull.Value ? false : melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsServiceConditionChecked"])) || !melvoLin.ValveConfigStore.Instance().IsCalculate)
                                {
                                    sdynamictorque = "0";
                                }
                                else
                                {
                                    sdynamictorque = objclsActuator.CalDynamicTorque();
                                }
                            }

                            dTorqueWithSafetyFactor = objclsActuator.CalcTorqueWithSafetyFactor(Convert.ToDouble(strTorqueReq), dSafetyFactor);
                        }
                        else
                        {
                            // A "CF" thrust gives zero torque with safety factor unless the saved
                            // lbf value just below replaces it.
                            dTorqueWithSafetyFactor = 0;

                        }
                        // Saved lbf values that are not "0" override the computed dynamic torque
                        // and torque with safety factor and are copied into the store. The dMaxVal
                        // comparison below then uses them.
                        if (drActuator["ActDynamicTorquelbf"].ToString() != "0")
                        {
                            dDynamicTorque = Convert.ToDouble(drActuator["ActDynamicTorquelbf"]);
                            melvoLin.ValveConfigStore.Instance().ActDynamicTorquelbf = dDynamicTorque;
                        }
                        if (drActuator["ActTorqueWithSFlbf"].ToString() != "0")
                        {
                            dTorqueWithSafetyFactor = Convert.ToDouble(drActuator["ActTorqueWithSFlbf"]);
                            melvoLin.ValveConfigStore.Instance().ActTorqueWithSFlbf = dTorqueWithSafetyFactor;
                        }
                        // dMaxVal takes the larger of dynamic torque and torque with safety
                        // factor. For FenraRel series 110 at OtherValveSize, dTorqur is used in
                        // place of the latter. Dynamic 300 against 250 gives 300, and on a tie the
                        // second value is taken because the test is strict.
                        double dMaxVal = 0;

                        if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.FenraRel) && melvoLin.ValveConfigStore.Instance().ValveSeriesID == 110 && melvoLin.ValveConfigStore.Instance().ValveSize == clmelvoLinVeriables.OtherValveSize)
                        {
                            if (dDynamicTorque > dTorqur)
                            {
                                dMaxVal = dDynamicTorque;
                            }
                            else
                            {
                                dMaxVal = dTorqur;
                            }
                        }
                        else
                        {
                            if (dDynamicTorque > dTorqueWithSafetyFactor)
                            {
                                dMaxVal = dDynamicTorque;
                            }
                            else
                            {
                                dMaxVal = dTorqueWithSafetyFactor;
                            }
                        }
                        // Electric actuators get their available torque list from dMaxVal. No
                        // other type fills that list here.
                        if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.ELECTRIC)
                        {
                            objclsActuator.PopActAvlTorqueForElec(ref cboActBAvlTorqueElec, cboActuatorType, cboActuatorModel, dMaxVal, cboActTorqueUnit);
                        }
                        // Scotch yoke: the six saved required torques with safety factor are read
                        // without the "0" test used elsewhere. The lower-size flag is then cleared
                        // and setSYSpringReturnValue runs before the size and available torque
                        // lookups, which take the air supply and the SY-prefixed values.
                        if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_L || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_F)
                        {
                            dBTOReqTorqueWithSF = Convert.ToDouble(drActuator["ActBTOReqTorqueWithSFlbf"]);
                            dETOReqTorqueWithSF = Convert.ToDouble(drActuator["ActETOReqTorqueWithSFlbf"]);
                            dBTCReqTorqueWithSF = Convert.ToDouble(drActuator["ActBTCReqTorqueWithSFlbf"]);
                            dETCReqTorqueWithSF = Convert.ToDouble(drActuator["ActETCReqTorqueWithSFlbf"]);
                            dRTOReqTorqueWithSF = Convert.ToDouble(drActuator["ActRTOReqTorqueWithSFlbf"]);
                            dRTCReqTorqueWithSF = Convert.ToDouble(drActuator["ActRTCReqTorqueWithSFlbf"]);

                            objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;

                            setSYSpringReturnValue();

                            objclsActuator.PopActSizeScotchYoke(ref cboActuatorSize, dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF);

                            // The available torque table is built from the same inputs plus a
                            // trailing 0 argument and shown through AvilableTorqueScotchYoke.
                            DataTable dtScotchYoke = objclsActuator.PopAvailableTorqueScotchYoke(dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF, 0);
                            AvilableTorqueScotchYoke(dtScotchYoke);
                            // Six available-torque captions depend on type, yoke and fail
                            // position. The F type uses pneumatic captions with suffixes that
                            // differ for its two yoke types. The L type puts spring captions on
                            // the closing side for fail close or fail in place, and on the opening
                            // side for fail open. Other combinations keep their current captions.
                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_F && Convert.ToInt32(cboActYokeType.SelectedValue) == (int)DatabaseValues.YokeType.FisherMasoneil)
                            {
                                lblBTOAvlTqr.Text = "Pneumatic Start";
                                lblRTOAvlTrq.Text = "Min Run";
                                lblETOAvlTrq.Text = "Pneumatic End";

                                lblBTCAvlTrq.Text = "Pneumatic Start";
                                lblRTCAvlTrq.Text = "Pneumatic Min1";
                                lblETCAvlTrq.Text = "Pneumatic End";
                            }
                            else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_F && Convert.ToInt32(cboActYokeType.SelectedValue) == (int)DatabaseValues.YokeType.LBracketHigh)
                            {
                                lblBTOAvlTqr.Text = "Pneumatic Start1";
                                
                                lblRTOAvlTrq.Text = "Min Run";
                                lblETOAvlTrq.Text = "Pneumatic End2";

                                lblBTCAvlTrq.Text = "Pneumatic Start1";
                                lblRTCAvlTrq.Text = "Pneumatic Min1";
                                lblETCAvlTrq.Text = "Pneumatic End2";
                            }
                            else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_L)
                            {
                                if (Convert.ToInt32(cboFailPosition.SelectedValue) == (int)DatabaseValues.FailPosition.FailClose || Convert.ToInt32(cboFailPosition.SelectedValue) == (int)DatabaseValues.FailPosition.FailIn_Place)
                                {
                                    lblBTOAvlTqr.Text = "Pneumatic Start";
                                    lblRTOAvlTrq.Text = "Min Run";
                                    lblETOAvlTrq.Text = "Pneumatic End";

                                    lblBTCAvlTrq.Text = "Spring Start";
                                    lblRTCAvlTrq.Text = "Spring Min";
                                    lblETCAvlTrq.Text = "Spring End";
                                }
                                else if (Convert.ToInt32(cboFailPosition.SelectedValue) == (int)DatabaseValues.FailPosition.FailOpen)
                                {
                                    lblBTOAvlTqr.Text = "Spring Start";
                                    lblRTOAvlTrq.Text = "Min Run";
                                    lblETOAvlTrq.Text = "Spring End";

                                    lblBTCAvlTrq.Text = "Pneumatic Start";
                                    lblRTCAvlTrq.Text = "Pneumatic Min";
                                    lblETCAvlTrq.Text = "Pneumatic End";
                                }
                            }

                        }
                        else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticSpringrReturn || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticspringRetuen20)
                        {
                            // Spring return types read the same six saved values and fill the size
                            // list from dMaxVal and air supply. They then build the spring count
                            // list and available torque table, which AvilableTorqueRP displays.
                            dBTOReqTorqueWithSF = Convert.ToDouble(drActuator["ActBTOReqTorqueWithSFlbf"]);
                            dETOReqTorqueWithSF = Convert.ToDouble(drActuator["ActETOReqTorqueWithSFlbf"]);
                            dBTCReqTorqueWithSF = Convert.ToDouble(drActuator["ActBTCReqTorqueWithSFlbf"]);
                            dETCReqTorqueWithSF = Convert.ToDouble(drActuator["ActETCReqTorqueWithSFlbf"]);
                            dRTOReqTorqueWithSF = Convert.ToDouble(drActuator["ActRTOReqTorqueWithSFlbf"]);
                            dRTCReqTorqueWithSF = Convert.ToDouble(drActuator["ActRTCReqTorqueWithSFlbf"]);

                            objclsActuator.PopActSize(ref cboActuatorSize, dMaxVal, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActBAvlTorqueElec);
                            
                            DataTable dTable = objclsActuator.PopAvialableActTorque(ref cboNoOfSpring, dMaxVal, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActuatorSize, cboNoOfSpring, cboActBAvlTorqueElec);
                            AvilableTorqueRP(dTable);

                            // For the plain spring return type, the closing-side start and min
                            // captions end as "Pneumatic Start2" and "Pneumatic Min2" in either
                            // mode. The display mode changes only the opening min caption and the
                            // closing end caption. cboRPDisplay must have a selected item, since
                            // ToString is called on it.
                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticSpringrReturn)
                            {
                                lblRPBTOAvlTqr.Text = "Pneumatic Start";
                                lblRPETOAvlTrq.Text = "Pneumatic End";

                                lblRPBTCAvlTrq.Text = "Pneumatic Start";
                                lblRPETCAvlTrq.Text = "Pneumatic End";
                                if (cboRPDisplay.SelectedItem.ToString() == "3 Values")
                                {
                                    lblRPRTOAvlTrq.Text = "Min Run";
                                    lblRPETCAvlTrq.Text = "Pneumatic End"; 
                                }
                                if (cboRPDisplay.SelectedItem.ToString() == "6 Values")
                                {
                                    lblRPRTOAvlTrq.Text = "Pneumatic Min";
                                    lblRPETCAvlTrq.Text = "Pneumatic End2";
                                }
                                lblRPBTCAvlTrq.Text = "Pneumatic Start2";
                                lblRPRTCAvlTrq.Text = "Pneumatic Min2";

                            }
                            else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticspringRetuen20 && Convert.ToInt32(cboFailPosition.SelectedValue) == (int)DatabaseValues.FailPosition.FailClose)
                            {
                                lblRPBTOAvlTqr.Text = "Pneumatic Start";
                                if (cboRPDisplay.SelectedItem.ToString() == "3 Values") lblRPRTOAvlTrq.Text = "Min Run";
                                if (cboRPDisplay.SelectedItem.ToString() == "6 Values") lblRPRTOAvlTrq.Text = "Pneumatic Min";
                                lblRPETOAvlTrq.Text = "Pneumatic End";

                                lblRPBTCAvlTrq.Text = "Spring Start";
                                if (cboRPDisplay.SelectedItem.ToString() == "3 Values") lblRPRTCAvlTrq.Text = "Min Run";
                                if (cboRPDisplay.SelectedItem.ToString() == "6 Values") lblRPRTCAvlTrq.Text = "Spring Min";
                                lblRPETCAvlTrq.Text = "Spring End";
                            }
                            else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticspringRetuen20 && Convert.ToInt32(cboFailPosition.SelectedValue) == (int)DatabaseValues.FailPosition.FailOpen)
                            {
                                lblRPBTOAvlTqr.Text = "Spring Start";
                                if (cboRPDisplay.SelectedItem.ToString() == "3 Values") lblRPRTOAvlTrq.Text = "Min Run";
                                if (cboRPDisplay.SelectedItem.ToString() == "6 Values") lblRPRTOAvlTrq.Text = "Spring Min";
                                lblRPETOAvlTrq.Text = "Spring End";

                                lblRPBTCAvlTrq.Text = "Pneumatic Start";
                                if (cboRPDisplay.SelectedItem.ToString() == "3 Values") lblRPRTCAvlTrq.Text = "Min Run";
                                if (cboRPDisplay.SelectedItem.ToString() == "6 Values") lblRPRTCAvlTrq.Text = "Pneumatic Min";
                                lblRPETCAvlTrq.Text = "Pneumatic End";
                            }
                        }
                        else
                        {
                            // Every other actuator type only gets its size list filled from
                            // dMaxVal and air supply.
                            objclsActuator.PopActSize(ref cboActuatorSize, dMaxVal, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActBAvlTorqueElec);
                        }   
                        
                    }
                    else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.OpenValves))
                    {
                        // OpenValves path: no torque is recalculated here, and the saved lbf
                        // values alone drive the sizing.
                        if (drActuator["ActDynamicTorquelbf"].ToString() != "0")
                        {
                            dDynamicTorque = Convert.ToDouble(drActuator["ActDynamicTorquelbf"]);
                            melvoLin.ValveConfigStore.Instance().ActDynamicTorquelbf = dDynamicTorque;
                        }
                        if (drActuator["ActTorqueWithSFlbf"].ToString() != "0")
                        {
                            dTorqueWithSafetyFactor = Convert.ToDouble(drActuator["ActTorqueWithSFlbf"]);
                            // The basic torque is recovered by dividing the saved torque with
                            // safety factor by dSafetyFactor, so 150 with a factor of 1.5 gives
                            // 100. This is double division, so a zero factor yields Infinity or
                            // NaN rather than an exception.
                            dBasicTorque = dTorqueWithSafetyFactor / dSafetyFactor;
                            melvoLin.ValveConfigStore.Instance().ActTorqueWithSFlbf = dTorqueWithSafetyFactor;
                        }
                        double dMaxVal = 0;

                        // This test can never pass inside the OpenValves branch because it
                        // requires the FenraRel brand, so the else comparison always decides here.
                        if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.FenraRel) && melvoLin.ValveConfigStore.Instance().ValveSeriesID == 110 && melvoLin.ValveConfigStore.Instance().ValveSize == clmelvoLinVeriables.OtherValveSize)
                        {
                            if (dDynamicTorque > dTorqur)
                            {
                                dMaxVal = dDynamicTorque;
                            }
                            else
                            {
                                dMaxVal = dTorqur;
                            }
                        }
                        else
                        {
                            if (dDynamicTorque > dTorqueWithSafetyFactor)
                            {
                                dMaxVal = dDynamicTorque;
                            }
                            else
                            {
                                dMaxVal = dTorqueWithSafetyFactor;
                            }
                        }
                        // From here the OpenValves sizing repeats the FenraRel steps: the electric
                        // list, the scotch yoke and spring return lookups with the same captions,
                        // or a plain size list for other types.
                        if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.ELECTRIC)
                            objclsActuator.PopActAvlTorqueForElec(ref cboActBAvlTorqueElec, cboActuatorType, cboActuatorModel, dMaxVal, cboActTorqueUnit);

                        if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_L || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_F)
                        {
                            dBTOReqTorqueWithSF = Convert.ToDouble(drActuator["ActBTOReqTorqueWithSFlbf"]);
                            dETOReqTorqueWithSF = Convert.ToDouble(drActuator["ActETOReqTorqueWithSFlbf"]);
                            dBTCReqTorqueWithSF = Convert.ToDouble(drActuator["ActBTCReqTorqueWithSFlbf"]);
                            dETCReqTorqueWithSF = Convert.ToDouble(drActuator["ActETCReqTorqueWithSFlbf"]);
                            dRTOReqTorqueWithSF = Convert.ToDouble(drActuator["ActRTOReqTorqueWithSFlbf"]);
                            dRTCReqTorqueWithSF = Convert.ToDouble(drActuator["ActRTCReqTorqueWithSFlbf"]);
                            objclmelvoLinVeriables.bIsLowerActSizeforScotchYoke = false;
                            setSYSpringReturnValue();

                            objclsActuator.PopActSizeScotchYoke(ref cboActuatorSize, dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF);

                            DataTable dtScotchYoke = objclsActuator.PopAvailableTorqueScotchYoke(dAviAirSup, cboActuatorType, cboActNoOfCylinders, cboFailPosition, cboActYokeType, SYBTOReqTorqueWithSF, SYETOReqTorqueWithSF, SYBTCReqTorqueWithSF, SYETCReqTorqueWithSF, SYRTOReqTorqueWithSF, SYRTCReqTorqueWithSF, 0);
                            AvilableTorqueScotchYoke(dtScotchYoke);
                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_F && Convert.ToInt32(cboActYokeType.SelectedValue) == (int)DatabaseValues.YokeType.FisherMasoneil)
                            {
                                lblBTOAvlTqr.Text = "Pneumatic Start";
                                lblRTOAvlTrq.Text = "Min Run";
                                lblETOAvlTrq.Text = "Pneumatic End";

                                lblBTCAvlTrq.Text = "Pneumatic Start";
                                lblRTCAvlTrq.Text = "Pneumatic Min1";
                                lblETCAvlTrq.Text = "Pneumatic End";
                            }
                            else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_F && Convert.ToInt32(cboActYokeType.SelectedValue) == (int)DatabaseValues.YokeType.LBracketHigh)
                            {
                                lblBTOAvlTqr.Text = "Pneumatic Start1";
                                
                                lblRTOAvlTrq.Text = "Min Run";
                                lblETOAvlTrq.Text = "Pneumatic End2";

                                lblBTCAvlTrq.Text = "Pneumatic Start1";
                                lblRTCAvlTrq.Text = "Pneumatic Min1";
                                lblETCAvlTrq.Text = "Pneumatic End2";
                            }
                            else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticScotchYoke_L)
                            {
                                if (Convert.ToInt32(cboFailPosition.SelectedValue) == (int)DatabaseValues.FailPosition.FailClose || Convert.ToInt32(cboFailPosition.SelectedValue) == (int)DatabaseValues.FailPosition.FailIn_Place)
                                {
                                    lblBTOAvlTqr.Text = "Pneumatic Start";
                                    lblRTOAvlTrq.Text = "Min Run";
                                    lblETOAvlTrq.Text = "Pneumatic End";

                                    lblBTCAvlTrq.Text = "Spring Start";
                                    lblRTCAvlTrq.Text = "Spring Min";
                                    lblETCAvlTrq.Text = "Spring End";
                                }
                                else if (Convert.ToInt32(cboFailPosition.SelectedValue) == (int)DatabaseValues.FailPosition.FailOpen)
                                {
                                    lblBTOAvlTqr.Text = "Spring Start";
                                    lblRTOAvlTrq.Text = "Min Run";
                                    lblETOAvlTrq.Text = "Spring End";

                                    lblBTCAvlTrq.Text = "Pneumatic Start";
                                    lblRTCAvlTrq.Text = "Pneumatic Min";
                                    lblETCAvlTrq.Text = "Pneumatic End";
                                }
                            }

                        }
                        else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticSpringrReturn || Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticspringRetuen20)
                        {
                            dBTOReqTorqueWithSF = Convert.ToDouble(drActuator["ActBTOReqTorqueWithSFlbf"]);
                            dETOReqTorqueWithSF = Convert.ToDouble(drActuator["ActETOReqTorqueWithSFlbf"]);
                            dBTCReqTorqueWithSF = Convert.ToDouble(drActuator["ActBTCReqTorqueWithSFlbf"]);
                            dETCReqTorqueWithSF = Convert.ToDouble(drActuator["ActETCReqTorqueWithSFlbf"]);
                            dRTOReqTorqueWithSF = Convert.ToDouble(drActuator["ActRTOReqTorqueWithSFlbf"]);
                            dRTCReqTorqueWithSF = Convert.ToDouble(drActuator["ActRTCReqTorqueWithSFlbf"]);
                            objclsActuator.PopActSize(ref cboActuatorSize, dMaxVal, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActBAvlTorqueElec);
                            DataTable dTable = objclsActuator.PopAvialableActTorque(ref cboNoOfSpring, dMaxVal, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActuatorSize, cboNoOfSpring, cboActBAvlTorqueElec);
                            AvilableTorqueRP(dTable);

                            if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticSpringrReturn)
                            {
                                lblRPBTOAvlTqr.Text = "Pneumatic Start";
                                lblRPETOAvlTrq.Text = "Pneumatic End";

                                lblRPBTCAvlTrq.Text = "Pneumatic Start";
                                lblRPETCAvlTrq.Text = "Pneumatic End";
                                if (cboRPDisplay.SelectedItem.ToString() == "3 Values")
                                {
                                    lblRPRTOAvlTrq.Text = "Min Run";
                                    lblRPETCAvlTrq.Text = "Pneumatic End";
                                }
                                if (cboRPDisplay.SelectedItem.ToString() == "6 Values")
                                {
                                    lblRPRTOAvlTrq.Text = "Pneumatic Min";
                                    lblRPETCAvlTrq.Text = "Pneumatic End2";
                                }
                                lblRPBTCAvlTrq.Text = "Pneumatic Start2";
                                lblRPRTCAvlTrq.Text = "Pneumatic Min2";

                            }
                            else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticspringRetuen20 && Convert.ToInt32(cboFailPosition.SelectedValue) == (int)DatabaseValues.FailPosition.FailClose)
                            {
                                lblRPBTOAvlTqr.Text = "Pneumatic Start";
                                if (cboRPDisplay.SelectedItem.ToString() == "3 Values") lblRPRTOAvlTrq.Text = "Min Run";
                                if (cboRPDisplay.SelectedItem.ToString() == "6 Values") lblRPRTOAvlTrq.Text = "Pneumatic Min";
                                lblRPETOAvlTrq.Text = "Pneumatic End";

                                lblRPBTCAvlTrq.Text = "Spring Start";
                                if (cboRPDisplay.SelectedItem.ToString() == "3 Values") lblRPRTCAvlTrq.Text = "Min Run";
                                if (cboRPDisplay.SelectedItem.ToString() == "6 Values") lblRPRTCAvlTrq.Text = "Spring Min";
                                lblRPETCAvlTrq.Text = "Spring End";
                            }
                            else if (Convert.ToInt32(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticspringRetuen20 && Convert.ToInt32(cboFailPosition.SelectedValue) == (int)DatabaseValues.FailPosition.FailOpen)
                            {
                                lblRPBTOAvlTqr.Text = "Spring Start";
                                if (cboRPDisplay.SelectedItem.ToString() == "3 Values") lblRPRTOAvlTrq.Text = "Min Run";
                                if (cboRPDisplay.SelectedItem.ToString() == "6 Values") lblRPRTOAvlTrq.Text = "Spring Min";
                                lblRPETOAvlTrq.Text = "Spring End";

                                lblRPBTCAvlTrq.Text = "Pneumatic Start";
                                if (cboRPDisplay.SelectedItem.ToString() == "3 Values") lblRPRTCAvlTrq.Text = "Min Run";
                                if (cboRPDisplay.SelectedItem.ToString() == "6 Values") lblRPRTCAvlTrq.Text = "Pneumatic Min";
                                lblRPETCAvlTrq.Text = "Pneumatic End";
                            }
                        }
                        else
                        {
                            objclsActuator.PopActSize(ref cboActuatorSize, dMaxVal, dAviAirSup, cboActuatorType, cboActuatorModel, cboFailPosition, cboActBAvlTorqueElec);
                        }
                    }
                }
                // The remaining saved ids are applied after the sizing calls above have refilled
                // the model, size and spring combos, so they are matched against the refreshed
                // lists.
                if (drActuator["ActOrientationID"].ToString() != "0")
                    cboActOrientation.SelectedValue = drActuator["ActOrientationID"];

                if (drActuator["ActManualOverrideID"].ToString() != "0")
                    cboManualOverride.SelectedValue = drActuator["ActManualOverrideID"];

                // A saved supply voltage of "100" moves the value into the custom text box and
                // restores CustumSupplyVoltage there. Any other value is shown through the combo.
                if (drActuator["ActSupplyVoltage"].ToString() != "0")
                {
                    cboSupplyVoltage.SelectedValue = drActuator["ActSupplyVoltage"];
                    if (drActuator["ActSupplyVoltage"].ToString() == "100")
                    {
                        SetComboValueToText(ref cboSupplyVoltage, ref txtCustumSupplyVoltage);
                        txtCustumSupplyVoltage.Text = drActuator["CustumSupplyVoltage"].ToString();
                    }
                    else
                    {
                        SetTextValueToCombo(ref cboSupplyVoltage, ref txtCustumSupplyVoltage);
                    }

                }

                // Model, size and spring count use the SelectedValue plus FindInCombo1 pair. The
                // electric available torque combo is set only by FindInCombo1's index.
                if (drActuator["ActModelID"].ToString() != "0")
                {
                    cboActuatorModel.SelectedValue = drActuator["ActModelID"];             
                    cboActuatorModel.SelectedIndex = FindInCombo1(cboActuatorModel, drActuator["ActModelID"].ToString(), true);
                }
                if (drActuator["ActBAvlTorqueElecID"].ToString() != "0")
                {
                    cboActBAvlTorqueElec.SelectedIndex = FindInCombo1(cboActBAvlTorqueElec, drActuator["ActBAvlTorqueElecID"].ToString(), true);
                }
                if (drActuator["ActSizeID"].ToString() != "0")
                {
                    cboActuatorSize.SelectedValue = drActuator["ActSizeID"];
                    cboActuatorSize.SelectedIndex = FindInCombo1(cboActuatorSize, drActuator["ActSizeID"].ToString(), true);
                }
                if (drActuator["ActNoOfSpringID"].ToString() != "0")
                {
                    cboNoOfSpring.SelectedValue = drActuator["ActNoOfSpringID"];
                    cboNoOfSpring.SelectedIndex = FindInCombo1(cboNoOfSpring, drActuator["ActNoOfSpringID"].ToString(), true);
                }


                // Available torque is restored and then blanked for pneumatic double acting. The
                // four spring and pneumatic torques that follow are restored without the "0" test.
                txtAvailableActTorque.Text = drActuator["ActAvailActuatorTorque"].ToString();
                if (Convert.ToDouble(cboActuatorType.SelectedValue) == (int)DatabaseValues.ActuatorType.PneumaticDoubleActing)
                {
                    txtAvailableActTorque.Text = "";
                }

                txtSpringStartTorque.Text = drActuator["ActSpringStartTorque"].ToString();

                txtSpringEndTorque.Text = drActuator["ActSpringEndTorque"].ToString();

                txtPneumaticStartTorque.Text = drActuator["ActPneumaticStartTorque"].ToString();

                txtPneumaticEndTorque.Text = drActuator["ActPneumaticEndTorque"].ToString();

                // Dynamic torque enablement is applied again per brand: enabled for OpenValves,
                // disabled for FenraRel, untouched for any other brand.
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.OpenValves))
                {
                    txtDynamicTorque.Enabled = true;
                }
                else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt32(clmelvoLinVeriables.e_Brand.FenraRel))
                {
                    if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == 110)
                    {
                        txtDynamicTorque.Enabled = false;
                    }
                    else
                    {
                        txtDynamicTorque.Enabled = false;
                    }
                }

                // bPoponceValue ends this method false.
                bPoponceValue = true;
                bPoponceValue = false;

                // The saved lbf values are applied once more for every brand, whether or not the
                // sizing block ran. When present they are what the fields and the store hold on
                // return, replacing the zero set for "CF".
                if (drActuator["ActDynamicTorquelbf"].ToString() != "0")
                {
                    dDynamicTorque = Convert.ToDouble(drActuator["ActDynamicTorquelbf"]);
                    melvoLin.ValveConfigStore.Instance().ActDynamicTorquelbf = dDynamicTorque;
                }
                if (drActuator["ActTorqueWithSFlbf"].ToString() != "0")
                {
                    dTorqueWithSafetyFactor = Convert.ToDouble(drActuator["ActTorqueWithSFlbf"]);
                    melvoLin.ValveConfigStore.Instance().ActTorqueWithSFlbf = dTorqueWithSafetyFactor;
                }

                // The changed flag follows the same rule as on the clear path: true unless saved
                // data is being loaded.
                if (!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                {
                    melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged = true;
                }
                else
                    melvoLin.ValveConfigStore.Instance().IsActuatorValuesChanged = false;

                // Previous type, fail position and model ids go into the store through
                // Convert.ToInt16. A value outside -32768 to 32767, a non-numeric text or a DBNull
                // throws into the handler. The store's current shut-off pressure also becomes its
                // previous one.
                melvoLin.ValveConfigStore.Instance().PreviousActTypeID = (int)Convert.ToInt16(drActuator["ActTypeID"]);
                melvoLin.ValveConfigStore.Instance().PreviousActFailPositionID = (int)Convert.ToInt16(drActuator["ActFailPositionID"]);
                melvoLin.ValveConfigStore.Instance().previousActModelID = (int)Convert.ToInt16(drActuator["ActModelID"]);
                melvoLin.ValveConfigStore.Instance().PrevShutoffPressure = melvoLin.ValveConfigStore.Instance().ShutoffPressure;

            }
            catch (Exception ex)
            {
                // The message shows the form and method name followed by the exception text.
                // Nothing is rethrown, so callers see a normal return.
                frmMsgBox.Show("frmActuator : SetActuatorForm -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }
        #endregion
    }
    #endregion
}
