using MelvaRo.Classes;
using C1.Win.C1Input;
using SSizing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        #region " Set Data "
        /// <summary>
        /// Fills the shared sizing objects for one row. inttxtno selects the numbered boxes and the
        /// SC label. cmbUom and cmbFluidName replace the single-phase flow-unit and fluid combos
        /// when the fluid is two-phase. Many fields are set only on some paths, such as a non-blank
        /// box or a matching brand. Those left untouched keep whatever an earlier call stored, so
        /// values from another row can carry over.
        /// </summary>
        public void SetDataFromUserSelectionForTwoPhase(int inttxtno, ref ComboBox cmbUom, ref ComboBox cmbFluidName)
        {
            // Stores the row number as given; nothing here checks its range, but only 1 to 5 get a
            // condition name at the end.
            _sizingDataFromUserInput.ServiceoCondition = inttxtno;

            _defaultData.defaultMaxSoundLevel = Convert.ToDouble(clsObjectClass.objMDIMain.txtAllowableSPL.Text.Trim() == string.Empty ? "0" : clsObjectClass.objMDIMain.txtAllowableSPL.Text.Trim());

            _defaultData.defaultMaxSoundLevel = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_AllowableSpl;
            // Fixed defaults for the preliminary FL and the language; languageID is set to 1
            // further down.
            _defaultData.defaultPreliminaryFL = 0.75;
            _defaultData.language = "English";
            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Elsato))
            {
                _sizingParameters.ServiceType = cboService.Text;
                _sizingDataFromDatabase.ServicesID = Convert.ToDouble(cboService.SelectedValue);

            }
            else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
            {
                _sizingParameters.ServiceType = cboCalrivanService.Text;
                _sizingDataFromDatabase.ServicesID = Convert.ToDouble(cboCalrivanService.SelectedValue);
            }

            _sizingDataFromUserInput.calculationType = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType;

            // The two flags are always written as an opposite pair. If neither radio button is
            // checked, both keep their earlier values.
            if (this.rbOutletPressure.Checked)
            {
                _sizingDataFromUserInput.isCalculatePressureDrop = true;
                _sizingDataFromUserInput.isCalculateOutletPressure = false;
            }
            else if (this.rbPressureDrop.Checked)
            {
                _sizingDataFromUserInput.isCalculateOutletPressure = true;
                _sizingDataFromUserInput.isCalculatePressureDrop = false;
            }
            // valveLine comes from cboValveSeries for Selnelia and from cboCalrivanValveSeries for
            // Calrivan. Other brands do not set it here, and its value matters for the Initial
            // Calculation test below.
            _sizingDataFromUserInput.brandID = melvoLin.ValveConfigStore.Instance().BrandID;
            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Selnelia))
                _sizingDataFromUserInput.valveLine = cboValveSeries.Text;
            else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                _sizingDataFromUserInput.valveLine = cboCalrivanValveSeries.Text;

            // Elsato path. Each ID is the combo's SelectedValue as a double, or 0 when nothing is
            // selected. Each text is the combo text, so an empty combo yields an empty string
            // either way.
            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Elsato))
            {
                if (cboValveSize.SelectedValue == null)
                {
                    _sizingDataFromUserInput.valveSizeID = 0;
                }
                else
                {
                    _sizingDataFromUserInput.valveSizeID = Convert.ToDouble(cboValveSize.SelectedValue);
                }
                if (cboValveSize.Text == "Custom [DN Custom]")
                { _sizingDataFromUserInput.valveSize = Convert.ToDouble(this.ChangeSizeFormate(txtValveSize.Text)); }
                else if (cboValveSize.Text == string.Empty)
                    _sizingDataFromUserInput.valveSize = 0;
                else
                    _sizingDataFromUserInput.valveSize = Convert.ToDouble(this.ChangeSizeFormate(cboValveSize.Text));

                // valveLineID here and valveModelID below both take the value of cboValveSeries.
                if (cboValveSeries.SelectedValue == null)
                {
                    _sizingDataFromUserInput.valveLineID = 0;
                }
                else
                {
                    _sizingDataFromUserInput.valveLineID = Convert.ToDouble(cboValveSeries.SelectedValue);
                }
                if (cboRating.Text == string.Empty)
                {
                    _sizingDataFromUserInput.rating = string.Empty;
                }
                else
                {
                    _sizingDataFromUserInput.rating = cboRating.Text;
                }
                if (cboRating.SelectedValue == null)
                {
                    _sizingDataFromUserInput.ratingID = 0;
                }
                else
                {
                    _sizingDataFromUserInput.ratingID = Convert.ToDouble(cboRating.SelectedValue);
                }
                if (cboBodyMaterial.Text == string.Empty)
                {
                    _sizingDataFromUserInput.bodyMaterial = string.Empty;
                }
                else
                {
                    _sizingDataFromUserInput.bodyMaterial = cboBodyMaterial.Text;
                }
                if (cboBodyMaterial.SelectedValue == null)
                {
                    _sizingDataFromUserInput.bodyMaterialID = 0;
                }
                else
                {
                    _sizingDataFromUserInput.bodyMaterialID = Convert.ToDouble(cboBodyMaterial.SelectedValue);
                }
                if (cboValveSeries.SelectedValue == null)
                {
                    _sizingDataFromUserInput.valveModelID = 0;
                }
                else
                {
                    _sizingDataFromUserInput.valveModelID = Convert.ToDouble(cboValveSeries.SelectedValue);
                }


                // The seat type ID goes to the database-side object, not the user-input one.
                if (cboSeatType.SelectedValue == null)
                    _sizingDataFromDatabase.SeatTypeId = 0;
                else
                    _sizingDataFromDatabase.SeatTypeId = Convert.ToDouble(cboSeatType.SelectedValue);
            }
            else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
            {
                // The Calrivan path mirrors the Elsato one, using the cboCalrivan combos and
                // txtCalrivanValveSize for custom sizes.
                _sizingDataFromUserInput.valveLine = cboCalrivanValveSeries.Text;
                if (cboCalrivanValveSize.SelectedValue == null)
                {
                    _sizingDataFromUserInput.valveSizeID = 0;
                }
                else
                {
                    _sizingDataFromUserInput.valveSizeID = Convert.ToDouble(cboCalrivanValveSize.SelectedValue);
                }
                if (cboCalrivanValveSize.Text == "Custom [DN Custom]")
                    _sizingDataFromUserInput.valveSize = Convert.ToDouble(this.ChangeSizeFormate(txtCalrivanValveSize.Text));
                else if (cboCalrivanValveSize.Text == string.Empty)
                    _sizingDataFromUserInput.valveSize = 0;
                else
                    _sizingDataFromUserInput.valveSize = Convert.ToDouble(this.ChangeSizeFormate(cboCalrivanValveSize.Text));
                if (cboCalrivanValveSeries.SelectedValue == null)
                {
                    _sizingDataFromUserInput.valveLineID = 0;
                }
                else
                {
                    _sizingDataFromUserInput.valveLineID = Convert.ToDouble(cboCalrivanValveSeries.SelectedValue);
                }
                if (cboCalrivanRating.Text == string.Empty)
                {
                    _sizingDataFromUserInput.rating = string.Empty;
                }
                else
                {
                    _sizingDataFromUserInput.rating = cboCalrivanRating.Text;
                }
                if (cboCalrivanRating.SelectedValue == null)
                {
                    _sizingDataFromUserInput.ratingID = 0;
                }
                else
                {
                    _sizingDataFromUserInput.ratingID = Convert.ToDouble(cboCalrivanRating.SelectedValue);
                }
                if (cboCalrivanBodyMaterial.Text == string.Empty)
                {
                    _sizingDataFromUserInput.bodyMaterial = string.Empty;
                }
                else
                {
                    _sizingDataFromUserInput.bodyMaterial = cboCalrivanBodyMaterial.Text;
                }
                if (cboCalrivanBodyMaterial.SelectedValue == null)
                {
                    _sizingDataFromUserInput.bodyMaterialID = 0;
                }
                else
                {
                    _sizingDataFromUserInput.bodyMaterialID = Convert.ToDouble(cboCalrivanBodyMaterial.SelectedValue);
                }
                if (cboCalrivanValveSeries.SelectedValue == null)
                {
                    _sizingDataFromUserInput.valveModelID = 0;
                }
                else
                {
                    _sizingDataFromUserInput.valveModelID = Convert.ToDouble(cboCalrivanValveSeries.SelectedValue);
                }

                if (cboCalrivanSeatType.SelectedValue == null)
                    _sizingDataFromDatabase.SeatTypeId = 0;
                else
                    _sizingDataFromDatabase.SeatTypeId = Convert.ToDouble(cboCalrivanSeatType.SelectedValue);
            }
            // SelectedValue.ToString() throws a NullReferenceException when no pipe size unit is
            // selected. The same holds for cboOdWalluom, cboInletPressureUnit, cboInletTempUOM,
            // cboFluidType and the flow-unit combos read below, so each needs a selection.
            _sizingDataFromUserInput.valveSizeUnit = cboPipesizeuom.SelectedValue.ToString();

            // Custom sizes are typed in inches, so in mm mode they are scaled by 25.4, e.g. 2
            // gives 50.8. The check is on the text of the active brand's combo only.
            if (_sizingDataFromUserInput.valveSizeUnit == "mm")
            {
                if ((melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan) && cboCalrivanValveSize.Text == "Custom [DN Custom]") || (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Elsato) && cboValveSize.Text == "Custom [DN Custom]"))
                {
                    _sizingDataFromUserInput.valveSize = _sizingDataFromUserInput.valveSize * 25.4;
                }
            }


            // OdWalluom is the unit that the OD and wall thickness boxes are typed in. It is
            // compared with valveSizeUnit further down to decide whether those values are
            // converted.
            _sizingDataFromUserInput.OdWalluom = cboOdWalluom.SelectedValue.ToString();
            // The trim text is chosen per brand. For Elsato the emptiness test is on cboTrimType
            // while the stored text comes from cboFlowCharacteristics; for Calrivan both use
            // cboCalrivanFlowCharacteristics. Other brands leave trimType unchanged.
            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Elsato))
            {
                if (cboTrimType.Text == string.Empty)
                {
                    _sizingDataFromUserInput.trimType = string.Empty;
                }
                else
                {
                    _sizingDataFromUserInput.trimType = cboFlowCharacteristics.Text;
                }
            }
            else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
            {
                if (cboCalrivanFlowCharacteristics.Text == string.Empty)
                {
                    _sizingDataFromUserInput.trimType = string.Empty;
                }
                else
                {
                    _sizingDataFromUserInput.trimType = cboCalrivanFlowCharacteristics.Text;
                }
            }

            // trimTypeID is read from cboTrimType whatever the brand, with 0 when nothing is
            // selected.
            if (cboTrimType.SelectedValue == null)
            {
                _sizingDataFromUserInput.trimTypeID = 0;
            }

            else
            {
                _sizingDataFromUserInput.trimTypeID = Convert.ToDouble(cboTrimType.SelectedValue);
            }

            // The port type comes from the shared valve configuration. TrimCharID, VPortAngleID
            // and SlotWidthID are copied from the form's own members as they stand.
            _sizingDataFromDatabase.portTypeID = melvoLin.ValveConfigStore.Instance().PortTypeID;
            _sizingDataFromDatabase.trimCharID = TrimCharID;

            _sizingDataFromDatabase.VPortAngleID = VPortAngleID;

            _sizingDataFromDatabase.SlotWidthID = SlotWidthID;



            // A missing fluid type selection gives ID 0 rather than an exception here. The later
            // conversions of cboFluidType.SelectedValue still need a value.
            if (cboFluidType.SelectedValue == null)
            {
                _sizingDataFromUserInput.fluidTypeID = 0;
            }
            else
            {
                _sizingDataFromUserInput.fluidTypeID = Convert.ToDouble(cboFluidType.SelectedValue);
            }
            _defaultData.languageID = 1;
            _sizingDataFromUserInput.ratedCV = GetRatedCv();
            // With "Initial Calculation" a liquid limit is always set, replacing any earlier
            // value, but a gas or steam limit is only set when it is still 0. Liquid limits are
            // 15.15 m/s or 50 in the other unit, and 9.1 or 30 for one Calrivan service and valve
            // type.
            if (_sizingDataFromUserInput.valveLine == "Initial Calculation")
            {
                // Initial Calculation forces flow direction 1. It also reassigns valveSizeUnit
                // from the same combo read above, so the unit does not change.
                _sizingDataFromUserInput.flowDirectionID = 1;
                _sizingDataFromUserInput.valveSizeUnit = cboPipesizeuom.SelectedValue.ToString();

                if (cboFluidType.Text.ToLower() == "steam" || cboFluidType.Text.ToLower() == "gas")
                {
                    if (_sizingParameters.Velocity_Limit == 0) _sizingParameters.Velocity_Limit = 0.33;
                }
                else if (cboFluidType.Text.ToLower() == "water" || cboFluidType.Text.ToLower() == "liquid" || Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
                {
                    // Besides water and liquid matched by caption, a fluid whose SelectedValue is
                    // TwoPhase also gets the liquid limit. Any OutletVelocityUnit other than "m/s"
                    // gets the second number.
                    if (OutletVelocityUnit == "m/s") _sizingParameters.Velocity_Limit = 15.15; else _sizingParameters.Velocity_Limit = 50.0;
                }
            }
            else
            {
                // Outside Initial Calculation, a limit already set is kept for every fluid type
                // and only 0 is replaced. Fluid types matching none of the tests keep 0.
                if (_sizingParameters.Velocity_Limit == 0)
                {
                    if (cboFluidType.Text.ToLower() == "steam" || cboFluidType.Text.ToLower() == "gas")
                    {
                        _sizingParameters.Velocity_Limit = 0.33;
                    }
                    else if (cboFluidType.Text.ToLower() == "water" || cboFluidType.Text.ToLower() == "liquid" || Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
                    {
                        // The lower limit needs all three conditions: the Calrivan brand,
                        // ServiceID 102 and SelValveTypeID 101.
                        if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan) && melvoLin.ValveConfigStore.Instance().ServiceID == 102 && melvoLin.ValveConfigStore.Instance().SelValveTypeID == 101)
                        {
                            if (OutletVelocityUnit == "m/s") _sizingParameters.Velocity_Limit = 9.1; else _sizingParameters.Velocity_Limit = 30.0;
                        }
                        else
                        {
                            if (OutletVelocityUnit == "m/s") _sizingParameters.Velocity_Limit = 15.15; else _sizingParameters.Velocity_Limit = 50.0;
                        }
                    }
                }
            }
            // Whether travel is a percent is read from the first row of dtServiceCondition. The
            // table needs a row and a non-null IsOpeningPercent, or the row indexer or the bool
            // cast throws.
            _sizingParameters.IsPercentForTravel =
                (bool)melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"];

            // The two-phase component names are set only when their combos have a selection;
            // otherwise the earlier names stay.
            if ((cboTwoPhaseGasFluidName.SelectedValue != null))
            {
                _sizingParameters.TwoPhaseGasFluidName = cboTwoPhaseGasFluidName.Text;

            }
            if ((cboTwoPhaseLiqFluidName.SelectedValue != null))
            {
                _sizingParameters.TwoPhaseLiqFluidName = cboTwoPhaseLiqFluidName.Text;
            }



            // vaporPressureUnit is set to the inlet pressure unit because Pv and Pc below are
            // converted into that unit.
            _sizingDataFromUserInput.pressureUnit = cboInletPressureUnit.SelectedValue.ToString();
            _sizingDataFromUserInput.vaporPressureUnit = cboInletPressureUnit.SelectedValue.ToString();
            _sizingDataFromUserInput.temperatureUnit = cboInletTempUOM.SelectedValue.ToString();

            //Force Flow rate
            if (cmbUom.Name == "cboLiqTwoPhasFlowRateUOM")
            {
                // The caller's unit combo is identified by its Name. The liquid two-phase combo
                // means the total flow box is read; any other combo means the plain flow box. Q
                // and W get the same number here, and the later Cv branches for single-phase fluid
                // zero one of them.
                _sizingParameters.Q = Convert.ToDouble(pnlServiceCondition.Controls["txtTotalFlowrate" + inttxtno.ToString()].Text);
                _sizingParameters.W = Convert.ToDouble(pnlServiceCondition.Controls["txtTotalFlowrate" + inttxtno.ToString()].Text);
            }
            else
            {
                _sizingParameters.Q = Convert.ToDouble(pnlServiceCondition.Controls["txtFlowrate" + inttxtno.ToString()].Text);
                _sizingParameters.W = Convert.ToDouble(pnlServiceCondition.Controls["txtFlowrate" + inttxtno.ToString()].Text);
            }
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
            {
                // Pv and Pc are converted from their own unit combos into the inlet pressure unit,
                // so all three pressures share one unit.
                _sizingParameters.Pv = PressureUnitChange(Convert.ToDouble(pnlServiceCondition.Controls["txtVapourPressure" + inttxtno.ToString()].Text), cboVapourPressUnit.SelectedValue.ToString(), cboInletPressureUnit.SelectedValue.ToString());
                _sizingParameters.Pc = PressureUnitChange(Convert.ToDouble(pnlServiceCondition.Controls["txtCriticalPressure" + inttxtno.ToString()].Text), cboCriticalPressUom.SelectedValue.ToString(), cboInletPressureUnit.SelectedValue.ToString());
                // For a steam gas phase, Gf, Gg, Z and k are not read and keep their earlier
                // values. Other gases take them from the numbered boxes, with Gf read from the
                // txtViscosity box.
                if (cboTwoPhaseGasFluidName.Text == "Steam")
                {
                }
                else
                {
                    _sizingParameters.Gf = Convert.ToDouble(pnlServiceCondition.Controls["txtViscosity" + inttxtno.ToString()].Text);
                    _sizingParameters.Gg = Convert.ToDouble(pnlServiceCondition.Controls["txtLiquidGF" + inttxtno.ToString()].Text);
                    _sizingParameters.Z = Convert.ToDouble(pnlServiceCondition.Controls["txtTwoPhaseCompFact" + inttxtno.ToString()].Text);
                    _sizingParameters.k = Convert.ToDouble(pnlServiceCondition.Controls["txtSpecificHeat" + inttxtno.ToString()].Text);
                }
                //For Two Phase Liq+Steam
                _sizingParameters.WUnit = cmbUom.SelectedValue.ToString();
                _sizingParameters.QUnit = cmbUom.SelectedValue.ToString();
            }
            else
            {
                // Single-phase flow units come from cboFlowRateUnit, not from cmbUom.
                _sizingParameters.QUnit = cboFlowRateUnit.SelectedValue.ToString();
                _sizingParameters.WUnit = cboFlowRateUnit.SelectedValue.ToString();
            }

            // fluidType holds the combo caption, so the later string tests for "Liquid", "Gas",
            // "Steam" and "Two Phase" depend on those exact captions.
            _sizingDataFromUserInput.fluidType = cboFluidType.Text;

            // For two-phase fluid, the name and fluidID come from the caller's combo. Its
            // SelectedValue must be set and numeric, or the conversion throws.
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
            {
                _sizingDataFromUserInput.fluidName = cmbFluidName.Text;
                _sizingDataFromDatabase.fluidID = Convert.ToDouble(cmbFluidName.SelectedValue.ToString());
            }
            else
            {
                _sizingDataFromUserInput.fluidName = cboFluidName.Text;
                _sizingDataFromDatabase.fluidID = Convert.ToDouble(cboFluidName.SelectedValue.ToString());
            }
            // Water is stored as type Liquid with the name Water, so the flow-type lookup below
            // takes the LIQUIDFLOW branch for it.
            if (_sizingDataFromUserInput.fluidType.ToUpper() == "WATER")
            {
                _sizingDataFromUserInput.fluidType = "Liquid";
                _sizingDataFromUserInput.fluidName = "Water";
            }

            // The inlet pressure box does double duty. When calculationType is "P1", its value is
            // taken as Cv and P1 is left alone. The outlet and flow boxes feed Cv in the same way
            // when solving for "P2" or "Flow".
            if (_sizingDataFromUserInput.calculationType != "P1") _sizingParameters.P1 = Convert.ToDouble(this.pnlServiceCondition.Controls["txtInletPressure" + inttxtno.ToString()].Text); else _sizingParameters.Cv = Convert.ToDouble(this.pnlServiceCondition.Controls["txtInletPressure" + inttxtno.ToString()].Text);
            if (_sizingDataFromUserInput.calculationType != "P2")
            {
                // A blank outlet box leaves P2 at its earlier value instead of failing the
                // conversion.
                if (this.pnlServiceCondition.Controls["txtOutletPressure" + inttxtno.ToString()].Text.Trim() != "")
                {
                    _sizingParameters.P2 = Convert.ToDouble(this.pnlServiceCondition.Controls["txtOutletPressure" + inttxtno.ToString()].Text);
                }
            }
            else _sizingParameters.Cv = Convert.ToDouble(this.pnlServiceCondition.Controls["txtOutletPressure" + inttxtno.ToString()].Text);

            if (_sizingDataFromUserInput.calculationType != "Flow")
            {
                // The blank test always checks txtFlowrate, even when the total flow box is the
                // one read.
                if (this.pnlServiceCondition.Controls["txtFlowrate" + inttxtno.ToString()].Text.Trim() != "")
                {
                    //For Two Phase Liq+Steam
                    if (cmbUom.Name == "cboLiqTwoPhasFlowRateUOM")
                    {
                        _sizingParameters.FlowRate_InStandardUnit = Convert.ToDouble(this.pnlServiceCondition.Controls["txtTotalFlowrate" + inttxtno.ToString()].Text);
                    }
                    else
                    {
                        _sizingParameters.FlowRate_InStandardUnit = Convert.ToDouble(this.pnlServiceCondition.Controls["txtFlowrate" + inttxtno.ToString()].Text);
                    }


                }

            }
            else
            {
                // When solving for flow, the flow box value goes into Cv and
                // FlowRate_InStandardUnit is left unchanged.
                if (cmbUom.Name == "cboLiqTwoPhasFlowRateUOM")
                {
                    _sizingParameters.Cv = Convert.ToDouble(pnlServiceCondition.Controls["txtTotalFlowrate" + inttxtno.ToString()].Text);
                }
                else
                {
                    _sizingParameters.Cv = Convert.ToDouble(pnlServiceCondition.Controls["txtFlowrate" + inttxtno.ToString()].Text);
                }

            }


            // DeltaP is set only from a non-blank box; a blank box keeps the earlier value.
            if (this.pnlServiceCondition.Controls["txtPressureDrop" + inttxtno.ToString()].Text.Trim() != "") _sizingParameters.DeltaP = Convert.ToDouble(this.pnlServiceCondition.Controls["txtPressureDrop" + inttxtno.ToString()].Text);

            string inletPipeSize;
            string outletPipeSize;
            // A custom pipe size, whose caption matches G_sCustomDesc ignoring case, uses the
            // typed text as is. A listed size is parsed by ChangeSizeFormate. Either text must
            // convert to a double below.
            if (cboPipeInSize.Text.ToUpper() == melvoLin.clmelvoLinVeriables.G_sCustomDesc.ToUpper())
            {
                inletPipeSize = txtPipeInSize.Text;
            }
            else
            {
                inletPipeSize = ChangeSizeFormate(cboPipeInSize.Text);
            }


            if (cboPipeOutSize.Text.ToUpper() == melvoLin.clmelvoLinVeriables.G_sCustomDesc.ToUpper())
            {
                outletPipeSize = txtPipeOutSize.Text;
            }
            else
            {
                outletPipeSize = ChangeSizeFormate(cboPipeOutSize.Text);
            }
            // The velocity unit is copied whatever branch set the limit above.
            _sizingDataFromUserInput.velocityUnit = OutletVelocityUnit;
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) != (int)eFluidTypes.TwoPhase) _sizingDataFromUserInput.densityUnit = "MW"; else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase) _sizingDataFromUserInput.densityUnit = "MW";
            _sizingDataFromUserInput.inletPipeSize = Convert.ToDouble(inletPipeSize);
            _sizingDataFromUserInput.outletPipeSize = Convert.ToDouble(outletPipeSize);

            _sizingDataFromUserInput.inletPipeSizeId = Convert.ToDouble(cboPipeInSize.SelectedValue);
            _sizingDataFromUserInput.outletPipeSizeId = Convert.ToDouble(cboPipeOutSize.SelectedValue);
            // OD and wall thickness are brought into the valve size unit. They are copied as typed
            // when the units match; otherwise each is passed through ConvertLength from OdWalluom
            // to valveSizeUnit.
            if (_sizingDataFromUserInput.valveSizeUnit == _sizingDataFromUserInput.OdWalluom)
            {
                _sizingDataFromUserInput.inletPipeOD = Convert.ToDouble(txtPipeInOD.Text);
                _sizingDataFromUserInput.outletPipeOD = Convert.ToDouble(txtPipeOutOD.Text);
                _sizingDataFromUserInput.inletPipeWallThickness = Convert.ToDouble(txtPipeInWall.Text);
                _sizingDataFromUserInput.outletPipeWallThickness = Convert.ToDouble(txtPipeOutWall.Text);
            }
            else if (_sizingDataFromUserInput.valveSizeUnit != _sizingDataFromUserInput.OdWalluom)
            {

                _sizingDataFromUserInput.inletPipeOD = objUnitconv.ConvertLength(Convert.ToDouble(txtPipeInOD.Text), _sizingDataFromUserInput.OdWalluom, _sizingDataFromUserInput.valveSizeUnit);
                _sizingDataFromUserInput.outletPipeOD = objUnitconv.ConvertLength(Convert.ToDouble(txtPipeOutOD.Text), _sizingDataFromUserInput.OdWalluom, _sizingDataFromUserInput.valveSizeUnit);
                _sizingDataFromUserInput.inletPipeWallThickness = objUnitconv.ConvertLength(Convert.ToDouble(txtPipeInWall.Text), _sizingDataFromUserInput.OdWalluom, _sizingDataFromUserInput.valveSizeUnit);
                _sizingDataFromUserInput.outletPipeWallThickness = objUnitconv.ConvertLength(Convert.ToDouble(txtPipeOutWall.Text), _sizingDataFromUserInput.OdWalluom, _sizingDataFromUserInput.valveSizeUnit);
            }
            _sizingDataFromUserInput.inletPipeScheduleId = Convert.ToDouble(cboPipeInSch.SelectedValue);
            _sizingDataFromUserInput.outletPipeScheduleId = Convert.ToDouble(cboPipeOutSch.SelectedValue);

            //Check for Temerature Validation
            string txtInletTempvalidate = getTempfromText(this.pnlServiceCondition.Controls["txtTemperature" + inttxtno.ToString()].Text);
            // isTempFlg is read right after getTempfromText. When it is false, T1 is set to 0
            // instead of parsing the returned text.
            if (isTempFlg)
            {
                _sizingParameters.T1 = Convert.ToDouble(txtInletTempvalidate);
            }
            else
            {
                _sizingParameters.T1 = 0;
            }

            // The flow type is looked up by flow unit and category: LIQUIDFLOW for Liquid
            // (including water, renamed above), GASFLOW for Gas and Steam, and STEAMFLOW with the
            // caller's unit for Two Phase. Any other fluidType leaves flowType unchanged. Whether
            // flowType equals "Mass" steers the branches below.
            SSizing.clsGetObjectsClass objGetObjectClass = new SSizing.clsGetObjectsClass();
            SSizing.Sizing_GetDataFromDatabase objSizing_GetDataFromDatabase =
                objGetObjectClass.clsGetLiquidDataFromDatabase_Instance();
            if (_sizingDataFromUserInput.fluidType == "Liquid")
            {
                _sizingDataFromDatabase.flowType =
                    objSizing_GetDataFromDatabase.GetFlowType_FromDatabase(
                        cboFlowRateUnit.SelectedValue.ToString(), "LIQUIDFLOW");
            }
            else if (_sizingDataFromUserInput.fluidType == "Gas" || _sizingDataFromUserInput.fluidType == "Steam")
            {
                _sizingDataFromDatabase.flowType =
                    objSizing_GetDataFromDatabase.GetFlowType_FromDatabase(
                        cboFlowRateUnit.SelectedValue.ToString(), "GASFLOW");
            }
            else if (_sizingDataFromUserInput.fluidType == "Two Phase")
                _sizingDataFromDatabase.flowType =
                    objSizing_GetDataFromDatabase.GetFlowType_FromDatabase(
                        cmbUom.SelectedValue.ToString(), "STEAMFLOW");


            //Steam+Liq Calculation infor
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)// Condition For Two Phase Liquid-Gas
            {
                // The liquid mass flow for the two-phase sum is the total flow box value, or 0
                // when that box is blank.
                double TwoFlowrateliqMass = 0.0;
                if (pnlServiceCondition.Controls["txtTotalFlowrate" + inttxtno.ToString()].Text.Trim() != "")
                {
                    TwoFlowrateliqMass = Convert.ToDouble(pnlServiceCondition.Controls["txtTotalFlowrate" + inttxtno.ToString()].Text);
                }
                // Both Cv branches compute the same lb/h values and differ only in whether
                // FlowWgas is rounded. Any other selection in cboCalculationType leaves FlowWtotal
                // and FlowWgas unchanged. The non-short-circuit & evaluates both sides.
                if ((Convert.ToInt32(cboCalculationType.SelectedValue) == (Convert.ToInt16(frmSizingSelection.e_CalculationTypeIndex.Cv))) & _sizingDataFromDatabase.flowType == "Mass") // Cv & MassFlow
                {
                    // T1 is converted to kelvin and P1 to bar(a) before they enter the density
                    // formula.
                    double temp1 = objUnitconv.convertTemperatureToDegK(_sizingParameters.T1, cboInletTempUOM.SelectedValue.ToString()); //T1 in K
                    double press1 = objUnitconv.convertPressureToBarA(_sizingParameters.P1, cboInletPressureUnit.SelectedValue.ToString());
                    // The liquid flow is converted to kg/h and back out as lb/h, with Gf times
                    // 1000 passed as the density argument both ways.
                    double FlowRateliqMasslbh = objUnitconv.convertFlowRateFromKgh(objUnitconv.convertFlowRateToKgh(TwoFlowrateliqMass, cboLiqTwoPhasFlowRateUOM.SelectedValue.ToString(), _sizingParameters.Gf * 1000), "lb/h", _sizingParameters.Gf * 1000);//flowrate of liquid in lb/h
                    double GasDesity = 28.97;
                    double liquidSG = 0;
                    double.TryParse(_sizingParameters.Gg.ToString(), out liquidSG);
                    // Dividing Gg by 28.97 and multiplying back gives density = Gg × press1 × 100
                    // / (8.314 × temp1 × Z). Example: Gg 28.97, press1 10, temp1 300 and Z 1 give
                    // 28970 / 2494.2 ≈ 11.6.
                    double gas_SG = liquidSG / GasDesity;
                    double density = (GasDesity / 8.314) * ((gas_SG * (press1 * 100)) / (temp1 * _sizingParameters.Z));
                    // The gas flow from the plain flow box is converted to kg/h and then to lb/h,
                    // using that density, temperature, pressure and Z in both steps.
                    double FlowRateGasFlowlbh = objUnitconv.convertGasFlowRateFromKgh(
                        objUnitconv.convertGasFlowRateToKgh(
                        Convert.ToDouble(
                            pnlServiceCondition.Controls["txtFlowrate" + inttxtno.ToString()].Text),
                                cboFlowRateUnit.SelectedValue.ToString(),
                                density,
                                        temp1, press1,
                                     _sizingParameters.Z), "lb/h", density, temp1, press1, _sizingParameters.Z);

                    // FlowWtotal uses Math.Round's default round-half-to-even rule. For example,
                    // 1000.4 + 200.3 = 1200.7 gives 1201, and 2.5 would give 2. FlowWgas keeps its
                    // fraction in this branch.
                    _sizingParameters.FlowWtotal = Math.Round(FlowRateliqMasslbh + FlowRateGasFlowlbh);
                    _sizingParameters.FlowWgas = FlowRateGasFlowlbh;
                }
                else if ((Convert.ToInt32(cboCalculationType.SelectedValue) == (Convert.ToInt16(frmSizingSelection.e_CalculationTypeIndex.Cv))) & _sizingDataFromDatabase.flowType != "Mass")
                {
                    double temp1 = objUnitconv.convertTemperatureToDegK(_sizingParameters.T1, cboInletTempUOM.SelectedValue.ToString()); //T1 in K
                    double press1 = objUnitconv.convertPressureToBarA(_sizingParameters.P1, cboInletPressureUnit.SelectedValue.ToString());
                    double FlowRateliqMasslbh = objUnitconv.convertFlowRateFromKgh(objUnitconv.convertFlowRateToKgh(TwoFlowrateliqMass, cboLiqTwoPhasFlowRateUOM.SelectedValue.ToString(), _sizingParameters.Gf * 1000), "lb/h", _sizingParameters.Gf * 1000);//flowrate of liquid in lb/h
                    double GasDesity = 28.97;
                    double liquidSG = 0;
                    double.TryParse(_sizingParameters.Gg.ToString(), out liquidSG);
                    double gas_SG = liquidSG / GasDesity;
                    double density = (GasDesity / 8.314) * ((gas_SG * (press1 * 100)) / (temp1 * _sizingParameters.Z));
                    double FlowRateGasFlowlbh = objUnitconv.convertGasFlowRateFromKgh(
                        objUnitconv.convertGasFlowRateToKgh(
                            Convert.ToDouble(
                                pnlServiceCondition.Controls["txtFlowrate" + inttxtno.ToString()].Text),
                                    cboFlowRateUnit.SelectedValue.ToString(),
                                    density,
                                        temp1, press1,
                                     _sizingParameters.Z), "lb/h", density, temp1, press1, _sizingParameters.Z);

                    _sizingParameters.FlowWtotal = Math.Round(FlowRateliqMasslbh + FlowRateGasFlowlbh);
                    // In the non-mass branch FlowWgas is rounded as well.
                    _sizingParameters.FlowWgas = Math.Round(FlowRateGasFlowlbh);

                }
            }
            else
            {
                // For single-phase fluid with the global calc type set to Cv, a mass flow unit
                // puts the flow into W and zeroes Q; any other unit does the reverse. This branch
                // tests G_CalcType rather than cboCalculationType. The Controls string indexer
                // ignores case, so "txtFlowRate" finds the txtFlowrate box.
                if ((melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType ==
                     Convert.ToInt16(frmSizingSelection.e_CalculationTypeIndex.Cv)) &
                    _sizingDataFromDatabase.flowType == "Mass")
                {
                    _sizingParameters.W =
                        Convert.ToDouble(
                            pnlServiceCondition.Controls["txtFlowRate" + inttxtno.ToString()].Text);
                    _sizingParameters.Q = 0;
                }
                else if ((melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType ==
                          Convert.ToInt16(frmSizingSelection.e_CalculationTypeIndex.Cv)) &
                         _sizingDataFromDatabase.flowType != "Mass")
                {
                    _sizingParameters.W = 0;
                    _sizingParameters.Q =
                        Convert.ToDouble(
                            pnlServiceCondition.Controls["txtFlowRate" + inttxtno.ToString()].Text);
                }
            }



            // Only the values 101 to 104 are copied; any other G_CalcType leaves calculationTypeID
            // as it was.
            switch (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType)
            {
                case 101:
                    _sizingDataFromUserInput.calculationTypeID = 101;
                    break;
                case 102:
                    _sizingDataFromUserInput.calculationTypeID = 102;
                    break;
                case 103:
                    _sizingDataFromUserInput.calculationTypeID = 103;
                    break;
                case 104:
                    _sizingDataFromUserInput.calculationTypeID = 104;
                    break;
            }
            // Rows 1 to 5 take their name from SC1 to SC5; any other number leaves ServiceCondName
            // unchanged.
            switch (inttxtno)
            {
                case 1:
                    _sizingDataFromUserInput.ServiceCondName = SC1.Text;
                    break;
                case 2:
                    _sizingDataFromUserInput.ServiceCondName = SC2.Text;
                    break;
                case 3:
                    _sizingDataFromUserInput.ServiceCondName = SC3.Text;
                    break;
                case 4:
                    _sizingDataFromUserInput.ServiceCondName = SC4.Text;
                    break;
                case 5:
                    _sizingDataFromUserInput.ServiceCondName = SC5.Text;
                    break;

            }



        }


        /// <summary>
        /// Turns a size caption into a plain number string. It first strips a DN part according to
        /// the pipe size unit, then parses a mixed fraction, a fraction, an inch mark or an mm
        /// suffix. For example, "2-1/2\"" gives "2.5", "1/2\"" gives "0.5" and "3\"" gives "3". An
        /// empty string comes back unchanged.
        /// </summary>
        public string ChangeSizeFormate(string input)
        {
            try
            {

                if (input.Length > 0)
                {
                    double numerator;
                    double denominator;
                    string whole;
                    string strOutput;

                    // With "in", the part before '[' is kept, so "2\" [DN 50]" becomes "2\"" and
                    // then "2". With "mm", the text after the first 'N' up to the last character
                    // is kept, so the same caption gives "50", unless the configured size is the
                    // nonzero OtherValveSize, which keeps the inch part. A DN caption without '['
                    // makes Substring throw on those paths.
                    if (input.Contains("DN"))
                    {
                        if (cboPipesizeuom.SelectedValue.ToString() == "in")
                        {
                            strOutput = input.Substring(0, input.IndexOf('['));
                            input = strOutput.Trim();
                        }
                        else if (cboPipesizeuom.SelectedValue.ToString() == "mm")
                        {
                            if (melvoLin.ValveConfigStore.Instance().ValveSize == melvoLin.clmelvoLinVeriables.OtherValveSize && melvoLin.ValveConfigStore.Instance().ValveSize != 0)
                            {
                                strOutput = input.Substring(0, input.IndexOf('['));
                                input = strOutput.Trim();
                            }
                            else
                            {
                                strOutput = input.Substring(input.IndexOf('N') + 1,
                                    input.Length - input.IndexOf('N') - 2);
                                input = strOutput.Trim();
                            }
                        }
                    }
                    // Mixed fraction: the last character is dropped as the inch mark. So "2-1/2\""
                    // yields whole 2 and "1/2", and the result is (2×2+1)/2 = 2.5.
                    if (input.Contains('-'))
                    {
                        whole = input.Substring(0, input.IndexOf('-'));
                        strOutput = input.Substring(input.IndexOf('-') + 1, input.Length - input.IndexOf('-') - 2);
                        numerator = Convert.ToDouble(strOutput.Substring(0, strOutput.IndexOf('/')));
                        denominator = Convert.ToDouble(strOutput.Substring(strOutput.IndexOf('/') + 1,
                            strOutput.Length - strOutput.IndexOf('/') - 1));
                        return Convert.ToString(((Convert.ToDouble(whole) * denominator) + numerator) / denominator);
                    }
                    else if (input.Contains('/'))
                    {
                        // The trailing inch mark is removed first, so "3/4\"" becomes 3/4 = 0.75.
                        input = input.Remove(input.Length - 1, 1);
                        numerator = Convert.ToDouble(input.Substring(0, input.IndexOf('/')));
                        denominator = Convert.ToDouble(input.Substring(input.IndexOf('/') + 1,
                            input.Length - input.IndexOf('/') - 1));
                        return Convert.ToString((numerator) / denominator);
                    }
                    else if (input.Contains('"'))
                    {
                        // A whole-inch caption loses only its last character.
                        return input.Substring(0, input.Length - 1);
                    }

                    // An mm caption loses its last three characters, so "50 mm" becomes "50".
                    if (input.Contains("mm"))
                    {
                        input = input.Substring(0, input.Length - 3);
                    }

                    return input;
                }
                else
                {
                    return input;
                }
            }
            catch (Exception ex)
            {
                frmMsgBox.Show(ex.Message + "txtMaxDesignPressure_TextChanged", frmMsgBox.Buttons.OK, frmMsgBox.Icons.Error);
            }
            return input;
        }
        #endregion
    }
}
