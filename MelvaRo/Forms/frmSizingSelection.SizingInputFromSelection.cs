/*
 * Copies one service-condition column of the sizing form into the shared sizing objects:
 * `_sizingDataFromUserInput`, `_sizingDataFromDatabase`, `_sizingParameters` and `_defaultData`.
 * The brand in `ValveConfigStore` decides which set of combo boxes supplies the valve series,
 * size, rating, body material, seat and flow characteristic. Per-column values are read from text
 * boxes in `pnlServiceCondition`, found by a base name plus the column number. The calculation
 * type decides whether a pressure or flow box is read as its own quantity or as Cv. A flow type
 * looked up through `SSizing` then decides whether mass or volumetric flow is kept.
 */
using System;
using System.Windows.Forms;
using MelvaRo.Classes;
using Excel = Microsoft.Office.Interop.Excel;
namespace MelvaRo.Forms
{
    public partial class frmSizingSelection : Form
    {
        #region "Function - All others."

        /// <summary>
        /// `inttxtno` is the service-condition column, appended to control names, so 3 reads
        /// `txtFlowrate3`, `txtInletPressure3` and so on. The string indexer of `ControlCollection`
        /// returns null for a name it cannot find, so a column with no matching box fails with
        /// `NullReferenceException` on `.Text`.
        /// </summary>
        public void SetDataFromUserSelection(int inttxtno)
        {
            // Keeps the column number with the user-input data, so later code can tell which
            // service condition these values came from.
            _sizingDataFromUserInput.ServiceoCondition = inttxtno;


            _defaultData.defaultMaxSoundLevel = Convert.ToDouble(MelvaRo.Classes.clsObjectClass.objMDIMain.txtAllowableSPL.Text.Trim() == string.Empty ? "0" : MelvaRo.Classes.clsObjectClass.objMDIMain.txtAllowableSPL.Text.Trim());
            _defaultData.defaultMaxSoundLevel = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_AllowableSpl;
            // The preliminary FL and the language are fixed here rather than read from the form;
            // `languageID` is set to 1 further down to match.
            _defaultData.defaultPreliminaryFL = 0.75;
            _defaultData.language = "English";

            // Services Condition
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
            // This string is compared with "P1", "P2" and "Flow" further down to choose which
            // input box is read as Cv instead of its usual quantity.
            _sizingDataFromUserInput.calculationType = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalCulationType;


            // If neither radio button is checked, both flags keep their previous values, since
            // neither branch runs.
            if (rbOutletPressure.Checked == true)
            {
                _sizingDataFromUserInput.isCalculatePressureDrop = true;
                _sizingDataFromUserInput.isCalculateOutletPressure = false;
            }
            else if (rbPressureDrop.Checked == true)
            {
                _sizingDataFromUserInput.isCalculateOutletPressure = true;
                _sizingDataFromUserInput.isCalculatePressureDrop = false;
            }
            // Copies the brand into the user-input object so the sizing data carries the brand
            // along with the valve fields set below.
            _sizingDataFromUserInput.brandID = melvoLin.ValveConfigStore.Instance().BrandID;


            // Elsato is not covered by this pair of tests, so for that brand `valveLine` keeps its
            // prior value. That matters for the "Initial Calculation" test on velocity below.
            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Selnelia))
                _sizingDataFromUserInput.valveLine = cboValveSeries.Text;
            else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
                _sizingDataFromUserInput.valveLine = cboCalrivanValveSeries.Text;


