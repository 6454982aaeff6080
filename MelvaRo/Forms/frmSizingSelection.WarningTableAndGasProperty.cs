/*
 * Builds a blank warning grid and reacts to the sizing form's fire-safe and NACE check boxes,
 * gas-property and density-unit combos, leakage-class and valve-size text, and custom-size
 * prompts. These handlers refill the valve-series combo and write into the shared ValveConfigStore
 * singleton, then update the tab status images on the parent MDIMain. Four form fields tie them
 * together: bIsProcessing marks an outer handler so nested ones skip their work, and
 * isFromTemperaturePressure stops TextChanged handlers from copying box text into the store while
 * combos are refilled. IsLabelChange blocks re-entry while a label rewrites its own text, and
 * GasProperty and Densityuom keep the last applied value so a handler can tell whether anything
 * changed and convert from the old unit.
 */
#region "Header"

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1SuperTooltip;
using C1.Win.C1Command;
using melvoLin;
using MelvaRo.LanguageResources;
using MelvaRo.Classes;
using SSizing;
using System.Data.SqlClient;
using OVT.CustomControls;

#endregion

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : System.Windows.Forms.Form
    {
        #region "Declarations"

        /// <summary>
        /// Returns a table of five columns headed by the texts of SC1 to SC5 and six rows of empty
        /// strings. A failure is shown in a message box and the table built so far is returned.
        /// </summary>
        public System.Data.DataTable CreateWarningTable()
        {
            DataTable dt = null;
            try
            {
                dt = new DataTable();
                // If two of these texts are equal, the column collection rejects the duplicate
                // name and the catch below reports it.
                dt.Columns.Add(SC1.Text);
                dt.Columns.Add(SC2.Text);
                dt.Columns.Add(SC3.Text);
                dt.Columns.Add(SC4.Text);
                dt.Columns.Add(SC5.Text);
                string[] str = { "Max", "Norm", "Min", "Other", "ShutOff" };
                string[] strParameter = { "RequiredCV", "RatedCv", "Travel", "SoundLVL", "FL", "CalcVelocity", "FlowCondition" };

                // Six rows; each of the first str.Length (five) cells is set to an empty string
                // rather than left as DBNull.
                for (byte bRow = 0; bRow < 6; bRow++)
                {
                    DataRow dr = dt.NewRow();
                    for (byte i = 0; i < str.Length; i++)
                    {
                        dr[i] = string.Empty;
                    }
                    dt.Rows.Add(dr);
                    dr = null;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show("frmSizingSelection : CreateWarnngTable() -" + ex.Message, frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return dt;
        }

        #endregion

        #region " Event Handling "

        /// <summary>
        /// Stores the fire-safe flag (0 or 1), refilters the valve-series combo, and tries to keep
        /// the previous series. It then resets the actuator, material and accessories status images
        /// as needed.
        /// </summary>
        private void cbx_firesafe_CheckedChanged(object sender, System.EventArgs e)
        {
            int iPreSelValveSeriesIndex = 0;
            string sStstusChar = "";
            // Character 5 of StatusChar holds the accessories status digit reapplied at the end.
            // An empty StatusChar leaves "" here, and the status is then not reapplied.
            if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.StatusChar != "")
                sStstusChar = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(4, 1);
            // Only the outermost handler clears bIsProcessing at the end; a call made while
            // another handler is running leaves the flag as it found it.
            bool IsalreadyBusy = false;
            if (!bIsProcessing)
                bIsProcessing = true;
            else
                IsalreadyBusy = true;           

            
            // For the X, Y and D Globe series and the AH series, fire-safe also drives the packing
            // combo on the material form: checked picks entry 1, unchecked entry 0.
            if ((melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)VALVESERIES.X_Globe || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)VALVESERIES.Y_Globe || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)VALVESERIES.D_Globe) || (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)VALVESERIES.AH_Seris))
            {
                if (cbx_firesafe.Checked)
                {
                    melvoLin.ValveConfigStore.Instance().FireSafeValveID = Convert.ToInt16(cbx_firesafe.Checked);
                    clsObjectClass.objfrmMaterial.cboSteamPacking.SelectedIndex = 1;
                }
                else
                {
                    melvoLin.ValveConfigStore.Instance().FireSafeValveID = Convert.ToInt16(cbx_firesafe.Checked);
                    clsObjectClass.objfrmMaterial.cboSteamPacking.SelectedIndex = 0;
                }
            }
            else
            {
                melvoLin.ValveConfigStore.Instance().FireSafeValveID = Convert.ToInt16(cbx_firesafe.Checked);
            }
            // While set, TextChanged handlers such as txtRating_TextChanged_1 skip writing box
            // text into ValveConfigStore during the combo refill below.
            isFromTemperaturePressure = true;
            // This holds the series ID, not a combo index, and is compared with
            // cboValveSeries.SelectedValue later on.
            iPreSelValveSeriesIndex = melvoLin.ValveConfigStore.Instance().ValveSeriesID;
            // The series list is rebuilt only when both body design and port type have a
            // selection; otherwise the combo keeps its current items.
            if (cboSelBodyDesign.SelectedIndex > -1 && cboSelPortType.SelectedIndex > -1)
            {
                clsObjectClass.objclsSizingSelection.fn_FillValveModel(ref cboValveSeries, Convert.ToInt16(cboSelBodyDesign.SelectedValue), Convert.ToInt16(cboSelPortType.SelectedValue), Convert.ToInt16(cboSelTrimType.SelectedValue));
                clsObjectClass.objclsSizingSelection.PopValveModel(Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan), ref cboValveSeries, dtAttribute, dMAXTemperatureInF, dMINTemperatureInF, Pressure, iFluidTypeID, iTrimTypeID, CalculatedCV);
            }
            // If the old series is still in the refiltered list, the earlier choices are restored;
            // otherwise the store is refilled from the form's current selections.
            if (FindInCombo(ref cboValveSeries, iPreSelValveSeriesIndex))
            {
                setLastSelectedValues();
            }
            else
            {               
                SetValveConfigStore();               
            }
            MDIMain objMainForm = (MDIMain)this.ParentForm;
            // Actuator section will be reset only for the own brand valve
            if (!(iPreSelValveSeriesIndex == Convert.ToInt32(cboValveSeries.SelectedValue)))
            {
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                    objMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));
            }
            isFromTemperaturePressure = false;
            // A nested call leaves bIsProcessing set for its caller to clear.
            if (!IsalreadyBusy)
                bIsProcessing = false;
            
            // The series is read again here, after the refill, so the material reset follows the
            // series that is now selected.
            if ((melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)VALVESERIES.X_Globe || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)VALVESERIES.Y_Globe || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)VALVESERIES.D_Globe) || (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)VALVESERIES.AH_Seris))
            {
                // for fire safe options reset material tab
                objMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
            }
            // A non-digit or empty status character fails TryParse, so the accessories image is
            // left as it is.
            int iAccessoriesStatus;
            if (int.TryParse(sStstusChar, out iAccessoriesStatus))
                objMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, iAccessoriesStatus);
            melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
           
        }

        /// <summary>
        /// Same flow as the fire-safe handler, with three differences. isFromTemperaturePressure is
        /// cleared before SetValveConfigStore runs, so text handlers raised there do write to the
        /// store. The accessories status is reapplied before bIsProcessing is released. The
        /// material reset applies to the LD and LDY Globe series.
        /// </summary>
        private void cbx_Nace_CheckedChanged(object sender, System.EventArgs e)
        {
            int iPreSelValveSeriesIndex = 0;
            string sStstusChar = "";
            if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.StatusChar != "")
                sStstusChar = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.StatusChar.Substring(4, 1);
            bool IsalreadyBusy = false;
            if (!bIsProcessing)
                bIsProcessing = true;
            else
                IsalreadyBusy = true;         

            melvoLin.ValveConfigStore.Instance().NaceComplianceID = Convert.ToInt16(cbx_Nace.Checked);
            //prevent re-calculation when Nace Checked or unchecked
            isFromTemperaturePressure = true;
            iPreSelValveSeriesIndex = melvoLin.ValveConfigStore.Instance().ValveSeriesID;
            if (cboSelBodyDesign.SelectedIndex > -1 && cboSelPortType.SelectedIndex > -1)
            {
                clsObjectClass.objclsSizingSelection.fn_FillValveModel(ref cboValveSeries, Convert.ToInt16(cboSelBodyDesign.SelectedValue), Convert.ToInt16(cboSelPortType.SelectedValue), Convert.ToInt16(cboSelTrimType.SelectedValue));
                clsObjectClass.objclsSizingSelection.PopValveModel(Convert.ToInt32(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan), ref cboValveSeries, dtAttribute, dMAXTemperatureInF, dMINTemperatureInF, Pressure, iFluidTypeID, iTrimTypeID, CalculatedCV);
            }
            // In the found branch the flag stays set during setLastSelectedValues and is cleared
            // only after it returns.
            if (FindInCombo(ref cboValveSeries, iPreSelValveSeriesIndex))
            {
                setLastSelectedValues();
                isFromTemperaturePressure = false;
            }
            else
            {
                isFromTemperaturePressure = false;
                SetValveConfigStore();                
            }
            MDIMain objMainForm = (MDIMain)this.ParentForm;
            // Actuator section will be reset only for the own brand valve
            if (!(iPreSelValveSeriesIndex == Convert.ToInt32(cboValveSeries.SelectedValue)))
            {
                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                    objMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Actuator, Convert.ToInt16(clsObjectClass.objfrmActuator.InValidateActuator()));
            }
            int iAccessoriesStatus;
            if (int.TryParse(sStstusChar, out iAccessoriesStatus))
                objMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Accessories, iAccessoriesStatus);
            if (!IsalreadyBusy)
            {
                // The material status is reset only for LD and LDY Globe of the Calrivan brand,
                // and only by the outermost call.
                if (melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)VALVESERIES.LD_Globe || melvoLin.ValveConfigStore.Instance().ValveSeriesID == (int)VALVESERIES.LDY_Globe)
                {
                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                        objMainForm.SetImageStatus(MDIMain.EnumSetImageFor.Matrial, 0);
                }
                bIsProcessing = false;
            }
        }

        private void txtVapourPressureMouseHover(object sender, System.EventArgs e)
        {
            // The hint shows only for a non-empty box whose text is blue; boxes in any other color
            // get no tooltip.
            if (((TextBox)sender).ForeColor == Color.Blue && ((TextBox)sender).Text != string.Empty)
                this.supValvetooltip.Show("Lee-Kesler Method used to predict value Of Vapour Pressure. User Should enter exact value if known", (TextBox)sender);
        }

        private void txtViscosityMouseHover(object sender, System.EventArgs e)
        {
            if (((TextBox)sender).ForeColor == Color.Blue && ((TextBox)sender).Text != string.Empty)
            {
                // The fluid type value picks the hint text; values other than "1" and "2" show
                // nothing.
                if (this.cboFluidType.SelectedValue.ToString() == "1")
                    this.supValvetooltip.Show("Andrade's equation used to predict value Of Viscosity. User Should enter exact value if known", (TextBox)sender);
                else if (this.cboFluidType.SelectedValue.ToString() == "2")
                    this.supValvetooltip.Show("Redlich & Knowng equation used to predict value.User Should enter exact value if known", (TextBox)sender);
            }
        }
        
        /// <summary>
        /// Turns a pressure unit into its differential form. With a final G or A, "psig" or "psia"
        /// becomes "psid", and any other unit loses that last letter, so "kPa g" becomes "kPa "
        /// with the space kept. Otherwise, if the text contains '[', its last three characters are
        /// dropped.
        /// </summary>
        private void lblDiffPressureUOM_TextChanged(object sender, EventArgs e)
        {
            // Setting lblDiffPressureUOM.Text below raises this event again; the flag makes that
            // nested call return at once.
            if (IsLabelChange == true)
                return;
            else
                IsLabelChange = true;

            if (lblDiffPressureUOM.Text != "")
            {
                string sLblDiffPressure = lblDiffPressureUOM.Text;
                // The last-letter test ignores case and runs first, so a unit that ends in G or A
                // never reaches the '[' branch.
                if (sLblDiffPressure.Substring(sLblDiffPressure.Length - 1, 1).ToUpper() == "G" ||
                    sLblDiffPressure.Substring(sLblDiffPressure.Length - 1, 1).ToUpper() == "A")
                {
                    lblDiffPressureUOM.Text = sLblDiffPressure.Substring(0, sLblDiffPressure.Length - 1);
                    if (sLblDiffPressure.ToUpper() == "PSIG" || sLblDiffPressure.ToUpper() == "PSIA")
                    {
                        lblDiffPressureUOM.Text = "psid";
                    }
                    else
                    {
                        lblDiffPressureUOM.Text = sLblDiffPressure.Substring(0, sLblDiffPressure.Length - 1);
                    }
                }
                else if (sLblDiffPressure.Contains('['))
                {
                    lblDiffPressureUOM.Text = sLblDiffPressure.Substring(0, sLblDiffPressure.Length - 3);
                }
            }
            // Cleared only after every rewrite, so the next change by the user is handled again.
            IsLabelChange = false;
        }

        #endregion       

        #region "Field Validation"

        private void cboCalrivanBodyMaterial_SelectionChangeCommitted_1(object sender, EventArgs e)
        {
            clsObjectClass.objfrmMaterial.tempCmbBody();
                      
        }     

        /// <summary>
        /// Copies the typed rating into the store unless a combo refill has set
        /// isFromTemperaturePressure.
        /// </summary>
        private void txtRating_TextChanged_1(object sender, EventArgs e)
        {
            if (!isFromTemperaturePressure)
                melvoLin.ValveConfigStore.Instance().CustomRating = txtRating.Text;
        }

        private void txtRatingStd_TextChanged(object sender, EventArgs e)
        {
            if (!isFromTemperaturePressure)
                melvoLin.ValveConfigStore.Instance().CustomRatingStdID = txtRatingStd.Text;
        }      

        /// <summary>
        /// Each pipe-size, OD and wall box passes its Leave event to the same decimal check.
        /// </summary>
        private void txtPipeInSize_Leave(object sender, System.EventArgs e)
        {
            textboxCheckdecimalonLeave(sender, e);
        }
        private void txtPipeOutSize_Leave(object sender, System.EventArgs e)
        {
            textboxCheckdecimalonLeave(sender, e);
        }
        private void txtPipeInOD_Leave(object sender, System.EventArgs e)
        {
            textboxCheckdecimalonLeave(sender, e);
        }
        private void txtPipeOutOD_Leave(object sender, System.EventArgs e)
        {
            textboxCheckdecimalonLeave(sender, e);
        }
        private void txtPipeInWall_Leave(object sender, System.EventArgs e)
        {
            textboxCheckdecimalonLeave(sender, e);
        }

        private void txtPipeOutWall_Leave(object sender, System.EventArgs e)
        {
            textboxCheckdecimalonLeave(sender, e);
        }

        /// <summary>
        /// Fills txtCriticalPressure1 to 4 for the gas property chosen: index 0 takes critical
        /// pressure, index 1 takes the database value divided by 28.97, and index 2 takes density.
        /// It then switches the grid between the viscosity and density layouts and records the
        /// choice in the service-condition table.
        /// </summary>
        private void cboGasProperty_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Work runs only when the text differs from the last applied GasProperty, so
            // reselecting the same entry does nothing.
            if (GasProperty != cboGasProperty.Text)
            {
                // For gas, all four rows are cleared first, so rows skipped below stay empty
                // instead of keeping values from the old mode.
                if (cboFluidType.Text == "Gas")
                {
                    for (int i = 1; i < 5; i++)
                    {
                        ((Control)pnlServiceCondition).Controls["txtCriticalPressure" + i.ToString()].Text = string.Empty;
                    }
                }

                if (cboGasProperty.SelectedIndex == 0 && cboFluidType.Text == "Gas")
                {
                    // Fluid type value "3" gets no critical pressure.
                    if (cboFluidType.SelectedValue.ToString() != "3")
                    {
                        if (cboFluidType.SelectedValue.ToString() == "2")
                        {
                            for (int i = 1; i < 5; i++)
                            {
                                if (((Control)pnlServiceCondition).Controls["txtTemperature" + i.ToString()].Text != string.Empty)
                                    ((Control)pnlServiceCondition).Controls["txtCriticalPressure" + i.ToString()].Text = clsObjectClass.objclsSizingSelection.GetCriticalPressFromDatabase(Convert.ToInt32(cboFluidType.SelectedValue), Convert.ToDouble(cboFluidName.SelectedValue)).ToString();
                            }

                        }
                        else if (cboFluidType.SelectedValue.ToString() == "1")
                        {


                            // The database value is read as kPa a, converted through bar a into
                            // the selected unit, and rounded to 2 places before it is kept in
                            // CriticalPressValue and CriticalPressureUnit.
                            txtCriticalPressure.Text = Math.Round(objUnitconv.convertPressureFromBarA(objUnitconv.convertPressureToBarA(clsObjectClass.objclsSizingSelection.GetCriticalPressFromDatabase(Convert.ToInt32(cboFluidType.SelectedValue), Convert.ToDouble(cboFluidName.SelectedValue)), "kPa a"), cboCriticalPressUom.SelectedValue.ToString()), 2).ToString();
                            if (txtCriticalPressure.Text != String.Empty)
                                CriticalPressValue = Convert.ToDouble(txtCriticalPressure.Text);
                            CriticalPressureUnit = cboCriticalPressUom.SelectedValue.ToString();
                        }
                    }
                }
                else if (cboGasProperty.SelectedIndex == 1 && cboFluidType.Text == "Gas")
                {
                    // Rows with a temperature get the database value divided by 28.97 (the figure
                    // the density branch holds as dMwAir), rounded to 3 places.
                    for (int i = 1; i < 5; i++)
                        if (((Control)pnlServiceCondition).Controls["txtTemperature" + i.ToString()].Text != string.Empty)
                            ((Control)pnlServiceCondition).Controls["txtCriticalPressure" + i.ToString()].Text = Convert.ToString(Math.Round((clsObjectClass.objclsSizingSelection.GetCriticalPressFromDatabase(Convert.ToInt32(cboFluidType.SelectedValue), Convert.ToDouble(cboFluidName.SelectedValue)) / 28.97), 3));
                }
                else if (cboGasProperty.SelectedIndex == 2 && cboFluidType.Text == "Gas")
                {
                    for (int i = 1; i < 5; i++)
                    {
                        // A row needs both temperature and inlet pressure; Air is skipped and its
                        // row stays blank.
                        if (((Control)pnlServiceCondition).Controls["txtTemperature" + i.ToString()].Text != string.Empty && ((Control)pnlServiceCondition).Controls["txtInletPressure" + i.ToString()].Text != string.Empty && (Convert.ToInt16(cboFluidName.SelectedValue) != (int)GAS.Air))
                        {
                            // With the NIST option the density comes from NISTFluidLibrary;
                            // otherwise it is computed below from a compressibility factor.
                            if (clmelvoLinVeriables.bISNISTChecked)
                            {
                                clsUnitsConversion _UnitConv = new clsUnitsConversion();

                                double dPressureInBarA;
                                double dTemperatureInDegK;
                                NISTFluidLibrary obj = new NISTFluidLibrary();

                                dTemperatureInDegK = objUnitconv.convertTemperatureToDegK(Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtTemperature" + i.ToString()].Text), cboInletTempUOM.SelectedValue.ToString());
                                dPressureInBarA = objUnitconv.convertPressureToBarA(Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtInletPressure" + i.ToString()].Text), cboInletPressureUnit.SelectedValue.ToString());

                                // dTemperatureInDegK is already in K and is used as it is.
                                double dInletTemperature = dTemperatureInDegK;
                                // The library call is given temperature in K and pressure in MPa
                                // a.
                                double dInletPressure = _UnitConv.convertPressure(dPressureInBarA, "bar a", "MPa a");
                                double dValue = 0;
                                string strOut = Convert.ToString(obj.Calculate_Parameters("Density", cboFluidName.Text, "TP", "Molar SI", dInletTemperature, dInletPressure));
                                // Text that does not parse, or that parses to infinity or NaN, is
                                // written as "0". Any other value is turned from mol/dm^3 into
                                // lbm/ft^3, and that lbm/ft^3 figure goes into the box.
                                if (double.TryParse(strOut, out dValue))
                                {
                                    if (double.IsInfinity(dValue) || double.IsNaN(dValue))
                                    {
                                        strOut = "0";
                                    }
                                    else
                                    {
                                        strOut = Convert.ToString(NISTFluidLibrary.UnitConvert(Convert.ToDouble(strOut), "D", "mol/dm^3", "lbm/ft^3"));
                                    }
                                }
                                else
                                {
                                    strOut = "0";
                                }
                                ((Control)pnlServiceCondition).Controls["txtCriticalPressure" + i.ToString()].Text = strOut;
                            }
                            else
                            {
                                double dMwAir, dMW, dInPrdTemp, dInPrdPress, dInPrdZ;
                                double dPc, dTc, dMOlWt, dAcF;
                                dPc = 0;
                                dTc = 0;
                                dMOlWt = 0;
                                dAcF = 0;
                                dInPrdZ = 0;
                                dMW = 0;
                                dMwAir = 0;
                                dMwAir = 28.97;


                                Sizing_CalculateThermoDynamicProperties clsThermo_Obj;
                                Sizing_GetDataFromDatabase _objSizingDbm;
                                clsGetObjectsClass _objClass = new clsGetObjectsClass();
                                
                                clsThermo_Obj = _objClass.clsPvCalculation_Instance();
                                _objSizingDbm = _objClass.clsGetLiquidDataFromDatabase_Instance();
                                // Critical pressure comes back in kPa a and is converted to bar a
                                // before Calculate_Z, which gets temperature and pressure in the
                                // same K and bar a units.
                                _objSizingDbm.GetGasProperties_FromDatabase(Convert.ToDouble(cboFluidName.SelectedValue), ref dPc, ref dTc, ref dMOlWt, ref dAcF);
                                dPc = objUnitconv.convertPressureToBarA(dPc, "kPa a");
                                dInPrdTemp = objUnitconv.convertTemperatureToDegK(Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtTemperature" + i.ToString()].Text), cboInletTempUOM.SelectedValue.ToString());
                                dInPrdPress = objUnitconv.convertPressureToBarA(Convert.ToDouble(((Control)pnlServiceCondition).Controls["txtInletPressure" + i.ToString()].Text), cboInletPressureUnit.SelectedValue.ToString());
                                dInPrdZ = clsThermo_Obj.Calculate_Z(dInPrdTemp, dTc, dInPrdPress, dPc);//get this dInPrdZ value from calculation
                                // Molar mass over 28.97, rounded to 3 places; that rounding
                                // carries into the density.
                                dMW = Math.Round(((dMOlWt) / dMwAir), 3);

                                // dPc is reused for the density, 28.97/8.314 × (dMW × P in kPa)/(T
                                // × Z) in kg/m^3, where ×100 turns bar a into kPa. For dMW 1, 1
                                // bar a, 300 K and Z 1: 3.4845 × 100/300 ≈ 1.161.
                                dPc = dMwAir / 8.314 * ((dMW * (dInPrdPress * 100)) / (dInPrdTemp * dInPrdZ));


                                ((Control)pnlServiceCondition).Controls["txtCriticalPressure" + i.ToString()].Text = Math.Round(objUnitconv.convertDensityFromKg3H(dPc, cbodensityuom.Text), 3).ToString();
                            }
                        }
                    }
                }
                // The density mode hides the viscosity boxes and the critical-pressure/Z label and
                // shows the density unit combo, with the grid 149 pixels high. The other modes
                // restore them with a height of 171.
                if (cboFluidType.Text == "Gas")
                {
                    if (cboGasProperty.SelectedIndex == 2)
                    {
                        ((Control)pnlServiceCondition).Controls.Find("lbl", true);
                        lblViscosity.Visible = false;
                        cbodensityuom.Visible = true;
                        dataGridView1.Size = new Size(304, 149);
                        txtViscosity1.Visible = false;
                        txtViscosity2.Visible = false;
                        txtViscosity3.Visible = false;
                        txtViscosity4.Visible = false;
                        txtViscosity5.Visible = false;
                        lblCriticalPressOrZ.Visible = false;
                    }
                    else
                    {
                        lblViscosity.Visible = true;
                        cbodensityuom.Visible = false;
                        txtViscosity1.Visible = true;
                        txtViscosity2.Visible = true;
                        txtViscosity3.Visible = true;
                        txtViscosity4.Visible = true;
                        txtViscosity5.Visible = true;
                        dataGridView1.Size = new Size(304, 171);
                        lblCriticalPressOrZ.Visible = true;
                        lblViscosity.Visible = true;
                        lblViscosity.BringToFront();

                    }
                }
                sColName = "GasProperty";
                // No selection (-1) leaves the service-condition row untouched.
                if (!(cboGasProperty.SelectedIndex == -1))
                {
                   melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0][sColName] = cboGasProperty.SelectedIndex;
                   // A change made while saved data loads does not mark the sizing values as
                   // changed.
                   if(!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                    melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                    else
                    {
                        melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                    }
                }
            }
            // Updated even when nothing was done, so the next event compares against the current
            // text.
            GasProperty = cboGasProperty.Text;
        }
       
        /// <summary>
        /// Saves the new density unit and converts each filled density box from the old unit to the
        /// new one, then marks the sizing values changed.
        /// </summary>
        private void cbodensityuom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Densityuom != cbodensityuom.Text)
            {             
                sColName = "densityuom";
                SaveServiceAttributes(ref cbodensityuom, sColName);
                if (cboFluidType.Text == "Gas" && cboGasProperty.SelectedIndex == 2)
                {
                    for (int i = 1; i < 5; i++)
                    {
                        TextBox txtTemp = (TextBox)((Control)pnlServiceCondition).Controls["txtCriticalPressure" + i.ToString()];
                        if (txtTemp.Text != string.Empty)
                        {
                            // Each value goes old unit → kg/m^3 → new unit and is rounded to 3
                            // places; empty boxes are skipped.
                            double dCriticalPressure = objUnitconv.convertDensityFromKg3H(objUnitconv.convertDensityToKg3H(Convert.ToDouble(txtTemp.Text), Densityuom), cbodensityuom.Text);
                            txtTemp.Text = Math.Round(dCriticalPressure, 3).ToString();
                        }
                    }
                }
                // Densityuom must still hold the old unit during the conversion above, so it is
                // updated only afterwards.
                Densityuom = cbodensityuom.Text;              
                if(!melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                    melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                else
                {
                    melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = false;
                }
            }
        }
        /// <summary>
        /// Only the outermost call does the work, so text set by another handler does not store the
        /// value or request a recalculation.
        /// </summary>
        private void txtLeakageClass_TextChanged(object sender, EventArgs e)
        {
            bool IsalreadyBusy = false;
            if (!bIsProcessing)
                bIsProcessing = true;
            else
                IsalreadyBusy = true;

            if (!IsalreadyBusy)
            {
                // The store keeps the typed class only when no combo refill is under way, but the
                // change flag and recalculation request are set either way.
                if (!isFromTemperaturePressure)
                    melvoLin.ValveConfigStore.Instance().CustomLeakageClass = txtLeakageClass.Text;

                SetValuesChangedFlage();
                setReCal();
                bIsProcessing = false;
            }
           
        }

        #endregion
            
        #region  "Functions"

        /// <summary>
        /// Returns the row index in the combo's DataView whose second column equals comboValue.
        /// With no match, or when bSearchItem is false, it returns 0 if the view has rows. It
        /// returns -1 for an unbound or empty combo or an empty view.
        /// </summary>
        private int FindComboSelectionValue(ComboBox cboCombo, string comboValue, bool bSearchItem)
        {
            int iComboIndex = -1;
            int iRowCount = 0;
            int iRowNum = 0;
            DataTable dt = new DataTable();
            DataView dv = new DataView();
            dt = null;
            // The data source is read as a DataView and copied into a table, so the row order is
            // the view's current order.
            if ((!(cboCombo.DataSource == null)) && cboCombo.Items.Count != 0)
            {

                dv = (DataView)cboCombo.DataSource;
                dt = dv.ToTable();
                // FindInComboSelection is true only while the search runs, and both return paths
                // clear it.
                FindInComboSelection = true;
                try
                {
                    iRowCount = dt.Rows.Count - 1;
                    for (iRowNum = 0; iRowNum <= iRowCount; iRowNum++)
                    {
                        if (dt.Columns.Count > 0)
                            if (bSearchItem)
                                if (dt.Rows[iRowNum][1].ToString() == comboValue)
                                {
                                    iComboIndex = iRowNum;
                                    break;
                                }
                    }
                    if (iComboIndex == -1)
                    {
                        if (dt.Rows.Count > 0)
                            iComboIndex = 0;
                    }
                    FindInComboSelection = false;
                    return iComboIndex;
                }
                catch (Exception excep)
                {
                    // After the message the method falls through, clears the flag and returns
                    // iComboIndex as it stood when the error occurred.
                    frmMsgBox.Show(excep.Message + " FrmSizingSelection:FindComboSelectionValue", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
                }

            }
            else
                iComboIndex = -1;

            FindInComboSelection = false;
            return iComboIndex;
        }


        private void txtPipeInSch_Leave(System.Object sender, System.EventArgs e)
        {
            // A box holding only spaces is emptied.
            if (txtPipeInSch.Text.Trim() == "")
                txtPipeInSch.Text = string.Empty;
        }

        private void txtpipeOutSch_Leave(System.Object sender, System.EventArgs e)
        {
            if (txtpipeOutSch.Text.Trim() == "")
                txtpipeOutSch.Text = string.Empty;
        }

        /// <summary>
        /// Records a custom valve size typed into the box, shows the box only while the size combo
        /// is on the "other size" entry, and for the Blue brand opens the lblFlowChar dialog in one
        /// case.
        /// </summary>
        private void txtCalrivanValveSize_TextChanged(object sender, EventArgs e)
        {
            bool IsalreadyBusy = false;
            if (!bIsProcessing)
                bIsProcessing = true;
            else
                IsalreadyBusy = true;

            // The outermost call marks the configuration changed and copies the text into the
            // store unless a combo refill is in progress.
            if (!IsalreadyBusy)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsConfigurationChanged = true;
                melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                if (!isFromTemperaturePressure)
                    melvoLin.ValveConfigStore.Instance().CustomValveSize = txtCalrivanValveSize.Text;
                bIsProcessing = false;
            }

            // The box is brought forward, focused and tinted only when the combo's value is the
            // "other size" ID; any other selection sends it behind the combo.
            if (cboCalrivanValveSize.SelectedIndex > -1)
            {
                if (Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == melvoLin.clmelvoLinVeriables.OtherValveSize)
                {
                    txtCalrivanValveSize.BringToFront();
                    txtCalrivanValveSize.Focus();
                    txtCalrivanValveSize.BackColor = Color.FromArgb(255, 215, 150);
                }
                else
                {
                    txtCalrivanValveSize.SendToBack();
                }
            }
            // The outermost call with isFromTemperaturePressure clear has already copied the text,
            // so this block runs only when that copy was skipped: in a nested call, or while a
            // refill is in progress. The dialog below therefore opens only for a nested call with
            // the flag clear, when no saved data is loading.
            if (melvoLin.ValveConfigStore.Instance().CustomValveSize != txtCalrivanValveSize.Text)
            {
                if (!IsDataLoading)
                {
                    melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_bIsConfigurationChanged = true;
                    melvoLin.ValveConfigStore.Instance().IsSizingSelectionValuesChanged = true;
                    if (!isFromTemperaturePressure)
                        melvoLin.ValveConfigStore.Instance().CustomValveSize = txtCalrivanValveSize.Text;
                }
                if (!isFromTemperaturePressure && !melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_IsSavedDataLoading)
                {
                    if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Blue))
                    {
                        if (Convert.ToInt32(cboCalrivanValveSize.SelectedValue) == melvoLin.clmelvoLinVeriables.OtherValveSize)
                        {
                            // The dialog is modal; the text is copied again after it closes.
                            lblFlowChar objlblFlowChar = new lblFlowChar();                           
                            objlblFlowChar.ShowDialog();
                            objlblFlowChar.Dispose();                          

                            if (!isFromTemperaturePressure)
                                melvoLin.ValveConfigStore.Instance().CustomValveSize = txtCalrivanValveSize.Text;
                        }
                    }
                }

            }
        }


        /// <summary>
        /// Handles the choice of "Custom [DN Custom]" in a size combo by prompting for a size in
        /// inches and showing it in the box as inches with its DN. It acts only when no data is
        /// loading and the current form is frmSizingSelection.
        /// </summary>
        private void SetOtherComboValue(ref ComboBox cmbBox, ref TextBox txtBox, Label lblName)
        {
            
            if (!IsDataLoading && melvoLin.ValveConfigStore.Instance().CurrentFormName == "frmSizingSelection")
            {
                // Any other entry puts the combo in front and clears the white box behind it.
                if (cmbBox.Text != "Custom [DN Custom]")
                {
                    cmbBox.BringToFront();
                    txtBox.SendToBack();
                    txtBox.BackColor = Color.White;
                    txtBox.Text = "";
                }
                else
                {                   
                    cmbBox.Focus();
                    string sEnteredVal = "";
                    DialogResult nReturnVal;
                    nReturnVal = melvoLin.clsCommon.InputDialogBox(clmelvoLinVeriables.objclmelvoLinVariables.G_sAppTitle, string.Format(clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo, LanguageResources.Resource.resEnter, clmelvoLinVeriables.objclmelvoLinVariables.sCultureSymbol) + " " + lblName.Text, ref sEnteredVal); //BL:Multilingual message
                    if (nReturnVal == DialogResult.OK)
                    {

                        // An empty answer shows a message and prompts again through a recursive
                        // call; the method returns once the nested prompt finishes.
                        if (sEnteredVal.Trim() == "")
                        {
                            frmMsgBox.Show(string.Format(clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo, LanguageResources.Resource.resEnterValue, clmelvoLinVeriables.objclmelvoLinVariables.sCultureSymbol), frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                            SetOtherComboValue(ref cmbBox, ref txtBox, lblName);
                        }
                        else
                        {
                            cmbBox.SendToBack();
                            txtBox.BringToFront();
                            txtBox.BackColor = Color.FromArgb(255, 215, 150);
                            txtBox.Focus();
                            //Check the Entered Value is  a number                        
                            Decimal dsize;
                            // Text that is not a decimal empties the box and prompts again, since
                            // sEnteredVal has just been set to "".
                            bool bRes = Decimal.TryParse(sEnteredVal, out dsize);
                            if (!bRes)
                            {
                                txtBox.Text = "";
                                sEnteredVal = "";
                                txtBox.Focus();
                                //Call this procedues until value is put into the text box
                                if (sEnteredVal.Trim() == "")
                                {
                                    frmMsgBox.Show(string.Format(clmelvoLinVeriables.objclmelvoLinVariables.myCultureInfo, LanguageResources.Resource.resEnterValue, clmelvoLinVeriables.objclmelvoLinVariables.sCultureSymbol), frmMsgBox.Buttons.OK, frmMsgBox.Icons.Info);
                                    SetOtherComboValue(ref cmbBox, ref txtBox, lblName);
                                }
                            }
                            else
                            {
                                // A scratch TextBox lets setDecimalText reformat the entered
                                // number, and that reformatted text is used from here on.
                                TextBox txtTemp = new TextBox();
                                txtTemp.Text = sEnteredVal;
                                clsObjectClass.objclsCommon.setDecimalText(txtTemp);
                                if (txtTemp.Text != sEnteredVal)
                                    sEnteredVal = txtTemp.Text;
                                // The other brand's size box is disabled, so only the box for the
                                // store's current brand stays editable.
                                if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                                {
                                    txtValveSize.Enabled = false;
                                }
                                else
                                {
                                    txtCalrivanValveSize.Enabled = false;
                                }
                                // Converting the size in inches to DN uses 25 per inch, so 4 gives
                                // "4\" [DN 100]". The size is read as a decimal, so a value such
                                // as "2.5" is accepted too.
                                returnSize = Convert.ToInt32(Convert.ToDecimal(sEnteredVal) * 25);
                                // Convert.ToInt32 rounds a decimal half to even, so 2.5 gives 62.5
                                // and then DN 62, and the box shows 2.5" [DN 62].
                                txtBox.Text = sEnteredVal.Trim() + "\" [DN " + returnSize.ToString() + "]";
                            }
                        }
                    }
                    else if (nReturnVal == DialogResult.Cancel) // if Close button is pressed
                    {
                        // Both tests lead to index 0, so Cancel always returns the combo to its
                        // first entry.
                        if (cmbBox.SelectedValue != null)
                            cmbBox.SelectedIndex = 0;
                        if (cmbBox.SelectedValue == null)
                            cmbBox.SelectedIndex = 0;
                    }
                    else  // Escape from dialog box
                    {
                        // Any other dialog result restores the ValveSizeID saved in row 0 of the
                        // Selection table, and falls back to index 0 when that ID is not in the
                        // list.
                        cmbBox.SelectedValue = melvoLin.ValveConfigStore.Instance().GlobalDataSet.Tables["Selection"].Rows[0]["ValveSizeID"];
                        if (cmbBox.SelectedValue == null)
                            cmbBox.SelectedIndex = 0;
                    }
                }
            }                                   
        }

        /// <summary>
        /// Restores a saved custom size without prompting: the combo is brought forward when its
        /// text is not "Custom [DN Custom]". Otherwise the tinted box shows sCustomVal trimmed,
        /// with no DN added and no loading or form check.
        /// </summary>
        private void SetOtherComboValue(ref ComboBox cmbBox, ref TextBox txtBox, string sCustomVal)
        {
            if (cmbBox.Text != "Custom [DN Custom]")
            {
                cmbBox.BringToFront();
                txtBox.SendToBack();
                txtBox.BackColor = Color.White;
                txtBox.Text = "";
            }
            else
            {
                string stxtValveSize = sCustomVal.Trim();
                cmbBox.SendToBack();
                txtBox.BringToFront();
                txtBox.BackColor = Color.FromArgb(255, 215, 150);
                txtBox.Text = stxtValveSize;
            }
        }
        #endregion
    }
}
