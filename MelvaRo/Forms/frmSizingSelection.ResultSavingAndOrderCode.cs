using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using melvoLin;
using MelvaRo.Classes;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        /// <summary>
        /// Saves a unit, fluid, pipe or pulp choice (the combo's SelectedValue) to the service
        /// condition row, as the TextBox overload does for typed values; no selection stores DBNull.
        /// </summary>
        private void SaveServiceAttributes(ref ComboBox cboBox, string sColName)
        {
            try
            {
                DataTable dtService = clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition;
                if (cboBox.SelectedValue != null && !(cboBox.SelectedValue is DataRowView) && cboBox.Text != string.Empty)
                    dtService.Rows[0][sColName] = cboBox.SelectedValue;
                else
                    dtService.Rows[0][sColName] = DBNull.Value;

                if (!bIsTextBoxLeave)
                {
                    if (bRecalculate)
                    {
                        ReCalculate(true);
                        if (IsGridFill)
                        {
                            FillSizingGrid();
                            ClearDatabasevalueOfGrid();
                        }
                    }
                    if (!ValveConfigStore.Instance().IsSizingSelectionValid && cboValveSeries.Text != "Initial Calculation")
                        ValveConfigStore.Instance().IsSizingSelectionValid = true;

                    MDIMain objMDI = (MDIMain)this.ParentForm;
                    if (objMDI != null)
                        objMDI.SetImageStatus(MDIMain.EnumSetImageFor.SizeSelection, ValidSizingSelection());
                    if (cboValveSeries.SelectedValue != null)
                        ValveConfigStore.Instance().IsSizingSelectionValuesChanged = !clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading;
                    clsObjectClass.objfrmMaterial.ValidMaterial();
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + "SaveServiceAttributes(ref ComboBox,sColName)", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
        }

        /// <summary>
        /// A saved id kept as text, as the number the combo's list holds: Mono's ListControl
        /// matches SelectedValue with Equals, where .NET converts the text while it searches.
        /// </summary>
        private static object IdValue(object oValue)
        {
            int iValue;
            return int.TryParse(Convert.ToString(oValue), out iValue) ? (object)iValue : Convert.ToString(oValue);
        }

        /// <summary>
        /// The butterfly selection criteria: the valve type narrows the end connections and, with
        /// the end connection, the series list (as the body design, port and trim do for the ball
        /// valves); the series chosen before is kept when it is still offered.
        /// </summary>
        private void cboSelCalrivanValveType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSelCalrivanValveType.SelectedIndex == -1) return;
            ToolTip1.SetToolTip(cboSelCalrivanValveType, cboSelCalrivanValveType.Text);
            ValveConfigStore.Instance().SelValveTypeID = Convert.ToInt32(cboSelCalrivanValveType.SelectedValue);
            clsObjectClass.objclsSizingSelection.FnSelEndConnection(ref cboSelCalrivanEndConnection);
            cboSelCalrivanEndConnection_SelectedIndexChanged(sender, e);
        }

        private void cboSelCalrivanEndConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSelCalrivanEndConnection.SelectedIndex == -1 || cboSelCalrivanValveType.SelectedIndex == -1 || bFormLoading) return;
            ToolTip1.SetToolTip(cboSelCalrivanEndConnection, cboSelCalrivanEndConnection.Text);
            int iPreSelValveSeries = ValveConfigStore.Instance().ValveSeriesID;
            isFromTemperaturePressure = true;
            clsObjectClass.objclsSizingSelection.fn_FillCalrivanValveModel(ref cboCalrivanValveSeries, Convert.ToInt16(cboSelCalrivanValveType.SelectedValue));
            clsObjectClass.objclsSizingSelection.PopValveModel(Convert.ToInt32(clmelvoLinVeriables.e_Brand.Calrivan), ref cboCalrivanValveSeries, dtAttribute, dMAXTemperatureInF, dMINTemperatureInF, Pressure, iFluidTypeID, iTrimTypeID, CalculatedCV);
            if (FindInCombo(ref cboCalrivanValveSeries, iPreSelValveSeries))
                setLastSelectedValues();
            else
                SetValveConfigStore();
            isFromTemperaturePressure = false;
        }

        /// <summary>
        /// Raises the design values to cover the service conditions: the shut-off pressure (in the
        /// inlet pressure unit) and the design pressure (in its own unit) to the highest inlet
        /// pressure, the maximum design temperature to the highest service temperature and the
        /// minimum to the lowest one. Values already beyond those are kept. The shut-off pressure is
        /// stored in the service condition row.
        /// </summary>
        private void SetDesigneShutoffPressTemp()
        {
            double dMaxP1 = double.MinValue, dMaxT = double.MinValue, dMinT = double.MaxValue, dValue;
            for (byte i = 1; i <= 5; i++)
            {
                if (double.TryParse(pnlServiceCondition.Controls["txtInletPressure" + i].Text, out dValue))
                    dMaxP1 = Math.Max(dMaxP1, dValue);
                if (double.TryParse(getTempfromText(pnlServiceCondition.Controls["txtTemperature" + i].Text), out dValue))
                {
                    dMaxT = Math.Max(dMaxT, dValue);
                    dMinT = Math.Min(dMinT, dValue);
                }
            }
            if (dMaxP1 != double.MinValue && cboInletPressureUnit.SelectedValue != null && cboDesignPressCombo.SelectedValue != null)
            {
                if (!double.TryParse(txtShutOffPress.Text, out dValue) || dMaxP1 > dValue)
                    txtShutOffPress.Text = Math.Round(dMaxP1, 4).ToString();
                double dDesign = PressureUnitChange(dMaxP1, cboInletPressureUnit.SelectedValue.ToString(), cboDesignPressCombo.SelectedValue.ToString());
                if (!double.TryParse(txtDesignPress.Text, out dValue) || dDesign > dValue)
                    txtDesignPress.Text = Math.Round(dDesign, 4).ToString();
            }
            if (dMaxT != double.MinValue && cboInletTempUOM.SelectedValue != null && cboDesignTempUom.SelectedValue != null)
            {
                string sFrom = cboInletTempUOM.SelectedValue.ToString(), sTo = cboDesignTempUom.SelectedValue.ToString();
                double dMax = Math.Round(objUnitconv.ConvertTemperature(dMaxT, sFrom, sTo), 1);
                double dMin = Math.Round(objUnitconv.ConvertTemperature(dMinT, sFrom, sTo), 1);
                if (!double.TryParse(txtMaxDesignTemperature.Text, out dValue) || dMax > dValue)
                    txtMaxDesignTemperature.Text = dMax.ToString();
                if (!double.TryParse(txtMinDesignTemperature.Text, out dValue) || dMin < dValue)
                    txtMinDesignTemperature.Text = dMin.ToString();
            }
            // The shut-off pressure goes with the service condition row, where the screens read it back.
            DataTable dtService = clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition;
            if (dtService != null && dtService.Rows.Count > 0 && double.TryParse(txtShutOffPress.Text, out dValue))
                dtService.Rows[0]["ShutOffPress"] = dValue;
        }

        /// <summary>
        /// Works out the saturation temperature at the inlet pressure of condition txtNo, in the
        /// inlet temperature unit, for water and steam (calculatedTemperature). The property
        /// calculation holds the entered temperature against it. Other fluids get 0.
        /// </summary>
        private void OnTemperaturechange(int txtNo)
        {
            calculatedTemperature = 0;
            string sInlet = pnlServiceCondition.Controls["txtInletPressure" + txtNo].Text;
            bool bWater = cboFluidType.Text == "Water" || cboFluidType.Text == "Steam" || (cboFluidType.Text == "Liquid" && cboFluidName.Text == "Water");
            double dInlet;
            if (bWater && double.TryParse(sInlet, out dInlet) && cboInletPressureUnit.SelectedValue != null && cboInletTempUOM.SelectedValue != null)
            {
                double dMPa = objUnitconv.ConvertPressure(dInlet, cboInletPressureUnit.SelectedValue.ToString(), "MPa a");
                double dSatK = clmelvoLinVeriables.TBP(ref dMPa);
                if (dSatK != -99999)
                    calculatedTemperature = objUnitconv.convertTemperatureFromDegK(dSatK, cboInletTempUOM.SelectedValue.ToString());
            }
        }

        /// <summary>
        /// Runs once the temperature of condition txtNo is settled: with a temperature the
        /// saturation limit and the fluid properties are worked out again (steam takes its
        /// properties in the sizing itself); without one the estimated property boxes of that
        /// condition lose their estimate marks.
        /// </summary>
        private void onTempLeave(int txtNo)
        {
            string sTemp = pnlServiceCondition.Controls["txtTemperature" + txtNo].Text;
            if (sTemp != string.Empty && sTemp != "-")
            {
                OnTemperaturechange(txtNo);
                if (cboFluidType.Text != "Steam")
                    CommonThermodynamicPropCalc(txtNo);
            }
            else
            {
                foreach (string sBox in new[] { "txtVapourPressure", "txtViscosity", "txtLiquidGF" })
                    pnlServiceCondition.Controls[sBox + txtNo].ForeColor = Color.Black;
                for (int k = 0; k < 3; k++)
                {
                    arrServicePara[k, txtNo - 1, 0] = 0;
                    arrServicePara[k, txtNo - 1, 1] = 0;
                }
            }
        }

        /// <summary>
        /// Names the service-condition rows after the fluid type and shows the rows it uses (the
        /// ones ValidSizing asks for): liquid and water flow to specific gravity, gas flow to
        /// compressibility (k, molecular weight or gravity or density, Z), steam flow to
        /// temperature, two-phase all twelve. The Fl/Xt result row follows too.
        /// </summary>
        private void DisplayTextAsFluidType()
        {
            int iType;
            if (cboFluidType.SelectedValue == null || !int.TryParse(cboFluidType.SelectedValue.ToString(), out iType))
                return;
            bool bTwoPhase = iType == 4, bGas = iType == 2, bSteam = iType == 3;
            lblFlowRate.Text = bTwoPhase ? "Gas Flow Rate" : (clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType == "Flow" ? "Cv" : "Flow Rate");
            lblVapourPressure.Text = bGas ? "Specific Heat Ratio, k" : "Vapour Pressure, P";
            lblCriticalPressOrZ.Text = bGas ? "Molecular Weight" : "Critical Pressure, P";
            lblViscosity.Text = bGas ? "Compressibility, Z" : "Viscosity";

            int iFirst = bTwoPhase ? 0 : 1, iLast = bTwoPhase ? 11 : (bSteam ? 5 : (bGas ? 8 : 9));
            Control[] rowLabels = { lblLiqTwoPhaseFlowRate, lblFlowRate, lblInletPressure, rbOutletPressure, rbPressureDrop, lblInletTemperature,
                                    lblVapourPressure, lblCriticalPressOrZ, lblViscosity, lblSpecficGravity, lblSpecHeatRatio, lblTwoPhaseComFactor };
            for (int k = 0; k < sPrefix.Length; k++)
            {
                bool bShow = k >= iFirst && k <= iLast && !(bGas && k == 8 && cboGasProperty.SelectedIndex == 2);
                for (int n = 1; n <= 5; n++)
                    pnlServiceCondition.Controls[sPrefix[k] + n].Visible = bShow;
                rowLabels[k].Visible = bShow;
            }
            label11.Visible = lblvapourPressureunit.Visible = iLast >= 6 && !bGas;
            labelC.Visible = lblCriticalPressureUnit.Visible = iLast >= 7 && !bGas;
            cboViscosityUOM.Visible = iLast >= 8 && !bGas;
            lblTwoPhaseL.Visible = lblTwoPhaseF.Visible = bTwoPhase;
            lblFlorXt.Visible = !(iType == 1 || iType == 5);
            lblF.Visible = lblFL.Visible = !lblFlorXt.Visible;
        }

        /// <summary>
        /// Builds the butterfly-valve order code from the series, size, pressure rating, body
        /// material, flange type and the material code of the material screen, joined by '-'; a
        /// part not chosen yet is "#", a custom entry its typed text. The code is shown, kept for
        /// the item and returned.
        /// </summary>
        public string GenCalrivanOrderCode()
        {
            string sMaterialCode = clsObjectClass.objfrmMaterial == null ? "" : clsObjectClass.objfrmMaterial.cboCalrivanMaterialCode.Text;
            string[] sParts = { OrderCodePart(cboCalrivanValveSeries, null), OrderCodePart(cboCalrivanValveSize, txtCalrivanValveSize),
                                OrderCodePart(cboCalrivanPressRating, null), OrderCodePart(cboCalrivanBodyMaterial, txtCalrivanBodyMaterial),
                                OrderCodePart(cboCalrivanFlangeConnection, txtCalrivanFlangeConn), sMaterialCode == "" ? "#" : sMaterialCode };
            string sCode = string.Join("-", sParts);
            txtCalrivanCode.Text = sCode;
            clmelvoLinVeriables.objclmelvoLinVariables.sOrderCode = sCode;
            ValveConfigStore.Instance().OrderCode = sCode;
            return sCode;
        }

        private string OrderCodePart(ComboBox cboPart, TextBox txtCustom)
        {
            if (cboPart.SelectedIndex < 0 || cboPart.Text == string.Empty)
                return "#";
            if (txtCustom != null && Convert.ToString(cboPart.SelectedValue) == "100")
                return txtCustom.Text.Trim() == string.Empty ? "#" : txtCustom.Text.Trim();
            int iBracket = cboPart.Text.IndexOf(" [");
            return (iBracket > 0 ? cboPart.Text.Substring(0, iBracket) : cboPart.Text).Trim();
        }

        /// <summary>
        /// The rated Cv of the chosen seat: the typed value for a custom seat (100), else the number
        /// that leads the rated Cv text ("25 (80%-Std)" gives 25); 0 while none is chosen.
        /// </summary>
        public double GetRatedCv()
        {
            bool bCalrivan = ValveConfigStore.Instance().BrandID == (int)clmelvoLinVeriables.e_Brand.Calrivan;
            ComboBox cboCv = bCalrivan ? cboCalrivanRatedCV : cboRatedCv;
            TextBox txtCv = bCalrivan ? txtCalrivanRatedCv : txtRatedCv;
            string sCv = Convert.ToString(cboCv.SelectedValue) == "100" ? txtCv.Text : cboCv.Text;
            Match m = Regex.Match(sCv, @"^\s*\d+(\.\d+)?");
            return m.Success ? Convert.ToDouble(m.Value.Trim(), CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>
        /// True when any service condition holds a value.
        /// </summary>
        private bool IsServiceConditionEntered()
        {
            return !blankServiceCondition();
        }

        /// <summary>
        /// Series 110 and 248: the chosen rating row carries the limits of its valve size. A
        /// shut-off pressure above ShutOffPressPsig stops the sizing (bGretShutOffPress); a pressure
        /// drop above DifferentialPressPsig is reported (bGretDeltaP).
        /// </summary>
        private void ValidateValveSizeFlowTek(DataTable dtRating)
        {
            if (dtRating == null || dtRating.Rows.Count == 0 || cboInletPressureUnit.SelectedValue == null)
                return;
            string sUnit = cboInletPressureUnit.SelectedValue.ToString();
            double dLimit, dValue;
            if (double.TryParse(Convert.ToString(dtRating.Rows[0]["ShutOffPressPsig"]), out dLimit) && dLimit > 0 && double.TryParse(txtShutOffPress.Text, out dValue)
                && objUnitconv.ConvertPressure(dValue, sUnit, "psi g") > dLimit)
            {
                bGretShutOffPress = true;
                frmMsgBox.Show("Shut-off pressure exceeds " + dLimit + " psig, the limit of the selected valve size and rating.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            if (double.TryParse(Convert.ToString(dtRating.Rows[0]["DifferentialPressPsig"]), out dLimit) && dLimit > 0)
            {
                for (byte i = 1; i <= 5 && !bGretDeltaP; i++)
                {
                    if (double.TryParse(pnlServiceCondition.Controls["txtPressureDrop" + i].Text, out dValue)
                        && objUnitconv.ConvertPressure(dValue, sUnit, "psi g") - objUnitconv.ConvertPressure(0, sUnit, "psi g") > dLimit)
                    {
                        bGretDeltaP = true;
                        frmMsgBox.Show("Pressure drop exceeds " + dLimit + " psi, the limit of the selected valve size and rating.", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Exclamation);
                    }
                }
            }
        }

        /// <summary>
        /// Sizing with NIST fluid properties: liquids (1, 5) take the liquid path, gas and steam
        /// (2, 3) the gas path.
        /// </summary>
        private void GetNISTFluidCalculation(object sender, EventArgs e)
        {
            switch (Convert.ToInt16(cboFluidType.SelectedValue))
            {
                case 1:
                case 5:
                    GetNISTForLiquidCalculation(sender, e);
                    break;
                case 2:
                case 3:
                    GetNISTForGasCalculation(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Puts the results of condition i into row i-1 of strarrGridvalues, in the slots
        /// bindSizingGridData shows: 0 Cv, 1 rated Cv, 2 travel, 3 noise, 4 FL (liquids) or Xt, 5
        /// outlet velocity (liquid), 9 outlet velocity (water, two-phase) or Mach (gas, steam), 12
        /// body velocity, 14 flow condition. The condition's warnings go to its column of the
        /// warning table.
        /// </summary>
        private void ValuesToSetInGrid(int i)
        {
            int c = i - 1;
            int iType = Convert.ToInt32(cboFluidType.SelectedValue);
            bool bLiquid = iType == 1 || iType == 5;
            double dCv = _sizingParameters.Cv;
            InfiniteCv[c] = double.IsInfinity(dCv) || double.IsNaN(dCv);
            strarrGridvalues[c, 0] = InfiniteCv[c] ? string.Empty : CvRounding(dCv).ToString();
            double dRatedCv = GetRatedCv();
            strarrGridvalues[c, 1] = dRatedCv > 0 ? dRatedCv.ToString() : string.Empty;
            double dTravel = _sizingParameters.IsPercentForTravel ? _sizingParameters.PctTravel : _sizingParameters.PctTravel * 0.9;
            strarrGridvalues[c, 2] = Math.Round(dTravel, 1).ToString();
            double dNoise = (bLiquid || iType == 4) ? _sizingParameters.LpNewIEC : _sizingParameters.SL;
            strarrGridvalues[c, 3] = double.IsNaN(dNoise) || dNoise == 0 ? string.Empty : Math.Round(dNoise, 1).ToString();
            double dFlXt = bLiquid ? _sizingParameters.FL : _sizingParameters.Xt;
            double[] dCustom = { Fl_Xt1, Fl_Xt2, Fl_Xt3, Fl_Xt4, Fl_Xt5 };
            if (chkCustomFl.Checked && dCustom[c] != 0)
                dFlXt = dCustom[c];
            strarrGridvalues[c, 4] = Math.Round(dFlXt, 3).ToString();
            strarrGridvalues[c, iType == 1 ? 5 : 9] = Math.Round(iType == 2 || iType == 3 ? _sizingParameters.Mo : _sizingParameters.OutletVelocity, 3).ToString();
            strarrGridvalues[c, 12] = Math.Round(_sizingParameters.BodyVelocity, 2).ToString();
            string sFlow = _sizingParameters.FlowStateCondition == 3 ? "Flashing" : (_sizingParameters.IsCavitation ? "Cavitation" : string.Empty);
            if (!(bLiquid || iType == 4))
                sFlow = _sizingParameters.IsChoked ? "Choked" : string.Empty;
            strarrGridvalues[c, 14] = sFlow;

            DataTable dtWarn = clmelvoLinVeriables.objclmelvoLinVariables.dtWarning;
            // Rows follow CreateWarningTable: RequiredCV, RatedCv, Travel, SoundLVL, FL, CalcVelocity.
            string[] sWarnings = {
                InfiniteCv[c] ? "Cv could not be calculated" : "",
                _sizingParameters.IsRatedCvLess || (dRatedCv > 0 && dCv > dRatedCv) ? "Required Cv exceeds the rated Cv" : "",
                ValveConfigStore.Instance().TravelMaxOpening > 0 && (dTravel < ValveConfigStore.Instance().TravelMinOpening || dTravel > ValveConfigStore.Instance().TravelMaxOpening) ? "Opening outside " + ValveConfigStore.Instance().TravelMinOpening + " - " + ValveConfigStore.Instance().TravelMaxOpening : "",
                _sizingParameters.IsSoundExceed ? "Noise exceeds the allowable SPL" : "",
                sFlow,
                _sizingParameters.IsVelocityExceed ? "Velocity exceeds the limit" : "" };
            for (int r = 0; r < sWarnings.Length && dtWarn != null && r < dtWarn.Rows.Count; r++)
            {
                dtWarn.Rows[r][c] = sWarnings[r];
                if (sWarnings[r] != string.Empty)
                    btnWarning.Enabled = true;
            }
        }

        /// <summary>
        /// Stores the results of condition i in the service condition row the item is saved from,
        /// under the columns SetServicrConditionValues reads them back from, then its sizing
        /// factors (SaveCalculatedData) and warnings (SaveWarning).
        /// </summary>
        private void SaveGridToDataBase(int i)
        {
            int c = i - 1;
            int iType = Convert.ToInt32(cboFluidType.SelectedValue);
            SaveResultValue("UnCorrectCVSC" + i, strarrGridvalues[c, 0]);
            SaveResultValue("RatedCV" + i, strarrGridvalues[c, 1]);
            SaveResultValue("TravelSC" + i, strarrGridvalues[c, 2]);
            SaveResultValue("SPLNoiseSC" + i, strarrGridvalues[c, 3]);
            SaveResultValue((iType == 1 ? "FLSC" : "XTSC") + i, strarrGridvalues[c, 4]);
            if (iType == 1)
                SaveResultValue("OutletVelocitySC" + i, strarrGridvalues[c, 5]);
            else
                SaveResultValue((iType == 4 ? "OutletVelocitySC" : "Mach") + i, strarrGridvalues[c, 9]);
            SaveCalculatedData(i);
            SaveResultValue("Warnings" + i, null);
            SaveWarning(i);
        }

        private void SaveResultValue(string sColName, string sValue)
        {
            DataTable dtService = clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition;
            if (!dtService.Columns.Contains(sColName))
                return;
            double dValue;
            if (string.IsNullOrEmpty(sValue) || (IsDoubleColumn(sColName) && !double.TryParse(sValue, out dValue)))
                dtService.Rows[0][sColName] = DBNull.Value;
            else
                dtService.Rows[0][sColName] = sValue;
        }
    }
}