            if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Elsato))
            {
                // Each ID below follows the same rule: no selection gives 0, otherwise the combo's
                // `SelectedValue` is converted to double.
                if (cboValveSize.SelectedValue == null)
                {
                    _sizingDataFromUserInput.valveSizeID = 0;
                }
                else
                {
                    _sizingDataFromUserInput.valveSizeID = Convert.ToDouble(cboValveSize.SelectedValue);
                }
                if (cboValveSize.Text == "Custom [DN Custom]")
                {
                    _sizingDataFromUserInput.valveSize =
                        Convert.ToDouble(ChangeSizeFormate(txtValveSize.Text));
                }
                else if (cboValveSize.Text == string.Empty)
                {
                    _sizingDataFromUserInput.valveSize = 0;
                }
                else
                {
                    _sizingDataFromUserInput.valveSize = Convert.ToDouble(ChangeSizeFormate(cboValveSize.Text));
                }

                // Series selection feeds both `valveLineID` here and `valveModelID` further down,
                // so the two IDs end up equal for this brand.
                if (cboValveSeries.SelectedValue == null)
                {
                    _sizingDataFromUserInput.valveLineID = 0;
                }
                else
                {
                    _sizingDataFromUserInput.valveLineID = Convert.ToDouble(cboValveSeries.SelectedValue);
                }

                // Rating text is stored as shown in the combo; the empty case is kept as
                // `string.Empty` rather than null.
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

                // Body material text and ID follow the same text-then-ID pattern as rating.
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



                // `valveModelID` is taken from the same series combo as `valveLineID` above.
                if (cboValveSeries.SelectedValue == null)
                {
                    _sizingDataFromUserInput.valveModelID = 0;
                }
                else
                {
                    _sizingDataFromUserInput.valveModelID = Convert.ToDouble(cboValveSeries.SelectedValue);
                }

                // Seat type goes to the database-side object rather than the user-input object,
                // unlike the other valve fields.
                if (cboSeatType.SelectedValue == null)
                    _sizingDataFromDatabase.SeatTypeId = 0;
                else
                    _sizingDataFromDatabase.SeatTypeId = Convert.ToDouble(cboSeatType.SelectedValue);
            }

            else if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan))
            {
                // The Calrivan branch repeats the Elsato steps field for field, reading the
                // `cboCalrivan*` and `txtCalrivanValveSize` controls instead.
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
                {
                    _sizingDataFromUserInput.valveSize =
                        Convert.ToDouble(ChangeSizeFormate(txtCalrivanValveSize.Text));
                }
                else if (cboCalrivanValveSize.Text == string.Empty)
                {
                    _sizingDataFromUserInput.valveSize = 0;
                }
                else
                {
                    _sizingDataFromUserInput.valveSize = Convert.ToDouble(ChangeSizeFormate(cboCalrivanValveSize.Text));
                }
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

            // `SelectedValue.ToString()` throws `NullReferenceException` when the unit combo has
            // no selection; the same holds for every unit combo read this way below.
            _sizingDataFromUserInput.valveSizeUnit = cboPipesizeuom.SelectedValue.ToString();
            if (_sizingDataFromUserInput.valveSizeUnit == "mm")
            {
                // Only a custom size typed as free text is scaled when the unit is mm. It is
                // multiplied by 25.4, so an entry of 4 becomes 101.6. Sizes picked from the combo
                // are left as returned by `ChangeSizeFormate`.
                if ((melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan) && cboCalrivanValveSize.Text == "Custom [DN Custom]") || (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Elsato) && cboValveSize.Text == "Custom [DN Custom]"))
                {
                    _sizingDataFromUserInput.valveSize = _sizingDataFromUserInput.valveSize * 25.4;
                }
            }
            // OD and wall unit, compared with the pipe-size unit further down to decide whether OD
            // and wall values need converting.
            _sizingDataFromUserInput.OdWalluom = cboOdWalluom.SelectedValue.ToString();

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
                // For Calrivan, the trim type stored is the text of the flow-characteristic combo,
                // empty when that combo is empty.
                if (cboCalrivanFlowCharacteristics.Text == string.Empty)
                {
                    _sizingDataFromUserInput.trimType = string.Empty;
                }
                else
                {
                    _sizingDataFromUserInput.trimType = cboCalrivanFlowCharacteristics.Text;
                    
                }
            }

            // `trimTypeID` is read from `cboTrimType` for every brand, including Calrivan, whose
            // trim text comes from a different combo.
            if (cboTrimType.SelectedValue == null)
            {
                _sizingDataFromUserInput.trimTypeID = 0;
            }
            else
            {
                _sizingDataFromUserInput.trimTypeID = Convert.ToDouble(cboTrimType.SelectedValue);
            }

            // Port type comes from the shared configuration store; trim characteristic, V-port
            // angle and slot width come from members of this form.
            _sizingDataFromDatabase.portTypeID = melvoLin.ValveConfigStore.Instance().PortTypeID;
            _sizingDataFromDatabase.trimCharID = TrimCharID;
            _sizingDataFromDatabase.VPortAngleID = VPortAngleID;
            _sizingDataFromDatabase.SlotWidthID = SlotWidthID;



            // Fluid type ID uses the same null-to-0 rule as the valve IDs.
            if (cboFluidType.SelectedValue == null)
            {
                _sizingDataFromUserInput.fluidTypeID = 0;
            }
            else
            {
                _sizingDataFromUserInput.fluidTypeID = Convert.ToDouble(cboFluidType.SelectedValue);
            }

            _defaultData.languageID = 1;
            // Rated Cv is fetched after all valve size, series, rating and material fields above
            // have been stored.
            _sizingDataFromUserInput.ratedCV = GetRatedCv();


            // Valve Attribute check for Velocity
            if (_sizingDataFromUserInput.valveLine == "Initial Calculation")
            {
                _sizingDataFromUserInput.flowDirectionID = 1;
                _sizingDataFromUserInput.valveSizeUnit = cboPipesizeuom.SelectedValue.ToString();
                // The single `|` evaluates both comparisons; with plain bools the result is the
                // same as `||`.
                if (cboFluidType.Text.ToLower() == "steam" | cboFluidType.Text.ToLower() == "gas")
                {
                    if (_sizingParameters.Velocity_Limit == 0)
                        _sizingParameters.Velocity_Limit = 0.33;
                }
                else if (cboFluidType.Text.ToLower() == "water" | cboFluidType.Text.ToLower() == "liquid")
                {
                    if (OutletVelocityUnit == "m/s")
                        _sizingParameters.Velocity_Limit = 15.15;
                    else
                        _sizingParameters.Velocity_Limit = 50;
                }

            }
            else
            {
                // Outside "Initial Calculation", a default is applied only when the limit is still
                // 0, so a limit already set is kept. A fluid type other than steam, gas, water or
                // liquid leaves it at 0.
                if (_sizingParameters.Velocity_Limit == 0)
                {
                    if (cboFluidType.Text.ToLower() == "steam" | cboFluidType.Text.ToLower() == "gas")
                    {
                        _sizingParameters.Velocity_Limit = 0.33;
                    }
                    else if (cboFluidType.Text.ToLower() == "water" | cboFluidType.Text.ToLower() == "liquid")
                    {
                        // This uses the lower liquid velocity default only for the Calrivan brand with
                        // ServiceID 102 and SelValveTypeID 101. The non-short-circuit & evaluates
                        // all three conditions.
                        if (melvoLin.ValveConfigStore.Instance().BrandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Calrivan) & melvoLin.ValveConfigStore.Instance().ServiceID == 102 & melvoLin.ValveConfigStore.Instance().SelValveTypeID == 101)
                        {
                            // Example: Calrivan, ServiceID 102, SelValveTypeID 101, liquid, with a
                            // unit other than "m/s", gives a limit of 30.
                            if (OutletVelocityUnit == "m/s")
                                _sizingParameters.Velocity_Limit = 9.1;
                            else
                                _sizingParameters.Velocity_Limit = 30;
                        }
                        else
                        {
                            // Any other liquid case uses the same defaults as the "Initial
                            // Calculation" path: 15.15 for "m/s", otherwise 50.
                            if (OutletVelocityUnit == "m/s")
                                _sizingParameters.Velocity_Limit = 15.15;
                            else
                                _sizingParameters.Velocity_Limit = 50;
                        }
                    }
                }
            }

            // Reads the first row of the shared service-condition table. An empty table throws
            // `IndexOutOfRangeException`, and a DBNull value fails the cast to bool.
            _sizingParameters.IsPercentForTravel = (bool)melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.dtServiceCondition.Rows[0]["IsOpeningPercent"];

            _sizingDataFromUserInput.pressureUnit = cboInletPressureUnit.SelectedValue.ToString();

            // Vapour pressure is given the inlet pressure unit because the two-phase Pv and Pc
            // below are converted into that same unit.
            _sizingDataFromUserInput.vaporPressureUnit = cboInletPressureUnit.SelectedValue.ToString();
            _sizingDataFromUserInput.temperatureUnit = cboInletTempUOM.SelectedValue.ToString();
            // Q and W both start as the raw flow-rate text. For a single-phase Cv calculation, one
            // of them is zeroed again further down, according to the flow type. An empty box
            // throws `FormatException` here.
            _sizingParameters.Q = Convert.ToDouble(pnlServiceCondition.Controls["txtFlowrate" + Convert.ToString(inttxtno)].Text);
            _sizingParameters.W = Convert.ToDouble(pnlServiceCondition.Controls["txtFlowrate" + Convert.ToString(inttxtno)].Text);

            // Two-phase fluid names are copied only when their combos have a selection; otherwise
            // the previous names stay.
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
            {
                if (cboTwoPhaseGasFluidName.SelectedValue != null)
                {
                    _sizingParameters.TwoPhaseGasFluidName = cboTwoPhaseGasFluidName.Text;
                }
                if (cboTwoPhaseLiqFluidName.SelectedValue != null)
                {
                    _sizingParameters.TwoPhaseLiqFluidName = cboTwoPhaseLiqFluidName.Text;
                }
                // Vapour and critical pressure are each passed to `PressureUnitChange` with the
                // entered value, their own unit, and the inlet pressure unit.
                _sizingParameters.Pv = PressureUnitChange(Convert.ToDouble(pnlServiceCondition.Controls["txtVapourPressure" + Convert.ToString(inttxtno)].Text), cboVapourPressUnit.SelectedValue.ToString(), cboInletPressureUnit.SelectedValue.ToString());
                _sizingParameters.Pc = PressureUnitChange(Convert.ToDouble(pnlServiceCondition.Controls["txtCriticalPressure" + Convert.ToString(inttxtno)].Text), cboCriticalPressUom.SelectedValue.ToString(), cboInletPressureUnit.SelectedValue.ToString());


                if (cboTwoPhaseGasFluidName.Text == "Steam")
                {
                }
                else
                {
                    // When the gas fluid is not "Steam", the gravities, compressibility and
                    // specific heat ratio are parsed from the column's boxes; each must hold a
                    // number.
                    _sizingParameters.Gf = Convert.ToDouble(pnlServiceCondition.Controls["txtViscosity" + Convert.ToString(inttxtno)].Text);
                    _sizingParameters.Gg = Convert.ToDouble(pnlServiceCondition.Controls["txtLiquidGF" + Convert.ToString(inttxtno)].Text);
                    _sizingParameters.Z = Convert.ToDouble(pnlServiceCondition.Controls["txtTwoPhaseCompFact" + Convert.ToString(inttxtno)].Text);
                    _sizingParameters.k = Convert.ToDouble(pnlServiceCondition.Controls["txtSpecificHeat" + Convert.ToString(inttxtno)].Text);
                }
                // In two-phase, Q and liquid flow use the two-phase liquid unit combo, while gas
                // flow uses the main flow-rate unit.
                _sizingParameters.QUnit = cboLiqTwoPhasFlowRateUOM.SelectedValue.ToString();
                _sizingParameters.FlowWgasUnit = cboFlowRateUnit.SelectedValue.ToString();
                _sizingParameters.FlowWliqUnit = cboLiqTwoPhasFlowRateUOM.SelectedValue.ToString();
            }
            else
            {

                // Single-phase Q and W share one unit, the main flow-rate unit combo.
                _sizingParameters.QUnit = cboFlowRateUnit.SelectedValue.ToString(); // You will get the unit as SCFH or LB/Hr from the combo
                _sizingParameters.WUnit = cboFlowRateUnit.SelectedValue.ToString();  // You will get the unit as SCFH or LB/Hr from the combo

            }

            _sizingDataFromUserInput.fluidType = cboFluidType.Text;


            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
            {
            }

            else
            {
                // Fluid name and ID are set only for single-phase fluids.
                // `SelectedValue.ToString()` throws here if no fluid is chosen.
                _sizingDataFromUserInput.fluidName = cboFluidName.Text;
                _sizingDataFromDatabase.fluidID = Convert.ToDouble(cboFluidName.SelectedValue.ToString());
            }

            // Change fluid name as per Chinese example

            if (_sizingDataFromUserInput.fluidType.ToUpper() == "WATER")
            {
                // A "WATER" type, in any case, is stored as type "Liquid" with name "Water". The
                // "Liquid" test in the flow-type lookup further down then matches it and picks
                // LIQUIDFLOW.
                _sizingDataFromUserInput.fluidType = "Liquid";
                _sizingDataFromUserInput.fluidName = "Water";
            }

            // Calculation type "P1" turns the inlet-pressure box into the Cv input and leaves P1
            // unchanged; any other type parses it as P1, even if blank.
            if (_sizingDataFromUserInput.calculationType != "P1")
                _sizingParameters.P1 = Convert.ToDouble(pnlServiceCondition.Controls["txtInletPressure" + Convert.ToString(inttxtno)].Text);
            else
                _sizingParameters.Cv = Convert.ToDouble(pnlServiceCondition.Controls["txtInletPressure" + Convert.ToString(inttxtno)].Text);

            // Outside "P2" mode, P2 is set only from a non-blank box, so a blank box keeps the
            // previous P2. In "P2" mode, the box is read as Cv.
            if (_sizingDataFromUserInput.calculationType != "P2")
            {
                if (pnlServiceCondition.Controls["txtOutletPressure" + Convert.ToString(inttxtno)].Text.Trim() != "")
                {
                    _sizingParameters.P2 = Convert.ToDouble(pnlServiceCondition.Controls["txtOutletPressure" + Convert.ToString(inttxtno)].Text);
                }
            }

            else
                _sizingParameters.Cv = Convert.ToDouble(pnlServiceCondition.Controls["txtOutletPressure" + Convert.ToString(inttxtno)].Text);

            // Same scheme for flow: in "Flow" mode the flow-rate box is read as Cv, otherwise it
            // fills `FlowRate_InStandardUnit` when not blank.
            if (_sizingDataFromUserInput.calculationType != "Flow")
            {
                if (pnlServiceCondition.Controls["txtFlowrate" + Convert.ToString(inttxtno)].Text.Trim() != "")
                {
                    _sizingParameters.FlowRate_InStandardUnit = Convert.ToDouble(pnlServiceCondition.Controls["txtFlowrate" + Convert.ToString(inttxtno)].Text);
                }
            }
            else
                _sizingParameters.Cv = Convert.ToDouble(pnlServiceCondition.Controls["txtFlowrate" + Convert.ToString(inttxtno)].Text);

            // A blank pressure-drop box leaves `DeltaP` at its previous value.
            if (pnlServiceCondition.Controls["txtPressureDrop" + Convert.ToString(inttxtno)].Text.Trim() != "")
            {
                _sizingParameters.DeltaP = Convert.ToDouble(pnlServiceCondition.Controls["txtPressureDrop" + Convert.ToString(inttxtno)].Text);
            }

            string lstrInletPipeSize;
            // The custom pipe-size entry is matched against `G_sCustomDesc` ignoring case. A
            // custom size is taken raw from the text box, while a listed size passes through
            // `ChangeSizeFormate`; both are parsed as doubles further down.
            if (cboPipeInSize.Text.ToUpper() == melvoLin.clmelvoLinVeriables.G_sCustomDesc.ToUpper())
            {
                lstrInletPipeSize = txtPipeInSize.Text;
            }
            else
            {
                lstrInletPipeSize = ChangeSizeFormate(cboPipeInSize.Text);
            }
            string lstrOutletPipeSize;
            if (cboPipeOutSize.Text.ToUpper() == melvoLin.clmelvoLinVeriables.G_sCustomDesc.ToUpper())
            {
                lstrOutletPipeSize = txtPipeOutSize.Text;
            }
            else
            {
                lstrOutletPipeSize = ChangeSizeFormate(cboPipeOutSize.Text);
            }

            // Velocity unit follows the outlet velocity unit used when the liquid velocity
            // defaults above were picked.
            _sizingDataFromUserInput.velocityUnit = OutletVelocityUnit;

            if (!(Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase))
                _sizingDataFromUserInput.densityUnit = "MW";
            else if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
                _sizingDataFromUserInput.densityUnit = "MW";

            // Pipe sizes are parsed here; a non-numeric custom entry throws `FormatException`.
            _sizingDataFromUserInput.inletPipeSize = Convert.ToDouble(lstrInletPipeSize);
            _sizingDataFromUserInput.outletPipeSize = Convert.ToDouble(lstrOutletPipeSize);
            _sizingDataFromUserInput.inletPipeSizeId = Convert.ToDouble(cboPipeInSize.SelectedValue);
            _sizingDataFromUserInput.outletPipeSizeId = Convert.ToDouble(cboPipeOutSize.SelectedValue);

            // OD and wall thickness are stored in the pipe-size unit. When the units differ,
            // `ConvertLength` is called with the OD/wall unit first and the pipe-size unit second.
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


            // `isTempFlg` is tested right after `getTempfromText`. When it is false, T1 is 0 and
            // the returned string is not parsed.
            string strTemp = getTempfromText(pnlServiceCondition.Controls["txtTemperature" + Convert.ToString(inttxtno)].Text);
            if (isTempFlg)
            {
                _sizingParameters.T1 = Convert.ToDouble(strTemp);
            }
            else
            {
                _sizingParameters.T1 = 0;
            }



            // Flow type is looked up by flow-unit text and a category. "Liquid" uses LIQUIDFLOW,
            // "Gas" or "Steam" use GASFLOW, and "Two Phase" uses STEAMFLOW with the two-phase
            // liquid unit. Any other fluid type leaves `flowType` unchanged.
            SSizing.clsGetObjectsClass objGetReqdClass = new SSizing.clsGetObjectsClass();
            SSizing.Sizing_GetDataFromDatabase objGetDataFromDatabase = objGetReqdClass.clsGetLiquidDataFromDatabase_Instance();

            if (_sizingDataFromUserInput.fluidType == "Liquid")
            {
                _sizingDataFromDatabase.flowType = objGetDataFromDatabase.GetFlowType_FromDatabase(cboFlowRateUnit.SelectedValue.ToString(), "LIQUIDFLOW");
            }
            else if (_sizingDataFromUserInput.fluidType == "Gas" || _sizingDataFromUserInput.fluidType == "Steam")
            {
                _sizingDataFromDatabase.flowType = objGetDataFromDatabase.GetFlowType_FromDatabase(cboFlowRateUnit.SelectedValue.ToString(), "GASFLOW");

            }
            else if (_sizingDataFromUserInput.fluidType == "Two Phase")
                _sizingDataFromDatabase.flowType = objGetDataFromDatabase.GetFlowType_FromDatabase(cboLiqTwoPhasFlowRateUOM.SelectedValue.ToString(), "STEAMFLOW");


            // FlowrateType
            if (Convert.ToInt32(cboFluidType.SelectedValue.ToString()) == (int)eFluidTypes.TwoPhase)
            {
                // In two-phase, liquid flow comes from the total-flow box, where blank gives 0,
                // and gas flow comes from the flow-rate box.
                double dblFlowRateWliq = 0;
                if (pnlServiceCondition.Controls["txtTotalFlowrate" + Convert.ToString(inttxtno)].Text.Trim() != "")
                {
                    dblFlowRateWliq = Convert.ToDouble(pnlServiceCondition.Controls["txtTotalFlowrate" + Convert.ToString(inttxtno)].Text);

                }

                // This path runs only when the form's calculation-type combo is Cv; otherwise the
                // `FlowW*` values are left as they were.
                if ((Convert.ToInt32(cboCalculationType.SelectedValue) == Convert.ToInt16(e_CalculationTypeIndex.Cv)) & _sizingDataFromDatabase.flowType == "Mass")
                {
                    double dblT1 = objUnitconv.convertTemperatureToDegK(_sizingParameters.T1, cboInletTempUOM.SelectedValue.ToString());
                    double dblP1 = objUnitconv.convertPressureToBarA(_sizingParameters.P1, cboInletPressureUnit.SelectedValue.ToString());
                    double dblFlowRateWgas = Convert.ToDouble(pnlServiceCondition.Controls["txtFlowrate" + Convert.ToString(inttxtno)].Text);
                    // The total is rounded to a whole number, so 120.4 liquid plus 30.3 gas gives
                    // 150.7, stored as 151.
                    _sizingParameters.FlowWtotal = Math.Round(dblFlowRateWliq + dblFlowRateWgas);
                    _sizingParameters.FlowWgas = dblFlowRateWgas;
                    _sizingParameters.FlowWliq = dblFlowRateWliq;

                }
                else if ((Convert.ToInt32(cboCalculationType.SelectedValue) == Convert.ToInt16(e_CalculationTypeIndex.Cv)) & _sizingDataFromDatabase.flowType != "Mass")
                {
                    double dblT1 = objUnitconv.convertTemperatureToDegK(_sizingParameters.T1, cboInletTempUOM.SelectedValue.ToString());
                    double dblP1 = objUnitconv.convertPressureToBarA(_sizingParameters.P1, cboInletPressureUnit.SelectedValue.ToString());
                    double dblFlowRateWgas = Convert.ToDouble(pnlServiceCondition.Controls["txtFlowrate" + Convert.ToString(inttxtno)].Text);
                    _sizingParameters.FlowWtotal = Math.Round(dblFlowRateWliq + dblFlowRateWgas);
                    _sizingParameters.FlowWgas = dblFlowRateWgas;
                    _sizingParameters.FlowWliq = dblFlowRateWliq;
                }
            }
            else
            {
                // Single-phase Cv sizing keeps exactly one flow. A "Mass" flow type keeps W and
                // zeroes Q, and any other type keeps Q and zeroes W. Control-name lookup ignores
                // case, so "txtFlowRate" finds the same box as "txtFlowrate".
                if ((Convert.ToInt32(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType) == Convert.ToInt16(e_CalculationTypeIndex.Cv)) & _sizingDataFromDatabase.flowType == "Mass")
                {
                    _sizingParameters.W = Convert.ToDouble(pnlServiceCondition.Controls["txtFlowRate" + Convert.ToString(inttxtno)].Text);
                    _sizingParameters.Q = 0;
                }
                else if ((Convert.ToInt32(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType) == Convert.ToInt16(e_CalculationTypeIndex.Cv)) & _sizingDataFromDatabase.flowType != "Mass")
                {
                    _sizingParameters.W = 0;
                    _sizingParameters.Q = Convert.ToDouble(pnlServiceCondition.Controls["txtFlowRate" + Convert.ToString(inttxtno)].Text);
                }
            }


            // Only the values 101 to 104 are copied to `calculationTypeID`; any other value leaves
            // the previous ID in place.
            switch (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.G_CalcType)
            {

                case (101):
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
            // Columns 1 to 5 take their name from the matching SC label; any other number leaves
            // `ServiceCondName` unchanged.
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


        #endregion

    }
}
