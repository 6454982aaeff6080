namespace SSizing
{
    using System;
    using melvoLin;

    /// <summary>
    /// Instances hold only helper objects and no per-call results; all outputs go into the caller's
    /// ref structs, so one instance can serve several calls and service conditions in turn.
    /// </summary>
    public class Sizing_TwoPhaseSizingCalculations
    {
        /// <summary>
        /// Obtained from the liquid-data accessor of clsGetObjectsClass; every database lookup in
        /// this class goes through it, including FL, Xt, travel, flow state, the Vr factor, sizes
        /// and sizing data codes.
        /// </summary>
        private Sizing_GetDataFromDatabase objGetTwoPhaseDataFromDatabase;
        /// <summary>
        /// Used only in the constructor to hand out the other two helpers.
        /// </summary>
        private clsGetObjectsClass objObjectClass;
        /// <summary>
        /// Performs every unit conversion in this class; the unit strings passed to it ("bar a",
        /// "psia", "psi a", "deg r", "gpm", "lb/h", "ft/s" and so on) select the conversion.
        /// </summary>
        private clsUnitsConversion objUnitsConversion;       
        /// <summary>
        /// Created at field initialisation, before the constructor body runs, and used only for the
        /// flashing-percent calculation in CV and KV mode.
        /// </summary>
        Sizing_CommonFunctions objCommonFunc = new Sizing_CommonFunctions();
        /// <summary>
        /// Builds the two helpers in order, because the data and conversion objects both come from
        /// objObjectClass.
        /// </summary>
        public Sizing_TwoPhaseSizingCalculations()
        {
            try
            {
                objObjectClass = new clsGetObjectsClass();
                objGetTwoPhaseDataFromDatabase = objObjectClass.clsGetLiquidDataFromDatabase_Instance();
                objUnitsConversion = objObjectClass.clsUnitsConversion_Instance();
            }
            catch (Exception err)
            {
                // If either helper fails to build, the exception goes to clsException.catchErr and
                // the field stays null, so any later method that uses it throws a
                // NullReferenceException inside its own try block.
                clsException.catchErr(err);
            }
        }
        /// <summary>
        /// Works in whatever pressure unit P1 and Pv share. Example: P1 = 10, Ff = 0.9, Pv = 2, FL
        /// = 0.9 gives (10 - 1.8) × 0.81 = 6.642. CalculateSizingParameters_OLD passes bar a
        /// values.
        /// </summary>
        public double Calculate_DeltaPMax(double Ff, double P1, double Pv, double FL)
        {
            return (P1 - (Ff * Pv)) * Math.Pow(FL, 2);
        }
        /// <summary>
        /// Main two-phase sizing path. condition indexes the per-condition Cv arrays in
        /// clmelvoLinVeriables, so it must lie within their bounds. An out-of-range index throws,
        /// the catch handles it, and everything after that point stays as it was.
        /// </summary>
        public void CalculateSizingParameters(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData, int condition)
        {
            double QRatio = 0;
            double massRatio = 0;
            double massFlowLiquid = 0;
            try
            {
                // Flow shares come from the raw user values, before unit conversion. Example:
                // FlowWgas 200 and FlowWtotal 1000 give QRatio 0.2 and massRatio 0.8. A zero
                // FlowWtotal gives NaN or Infinity rather than an exception, and that value then
                // flows into InletDensity.
                QRatio = _sizingParameters.FlowWgas / _sizingParameters.FlowWtotal;
                massRatio = 1 - QRatio;
                // Gf × 1000 serves below as the liquid density value, both in the InletDensity mix
                // and as the density argument when the liquid flow is converted to kg/h.
                massFlowLiquid = _sizingParameters.Gf * 1000;
                
                // In CV, KV and FLOW modes, one of P2 and DeltaP is derived from the other in user
                // units. This must happen before conversion so that P2_InStandardUnit and the psia
                // values reflect it. If both flags are set, only DeltaP is computed.
                if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV" || _sizingDataFromUserInput.calculationType.ToUpper() == "KV" || _sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                {
                    if (_sizingDataFromUserInput.isCalculatePressureDrop)
                    {
                        _sizingParameters.DeltaP = Calculate_DeltaP(_sizingParameters.P1, _sizingParameters.P2);
                    }
                    else if (_sizingDataFromUserInput.isCalculateOutletPressure)
                    {
                        _sizingParameters.P2 = Calculate_P2(_sizingParameters.P1, _sizingParameters.DeltaP);

                    }
                }
                // Everything after this call reads the _InStandardUnit, _Inpsia, _InScfh, _InGpm
                // and spWeightGas fields it fills, and for steam the k, Z, Gg, Gf and rho1 values
                // it overwrites.
                ConvertInputsToSpecificUnits(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData);

                // Mixes the two phases by weighting reciprocal densities. Example: massRatio 0.8,
                // liquid 998, QRatio 0.2, spWeightGas 10 give 1 / (0.000802 + 0.02) ≈ 48.07.
                _sizingParameters.InletDensity = 1 / (massRatio / massFlowLiquid + QRatio / _sizingParameters.spWeightGas);

                // Must follow the conversion: it overwrites the standard-unit diameters that the
                // conversion cleared, replaces InletPipeID_IN, and sets cvCurveID, which the
                // travel lookups below need.
                SetDataFromDatabase(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters ,ref _defaultData);

                // Both phases are brought to kg/h independently so they can be compared. Gg has
                // already been put into lb/ft3 by the conversion step when the density unit
                // differed, which is why "lb/ft3" is passed here.
                double P1BarA = objUnitsConversion.convertPressure(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, "bar a");
                double gg_mass = objUnitsConversion.convertDensityToKg3H(_sizingParameters.Gg, "lb/ft3");
                double FlowWGas_kgPhr = objUnitsConversion.convertGasFlowRateToKgh(_sizingParameters.FlowWgas, _sizingParameters.FlowWgasUnit, gg_mass, _sizingParameters.Temperature_InStandardUnit, P1BarA, _sizingParameters.Z);
                double FlowWLiq_kgPhr = objUnitsConversion.convertFlowRateToKgh(_sizingParameters.FlowWliq, _sizingParameters.FlowWliqUnit, _sizingParameters.Gf * 1000);

                // Strictly greater liquid mass flow selects 1 and the liquid velocity helper; a
                // tie or more gas selects 2. Example: 800 kg/h liquid against 200 kg/h gas gives
                // 1.
                if (FlowWLiq_kgPhr > FlowWGas_kgPhr)
                {
                    _sizingParameters.DominantFluid = 1;
                }
                else
                {
                    _sizingParameters.DominantFluid = 2;
                }
                // Copies the choice into the static clmelvoLinVeriables, where it is visible
                // beyond this instance and this call.
                clmelvoLinVeriables.DominantFluid = _sizingParameters.DominantFluid;

                // Recomputed in bar a only for CV and KV. In FLOW mode DeltaP_InStandardUnit keeps
                // whatever the struct already held, and that value feeds dPByP1_TwoPhase below.
                if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV" || _sizingDataFromUserInput.calculationType.ToUpper() == "KV")
                {
                    _sizingParameters.DeltaP_InStandardUnit = Calculate_DeltaPStandardUnit(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit);
                }
                // Fk is k divided by 1.4, so k = 1.3 gives 0.9286. The gas choke drop is in psia:
                // with Xt 0.7 and P1 100 psia it is 0.9286 × 0.7 × 100 ≈ 65.0.
                _sizingParameters.Fk = _sizingParameters.k / 1.4;
                _sizingParameters.GasChokeDrop_TwoPhase = _sizingParameters.Fk * _sizingParameters.Xt * _sizingParameters.P1_Inpsia;

                // Same formula as Calculate_Ff, done inline. Pv = 0 gives 0.96 and Pv = Pc gives
                // 0.68. A zero Pc_InStandardUnit makes the ratio non-finite, and Ff follows.
                _sizingParameters.Ff = 0.96 - 0.28 * Math.Sqrt(_sizingParameters.Pv_InStandardUnit / _sizingParameters.Pc_InStandardUnit);

                // Uses the FL already on the struct, because this method does not look FL up.
                // Example in bar a: (10 - 0.9 × 2) × 0.81 = 6.642.
                _sizingParameters.LiquidChokeDrop_TwoPhase = (_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) * (Math.Pow(_sizingParameters.FL,2));

                // Converts the liquid choke drop to psia so it can be compared with
                // GasChokeDrop_TwoPhase; 6.642 bar becomes about 96.3 psia.
                _sizingParameters.LiquidChokeDrop_TwoPhase = objUnitsConversion.convertPressureFromBarA(_sizingParameters.LiquidChokeDrop_TwoPhase, "psia");

                // Dimensionless ratio in bar a, for example 3 / 10 = 0.3. A zero P1_InStandardUnit
                // gives a non-finite value.
                _sizingParameters.dPByP1_TwoPhase = _sizingParameters.DeltaP_InStandardUnit / _sizingParameters.P1_InStandardUnit;

                if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV" || _sizingDataFromUserInput.calculationType.ToUpper() == "KV")
                {
                    // General Vr from gas scfh and liquid gpm at inlet pressure and Rankine
                    // temperature. Example: 10000 scfh, 50 gpm, 100 psia, 520 °R give 284 × 50 ×
                    // 100 / 520 ≈ 2730.8, so Vr = 10000 / 12730.8 ≈ 0.786.
                    _sizingParameters.Vr = _sizingParameters.FlowWgas_InScfh / (284 * _sizingParameters.FlowWliq_InGpm * _sizingParameters.P1_Inpsia / _sizingParameters.Temperature_InRankine + _sizingParameters.FlowWgas_InScfh);
                    // The flashing percentage is taken at outlet conditions, so it is given the
                    // outlet pressure P2 in the user's pressure unit, with T1 in the user's
                    // temperature unit.
                    _sizingParameters.FlashingPercent = objCommonFunc.CalculateFlashingPercent(_sizingParameters.TwoPhaseLiqFluidName, _sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, _sizingParameters.P2, _sizingDataFromUserInput.pressureUnit);

                    // Turns the percentage into a fraction, 12.5 becoming 0.125. Zero makes the
                    // water–steam ratio below infinite, which drives that Vr to zero for any
                    // finite positive gas volume.
                    double percFlashing = _sizingParameters.FlashingPercent / 100;

                    // A water and steam pair in either order, matched case-insensitively, replaces
                    // the general Vr with one built from outlet-pressure volumes. A null fluid
                    // name throws here, and the catch handles it.
                    if ((_sizingParameters.TwoPhaseLiqFluidName.ToLower() == "water" && _sizingParameters.TwoPhaseGasFluidName.ToLower() == "steam") ||
                        (_sizingParameters.TwoPhaseLiqFluidName.ToLower() == "steam" && _sizingParameters.TwoPhaseGasFluidName.ToLower() == "water"))
                    {
                        NISTFluidLibrary objNISTFluidLibrary = new NISTFluidLibrary();
                        double WaterTemp_Necessary = 0;
                        string units_Pressure = "Water";
                        string units_Temperature_liquid = "TLiq";
                        string units_Quality = "E";
                        string units_Temperature_vapor = "Tvap";

                        // Gets a temperature at the outlet pressure in psia. The same value then
                        // feeds both volume calls, so liquid and gas volumes are taken at one
                        // temperature.
                        WaterTemp_Necessary = Convert.ToDouble(objNISTFluidLibrary.Temperature("Water", "Pliq", "E", _sizingParameters.P2_Inpsia, 0));
                        double.TryParse(WaterTemp_Necessary.ToString(), out WaterTemp_Necessary);

                        // The two volume calls differ only in the temperature-kind string passed
                        // by ref; units_Pressure and units_Quality are shared by both calls.
                        double VolumeLiq_Necessary = Convert.ToDouble(objNISTFluidLibrary.Volume(ref units_Pressure, ref units_Temperature_liquid, ref units_Quality, WaterTemp_Necessary, _sizingParameters.P2_Inpsia));//returns Sl
                        double.TryParse(VolumeLiq_Necessary.ToString(), out VolumeLiq_Necessary);

                        double VolumeGas_Necessary = Convert.ToDouble(objNISTFluidLibrary.Volume(ref units_Pressure, ref units_Temperature_vapor, ref units_Quality, WaterTemp_Necessary, _sizingParameters.P2_Inpsia));//returns Sg
                        double.TryParse(VolumeGas_Necessary.ToString(), out VolumeGas_Necessary);

                        // Vr = Vg / (Vg + Vl × (1 − x) / x). Example: x 0.1, Vg 26.8, Vl 0.0167
                        // give 0.0167 × 9 = 0.1503, so Vr = 26.8 / 26.95 ≈ 0.994.
                        _sizingParameters.Vr = VolumeGas_Necessary / (VolumeGas_Necessary + (VolumeLiq_Necessary * ((1 - percFlashing) / percFlashing)));
                    } 
                    // Looks up a multiplier from Vr in the database. The multiplier raises the
                    // summed Cv on the next line.
                    _sizingParameters.Fm_forVr = objGetTwoPhaseDataFromDatabase.GetVrDataForTwoPhase(_sizingParameters.Vr);
                    // Sums the separately sized liquid and gas Cv for this condition and scales
                    // the sum. Example: 10 + 5 with a factor of 0.2 gives 15 × 1.2 = 18. The float
                    // literal is widened to double.
                    _sizingParameters.Cv = (clmelvoLinVeriables._SizingInputLiquidCVForTwoPhase[condition] + clmelvoLinVeriables._SizingInputGasCVForTwoPhase[condition]) * (1.0F + _sizingParameters.Fm_forVr); //Flowing Liquid and Gas Cv
                    // Fd is fixed at 1 in this path.
                    _sizingParameters.Fd = 1;
                }
                // Kv from the unrounded Cv drives the travel lookup. In FLOW mode Cv is whatever
                // the struct held on entry.
                _sizingParameters.Kv = objUnitsConversion.convertCvToKv(_sizingParameters.Cv, "KV");

                    // With a Kv table, the lookup is given Kv; otherwise it is given Cv, so the
                    // coefficient matches the curve units.
                    if (_sizingParameters.IsKv) //Kv table is available
                    {
                        _sizingParameters.PctTravel = objGetTwoPhaseDataFromDatabase.GetTravel_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, _sizingParameters.Kv, _sizingDataFromUserInput.trimType);
                    }
                    else
                    {
                        _sizingParameters.PctTravel = objGetTwoPhaseDataFromDatabase.GetTravel_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, _sizingParameters.Cv, _sizingDataFromUserInput.trimType);
                    }

                // An outlet pressure at or below the vapour pressure sets condition 3 and loads
                // its flow-state text in the user's language. Otherwise FlowStateCondition and
                // flowState keep their earlier values.
                if (_sizingParameters.P2_InStandardUnit <= _sizingParameters.Pv_InStandardUnit)
                {
                    _sizingParameters.FlowStateCondition = 3;
                    _sizingDataFromDatabase.flowState = objGetTwoPhaseDataFromDatabase.GetFlowState_FromDatabase(_sizingParameters.FlowStateCondition, _defaultData.languageID);
                }

                    // Non-finite Cv becomes 0 so that rounding and the rated comparison work on a
                    // number. A negative Cv matches none of the rounding tiers below and stays
                    // unrounded.
                    if (double.IsNaN(_sizingParameters.Cv) || double.IsInfinity(_sizingParameters.Cv))
                        _sizingParameters.Cv = 0;

                    // Decimal places depend on size. For example, 0.0044 rounds to 0.00 at two
                    // places and so is kept at three (0.004), 3.456 becomes 3.46, 42.37 becomes
                    // 42.4, and 123.6 becomes 124. Math.Round uses banker's rounding at midpoints.
                    if (_sizingParameters.Cv >= 0 && _sizingParameters.Cv <= 5)
                    {
                        if (Math.Round(_sizingParameters.Cv, 2) == 0)
                            _sizingParameters.Cv = Math.Round(_sizingParameters.Cv, 3);
                        else
                            _sizingParameters.Cv = Math.Round(_sizingParameters.Cv, 2);
                    }
                    else if (_sizingParameters.Cv > 5 && _sizingParameters.Cv <= 100)
                        _sizingParameters.Cv = Math.Round(_sizingParameters.Cv, 1);
                    else if (_sizingParameters.Cv > 100)
                        _sizingParameters.Cv = Math.Round(_sizingParameters.Cv, 0);

                    // Kv is recomputed from the rounded Cv so the two reported coefficients agree.
                    _sizingParameters.Kv = objUnitsConversion.convertCvToKv(_sizingParameters.Cv, "KV");
                    // The rated value is compared in the same coefficient the valve's table uses;
                    // a zero or negative ratedCV never raises the flag. Example: rated 15 against
                    // a required 18 sets it. Nothing here resets it to false.
                    if (_sizingParameters.IsKv)
                    {
                        if (_sizingDataFromUserInput.ratedCV < _sizingParameters.Kv && _sizingDataFromUserInput.ratedCV > 0)
                        {
                            _sizingParameters.IsRatedCvLess = true;
                        }
                    }
                    else
                    {
                        if (_sizingDataFromUserInput.ratedCV < _sizingParameters.Cv && _sizingDataFromUserInput.ratedCV > 0)
                        {
                            _sizingParameters.IsRatedCvLess = true;
                        }
                    }
                    // Mw = 28.97 × gg_mass, using gg_mass from the lb/ft3 conversion above. The
                    // gas velocity helper divides by Mw, so without this flag it reads whatever Mw
                    // the struct already held.
                    if (_sizingParameters.IsSpecificGravityAvail)
                    {
                        double M = 28.97;
                        _sizingParameters.Mw = M * gg_mass;
                    }

                // The liquid helper is given the liquid kg/h flow, which it prefers over Q when
                // positive, together with inch diameters from the conversion step.
                if (_sizingParameters.DominantFluid == 1)
                {
                    Calculate_LiquidVelocitiesForTwoPhase(_sizingParameters.Q_InStandardUnit, FlowWLiq_kgPhr, _sizingParameters.Gf,
            _sizingParameters.InletPipeDia_InInch, _sizingParameters.OutletPipeDia_InInch,
            _sizingParameters.SeatRingDia, ref _sizingParameters.InletVelocity, ref _sizingParameters.BodyVelocity,
            ref _sizingParameters.OutletVelocity, _sizingParameters.P2_InStandardUnit, _sizingDataFromUserInput.velocityUnit, _sizingParameters.ValveInletDia_InInch);
                }
                else
                {
                    // This name match is exact and case-sensitive, unlike the lower-cased
                    // water/steam test above, so "steam" in lower case takes the generic gas path.
                    if (_sizingParameters.TwoPhaseGasFluidName == "Steam")
                    {
                        // Receives the gas mass flow in kg/h; the steam helper uses it only when
                        // QUnit is not empty.
                        Calculate_SteamVelocityForTwoPhase(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData, FlowWGas_kgPhr, false);
                    }
                    else
                    {
                        // Receives the gas mass flow in kg/h. The gas helper fills the velocities
                        // and Mach numbers directly on _sizingParameters.
                        Calculate_GasVelocitiesForTwoPhase(FlowWGas_kgPhr, ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData, false);
                    }
                        
                }
            }
            catch (Exception err)
            {
                clsException.catchErr(err);
            }
        }

        /// <summary>
        /// Compute the Inlet, Body and Outlet velocity
        /// </summary>
        /// <param name="Q"> Total Flow Rate in m3/h</param>
        /// <param name="W"> Liquid Mass Flow Rate in Kg/Hr</param>
        /// <param name="Gf"> Specific Gravity of a Liquid</param>
        /// <param name="InletPipeID_IN"> inlet Pipe internal Diameter in to Inch</param>
        /// <param name="OutletPipeID_IN"> outlet Pipe internal Diameter in to Inch</param>
        /// <param name="SeatRingDia"> Seat Dia in Inch</param>
        /// <param name="InletVelocity">Inlet Velocity</param>
        /// <param name="BodyVelocity">Body Velocity</param>
        /// <param name="OutletVelocity">Outlet Velocity</param>
        /// <param name="P2">Outlet pressure in BarA</param>
        /// <param name="velocityUnit">Selected Unit of Velocity-feet/sec or m/s</param>
        /// <param name="ValveInletDia_InInch">Valve inlet diameter in Inch</param>
        public void Calculate_LiquidVelocitiesForTwoPhase(double Q, double W, double Gf, double InletPipeID_IN, double OutletPipeID_IN, double SeatRingDia, ref double InletVelocity, ref double BodyVelocity, ref double OutletVelocity, double P2, string velocityUnit, double ValveInletDia_InInch)
        {
            // tempQ starts as the unconverted Q and is left that way only when neither W nor Q is
            // positive; in that case the velocities come out zero or negative.
            double InletVelocityTemp = 0, tempQ = Q;
            try
            {
                InletVelocityTemp = 0.016035 / Gf;
                // A positive mass flow wins: it is turned into gpm with Gf × 1000 as the density.
                // Otherwise a positive Q in m3/h is converted to gpm.
                if (W > 0)
                {
                    tempQ = objUnitsConversion.convertFlowRateFromKgh(W, "gpm", Gf * 1000);
                }
                else if (Q > 0)
                {
                    tempQ = objUnitsConversion.convertFlowRateFromM3H(Q, "gpm");
                }

                // Gives ft/s from gpm and an inside diameter in inches. Example: 100 gpm in a
                // 4-inch bore gives 0.4085 × 100 / 16 ≈ 2.55 ft/s. A zero diameter gives Infinity,
                // not an exception.
                InletVelocity = 0.4085 * tempQ / (Math.Pow(InletPipeID_IN, 2));

                // With no valve inlet diameter, the body velocity equals the pipe inlet velocity.
                if (ValveInletDia_InInch == 0)
                {
                    BodyVelocity = InletVelocity;
                }
                else
                {
                    BodyVelocity = 0.4085 * tempQ / (Math.Pow(ValveInletDia_InInch, 2));
                }
                OutletVelocity = 0.4085 * tempQ / (Math.Pow(OutletPipeID_IN, 2));

                // Only the exact string "m/s" triggers conversion; any other unit leaves all three
                // velocities in ft/s.
                if (velocityUnit == "m/s")
                {
                    InletVelocity = objUnitsConversion.convertVelocityToMetric(InletVelocity, "ft/s");
                    BodyVelocity = objUnitsConversion.convertVelocityToMetric(BodyVelocity, "ft/s");
                    OutletVelocity = objUnitsConversion.convertVelocityToMetric(OutletVelocity, "ft/s");
                }
            }
            catch (Exception err)
            {
                // Appends the error text and a method label to the shared ExceptionMessage string,
                // so each failure adds to what is already stored there.
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + err.Message + "  Calculate_LiquidVelocities()";
                clsException.catchErr(err);
            }
        }
        /// <summary>
        /// Fills inlet, body and outlet velocities and Mach numbers for a gas-dominant flow, with W
        /// in kg/h. Unlike the liquid and steam helpers, it does not convert to m/s, so the
        /// velocities stay in ft/s.
        /// </summary>
        public void Calculate_GasVelocitiesForTwoPhase(double W, ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData, bool IsFromOrifice)
        {
            double P1_VelocityCalc8=0, P2_VelocityCalc8=0, FlowRate_VelocityCalc8=0, Mm=0, RgasConstant=1545.4, Ma=0, Ta=0, T1 = 0, PressInPsia=0,Pressout=0;
            try
            {
                // Converts the inlet temperature to Rankine and both pressures to psia; those are
                // the units the velocity and sonic formulas below work in.
                T1 = objUnitsConversion.convertTemperatureFromDegK(_sizingParameters.Temperature_InStandardUnit, "deg r");
                PressInPsia = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P1_InStandardUnit, "psi a");
                Pressout = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P2_InStandardUnit, "psi a");

                // Mm is RgasConstant divided by Mw, so it depends on Mw having been set, for
                // example from specific gravity in the caller. A zero Mw makes Mm infinite.
                Mm = RgasConstant / _sizingParameters.Mw;

                double Temp_Inke = objUnitsConversion.convertTemperatureToDegK(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit.ToString());
                double Press_InBarA = objUnitsConversion.convertPressureToBarA(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit.ToString());
                double molecularWeight = 28.97;
                double gg_mass = 0;
                double gg_density = objUnitsConversion.convertDensityToKg3H(_sizingParameters.Gg, "lb/ft3");
                double.TryParse(gg_density.ToString(), out  gg_mass);

                // With specific gravity available, gg equals the lb/ft3 density value; otherwise
                // gg is that value divided by 28.97. For example, 1.2 gives 1.2 in the first case
                // and about 0.0414 in the second.
                if (_sizingParameters.IsSpecificGravityAvail)
                {
                    gg_mass = molecularWeight * gg_density;
                }
                double gg = gg_mass / molecularWeight;

                // Builds a gas density figure from gg, bar a, kelvin and Z. Example: gg 1, 10 bar
                // a, 300 K, Z 1 give 3.4845 × 1000 / 300 ≈ 11.6. The next line stores its
                // conversion as rho1.
                double PG_UG = molecularWeight / 8.314 * gg * (Press_InBarA * 100 / (Temp_Inke * _sizingParameters.Z));
                _sizingParameters.rho1 = objUnitsConversion.convertSpecVolToMetric(PG_UG, "ft3/lb");

                // Inlet specific volume is 1 / rho1. The outlet value scales it by (P1/P2)^(1/k):
                // a pressure ratio of 2 with k = 1.4 multiplies it by about 1.64.
                P1_VelocityCalc8 = 1 / (_sizingParameters.rho1);
                P2_VelocityCalc8 = P1_VelocityCalc8 * Math.Pow((PressInPsia / Pressout), (1 / _sizingParameters.k));
                // Ma combines the outlet specific volume and outlet psia over Mm. It then stands
                // under the square root of the sonic-speed formula.
                Ma = P2_VelocityCalc8 * 144 * Pressout / Mm;
                Ta = objUnitsConversion.convertTemperatureToDegK(Ma, "deg r");

                // Converts the mass flow to lb/h, passing the struct's rho as the density; rho1 is
                // not used here.
                FlowRate_VelocityCalc8 = objUnitsConversion.convertFlowRateFromKgh(W, "lb/h", _sizingParameters.rho);

                // Inlet velocity in ft/s uses the inlet specific volume. Outlet and body
                // velocities further down use the outlet specific volume.
                _sizingParameters.InletVelocity = 3.0557749073643903 * (FlowRate_VelocityCalc8 * P1_VelocityCalc8 / (Math.Pow(_sizingParameters.InletPipeDia_InInch, 2))) / 60; //ft/s
                // With back pressure set, the outlet velocity is 90% of the VSonic already on the
                // struct, because VSonic is recomputed only after this point.
                if (_sizingParameters.IsBackPressure == false)
                {
                    _sizingParameters.OutletVelocity = 3.0557749073643903 * (FlowRate_VelocityCalc8 * P2_VelocityCalc8 / Math.Pow((_sizingParameters.OutletPipeDia_InInch), 2)) / 60;
                }
                else
                {
                    _sizingParameters.OutletVelocity = _sizingParameters.VSonic * 0.9;
                }
                // With no valve inlet diameter, the body velocity copies the outlet velocity,
                // whereas the liquid helper copies the inlet velocity.
                if (_sizingParameters.ValveInletDia_InInch == 0)
                {
                    _sizingParameters.BodyVelocity = _sizingParameters.OutletVelocity;
                }
                else
                {
                    _sizingParameters.BodyVelocity = 3.0557749073643903 * (FlowRate_VelocityCalc8 * P2_VelocityCalc8 / (Math.Pow(_sizingParameters.ValveInletDia_InInch, 2))) / 60;//From excel VelocityCalc8 Column F Row 27
                }
               
                // The 60 factors cancel, leaving sqrt(32.17 × k × Mm × Ma). Example: k 1.4, Mm
                // 53.3, Ma 500 give about 1096.
                _sizingParameters.VSonic = 60 * Math.Sqrt(32.17 * _sizingParameters.k * Mm * Ma) / 60;//Refer VSonic_Outlet calculation in Goto->Closed Valve Trim Selection
                
                // The inlet Mach number uses its own sonic term built from the Rankine inlet
                // temperature. Body and outlet Mach numbers divide by VSonic, so a zero VSonic
                // yields Infinity or NaN.
                _sizingParameters.InletMach = _sizingParameters.InletVelocity / (60 * Math.Sqrt(32.17 * _sizingParameters.k * Mm * T1) / 60);
                _sizingParameters.BodyMach = (_sizingParameters.BodyVelocity) / (_sizingParameters.VSonic);
                _sizingParameters.OutletMach = _sizingParameters.OutletVelocity / _sizingParameters.VSonic;
            }
            catch (Exception err)
            {
                // Adds to the same shared ExceptionMessage text as the liquid helper, with the
                // same label.
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + err.Message + "  Calculate_LiquidVelocities()";
                clsException.catchErr(err);
            }
        }
        /// <summary>
        /// Steam-dominant variant. It fills T2, V1, V2, the velocities and the Mach numbers. Its
        /// catch is empty, so a failure simply stops partway, with earlier fields updated and later
        /// ones unchanged.
        /// </summary>
        private void Calculate_SteamVelocityForTwoPhase(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData, double FlowRate, bool IsFromOrifice)
        {
            // Snapshots inlet temperature and the passed flow before FlowRate is reused below to
            // hold lb/h.
            double P1_InBar = _sizingParameters.P1_InStandardUnit, P2_InBar = _sizingParameters.P2_InStandardUnit,
                T1_InK = _sizingParameters.Temperature_InStandardUnit, QW_inkgPhr = FlowRate, Gf_sg = _sizingParameters.Gf,
                InletPipeDia_InInch = _sizingParameters.InletPipeDia_InInch, OutletPipeDia_InInch = _sizingParameters.OutletPipeDia_InInch, SeatRingDia = _sizingParameters.SeatRingDia;
            double T1_InDegR = 0, P1_InPsi = 0, P2_InPsi = 0, Sv1_InFt3Lb = 0, Sv2_InFt3Lb = 0, W = 0;
            double T1_ForEnthalpy = 0, hBPT = 0;
            try
            {
                // A copy of the kelvin inlet temperature is passed by ref to HBPT, so whatever
                // HBPT does with its ref argument lands on the copy. T1_InK itself goes to VBPT.
                T1_ForEnthalpy = T1_InK;
                double P2_MPa = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P2_InStandardUnit, "MPa a");
                double P1_MPa = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P1_InStandardUnit, "MPa a");
                clmelvoLinVeriables.TBP(ref P2_MPa);
                // hBPT comes from inlet pressure and temperature and is then given, with the
                // outlet pressure, to both TBPH and VBPH. T2 and V2 therefore depend on the inlet
                // only through that one value.
                hBPT = clmelvoLinVeriables.HBPT(ref P1_MPa, ref T1_ForEnthalpy);
                _sizingParameters.T2_StandardUnit = clmelvoLinVeriables.TBPH(ref P2_MPa, ref hBPT);
                _sizingParameters.T2 = objUnitsConversion.convertTemperatureFromDegK(_sizingParameters.T2_StandardUnit, _sizingDataFromUserInput.temperatureUnit);
                _sizingParameters.V1 = clmelvoLinVeriables.VBPT(ref P1_MPa, ref T1_InK);
                _sizingParameters.V2 = clmelvoLinVeriables.VBPH(ref P2_MPa, ref hBPT);

                // An empty QUnit means the flow is taken from W and WUnit, converted through kg/h
                // to lb/h. Otherwise the kg/h flow passed in is converted to lb/h with a fixed
                // density of 1000.
                if (_sizingParameters.QUnit == "")
                {
                    W = objUnitsConversion.convertFlowRateToKgh(_sizingParameters.W, _sizingParameters.WUnit, _sizingParameters.Gf * 1000);
                    FlowRate = objUnitsConversion.convertFlowRateFromKgh(W, "lb/h", 1000);
                }
                else
                {
                    FlowRate = objUnitsConversion.convertFlowRateFromKgh(QW_inkgPhr, "lb/h", 1000);
                }
                T1_InDegR = objUnitsConversion.convertTemperatureFromDegK(_sizingParameters.Temperature_InStandardUnit, "deg r");
                P1_InPsi = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P1_InStandardUnit, "psi a");
                P2_InPsi = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P2_InStandardUnit, "psi a");
                // Specific volumes are converted to ft3/lb for the same formula the gas helper
                // uses.
                Sv1_InFt3Lb = objUnitsConversion.convertSpecVolFromMetric(_sizingParameters.V1, "ft3/lb");
                Sv2_InFt3Lb = objUnitsConversion.convertSpecVolFromMetric(_sizingParameters.V2, "ft3/lb");

                _sizingParameters.InletVelocity = 3.0557749073643903 * (FlowRate * Sv1_InFt3Lb / (Math.Pow(InletPipeDia_InInch, 2))) / 60; //ft/s
                // With back pressure set, this reads the VSonic the struct held before it is
                // recomputed on the next lines.
                if (_sizingParameters.IsBackPressure == false)
                {
                    _sizingParameters.OutletVelocity = 3.0557749073643903 * (FlowRate * Sv2_InFt3Lb / Math.Pow(OutletPipeDia_InInch, 2)) / 60;
                }
                else
                {
                    _sizingParameters.OutletVelocity = _sizingParameters.VSonic * 0.9;
                }
                // The sonic speed uses the struct's P2_Inpsia, not the local P2_InPsi. Example: 50
                // psia and 8 ft3/lb give 4650 × 20 / 60 = 1550.
                _sizingParameters.VSonic = ((4650 * (Math.Sqrt(_sizingParameters.P2_Inpsia * Sv2_InFt3Lb))) / 60);
                _sizingParameters.OutletMach = _sizingParameters.OutletVelocity / _sizingParameters.VSonic;

                // With no valve inlet diameter, the body velocity copies the outlet velocity.
                if (_sizingParameters.ValveInletDia_InInch == 0)
                {
                    _sizingParameters.BodyVelocity = _sizingParameters.OutletVelocity;
                }
                else
                {
                    _sizingParameters.BodyVelocity = 3.0557749073643903 * (FlowRate * Sv2_InFt3Lb / (Math.Pow(_sizingParameters.ValveInletDia_InInch, 2))) / 60;
                }

                // The inlet Mach number uses a sonic term built from inlet psia and the inlet
                // specific volume. The body Mach number repeats the outlet sonic term.
                _sizingParameters.InletMach = _sizingParameters.InletVelocity / (((4650 * (Math.Sqrt((_sizingParameters.P1_Inpsia) * Sv1_InFt3Lb))) / 60));
                _sizingParameters.BodyMach = _sizingParameters.BodyVelocity / (((4650 * (Math.Sqrt((_sizingParameters.P2_Inpsia) * Sv2_InFt3Lb))) / 60));

                // The Mach numbers are already set in ft/s terms before this point, so converting
                // the velocities to m/s leaves them unchanged.
                if (_sizingDataFromUserInput.velocityUnit == "m/s")
                {
                    _sizingParameters.InletVelocity = objUnitsConversion.convertVelocityToMetric(_sizingParameters.InletVelocity, "ft/s");
                    _sizingParameters.BodyVelocity = objUnitsConversion.convertVelocityToMetric(_sizingParameters.BodyVelocity, "ft/s");
                    _sizingParameters.OutletVelocity = objUnitsConversion.convertVelocityToMetric(_sizingParameters.OutletVelocity, "ft/s");
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Compute the sizing parameters such as PressureDrop, Outlet Pressure, Pressure difference between inlet and outlet, Velocities 
        /// </summary>
        /// <param name="_sizingDataFromUserInput"> </param>
        /// <param name="_sizingDataFromDatabase"></param>
        /// <param name="_sizingParameters"></param>
        /// <param name="_defaultData"></param>
        public void CalculateSizingParameters_OLD(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData)
        {
            // Cv_Prev starts at -1 and carries each pass's result into the next pass's travel
            // lookup. In FLOW mode the loop never runs, so -1 is still its value when the travel
            // lookup below uses it.
            double Cv_Prev = -1;
            double tempCalcQRatio = 0;
            double Cvtemp = -1;
            double QRatio = 0;
            double massRatio = 0;
            double massFlowLiquid = 0;
            try
            {
                // Same raw-flow shares as the main method; 200 of 1000 gives QRatio 0.2 and
                // massRatio 0.8.
                QRatio = _sizingParameters.FlowWgas / _sizingParameters.FlowWtotal;
                massRatio = 1 - QRatio;
                massFlowLiquid = _sizingParameters.Gf * 1000;
                // P2 or DeltaP is settled in user units before conversion, as in the main method.
                if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV" || _sizingDataFromUserInput.calculationType.ToUpper() == "KV" || _sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                {
                    if (_sizingDataFromUserInput.isCalculatePressureDrop)
                    {
                        _sizingParameters.DeltaP = Calculate_DeltaP(_sizingParameters.P1, _sizingParameters.P2);
                    }
                    else if (_sizingDataFromUserInput.isCalculateOutletPressure)
                    {
                        _sizingParameters.P2 = Calculate_P2(_sizingParameters.P1, _sizingParameters.DeltaP);
                    }
                }
                // Conversion and database setup must come before the loop, which reads bar a
                // pressures, mm diameters and data IDs.
                ConvertInputsToSpecificUnits(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData);

                _sizingParameters.InletDensity = 1 / (massRatio / massFlowLiquid + QRatio / _sizingParameters.spWeightGas);

                SetDataFromDatabase(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData);

                if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV" || _sizingDataFromUserInput.calculationType.ToUpper() == "KV")
                {
                    _sizingParameters.DeltaP_InStandardUnit = Calculate_DeltaPStandardUnit(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit);
                }
                // Ff is computed here once and again on the first pass with the same inputs.
                _sizingParameters.Ff = Calculate_Ff(_sizingParameters.Pv_InStandardUnit, _sizingParameters.Pc_InStandardUnit);

                // Pipe loss coefficients come from the mm diameters set by SetDataFromDatabase;
                // they feed Fp and FLp on later passes.
                Calculate_FpCoefficients(_sizingParameters.InletPipeDia_InStandardUnit, _sizingParameters.OutletPipeDia_InStandardUnit, _sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.ValveOutletDia_InStandardUnit, ref _sizingParameters.KSummation, ref _sizingParameters.Ki);
                // Starts from flow-state condition 1; after sizing, an outlet pressure at or below
                // the vapour pressure switches it to 3.
                _sizingParameters.FlowStateCondition = 1;
                _sizingDataFromDatabase.flowState = objGetTwoPhaseDataFromDatabase.GetFlowState_FromDatabase(_sizingParameters.FlowStateCondition, _defaultData.languageID);

                if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV" || _sizingDataFromUserInput.calculationType.ToUpper() == "KV")
                {
                    // Up to eleven passes, i from 0 to 10. previousCv starts at 0, so the first FL
                    // and Xt lookups are made at zero Cv.
                    double previousCv = 0;
                    for (int i = 0; i <= 10; i++)
                    {
                        // The first pass seeds the coefficients without piping corrections.
                        if (i == 0)
                        {
                            _sizingParameters.FL = objGetTwoPhaseDataFromDatabase.GetFL_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.FLDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, previousCv, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsFlFromdatabase);
                            _sizingParameters.Xt = objGetTwoPhaseDataFromDatabase.GetXt_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.XtDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, previousCv, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsXtFromdatabase);
                            // A zero FL, or a valve line of exactly "Initial Calculation", falls
                            // back to the default preliminary FL and an Xt of 0.75.
                            if (_sizingParameters.FL == 0 || _sizingDataFromUserInput.valveLine == "Initial Calculation")
                            {
                                _sizingParameters.FL = _defaultData.defaultPreliminaryFL;
                                _sizingParameters.Xt = 0.75;
                            }
                            // No fittings correction on the first pass: Fp and Fm are 1, and FLp
                            // and Xtp equal FL and Xt.
                            _sizingParameters.FLp = _sizingParameters.FL;
                            _sizingParameters.Fp = 1;
                            _sizingParameters.Fm = 1;
                            _sizingParameters.Xtp = _sizingParameters.Xt;
                            _sizingParameters.Ff = Calculate_Ff(_sizingParameters.Pv_InStandardUnit, _sizingParameters.Pc_InStandardUnit);
                            if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV" || _sizingDataFromUserInput.calculationType.ToUpper() == "KV" || _sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                            {
                                _sizingParameters.DeltaPMax = Calculate_DeltaPMax(_sizingParameters.Ff, _sizingParameters.P1_InStandardUnit, _sizingParameters.Pv_InStandardUnit, _sizingParameters.FL);
                            }
                            // Example: P1 10 and P2 7 bar a with Fm 1 give X = 0.3.
                            _sizingParameters.X = ((_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit) / _sizingParameters.P1_InStandardUnit) * _sizingParameters.Fm;
                            _sizingParameters.Fk = _sizingParameters.k / 1.4;


                        }
                        else
                        {
                            // Later passes look up travel from the previous pass's coefficient, or
                            // its Kv when the valve uses a Kv table.
                            Cvtemp = objUnitsConversion.convertCvToKv(Cv_Prev, "KV");
                            if (_sizingParameters.IsKv)
                            {
                                _sizingParameters.PctTravel = objGetTwoPhaseDataFromDatabase.GetTravel_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, Cvtemp, _sizingDataFromUserInput.trimType);
                            }
                            else
                            {
                                _sizingParameters.PctTravel = objGetTwoPhaseDataFromDatabase.GetTravel_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, Cv_Prev, _sizingDataFromUserInput.trimType);
                            }
                            // FL and Xt are re-read at the previous Cv. A zero FL falls back to
                            // 0.9 here, which differs from the first-pass default.
                            _sizingParameters.FL = objGetTwoPhaseDataFromDatabase.GetFL_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.FLDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, previousCv, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsFlFromdatabase);
                            if (_sizingParameters.FL == 0)
                                _sizingParameters.FL = 0.9;
                            _sizingParameters.Xt = objGetTwoPhaseDataFromDatabase.GetXt_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.XtDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, previousCv, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsXtFromdatabase);


                            if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV" || _sizingDataFromUserInput.calculationType.ToUpper() == "KV" || _sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                            {
                                _sizingParameters.DeltaPMax = Calculate_DeltaPMax(_sizingParameters.Ff, _sizingParameters.P1_InStandardUnit, _sizingParameters.Pv_InStandardUnit, _sizingParameters.FL);
                            }
                            // A zero Xt falls back to 0.75 before the ratio and expansion factors
                            // use it.
                            if (_sizingParameters.Xt == 0)
                                _sizingParameters.Xt = 0.75;

                            // Fm follows the trim type; IDs 3 and 4 give 0.74, and all others give
                            // 1.
                            _sizingParameters.Fm = Calculate_Fm(_sizingDataFromUserInput.trimTypeID);
                            // Fp and FLp are computed with the rated coefficient as Cv.
                            // Calculate_Xtp receives the struct's Cv, not this loop's Cv_Prev.
                            Calculate_FpFlp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, _sizingDataFromUserInput.ratedCV, _sizingParameters.FL, ref _sizingParameters.Fp, ref _sizingParameters.FLp);
                            Calculate_Xtp(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit, _sizingParameters.Cv, _sizingParameters.Ki, _sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.FL, _sizingParameters.Fm, _sizingParameters.Fp, _sizingParameters.k, _sizingParameters.Xt, ref _sizingParameters.X, ref _sizingParameters.Xtp);
                        }
                        // Y is recomputed on every pass from that pass's X and Xtp, and is held
                        // between 0.667 and 1.
                        _sizingParameters.Y = Calculate_Y(_sizingParameters.X, _sizingParameters.Xtp, _sizingParameters.k);
                        // Each pass caps the actual drop at the liquid and gas choke limits.
                        Calculate_LiqGasDP(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit, _sizingParameters.Pv_InStandardUnit, _sizingParameters.Ff, _sizingParameters.k, _sizingParameters.FL, _sizingParameters.Xt, ref _sizingParameters.DPLiquid, ref _sizingParameters.DPGas);

                        // Cv = W / (27.3 Fp) × sqrt(massRatio / (DPL ρL) + QRatio / (DPG ρG Y²)).
                        // Example: W 1000, Fp 1, 0.8, DPL 3, ρL 998, 0.2, DPG 3, ρG 10, Y 0.9 give
                        // 36.63 × 0.0922 ≈ 3.38.
                        tempCalcQRatio = (_sizingParameters.FlowWtotal_InStandardUnit / (27.3 * _sizingParameters.Fp)) * (Math.Sqrt(massRatio / (_sizingParameters.DPLiquid * massFlowLiquid) + QRatio / (_sizingParameters.DPGas * _sizingParameters.spWeightGas * (Math.Pow(_sizingParameters.Y, 2)))));

                        Cv_Prev = tempCalcQRatio;
                        previousCv = tempCalcQRatio;
                        // The loop stops on the first pass that exceeds the rated value; there is
                        // no other convergence test. With ratedCV at or below zero, any positive
                        // result stops it after the first pass.
                        if (tempCalcQRatio > _sizingDataFromUserInput.ratedCV)
                            break;

                    }

                    // The struct's Cv is written only after the loop, so lookups inside the loop
                    // never see it change.
                    _sizingParameters.Cv = Cv_Prev;
                }
                else if (_sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                {
                    // This runs after conversion, so a P2 derived here does not reach
                    // P2_InStandardUnit.
                    if (_sizingDataFromUserInput.isCalculatePressureDrop)
                    {
                        _sizingParameters.DeltaP = Calculate_DeltaP(_sizingParameters.P1, _sizingParameters.P2);
                    }
                    else if (_sizingDataFromUserInput.isCalculateOutletPressure)
                    {
                        _sizingParameters.P2 = Calculate_P2(_sizingParameters.P1, _sizingParameters.DeltaP);
                    }
                    Cvtemp = objUnitsConversion.convertCvToKv(Cv_Prev, "KV");
                    // An existing valve checked for leakage is taken as fully open (100% travel),
                    // and its FL and Xt come from valve-type lookups.
                    if (_sizingParameters.IsLeakageExistingValve)
                    {
                        _sizingParameters.PctTravel = 100;
                    }
                    else
                    {
                        if (_sizingParameters.IsKv) //Kv Table exist
                        {
                            _sizingParameters.PctTravel = objGetTwoPhaseDataFromDatabase.GetTravel_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, Cvtemp, _sizingDataFromUserInput.trimType);
                        }
                        else
                        {
                            _sizingParameters.PctTravel = objGetTwoPhaseDataFromDatabase.GetTravel_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, Cv_Prev, _sizingDataFromUserInput.trimType);
                        }
                    }
                    if (_sizingParameters.IsLeakageExistingValve)
                    {
                        _sizingParameters.FL = objGetTwoPhaseDataFromDatabase.GetFLLeakage_FromDatabase(_sizingDataFromDatabase.valveTypeId);
                        _sizingParameters.Xt = objGetTwoPhaseDataFromDatabase.GetXtLeakage_FromDatabase(_sizingDataFromDatabase.valveTypeId);
                    }
                    else
                    {
                        // Otherwise FL and Xt are read at the given Cv; zero results fall back to
                        // 0.9 and 0.75.
                        _sizingParameters.FL = objGetTwoPhaseDataFromDatabase.GetFL_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.FLDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, _sizingParameters.Cv, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsFlFromdatabase);
                        _sizingParameters.Xt = objGetTwoPhaseDataFromDatabase.GetXt_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.XtDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, _sizingParameters.Cv, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsXtFromdatabase);
                    }
                    if (_sizingParameters.FL == 0)
                        _sizingParameters.FL = 0.9;
                    if (_sizingParameters.Xt == 0)
                        _sizingParameters.Xt = 0.75;

                    _sizingParameters.Fm = Calculate_Fm(_sizingDataFromUserInput.trimTypeID);

                    Calculate_FpFlp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, _sizingDataFromUserInput.ratedCV, _sizingParameters.FL, ref _sizingParameters.Fp, ref _sizingParameters.FLp);
                    // Y uses the X and Xtp already on the struct, because this branch does not
                    // recompute them.
                    _sizingParameters.Y = Calculate_Y(_sizingParameters.X, _sizingParameters.Xtp, _sizingParameters.k);
                    Calculate_LiqGasDP(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit, _sizingParameters.Pv_InStandardUnit, _sizingParameters.Ff, _sizingParameters.k, _sizingParameters.FL, _sizingParameters.Xt, ref _sizingParameters.DPLiquid, ref _sizingParameters.DPGas);

                    // Inverts the sizing equation for the total flow. Example: Cv 3.38 over the
                    // root term 0.0922 gives 36.66, and × 27.3 ≈ 1000.
                    _sizingParameters.FlowWtotal_InStandardUnit = (_sizingParameters.Cv / Math.Sqrt((massRatio / (massFlowLiquid * _sizingParameters.DPLiquid)) + (QRatio / (_sizingParameters.DPGas * _sizingParameters.spWeightGas * _sizingParameters.Y * _sizingParameters.Y)))) * 27.3;
                    // W takes the flow unit. Both results are rounded to two decimals at each
                    // conversion step, so they can differ slightly from the unrounded total.
                    _sizingParameters.WUnit = _sizingParameters.QUnit;
                    _sizingParameters.Q = objUnitsConversion.convertFlowRateFromM3H(_sizingParameters.FlowWtotal_InStandardUnit, _sizingParameters.QUnit);
                    _sizingParameters.W = objUnitsConversion.convertFlowRateToKgh(Math.Round(_sizingParameters.FlowWtotal_InStandardUnit, 2), "m3/h", _sizingParameters.Gf * 1000);
                    _sizingParameters.W = objUnitsConversion.convertFlowRateFromKgh(Math.Round(_sizingParameters.W, 2), _sizingParameters.WUnit, _sizingParameters.Gf * 1000);


                }

                // Mixture velocities use the inside pipe diameters from SetDataFromDatabase, the
                // gas flow share, and InletDensity.
                Calc_LiquidVelocities(_sizingParameters.FlowWtotal_InStandardUnit, _sizingParameters.FlowWgas_InStandardUnit, _sizingParameters.SeatRingDia, _sizingParameters.k, _sizingParameters.P1_Inpsia, _sizingParameters.P2_Inpsia, _sizingParameters.InletDensity, _sizingParameters.InletPipeID_IN, _sizingParameters.OutletPipeID_IN, _sizingParameters.Gg, _sizingParameters.Gf, _sizingDataFromUserInput.velocityUnit, ref _sizingParameters.InletVelocity, ref _sizingParameters.BodyVelocity, ref _sizingParameters.OutletVelocity, _sizingParameters.ValveInletDia_InInch);
                // The erosional limit replaces the database velocity limit set earlier. It is
                // computed in ft/s and converted when m/s is chosen.
                _sizingParameters.Velocity_Limit = Calculate_ErosionalVelocity(_sizingParameters.InletDensity, _sizingParameters.ServiceType);
                if (_sizingDataFromUserInput.velocityUnit == "m/s")
                {
                    _sizingParameters.Velocity_Limit = objUnitsConversion.convertVelocityToMetric(_sizingParameters.Velocity_Limit, "ft/s");
                }

                // Starts from the inlet velocity. The body velocity replaces it when higher than
                // the inlet, then the outlet velocity when higher than the body.
                _sizingParameters.HighestVelocity = _sizingParameters.InletVelocity;
                if (_sizingParameters.InletVelocity < _sizingParameters.BodyVelocity)
                {
                    _sizingParameters.HighestVelocity = _sizingParameters.BodyVelocity;
                }
                if (_sizingParameters.BodyVelocity < _sizingParameters.OutletVelocity)
                {
                    _sizingParameters.HighestVelocity = _sizingParameters.OutletVelocity;
                }

                // Compares values rounded to one decimal, so 14.44 against a limit of 14.42 does
                // not trip. A zero limit disables the check, and the flag is never cleared here.
                if (Math.Round(_sizingParameters.HighestVelocity, 1) > Math.Round(_sizingParameters.Velocity_Limit, 1) && _sizingParameters.Velocity_Limit > 0)
                {
                    _sizingParameters.IsVelocityExceed = true;
                }
                // Travel is repeated with the final, unrounded coefficient.
                _sizingParameters.Kv = objUnitsConversion.convertCvToKv(_sizingParameters.Cv, "KV");
                if (_sizingParameters.IsKv)
                {
                    _sizingParameters.PctTravel = objGetTwoPhaseDataFromDatabase.GetTravel_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, _sizingParameters.Kv, _sizingDataFromUserInput.trimType);
                }
                else
                {
                    _sizingParameters.PctTravel = objGetTwoPhaseDataFromDatabase.GetTravel_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, _sizingParameters.Cv, _sizingDataFromUserInput.trimType);
                }
                // An outlet pressure at or below the vapour pressure switches the flow state to
                // condition 3.
                if (_sizingParameters.P2_InStandardUnit <= _sizingParameters.Pv_InStandardUnit)
                {
                    _sizingParameters.FlowStateCondition = 3;
                    _sizingDataFromDatabase.flowState = objGetTwoPhaseDataFromDatabase.GetFlowState_FromDatabase(_sizingParameters.FlowStateCondition, _defaultData.languageID);
                }

                // Rounding and the rated comparison then follow the same tiers and rules as in
                // CalculateSizingParameters.
                if (double.IsNaN(_sizingParameters.Cv) || double.IsInfinity(_sizingParameters.Cv))
                    _sizingParameters.Cv = 0;


                if (_sizingParameters.Cv >= 0 && _sizingParameters.Cv <= 5)
                {
                    if (Math.Round(_sizingParameters.Cv, 2) == 0)
                        _sizingParameters.Cv = Math.Round(_sizingParameters.Cv, 3);
                    else
                        _sizingParameters.Cv = Math.Round(_sizingParameters.Cv, 2);
                }
                else if (_sizingParameters.Cv > 5 && _sizingParameters.Cv <= 100)
                    _sizingParameters.Cv = Math.Round(_sizingParameters.Cv, 1);
                else if (_sizingParameters.Cv > 100)
                    _sizingParameters.Cv = Math.Round(_sizingParameters.Cv, 0);

                _sizingParameters.Kv = objUnitsConversion.convertCvToKv(_sizingParameters.Cv, "KV");
                if (_sizingParameters.IsKv)
                {
                    if (_sizingDataFromUserInput.ratedCV < _sizingParameters.Kv && _sizingDataFromUserInput.ratedCV > 0)
                    {
                        _sizingParameters.IsRatedCvLess = true;
                    }
                }
                else
                {
                    if (_sizingDataFromUserInput.ratedCV < _sizingParameters.Cv && _sizingDataFromUserInput.ratedCV > 0)
                    {
                        _sizingParameters.IsRatedCvLess = true;
                    }
                }
            }
            catch (Exception err)
            {
                clsException.catchErr(err);
            }
        }
        /// <summary>
        /// Computes the Pressure Difference between inlet and outlet
        /// </summary>
        /// <param name="P1">Inlet pressure of Fluid. </param>
        /// <param name="P2">Outlet pressure of Fluid </param>
        /// <returns>return Pressuure Difference between inoutlet and outlet in selected unit</returns>
        public double Calculate_DeltaP(double P1, double P2)
        {
            // Pure subtraction in whatever unit the two pressures share. Example: 10 − 7 = 3. A
            // result below zero means P2 exceeds P1.
            return P1 - P2;
        }
        /// <summary>
        /// Computes the Outlet Pressure of Fluid
        /// </summary>
        /// <param name="P1">Inlet pressure of Fluid.</param>
        /// <param name="DeltaP">The pressure difference between inlet and outlet of Fluid.</param>
        /// <returns>returns Outlet Pressure in selected unit</returns>
        public double Calculate_P2(double P1, double DeltaP)
        {
            // Example: 10 − 3 = 7. A DeltaP larger than P1 gives a negative outlet pressure, and
            // it is not checked.
            return P1 - DeltaP;
        }

        /// <summary>
        /// Convert user Inputs to specific unit-for calculation
        /// </summary>
        /// <param name="_sizingDataFromUserInput"></param>
        /// <param name="_sizingDataFromDatabase"></param>
        /// <param name="_sizingParameters"></param>
        /// <param name="_defaultData"></param>
        public void ConvertInputsToSpecificUnits(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData)
        {
             try
             {
                 #region Sizing Valve Size
                 // Cleared here and refilled by SetDataFromDatabase, which must run after this
                 // method.
                 _sizingParameters.ValveSize_InMM = 0;
                 _sizingParameters.ValveInletDia_InStandardUnit = 0;

                 // The valve inlet and outlet inch diameters both come from the single valveSize.
                 // All four lengths are read in valveSizeUnit.
                 _sizingParameters.ValveInletDia_InInch = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                 _sizingParameters.ValveOutletDia_InInch = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                 _sizingParameters.InletPipeDia_InInch = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.inletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                 _sizingParameters.OutletPipeDia_InInch = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.outletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                 // Converted in place, so each call converts the current value again.
                 // SetDataFromDatabase later replaces both values with database or computed inside
                 // diameters.
                 _sizingParameters.InletPipeID_IN = objUnitsConversion.ConvertLengthToInches(_sizingParameters.InletPipeID_IN, _sizingDataFromUserInput.valveSizeUnit);
                 _sizingParameters.OutletPipeID_IN = objUnitsConversion.ConvertLengthToInches(_sizingParameters.OutletPipeID_IN, _sizingDataFromUserInput.valveSizeUnit);

                 // Cleared for SetDataFromDatabase to refill in mm.
                 _sizingParameters.ValveOutletDia_InStandardUnit = 0;
                 _sizingParameters.InletPipeDia_InStandardUnit = 0;
                 _sizingParameters.OutletPipeDia_InStandardUnit = 0;
                 #endregion

                 #region Pressure  Condition
                 // Outside diameters and wall thicknesses are converted to mm, also using
                 // valveSizeUnit.
                 _sizingParameters.InletPipeOD_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.inletPipeOD, _sizingDataFromUserInput.valveSizeUnit);
                 _sizingParameters.OutletPipeOD_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.outletPipeOD, _sizingDataFromUserInput.valveSizeUnit);

                 _sizingParameters.InletPipeWallThickness_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.inletPipeWallThickness, _sizingDataFromUserInput.valveSizeUnit);
                 _sizingParameters.OutletPipeWallThickness_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.outletPipeWallThickness, _sizingDataFromUserInput.valveSizeUnit);

                 // Vapour and critical pressures are both read in vaporPressureUnit. All four are
                 // converted to bar a.
                 _sizingParameters.P1_InStandardUnit = objUnitsConversion.convertPressureToBarA(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit);
                 _sizingParameters.P2_InStandardUnit = objUnitsConversion.convertPressureToBarA(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit);
                 _sizingParameters.Pv_InStandardUnit = objUnitsConversion.convertPressureToBarA(_sizingParameters.Pv, _sizingDataFromUserInput.vaporPressureUnit);
                 _sizingParameters.Pc_InStandardUnit = objUnitsConversion.convertPressureToBarA(_sizingParameters.Pc, _sizingDataFromUserInput.vaporPressureUnit);


                 // psia copies of the bar a pressures. P1_Inpsia and P2_Inpsia are overwritten at
                 // the end of this method by direct conversion from the user unit.
                 _sizingParameters.P1_Inpsia = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P1_InStandardUnit, "psia");
                 _sizingParameters.P2_Inpsia = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P2_InStandardUnit, "psia");
                 _sizingParameters.Pv_Inpsia = objUnitsConversion.convertPressureFromBarA(_sizingParameters.Pv_InStandardUnit, "psia");

                 // Kelvin is the standard temperature; the Rankine copy feeds the Vr formula.
                 _sizingParameters.Temperature_InStandardUnit = objUnitsConversion.convertTemperatureToDegK(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit);
                 _sizingParameters.Temperature_InRankine = objUnitsConversion.convertTemperatureFromDegK(_sizingParameters.Temperature_InStandardUnit, "deg r");

                 double Temp_Inke = objUnitsConversion.convertTemperatureToDegK(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit.ToString());
                 double Press_InBarA = objUnitsConversion.convertPressureToBarA(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit.ToString());
                 double molecularWeight = 28.97;
                 double gg_mass = 0;
                 // gg_mass starts as Gg. With specific gravity available it is 28.97 × Gg, so gg
                 // equals Gg; otherwise gg is Gg / 28.97.
                 double.TryParse(_sizingParameters.Gg.ToString(), out  gg_mass);

                 if (_sizingParameters.IsSpecificGravityAvail)
                 {
                     gg_mass = molecularWeight * _sizingParameters.Gg;
                 }
                 double gg = gg_mass / molecularWeight;

                 // Gas density figure from gg, bar a, kelvin and Z. Example: gg 1, 10 bar a, 300
                 // K, Z 1 give about 11.6.
                 double PG_UG = molecularWeight / 8.314 * gg * (Press_InBarA * 100 / (Temp_Inke * _sizingParameters.Z));

                //FOR TWO PHASE STEAM
                if (_sizingParameters.TwoPhaseGasFluidName == "Steam")
                {
                    // Steam replaces k, Z, Gg, Gf, rho1 and PG_UG with per-condition static
                    // values. ServiceoCondition is 1-based, so 0 gives index -1, which throws and
                    // skips the rest of this method.
                    _sizingParameters.k = clmelvoLinVeriables._TwoPhaseSpHeatRatioTemp[_sizingDataFromUserInput.ServiceoCondition - 1];
                    _sizingParameters.Z = clmelvoLinVeriables._TwoPhaseCompressFactTemp[_sizingDataFromUserInput.ServiceoCondition - 1];
                    _sizingParameters.Gg = clmelvoLinVeriables._TwoPhaseGgTemp[_sizingDataFromUserInput.ServiceoCondition - 1];
                    _sizingParameters.Gf = clmelvoLinVeriables._TwophaseLiqGfTemp[_sizingDataFromUserInput.ServiceoCondition - 1];
                    _sizingParameters.rho1 = PG_UG = clmelvoLinVeriables._TwophaseRho1Temp[_sizingDataFromUserInput.ServiceoCondition - 1];
                }

                 // Gas flow goes to kg/h using PG_UG and the inlet state; liquid and total flows
                 // use Gf × 1000. Total flow is read in QUnit.
                 _sizingParameters.FlowWgas_InStandardUnit = objUnitsConversion.convertGasFlowRateToKgh(_sizingParameters.FlowWgas, _sizingParameters.FlowWgasUnit, PG_UG, Temp_Inke, Press_InBarA, _sizingParameters.Z);
                 _sizingParameters.FlowWliq_InStandardUnit = objUnitsConversion.convertFlowRateToKgh(_sizingParameters.FlowWliq, _sizingParameters.FlowWliqUnit, _sizingParameters.Gf * 1000);
                 _sizingParameters.FlowWtotal_InStandardUnit = objUnitsConversion.convertFlowRateToKgh(_sizingParameters.FlowWtotal, _sizingParameters.QUnit, _sizingParameters.Gf * 1000);

                 // The scfh and gpm figures exist for the Vr formula in CalculateSizingParameters.
                 _sizingParameters.FlowWgas_InScfh = objUnitsConversion.convertGasFlowRateFromKgh(_sizingParameters.FlowWgas_InStandardUnit, "scfh", PG_UG, Temp_Inke, Press_InBarA, _sizingParameters.Z);
                 _sizingParameters.FlowWliq_InGpm = objUnitsConversion.convertFlowRateFromKgh(_sizingParameters.FlowWliq_InStandardUnit, "gpm", _sizingParameters.Gf * 1000);

                // Converts Gg to lb/ft3 and rewrites the caller's densityUnit string, so a
                // repeated call on the same struct does not convert again.
                if (_sizingDataFromUserInput.densityUnit != "lb/ft3 14.7 psi a, 60 F")
                {
                    _sizingParameters.Gg = objUnitsConversion.convertDensityFromKg3H(_sizingParameters.Gg, "lb/ft3");
                    _sizingDataFromUserInput.densityUnit = "lb/ft3 14.7 psi a, 60 F";
                }

                 // Gas density at inlet temperature and pressure, used as the gas term in
                 // InletDensity and in the Cv and flow equations.
                 _sizingParameters.spWeightGas = objUnitsConversion.convertDensityToKgM3AtInlet(_sizingParameters.Gg, _sizingDataFromUserInput.densityUnit, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit);
                 // Default maximum liquid velocity in metric units; the next group also stores
                 // each pressure in Pa.
                 _sizingParameters.MaxVelocity_InStandardUnit = objUnitsConversion.convertVelocityToMetric(_defaultData.defaultMaxLiquidVelocity, _sizingDataFromUserInput.velocityUnit);


                 _sizingParameters.P1_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.P1_InStandardUnit, "bar a");
                 _sizingParameters.P2_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.P2_InStandardUnit, "bar a");
                 _sizingParameters.Pv_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.Pv_InStandardUnit, "bar a");
                 _sizingParameters.Pc_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.Pc_InStandardUnit, "bar a");

                 // The maximum velocity is returned to the user's unit, and inlet and outlet psia
                 // are recomputed directly from user pressures.
                 _sizingParameters.Velocity_InUserSpecifiedUnit = objUnitsConversion.convertVelocityFromMetric(_sizingParameters.MaxVelocity_InStandardUnit, _sizingDataFromUserInput.velocityUnit);
                 _sizingParameters.P1_Inpsia = objUnitsConversion.convertPressure(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, "psi a");
                 _sizingParameters.P2_Inpsia = objUnitsConversion.convertPressure(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, "psi a");
                 #endregion
             }
             catch (Exception err)
             {
                 clsException.catchErr(err);
             }
        }

        /// <summary>
        /// Fetches the Database values such as valve sizes, pipe inside diameters, sizing data codes and seat ring diameter
        /// </summary>
        /// <param name="_sizingDataFromUserInput"></param>
        /// <param name="_sizingDataFromDatabase"></param>
        /// <param name="_sizingParameters"></param>
        /// <param name="_defaultData"></param>
        public void SetDataFromDatabase(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData)
        {
            try
            {
                #region "Sizing Valve Size"
                // For non-mm units, sizes go to mm through a database lookup. A zero valveSize
                // lets the pipe size stand in for the valve diameter.
                if (_sizingDataFromUserInput.valveSizeUnit != "mm")
                {
                    _sizingDataFromDatabase.inletPipeDiameterStandardUnit = objGetTwoPhaseDataFromDatabase.convertValveSizeToMM(_sizingDataFromUserInput.inletPipeSize);
                    _sizingDataFromDatabase.outletPipeDiameterStandardUnit = objGetTwoPhaseDataFromDatabase.convertValveSizeToMM(_sizingDataFromUserInput.outletPipeSize);
                    _sizingDataFromDatabase.valveDiameterStandardUnit = objGetTwoPhaseDataFromDatabase.convertValveSizeToMM(_sizingDataFromUserInput.valveSize == 0 ? _sizingDataFromUserInput.inletPipeSize : _sizingDataFromUserInput.valveSize);
                    _sizingDataFromDatabase.valveDiameterStandardUnit = objGetTwoPhaseDataFromDatabase.convertValveSizeToMM(_sizingDataFromUserInput.valveSize == 0 ? _sizingDataFromUserInput.outletPipeSize : _sizingDataFromUserInput.valveSize);
                }
                else
                {
                    // Millimetre input is used as is; a zero valveSize takes the inlet pipe size.
                    _sizingDataFromDatabase.inletPipeDiameterStandardUnit = _sizingDataFromUserInput.inletPipeSize;
                    _sizingDataFromDatabase.outletPipeDiameterStandardUnit = _sizingDataFromUserInput.outletPipeSize;
                    _sizingDataFromDatabase.valveDiameterStandardUnit = _sizingDataFromUserInput.valveSize == 0 ? _sizingDataFromUserInput.inletPipeSize : _sizingDataFromUserInput.valveSize;
                }
                // Copies the mm diameters into the parameter struct. The valve inlet and outlet
                // both take the single valve diameter.
                _sizingParameters.InletPipeDia_InStandardUnit = _sizingDataFromDatabase.inletPipeDiameterStandardUnit;
                _sizingParameters.OutletPipeDia_InStandardUnit = _sizingDataFromDatabase.outletPipeDiameterStandardUnit;
                _sizingParameters.ValveInletDia_InStandardUnit = _sizingDataFromDatabase.valveDiameterStandardUnit;
                _sizingParameters.ValveOutletDia_InStandardUnit = _sizingDataFromDatabase.valveDiameterStandardUnit;
                _sizingParameters.ValveSize_InMM = _sizingDataFromDatabase.valveDiameterStandardUnit;

                // Valve size ID is looked up from the mm size; pipe and valve diameter IDs below
                // are looked up in the user's unit.
                _sizingDataFromUserInput.valveSizeID = objGetTwoPhaseDataFromDatabase.GetValveSizeID_FromDatabase(_sizingParameters.ValveSize_InMM, "mm");

                _sizingDataFromDatabase.inletPipeDiameterID = objGetTwoPhaseDataFromDatabase.GetValveSizeID_FromDatabase(_sizingDataFromUserInput.inletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingDataFromDatabase.outletPipeDiameterID = objGetTwoPhaseDataFromDatabase.GetValveSizeID_FromDatabase(_sizingDataFromUserInput.outletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingDataFromDatabase.valveDiameterID = objGetTwoPhaseDataFromDatabase.GetValveSizeID_FromDatabase(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                // Valve inlet and outlet IDs are set only for a nonzero valveSize. Otherwise they
                // keep earlier values, which the diameter refresh below still uses when nonzero.
                if (_sizingDataFromUserInput.valveSize != 0)
                {
                    _sizingDataFromDatabase.valveInletDiameterID = objGetTwoPhaseDataFromDatabase.GetValveSizeID_FromDatabase(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                    _sizingDataFromDatabase.valveOutletDiameterID = objGetTwoPhaseDataFromDatabase.GetValveSizeID_FromDatabase(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                }
                // For non-mm units, ValveSize_InMM is replaced by the database size for the ID
                // found above.
                if (_sizingDataFromUserInput.valveSizeUnit != "mm")
                    _sizingParameters.ValveSize_InMM = objGetTwoPhaseDataFromDatabase.GetValveSizeFromID_FromDatabase(_sizingDataFromUserInput.valveSizeID, "mm");

                // Inside diameters come from pipe size and schedule IDs and replace the values
                // converted earlier.
                _sizingParameters.InletPipeID_IN = objGetTwoPhaseDataFromDatabase.GetPipeInsideDiameter_FromDatabase(_sizingDataFromUserInput.inletPipeSizeId, _sizingDataFromUserInput.inletPipeScheduleId);
                _sizingParameters.OutletPipeID_IN = objGetTwoPhaseDataFromDatabase.GetPipeInsideDiameter_FromDatabase(_sizingDataFromUserInput.outletPipeSizeId, _sizingDataFromUserInput.outletPipeScheduleId);

                // A zero lookup falls back to outside diameter minus two wall thicknesses in user
                // units. Example: 4.5 − 2 × 0.237 = 4.026.
                if (_sizingParameters.InletPipeID_IN == 0.000) //Pipe ID is 0, calculate it manually
                {
                    _sizingParameters.InletPipeID_IN = _sizingDataFromUserInput.inletPipeOD - 2 * _sizingDataFromUserInput.inletPipeWallThickness;
                }

                if (_sizingParameters.OutletPipeID_IN == 0.000)
                {
                    _sizingParameters.OutletPipeID_IN = _sizingDataFromUserInput.outletPipeOD - 2 * _sizingDataFromUserInput.outletPipeWallThickness;
                }

                // Nonzero IDs refresh the valve diameters from the database in mm.
                if (_sizingDataFromDatabase.valveInletDiameterID != 0)
                {
                    _sizingParameters.ValveInletDia_InStandardUnit = objGetTwoPhaseDataFromDatabase.GetValveSizeFromID_FromDatabase(_sizingDataFromDatabase.valveInletDiameterID, "mm");
                }
                if (_sizingDataFromDatabase.valveOutletDiameterID != 0)
                {
                    _sizingParameters.ValveOutletDia_InStandardUnit = objGetTwoPhaseDataFromDatabase.GetValveSizeFromID_FromDatabase(_sizingDataFromDatabase.valveOutletDiameterID, "mm");
                }

                // An empty or whitespace-only valve line becomes "Preliminary Calculation" with
                // sizing data code 1, flow direction 1 and no maximum rated Cv. A null valve line
                // throws at Trim, and the catch handles it.
                if (_sizingDataFromUserInput.valveLine == "" || _sizingDataFromUserInput.valveLine.Trim() == "" || _sizingDataFromUserInput.valveLine == String.Empty)
                {
                    _sizingDataFromUserInput.valveLine = "Preliminary Calculation";
                    _sizingDataFromDatabase.sizingDataCodeID = 1;
                    _sizingDataFromUserInput.flowDirectionID = 1;
                    _sizingDataFromDatabase.maxRatedCv = 0;
                    _sizingDataFromDatabase.sizingDataCodeID = 1;
                }
                else
                {
                    // Otherwise the sizing data code is found from line, trim, size,
                    // characteristic, port, valve type, slot width, seat type, and the rating and
                    // flow direction held by ValveConfigStore.
                    _sizingDataFromDatabase.sizingDataCodeID = objGetTwoPhaseDataFromDatabase.GetSizingDataCodeID_FromDatabase(_sizingDataFromUserInput.valveLineID, _sizingDataFromUserInput.trimTypeID, _sizingDataFromUserInput.valveSizeID, _sizingDataFromDatabase.trimCharID, _sizingDataFromDatabase.VPortAngleID, _sizingDataFromDatabase.portTypeID, _sizingDataFromDatabase.valveTypeId, _sizingDataFromDatabase.SlotWidthID, ValveConfigStore.Instance().RatingID, _sizingDataFromDatabase.SeatTypeId, ValveConfigStore.Instance().FlowDirectionID);
                }

                // Fills the curve, FL, FD and Xt data IDs and related codes by ref. The later FL,
                // Xt and travel lookups depend on these.
                objGetTwoPhaseDataFromDatabase.GetSizingDataCodes_FromDatabase(_sizingDataFromDatabase.sizingDataCodeID, ref _sizingDataFromDatabase.cvCurveID, ref _sizingDataFromDatabase.FLDataID, ref _sizingDataFromDatabase.FDDataID, ref _sizingDataFromDatabase.XtDataID, ref _sizingDataFromDatabase.RW,
                    ref _sizingDataFromDatabase.trimTypeID, ref _sizingDataFromDatabase.KcLimitID);

                // Seat ring diameter is looked up for every valve model except ID 1, whose value
                // stays unchanged.
                if (_sizingDataFromUserInput.valveModelID != 1)
                {
                    _sizingParameters.SeatRingDia = objGetTwoPhaseDataFromDatabase.GetSeatRingDia_FromDatabase(_sizingDataFromUserInput.valveSizeID, _sizingDataFromDatabase.trimSizeID, _sizingDataFromUserInput.valveLineID);
                }
                // Velocity limit in the user's velocity unit, keyed by brand, model, fluid type
                // and service.
                _sizingParameters.Velocity_Limit = objGetTwoPhaseDataFromDatabase.GetVelocityLimit_FromDatabase(_sizingDataFromUserInput.brandID, _sizingDataFromUserInput.valveModelID, _sizingDataFromUserInput.fluidType, _sizingDataFromDatabase.ServicesID, _sizingDataFromUserInput.velocityUnit);

                #endregion
            }
            catch (Exception err)
            {
                clsException.catchErr(err);
            }
        }

        /// <summary>
        /// Calculate the Delta Pressure in BAR
        /// </summary>
        /// <param name="P1">Inlet Pressure in BarA</param>
        /// <param name="P2">Outlet Pressure in BarA</param>
        /// <returns></returns>
        public double Calculate_DeltaPStandardUnit(double P1, double P2)
        {
            // Same subtraction, applied to bar a values: 10 − 7 = 3.
            return P1 - P2;
        }

        /// <summary>
        /// Computes FF(Liquid critical Pressure Ratio)
        /// </summary>
        /// <param name="Pv"> Vapor pressure of the liquid at Inlet Temperature</param>
        /// <param name="Pc">The thermodynamic critical pressure of the liquid</param>
        /// <returns></returns>
        public double Calculate_Ff(double Pv, double Pc)
        {
            // Example: Pv 2 and Pc 220.6 give 0.96 − 0.28 × 0.0952 ≈ 0.933. Pv equal to Pc gives
            // 0.68.
            return 0.96 - 0.28 * (Math.Sqrt(Pv / Pc));
        }


        /// <summary>
        /// Computes Summation of K and Ki
        /// </summary>
        /// <param name="InletPipeDia_InStandardUnit"> Inlet Pipe ID in mm</param>
        /// <param name="OutletletPipeDia_InStandardUnit">Outlet Pipe ID in mm</param>
        /// <param name="ValveInletDia_InStandardUnit"> Valve Inlet ID in mm</param>
        /// <param name="ValveOutletDia_InStandardUnit"> Valve Outlet ID in mm</param>
        /// <param name="KSummation">KSummation Value</param>
        /// <param name="Ki">Ki Value</param>
        public void Calculate_FpCoefficients(double InletPipeDia_InStandardUnit, double OutletletPipeDia_InStandardUnit, double ValveInletDia_InStandardUnit, double ValveOutletDia_InStandardUnit, ref double KSummation, ref double Ki)
        {
            double K1 = 0;
            double K1i = 0;
            double K2 = 0;
            double K2i = 0;

            // Outputs are zeroed before the try block and assigned only at the end, so a failure
            // leaves both at 0.
            KSummation = 0;
            Ki = 0;
            try
            {
                // The inlet loss applies only when the pipe is wider than the valve. Example with
                // 100 mm valve and 150 mm pipe: K1 = 0.5 × (1 − 0.444)² ≈ 0.154 and K1i = 1 −
                // 0.667⁴ ≈ 0.802.
                if (InletPipeDia_InStandardUnit > ValveInletDia_InStandardUnit)
                {
                    K1 = 0.5 * (Math.Pow(1 - (Math.Pow(ValveInletDia_InStandardUnit, 2) / Math.Pow(InletPipeDia_InStandardUnit, 2)), 2));
                    K1i = 1 - Math.Pow((ValveInletDia_InStandardUnit / InletPipeDia_InStandardUnit), 4);
                }
                else
                {
                    K1 = 0;
                    K1i = 0;
                }
                // The outlet loss applies only for a wider outlet pipe and has no 0.5 factor: with
                // the same sizes K2 ≈ 0.309 and K2i ≈ 0.802.
                if (OutletletPipeDia_InStandardUnit > ValveOutletDia_InStandardUnit)
                {
                    K2 = (Math.Pow(1 - (Math.Pow(ValveOutletDia_InStandardUnit, 2) / Math.Pow(OutletletPipeDia_InStandardUnit, 2)), 2));
                    K2i = 1 - Math.Pow(((ValveOutletDia_InStandardUnit) / (OutletletPipeDia_InStandardUnit)), 4);
                }
                else
                {
                    K2 = 0;
                    K2i = 0;
                }

                // With equal pipes on both sides, the two i-terms cancel: KSummation ≈ 0.154 +
                // 0.309 = 0.463 and Ki ≈ 0.154 + 0.802 = 0.956.
                KSummation = K1 + K2 + K1i - K2i;
                Ki = K1 + K1i;
            }
            catch (Exception err)
            {
                clsException.catchErr(err);
            }
        }

        /// <summary>
        /// Computes Fm value
        /// </summary>
        /// <returns>Fm value</returns>
        private double Calculate_Fm(double IECTrimTypeID)
        {
            double Fm = 0;
            if (IECTrimTypeID == 0)
            {
            }
            try
            {
                // The cast truncates, so 3.7 is treated as 3 and gives 0.74. Trim type IDs 1 and
                // 2, and any unlisted ID, give 1.
                switch ((int)IECTrimTypeID)
                {
                    case 1:
                    case 2:
                        Fm = 1;
                        break;
                    case 3:
                    case 4:
                        Fm = 0.74;
                        break;
                    default:
                        Fm = 1;
                        break;
                }
            }
            catch (Exception err)
            {
                clsException.catchErr(err);
            }
            return Fm;
        }

        /// <summary>
        /// Computes the Fp and FLp
        /// </summary>
        /// <param name="valveInletDia">Inlet valve diameter Inside</param>
        /// <param name="KSummation">The total of the inlet and outlet velocity  head loss coefficients</param>
        /// <param name="Ki">The inlet velocity head loss coefficient</param>
        /// <param name="Cv">Flow Coefficient</param>
        /// <param name="FL">Pressure Recovery Factor of a valve without attached fittings</param>
        /// <param name="Fp">Piping Geometry Factor</param>
        /// <param name="FLp">FL of valve combination with attached fittings</param>
        public void Calculate_FpFlp(double valveInletDia, double KSummation, double Ki, double Cv, double FL, ref double Fp, ref double FLp)
        {
            if (valveInletDia < 0 || Cv < 0 || Ki < 0 || FL < 0)
            {
            }
            try
            {
                // The diameter must match the 0.00214 term's unit; CalculateSizingParameters_OLD
                // passes mm. Example: d 100, KSummation 0.46, Cv 100 give sqrt(214000 / 218600) ≈
                // 0.989.
                Fp = Math.Sqrt((0.00214 * (Math.Pow(valveInletDia, 4))) / ((0.00214 * (Math.Pow(valveInletDia, 4))) + KSummation * (Math.Pow(Cv, 2))));
                // Example: FL 0.9, Ki 0.96, Cv 100, d 100 give 0.9 × sqrt(214000 / 221776) ≈
                // 0.884. A negative radicand gives NaN rather than an exception.
                FLp = FL * Math.Sqrt((0.00214 * (Math.Pow(valveInletDia, 4))) / ((0.00214 * (Math.Pow(valveInletDia, 4))) + Ki * Math.Pow(FL, 2) * Math.Pow(Cv, 2)));
            }
            catch (Exception err)
            {
                // Failures here are written to the console instead of going through clsException,
                // and Fp and FLp keep their earlier values.
                Console.Write(err.Message);
            }

        }

        /// <summary>
        /// Computes the Xtp and X
        /// </summary>
        /// <param name="P1">Upstream pressure</param>
        /// <param name="P2">Downstream pressure</param>
        /// <param name="Cv">Flow Coefficient</param>
        /// <param name="Ki">The inlet velocity head loss coefficient</param>
        /// <param name="ValveInletDia">Inlet valve diameter</param>
        /// <param name="FL">Pressure recovery factor of valve without attached fittings(published or calculated)</param>
        /// <param name="Fm">Piping Geometry Factor for Valve Inlet and Outlet Reducers</param>
        /// <param name="Fp">Piping Geometry Factor</param>
        /// <param name="k">Ratio of specific heat</param>
        /// <param name="Xt">Pressure drop ratio factor</param>
        /// <param name="X">Ratio of PressureDrop and Inlet pressure</param>
        /// <param name="Xtp">Xt of valve combinations with attached fittings</param>
        public void Calculate_Xtp(double P1, double P2, double Cv, double Ki, double ValveInletDia, double FL, double Fm, double Fp, double k, double Xt, ref double X, ref double Xtp)
        {
            if (ValveInletDia <= 0 || Fp < 0 || P1 < 0)
            {
            }
            try
            {
                // The Xt passed in is replaced by 0.84 × FL², so FL 0.9 gives 0.6804 whatever the
                // caller supplied.
                Xt = 0.84 * Math.Pow(FL, 2);

                // Example: Xt 0.6804, Fp 0.989, Ki 0.96, Cv 100, d 100 give 0.695 × 214000 /
                // 220532 ≈ 0.674.
                Xtp = (Xt / (Math.Pow(Fp, 2))) * ((0.00214 * (Math.Pow(ValveInletDia, 4))) / ((Xt * Ki * (Math.Pow(Cv, 2))) + (0.00214 * (Math.Pow(ValveInletDia, 4)))));

                // Drop ratio (P1 - P2) / P1 times Fm, as on the first pass, capped at the choked
                // ratio Fk * Xtp.
                X = Math.Min((P1 - P2) / P1 * Fm, k / 1.4 * Math.Round(Xtp, 2));
            }
            catch (Exception err)
            {
                clsException.catchErr(err);
            }


        }

        /// <summary>
        /// Calculate the Liquid expansion factor
        /// </summary>
        /// <param name="X">Pressure drop Ratio</param>
        /// <param name="Xt">Pressure drop ratio factor</param>
        /// <param name="k">Ratio of specific heats</param>
        /// <returns>Value of Y</returns>
        public double Calculate_Y(double X, double Xt, double k)
        {
            if (k == 0 || Xt == 0)
            {
            }
            double Fk = 0;
            double Y = 0;
            try
            {
                // Example: X 0.3, k 1.4, Xt 0.7 give 1 − 0.3 / 2.1 ≈ 0.857. Results are held
                // between 0.667 and 1, but a zero k or Xt with zero X gives NaN, which passes both
                // checks unchanged.
                Fk = k / 1.4;
                Y = 1 - (X / (3 * Fk * Xt));

                if (Y < 0.667)
                    Y = 0.667;
                else if (Y > 1)
                    Y = 1;
            }
            catch (Exception err)
            {
                clsException.catchErr(err);
            }
            return Y;
        }

        /// <summary>
        /// Computes the liquid and gas limiting pressure drop
        /// </summary>
        /// <param name="P1">Inlet Pressure</param>
        /// <param name="P2">Outlet Pressure</param>
        /// <param name="Pv">Vapor pressure at valve inlet temperature</param>
        /// <param name="Ff">Liquid Critical Pressure Ratio</param>
        /// <param name="k">Specific heat ratio</param>
        /// <param name="Fl">Pressure Recovery factor</param>
        /// <param name="Xt">Pressure Drop Ratio Factor</param>
        /// <param name="DPLiquid">Liquid limiting pressure drop</param>
        /// <param name="DPGas">Gas Limiting pressure drop</param>
        public void Calculate_LiqGasDP(double P1, double P2, double Pv, double Ff, double k, double Fl, double Xt, ref double DPLiquid, ref double DPGas)
        {
            if (P1 <= 0 || P2 < 0 || Pv <= 0 || k <= 0)
            {
            }
            double deltaP = 0;
            double liquidCriticalPressureRatio = 0;
            double k_factor = 0;
            double compressible_CriticalPressureRatio = 0;
            try
            {
                // A drop that reaches neither limit passes through unchanged. Example: P1 10, P2
                // 4, Pv 2, Ff 0.93, FL 0.9 give a liquid limit 0.81 × 8.14 ≈ 6.59, so a drop of 6
                // stays 6.
                deltaP = P1 - P2;
                liquidCriticalPressureRatio = Math.Pow(Fl, 2) * (P1 - Ff * Pv);
                k_factor = k / 1.4;
                compressible_CriticalPressureRatio = k_factor * Xt * P1;
                if (deltaP <= liquidCriticalPressureRatio)
                {
                    DPLiquid = deltaP;
                }
                else
                {
                    DPLiquid = liquidCriticalPressureRatio;
                }
                // The gas limit is Fk × Xt × P1. With k 1.3 and Xt 0.7 at 10 bar it is about 6.5,
                // so P2 = 2 (drop 8) caps DPGas at 6.5 and DPLiquid at 6.59.
                if (deltaP <= compressible_CriticalPressureRatio)
                {
                    DPGas = deltaP;
                }
                else
                {
                    DPGas = compressible_CriticalPressureRatio;
                }
            }
            catch (Exception err)
            {
                clsException.catchErr(err);
            }


        }

        public double Calculate_PctTravel(string ValveLine, double CvCurveID, double ratedCv, double AdjCv, double Cv)
        {
            double PctTravel = 0;

            try
            {
                if (ratedCv <= 0)
                {
                }
                else if ((ValveLine == "28000" || ValveLine == "30000") && AdjCv <= 0)
                {
                }
                else
                {
                    if (ValveLine == "")  //Handled to avoid error
                    {
                        PctTravel = 50;
                        return PctTravel;
                    }

                    if (ValveLine != "28000" && ValveLine != "30000")
                    { AdjCv = ratedCv; }

                    if (ValveLine == "28000" || ValveLine == "30000")
                    {
                        if (ratedCv > AdjCv)
                        { }
                    }
                }

                if (ValveLine == "")
                {
                    PctTravel = 50;
                    return PctTravel;
                }
            }
            catch (Exception err)
            {
                clsException.catchErr(err);
            }
            return PctTravel;
        }

        /// <summary>
        /// Caluclates Inlet,body and outlet velocities
        /// </summary>
        /// <param name="flowTotal">Total Flow Rate</param>
        /// <param name="flowGas">Flow rate of gas</param>
        /// <param name="SeatRingDia">Seat diameter</param>
        /// <param name="k">Spesific heat ratio</param>
        /// <param name="P1_Inpsi">Inlet pressure  in psi</param>
        /// <param name="P2_Inpsi">Outlet pressure in psi</param>
        /// <param name="InletDensity">Inlet density</param>
        /// <param name="InletPipeID_IN">Inlet Pipe ID</param>
        /// <param name="OutletPipeID_IN">Outlet Pipe ID</param>
        /// <param name="Gg">Gas Specific Gravity</param>
        /// <param name="Gf">Liquid Specific Gravity</param>
        /// <param name="velocityUnit">Velocity Unit-ft/s or m/s</param>
        /// <param name="InletVelocity">Inlet Velocity</param>
        /// <param name="BodyVelocity">Body Velocity</param>
        /// <param name="OutletVelocity">Outlet Velocity</param>
        /// <param name="ValveInletDia_InInch">Valve inlet diameter in Inch</param>
        public void Calc_LiquidVelocities(double flowTotal, double flowGas, double SeatRingDia, double k, double P1_Inpsi, double P2_Inpsi, double InletDensity, double InletPipeID_IN, double OutletPipeID_IN, double Gg, double Gf, string velocityUnit, ref double InletVelocity, ref double BodyVelocity, ref double OutletVelocity, double ValveInletDia_InInch)
        {
            double volumeLiq = 0;
            double volumeGas_Inlet = 0;
            double specVolume_Inlet = 0;
            double specVolume_Outlet = 0;
            double Inlet_Liqvelocity = 0;
            double Inlet_Gasvelocity = 0;
            double Outlet_Gasvelocity = 0;

            // With no positive total flow, nothing is written and the ref outputs keep their
            // previous values.
            if (flowTotal > 0)
            {
                try
                {
                    // The liquid share (total minus gas) and the gas share are both turned into
                    // gpm using the mixture InletDensity.
                    volumeLiq = objUnitsConversion.convertFlowRateFromKgh(flowTotal - flowGas, "gpm", InletDensity);
                    volumeGas_Inlet = objUnitsConversion.convertFlowRateFromKgh(flowGas, "gpm", InletDensity);
                    specVolume_Inlet = objUnitsConversion.convertSpecVolFromMetric(Gg, "ft3/lb");
                    // The inlet value is already converted. It divides the gas flow below, so over
                    // (P1 / P2)^(1 / k) it raises the outlet gas velocity by that factor.
                    specVolume_Outlet = specVolume_Inlet / Math.Pow((P1_Inpsi / P2_Inpsi), 1 / k);

                    // The liquid term divides by Gf and each gas term divides by its specific
                    // volume, all with the same 0.1247 factor.
                    Inlet_Liqvelocity = 0.1247 * (volumeLiq / Gf);
                    Inlet_Gasvelocity = 0.1247 * ((volumeGas_Inlet) / specVolume_Inlet);
                    Outlet_Gasvelocity = 0.1247 * ((volumeGas_Inlet) / specVolume_Outlet);

                    // Inlet and body velocities use the inlet gas term. Example: a summed term of
                    // 100 in a 4-inch bore gives 0.4085 × 100 / 16 ≈ 2.55 ft/s.
                    InletVelocity = 0.4085 * (Inlet_Liqvelocity + Inlet_Gasvelocity) / Math.Pow(InletPipeID_IN, 2);

                    if (ValveInletDia_InInch == 0)
                    {
                        BodyVelocity = InletVelocity;
                    }
                    else
                    {
                        BodyVelocity = 0.4085 * (Inlet_Liqvelocity + Inlet_Gasvelocity) / (Math.Pow(ValveInletDia_InInch, 2));
                    }


                    // The outlet velocity replaces the inlet gas term with the outlet gas term
                    // computed above.
                    OutletVelocity = 0.4085 * (Inlet_Liqvelocity + Outlet_Gasvelocity) / (Math.Pow(OutletPipeID_IN, 2));

                    // Only the exact string "m/s" converts; anything else stays in ft/s.
                    if (velocityUnit == "m/s")
                    {
                        InletVelocity = objUnitsConversion.convertVelocityToMetric(InletVelocity, "ft/s");
                        BodyVelocity = objUnitsConversion.convertVelocityToMetric(BodyVelocity, "ft/s");
                        OutletVelocity = objUnitsConversion.convertVelocityToMetric(OutletVelocity, "ft/s");
                    }
                }
                catch (Exception err)
                {
                    clsException.catchErr(err);
                }
            }
        }

        /// <summary>
        /// Computes Inlet,body and Outlet velocities
        /// </summary>
        /// <param name="FlowTotal">Flow rate of Total flow</param>
        /// <param name="Gf">Specific gravity of liquid</param>
        /// <param name="InletPipeID_IN">Inleet pipe Internal Diameter in Inch</param>
        /// <param name="OutletPipeID_IN">Outet pipe pinternal Diameter in Inch</param>
        /// <param name="SeatRingDia">Seat diameter in inch</param>
        /// <param name="InletVelocity">returns Inlet velocity in ft/s</param>
        /// <param name="BodyVelocity">returns body velocity in ft/s</param>
        /// <param name="OutletVelocity">returns Outlet velocity in ft/s</param>
        /// <param name="P2">Outlet pressure in bara</param>
        /// <param name="InletDensity">Inlet density</param>
        /// <param name="FlowUnit">Flow Rate Unit</param>
        public void Calculate_LiquidVelocities(double FlowTotal, double Gf, double InletPipeID_IN, double OutletPipeID_IN, double SeatRingDia, ref double InletVelocity, ref double BodyVelocity, ref double OutletVelocity, double P2, double InletDensity, string FlowUnit)
        {
            double InletVelocityTemp = 0;
            double volumeLiqusid = 0;
            try
            {
                InletVelocityTemp = 0.016035 / Gf;

                // Converts kg/h to gpm with InletDensity. With no positive flow, the ref outputs
                // keep their previous values.
                if (FlowTotal > 0)
                {
                    volumeLiqusid = objUnitsConversion.convertFlowRateFromKgh(FlowTotal, "gpm", InletDensity);


                    InletVelocity = 0.4085 * volumeLiqusid / (Math.Pow(InletPipeID_IN, 2));

                    // The body velocity uses the seat ring diameter, unlike the other helpers,
                    // which use the valve inlet diameter. A zero seat diameter copies the inlet
                    // velocity.
                    if (SeatRingDia == 0)
                    {
                        BodyVelocity = InletVelocity;
                    }
                    else
                    {
                        BodyVelocity = 0.4085 * volumeLiqusid / Math.Pow(SeatRingDia, 2);
                    }

                    // Results stay in ft/s, because this method has no unit branch.
                    OutletVelocity = 0.4085 * volumeLiqusid / (Math.Pow(OutletPipeID_IN, 2));

                }
            }
            catch (Exception err)
            {
                clsException.catchErr(err);
            }
        }

        /// <summary>
        /// Computes Erosional velocity
        /// </summary>
        /// <param name="inletDensity">Inlet Density</param>
        /// <param name="servicetype">Service Type</param>
        /// <returns></returns>
        public double Calculate_ErosionalVelocity(double inletDensity, string servicetype)
        {
            double C_factor = 0;

            // Exact service names select the factor; any other text leaves it at 0, so the limit
            // is 0 and CalculateSizingParameters_OLD then skips its exceed check.
            if (servicetype == "Continuous Modulating")

                C_factor = 100;

            else if (servicetype == "Intermittent Modulating")

                C_factor = 125;
            // Example: factor 100 and density 48.07 give 100 / 6.93 ≈ 14.4. A zero density gives
            // Infinity, or NaN when the factor is also 0.
            return C_factor / Math.Sqrt(inletDensity);
        }
    }
}
