/*
 * Sizes a control valve for gas or steam. CalculateSizingParameters takes the user-input,
 * database, parameter and default structs by ref and first converts the inputs to bar a, kelvin,
 * mm and kg/h. It then resolves database codes and, depending on calculationType ("CV", "FLOW",
 * "P1", "P2"), solves for Cv, flow, inlet pressure or outlet pressure; each of those branches ends
 * with a Calculate_Cv pass. Cv comes from a laminar, Reynolds-number-based estimate, refined by a
 * turbulent loop that adjusts Fp, and for a named valve line by an outer loop that re-reads travel
 * and Xt against the rated Cv. After sizing, aerodynamicNoise picks one of five pressure regimes
 * to estimate a sound level, velocities and Mach numbers are computed, and the limit flags are
 * set. Calculate_Velocities may re-enter CalculateSizingParameters with a lowered P2 when the
 * outlet velocity nears sonic.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melvoLin;

namespace SSizing
{
    /// <summary>
    /// Results are written back into the ref structs passed by the caller. After construction, the
    /// only fields this class changes are P2LoopCount, CustomTc and CustomPc, so one instance
    /// carries only those values from call to call.
    /// </summary>
    public class Sizing_GasSizingCalculations
    {
        #region Constants
        //Critical propeties of steam.
        private const double Tc = 647;
        private const double Pc = 221.19;
        private const double Hc = 70.1204;
        private const double Vc = 0.00317;
        #endregion

        /// <summary>
        /// Fixed numeric constants for the Cv and Reynolds-number formulas. N6 divides the flow
        /// rate in every Cv formula of the laminar and turbulent methods. N4 and N2 enter the
        /// Reynolds number. N2, N33 and N18 choose and shape the low-Reynolds correction in
        /// Calculate_LaminarCvWithRaynoldsNumber. For example, N2 evaluates to 0.00214 and N33 to
        /// 55.8.
        /// </summary>
        double N2 = 2.14 * Math.Pow(10, -3);
        double N4 = 7.6 * Math.Pow(10, -2);
        double N6 = 27.3;
        double N33 = 5.58 * Math.Pow(10, 1);
        double N18 = 1;
        /// <summary>
        /// Every ideal-gas density in this class has the form (airMw / 8.314) * Gg * P[bar a] * 100
        /// / (T[K] * Z), and Gg = Mw / airMw links molecular weight to specific gravity. For
        /// example, Gg 1 at 10 bar a, 300 K and Z 1 gives 3.4845 * 1000 / 300 ≈ 11.6 kg/m3.
        /// </summary>
        double airMw = 28.97;
        /// <summary>
        /// Counts the 0.25-unit P2 reductions in P2 mode. It is reset to 0 before each search, and
        /// the search stops when it reaches 25.
        /// </summary>
        int P2LoopCount = 0;

        /// <summary>
        /// Critical temperature and pressure passed to Calculate_Z. They start at the steam values.
        /// The Set methods overwrite them with any nonzero Tc/Pc they find, and because nothing
        /// resets them, a value set by one calculation stays for later calls on the same instance.
        /// </summary>
        double CustomTc = 647;
        double CustomPc = 221.19;

        Sizing_GetDataFromDatabase objGetGasDataFromDatabase;
        clsGetObjectsClass objObjectClass;
        clsUnitsConversion objUnitsConversion;
        Sizing_CalculateThermoDynamicProperties objCalculateProperties;
        Sizing_CommonFunctions objSizingCommon;

        /// <summary>
        /// The shared clmelvoLinVeriables instance is created before anything else, because most
        /// catch blocks append to its ExceptionMessage and the steam property functions are called
        /// through that class. All helper objects then come from a single clsGetObjectsClass.
        /// </summary>
        public Sizing_GasSizingCalculations()
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables == null)
                clmelvoLinVeriables.GetclmelvoLinVariablesInstance();

            objObjectClass = new clsGetObjectsClass();
            objGetGasDataFromDatabase = objObjectClass.clsGetLiquidDataFromDatabase_Instance();
            objUnitsConversion = objObjectClass.clsUnitsConversion_Instance();
            objCalculateProperties = objObjectClass.clsPvCalculation_Instance();
            objSizingCommon = objObjectClass.Sizing_CommonFunctions_Instance();

        }

        /// <summary>
        /// CalculatesizingParameters
        /// </summary>
        public void CalculateSizingParameters(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase,
                        ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData, bool IsFromOrifice)
        {
            // The steps run in a fixed order: user-unit pressures, unit conversion, database
            // codes, the mode-specific solve, noise, velocities and finally the limit flags. Later
            // steps read fields that earlier ones fill (P1_InStandardUnit, cvCurveID, KSummation,
            // Cv), so reordering them changes the results.
            try
            {
                //if press drop is calculated from P1 and P2 then calculate press drop
                if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV" || _sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                {
                    // These values are still in the user's pressure unit. A drop computed from P1
                    // and P2 takes priority. P2 is derived from P1 - DeltaP only when the drop is
                    // not being computed and the call does not come from the orifice path; for
                    // example, P1 10 and DeltaP 4 give P2 6.
                    if (_sizingDataFromUserInput.isCalculatePressureDrop)
                    {
                        _sizingParameters.DeltaP = objSizingCommon.Calculate_DeltaP(_sizingParameters.P1, _sizingParameters.P2);
                    }
                    else if (_sizingDataFromUserInput.isCalculateOutletPressure && !IsFromOrifice)
                    {
                        _sizingParameters.P2 = Calculate_P2(_sizingParameters.P1, _sizingParameters.DeltaP);
                    }
                }

                //Convert inputs to specific units as req for calculations
                ConvertInputsToSpecificUnits(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData);

                //Set parameters based on the data selected from the database
                SetDataFromDatabase(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData);

                //Set DPs in standard units
                if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV" || _sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                {
                    // The drop is recomputed in bar a once both pressures are converted. The Fd
                    // lookup before the noise calculation divides this value by P1_InStandardUnit.
                    _sizingParameters.DeltaP_InStandardUnit = objSizingCommon.Calculate_DeltaP(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit);
                }

                // KSummation and Ki come from the pipe and valve diameters in mm. Calculate_FpFlp
                // and Calculate_Xtp read them inside every Cv pass, so they must be set before any
                // Cv is computed.
                objSizingCommon.Calculate_FpCoefficients(_sizingParameters.InletPipeDia_InStandardUnit, _sizingParameters.OutletPipeDia_InStandardUnit, _sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.ValveOutletDia_InStandardUnit, ref _sizingParameters.KSummation, ref _sizingParameters.Ki);

                // 'Initial Calculation' is the label SetDataFromDatabase gives to a blank valve
                // line. In that case, or when no FL exists yet, FL starts at the configured
                // preliminary value and Xt at 0.4, unless the user supplied a custom FL/Xt pair.
                if (_sizingParameters.FL == 0 || _sizingDataFromUserInput.valveLine == "Initial Calculation")
                {
                    _sizingParameters.FL = _defaultData.defaultPreliminaryFL;
                    if (!_sizingParameters.IsCustomFl_Xt) _sizingParameters.Xt = 0.4;
                }

                // Each mode finishes with Calculate_Cv, so Cv, Fp, Xtp, Y and FlowStateCondition
                // describe the final pressures and flow before noise and velocities are computed.
                if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV")
                {
                    Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);
                }
                else if (_sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                {
                    //Reset
                    _sizingParameters.Q = 0;
                    // Both result flows are cleared so that afterwards only the one
                    // CalculateFlow_Data writes is nonzero: W_InStandardUnit when QUnit is empty,
                    // Q_InStandardUnit otherwise. The velocity calls below fall back from W to Q
                    // when W is zero.
                    _sizingParameters.Q_InStandardUnit = 0;
                    _sizingParameters.W = 0;
                    _sizingParameters.W_InStandardUnit = 0;
                    _sizingParameters.FlowRate_InStandardUnit = 0;

                    // Flow is solved from the Cv already in the struct. Calculate_Cv then reruns
                    // with that flow so that travel, Xt, Fp and FlowStateCondition match the new
                    // operating point.
                    Calculate_FlowRate(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);

                    Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);
                }
                else if (_sizingDataFromUserInput.calculationType.ToUpper() == "P1")
                {
                    //Reset
                    _sizingParameters.P1 = 0;
                    _sizingParameters.P1_InStandardUnit = 0;
                    _sizingParameters.P1_InPa = 0;
                    _sizingParameters.P1_InPa = 0;

                    // Calculate_P1 fills P1_InStandardUnit in bar a and P1 in the user's unit. The
                    // pascal value the noise model needs is derived here because Calculate_P1 does
                    // not set it.
                    Calculate_P1(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);
                    _sizingParameters.P1_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.P1_InStandardUnit, "bar a");

                    Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);
                }
                else if (_sizingDataFromUserInput.calculationType.ToUpper() == "P2")
                {
                    // In P2 mode the Cv already in the struct is the target. The local 'flow'
                    // keeps it while P2 is solved and Cv is recomputed, so the loop below can keep
                    // lowering P2 until the recomputed Cv no longer exceeds it.
                    double flow = _sizingParameters.Cv;

                    //Reset
                    _sizingParameters.P2 = 0;
                    _sizingParameters.P2_InStandardUnit = 0;
                    _sizingParameters.P2_InPa = 0;
                    _sizingParameters.P2_InPa = 0;

                    Calculate_P2(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);

                    Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);
                    // The counter is reset here so that each P2 search gets its own 25-step
                    // budget, even when this method is re-entered from Calculate_Velocities.
                    P2LoopCount = 0;
                    // Each pass lowers P2 by 0.25 in the user's pressure unit, converts it to bar
                    // a and resizes. For example, with a target of 50 and a Cv of 52 at 7 bar, the
                    // next try is 6.75 bar. After 25 passes (6.25 units in total) the loop stops
                    // even if Cv is still above the target.
                    while (_sizingParameters.Cv > flow)
                    {
                        _sizingParameters.P2 = _sizingParameters.P2 - 0.25;
                        _sizingParameters.P2_InStandardUnit = objUnitsConversion.convertPressureToBarA(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit);
                        Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);
                        P2LoopCount++;
                        if (P2LoopCount == 25) { break; }
                    }
                    // P2_InPa is refreshed only once, after the search, from the final bar a
                    // value, because the noise call below needs the pressure in pascals.
                    _sizingParameters.P2_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.P2_InStandardUnit, "bar a");
                }

                // The noise model works in SI units (m, Pa, kg/s, K), so the mm diameters and wall
                // thickness are divided by 1000; for example, 102.3 mm becomes 0.1023 m.
                double valveInDiameter = _sizingParameters.InletPipeDia_InStandardUnit / 1000;
                double valveOutDiameter = _sizingParameters.OutletPipeDia_InStandardUnit / 1000;
                double valveInletDiameter = _sizingParameters.ValveInletDia_InStandardUnit / 1000;
                double valveOutletDiameter = _sizingParameters.ValveOutletDia_InStandardUnit / 1000;
                double outPipeWallThick = _sizingParameters.OutletPipeWallThickness_InStandardUnit / 1000;
                double outPipeOD = _sizingParameters.OutletPipeOD_InStandardUnit / 1000;

                // MW here holds FlowRate_InStandardUnit converted to kg/s, and aerodynamicNoise
                // receives it as MassFlowRate. The molecular weight itself is passed separately as
                // Mw.
                double MW = objUnitsConversion.convertGasFlowRateFromKgh(_sizingParameters.FlowRate_InStandardUnit, "kg/s", _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);

                // Outlet density uses the same ideal-gas form as rho1, but at P2. For example, Gg
                // 1, P2 6 bar a, 300 K and Z 1 give 3.4845 * 600 / 300 ≈ 6.97 kg/m3.
                _sizingParameters.rho2 = (airMw / 8.314) * ((_sizingParameters.Gg * (_sizingParameters.P2_InStandardUnit * 100)) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));
                // Fd is read at the final Cv and at the pressure ratio DeltaP/P1 in bar a. It must
                // therefore follow both the Cv solve and the standard-unit drop computed above.
                _sizingParameters.Fd = objGetGasDataFromDatabase.GetFd_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.FDDataID, _sizingDataFromDatabase.cvCurveID,
                                                _sizingParameters.Cv, _sizingDataFromUserInput.ratedCV, _sizingDataFromUserInput.valveModelID, _sizingParameters.DeltaP_InStandardUnit / _sizingParameters.P1_InStandardUnit, _sizingDataFromDatabase.cageTypeID, _sizingDataFromUserInput.trimType);

                // Through out parameters this fills the Mach numbers M2, Mo and MseatDia and the
                // sound levels SL and SLInitial. ErrorCheck and the sound-limit test further down
                // read SL.
                aerodynamicNoise(_sizingParameters.Fp, _sizingParameters.FLp, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.IECTrimTypeID, _sizingDataFromUserInput.valveLine, _sizingDataFromDatabase.RW, (long)_sizingDataFromDatabase.trimTypeID,
                                 (long)_sizingDataFromDatabase.cvCurveID, (long)_sizingDataFromDatabase.FDDataID, _sizingDataFromUserInput.flowDirection, _sizingDataFromDatabase.ratingClass, _sizingParameters.rho1, _sizingParameters.rho2,
                                 _sizingParameters.FL, _sizingParameters.Pa, _sizingParameters.P1_InPa, _sizingParameters.P2_InPa, MW, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.k, _sizingParameters.Mw, outPipeOD,
                                 outPipeWallThick, _sizingDataFromUserInput.outletPipeSchedule, _sizingParameters.Cv, _sizingDataFromUserInput.ratedCV, _sizingParameters.ValveSize_InMM, valveInletDiameter, valveOutletDiameter,
                                 valveInDiameter, valveOutDiameter, _sizingDataFromUserInput.valveSizeUnit, _sizingDataFromDatabase.insulationID, _sizingDataFromDatabase.thicknessID, out _sizingParameters.M2, out _sizingParameters.Mo,
                                 out _sizingParameters.SL, _sizingParameters.SeatRingDia, out _sizingParameters.MseatDia, out _sizingParameters.SLInitial, _sizingParameters.Fd, ref _sizingParameters, ref _sizingDataFromDatabase, ref _sizingDataFromUserInput, null);

                // Steam velocities come from steam-table volumes. Any volume flow is first turned
                // into mass flow using Gf * 1000 as the density; for example, 10 m3/h at Gf 0.5
                // gives 5000.
                if (_sizingDataFromUserInput.fluidName.ToLower() == "steam")
                {
                    double fRate = 0;
                    if (_sizingParameters.Q_InStandardUnit > 0)
                    {
                        fRate = _sizingParameters.Q_InStandardUnit * _sizingParameters.Gf * 1000;
                    }
                    else
                    {
                        fRate = _sizingParameters.W_InStandardUnit;
                    }
                    Calculate_SteamVelocity(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData, fRate, IsFromOrifice);
                }
                else
                {
                    // For other gases, W_InStandardUnit is used and Q_InStandardUnit is used only
                    // when W is zero. Calculate_Velocities may set IsBackPressure and rerun this
                    // whole method with a lower P2.
                    Calculate_Velocities(_sizingParameters.W_InStandardUnit == 0 ? _sizingParameters.Q_InStandardUnit : _sizingParameters.W_InStandardUnit,
                        ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData, IsFromOrifice);
                }
                // DpCavitation = P1[bar a] * Fk * Xt; for example, 10 bar a with Fk 1 and Xt 0.4
                // gives 4 bar.
                _sizingParameters.DpCavitation = Calculate_DpChoke(_sizingParameters.P1_InStandardUnit, _sizingParameters.Fk, _sizingParameters.Xt, _sizingDataFromUserInput.pressureUnit);

                // ErrorCheck rounds Cv for display precision and sets IsRatedCvLess when a
                // positive rated Cv is below the computed Cv.
                ErrorCheck(_sizingDataFromUserInput.bodyMaterialID, _sizingDataFromUserInput.ratingID, _sizingDataFromDatabase.trimTypeID, _sizingParameters.Mo, _sizingParameters.M2, _sizingDataFromUserInput.fluidType, _sizingParameters.FlowStateCondition,
                                _sizingDataFromUserInput.trimType, _sizingParameters.Cv, _sizingDataFromUserInput.ratedCV, _sizingDataFromUserInput.valveLine, _sizingDataFromDatabase.ratingClass,
                                _sizingDataFromUserInput.bodyMaterial, _sizingParameters.T1, _sizingParameters.P1, _sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, _sizingDataFromUserInput.temperatureUnit,
                                _sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.MaxVelocity_InStandardUnit / 1000, _sizingParameters.SL, _defaultData.defaultMaxSoundLevel, 1, ref _sizingParameters.IsRatedCvLess,
                                ref _sizingParameters.errorMessageNo, _sizingParameters.ValveInletDia_InStandardUnit);

                //Check whether the inlet and outlet velocity is greater than the highest allowed velocity for the chosen fluid
                _sizingParameters.HighestVelocity = _sizingParameters.InletVelocity;
                // Only the inlet and outlet velocities are compared; the body velocity takes no
                // part in the limit check.
                if (_sizingParameters.InletVelocity < _sizingParameters.OutletVelocity)
                {
                    _sizingParameters.HighestVelocity = _sizingParameters.OutletVelocity;
                }

                // The limit is stored as a fraction of sonic velocity (0.33 is set in
                // SetDataFromDatabase). It is scaled to a velocity for the comparison only, then
                // restored. Only the steam velocities are converted to m/s; gas ones stay in ft/s.
                double tvel = _sizingParameters.Velocity_Limit;
                // VSonic comes from the velocity method that just ran, so this check must stay
                // after it. For example, 0.33 * 1139 ft/s gives a limit of about 376 ft/s.
                if (_sizingDataFromUserInput.velocityUnit == "m/s" && _sizingDataFromUserInput.fluidName.ToLower() == "steam")
                {
                    _sizingParameters.Velocity_Limit = objUnitsConversion.convertVelocityToMetric(_sizingParameters.Velocity_Limit * _sizingParameters.VSonic, "ft/s");
                }
                else
                {
                    _sizingParameters.Velocity_Limit = _sizingParameters.Velocity_Limit * _sizingParameters.VSonic;
                }
                // A zero or negative limit disables the check. IsVelocityExceed is only ever set
                // to true here, never cleared.
                if (_sizingParameters.HighestVelocity > _sizingParameters.Velocity_Limit && _sizingParameters.Velocity_Limit > 0)
                {
                    _sizingParameters.IsVelocityExceed = true;
                }
                // The scaled limit is only used for the comparison; Velocity_Limit leaves this
                // method in the same fractional form it entered with.
                _sizingParameters.Velocity_Limit = tvel;


                // A zero Kc_Limit means no cavitation check. As with the other flags here,
                // IsCavitation is only ever set to true, never reset, in this method.
                if (_sizingParameters.Kc > _sizingParameters.Kc_Limit && _sizingParameters.Kc_Limit > 0)
                {
                    _sizingParameters.IsCavitation = true;
                }


                // The sound level is rounded to whole decibels before the comparison. With a limit
                // of 85, an SL of 85.4 rounds to 85 and passes, while 85.6 rounds to 86 and sets
                // IsSoundExceed.
                if (Math.Round(_sizingParameters.SL, 0) > _defaultData.defaultMaxSoundLevel && _defaultData.defaultMaxSoundLevel > 0)
                {
                    _sizingParameters.IsSoundExceed = true;
                }

                // Turns the numeric FlowStateCondition left by the Cv and flow methods into
                // display text in the user's language.
                _sizingDataFromDatabase.flowState = objGetGasDataFromDatabase.GetFlowState_FromDatabase(_sizingParameters.FlowStateCondition, _defaultData.languageID);

                // For a fluidType other than 'steam', V1, V2 and T2_StandardUnit come from the
                // clmelvoLinVeriables property functions. Every call into those functions in this
                // class passes pressure in MPa a, hence the conversions. T2 is obtained from TBPH
                // at P2, using the HBPT value at P2 and T1.
                if (_sizingDataFromUserInput.fluidType.ToLower() != "steam")
                {
                    double convertedP1_InStandardUnit = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P1_InStandardUnit, "MPa a");
                    double convertedP2_InStandardUnit = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P2_InStandardUnit, "MPa a");
                    _sizingParameters.V1 = clmelvoLinVeriables.VBPT(ref convertedP1_InStandardUnit, ref _sizingParameters.Temperature_InStandardUnit);
                    _sizingParameters.V2 = clmelvoLinVeriables.VBPT(ref convertedP2_InStandardUnit, ref _sizingParameters.Temperature_InStandardUnit);
                    double enthalpyAtP2 = clmelvoLinVeriables.HBPT(ref convertedP2_InStandardUnit, ref _sizingParameters.Temperature_InStandardUnit);
                    _sizingParameters.T2_StandardUnit = clmelvoLinVeriables.TBPH(ref convertedP2_InStandardUnit, ref enthalpyAtP2);
                }
            }
            catch (Exception exp)
            {
                // The method name is appended after the message so that entries from nested calls
                // can be told apart in the shared ExceptionMessage.
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "CalculateSizingParameters()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Convert inputs to specific units as req for calculations.
        /// </summary>
        public void ConvertInputsToSpecificUnits(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase,
                                                                                ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData)
        {
            //Convert all data to specific UOM as required by calcluator methods.
            try
            {
                // Every length here is converted with valveSizeUnit, including pipe sizes, ODs and
                // wall thicknesses. The pipe and valve diameters and ValveSize_InMM set here are
                // replaced by SetDataFromDatabase, which runs right after this in
                // CalculateSizingParameters.
                _sizingParameters.ValveSize_InMM = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.ValveInletDia_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);

                // With no valve size (0), the inch diameters of the valve fall back to the inlet
                // and outlet pipe sizes. ValveInletDia_InInch later decides whether the body
                // velocity uses its own diameter or the outlet velocity.
                _sizingParameters.ValveInletDia_InInch = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.valveSize == 0 ? _sizingDataFromUserInput.inletPipeSize : _sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);

                _sizingParameters.ValveOutletDia_InInch = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.valveSize == 0 ? _sizingDataFromUserInput.outletPipeSize : _sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);

                // Converts whatever inside diameter the struct already holds. SetDataFromDatabase
                // then overwrites both values from the pipe table, or from OD minus two wall
                // thicknesses.
                _sizingParameters.InletPipeID_IN = objUnitsConversion.ConvertLengthToInches(_sizingParameters.InletPipeID_IN, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeID_IN = objUnitsConversion.ConvertLengthToInches(_sizingParameters.OutletPipeID_IN, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.InletPipeDia_InInch = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.inletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeDia_InInch = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.outletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.ValveOutletDia_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.InletPipeDia_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.inletPipeSize, _sizingDataFromUserInput.valveSizeUnit); //Convert to millimeter
                _sizingParameters.OutletPipeDia_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.outletPipeSize, _sizingDataFromUserInput.valveSizeUnit); //Convert to millimeter
                _sizingParameters.InletPipeOD_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.inletPipeOD, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeOD_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.outletPipeOD, _sizingDataFromUserInput.valveSizeUnit);

                _sizingParameters.InletPipeWallThickness_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.inletPipeWallThickness, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeWallThickness_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.outletPipeWallThickness, _sizingDataFromUserInput.valveSizeUnit);

                // bar a is the working pressure unit of all sizing formulas here. Pc is converted
                // with vaporPressureUnit rather than pressureUnit.
                _sizingParameters.P1_InStandardUnit = objUnitsConversion.convertPressureToBarA(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit);
                _sizingParameters.P2_InStandardUnit = objUnitsConversion.convertPressureToBarA(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit);
                _sizingParameters.Pc_InStandardUnit = objUnitsConversion.convertPressureToBarA(_sizingParameters.Pc, _sizingDataFromUserInput.vaporPressureUnit);
                // Temperature_InStandardUnit (kelvin) feeds the density, Z and viscosity formulas,
                // while T1 stays in the user's unit for display and for the steam methods.
                _sizingParameters.Temperature_InStandardUnit = objUnitsConversion.convertTemperatureToDegK(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit); //Convert to Kelvin temperature.


                // Two-phase mass flow is converted through a gas density built from Gg at P1 and
                // T1, using local conversions of the raw user values.
                if (_sizingDataFromUserInput.fluidType == "Two Phase")
                {
                    double convertedT1 = objUnitsConversion.convertTemperatureToDegK(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit.ToString());
                    double convertedP1 = objUnitsConversion.convertPressureToBarA(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit.ToString());
                    double newRhoWaterSolution = airMw;
                    double gg = 0;
                    double.TryParse(_sizingParameters.Gg.ToString(), out gg);
                    double newGasMw = gg / newRhoWaterSolution;
                    // The airMw factors cancel, so rho = Gg * P1[bar a] * 100 / (8.314 * T[K] *
                    // Z). For example, Gg 18 at 10 bar a, 450 K and Z 1 gives 18000 / 3741.3 ≈
                    // 4.81.
                    double rho = (newRhoWaterSolution / 8.314) * (newGasMw * (convertedP1 * 100)) / (convertedT1 * _sizingParameters.Z);
                    _sizingParameters.W_InStandardUnit = objUnitsConversion.convertGasFlowRateToKgh(_sizingParameters.W, _sizingParameters.WUnit, rho, convertedT1, convertedP1, _sizingParameters.Z);
                }
                else
                {
                    // All other fluid types convert W to kg/h using a density of Gf * 1000.
                    _sizingParameters.W_InStandardUnit = objUnitsConversion.convertFlowRateToKgh(_sizingParameters.W, _sizingParameters.WUnit, _sizingParameters.Gf * 1000);
                }

                // A copy of the mass flow in kg/h is kept under its own name; W_InStandardUnit can
                // later be rewritten by the Set methods and the flow solve.
                _sizingParameters.W_InKgh = _sizingParameters.W_InStandardUnit;

                _sizingParameters.Q_InStandardUnit = objUnitsConversion.convertFlowRatetoM3H(_sizingParameters.Q, _sizingParameters.QUnit);
                // The maximum velocity comes from the configured liquid default in the user's
                // velocity unit. ErrorCheck later receives it divided by 1000.
                _sizingParameters.MaxVelocity_InStandardUnit = objUnitsConversion.convertVelocityToMetric(_defaultData.defaultMaxLiquidVelocity, _sizingDataFromUserInput.velocityUnit);
                // Pascal pressures for the noise model. They are refreshed again after P1 or P2 is
                // solved.
                _sizingParameters.P1_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.P1_InStandardUnit, "bar a");
                _sizingParameters.P2_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.P2_InStandardUnit, "bar a");
                _sizingParameters.Pc_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.Pc_InStandardUnit, "bar a");


                _sizingParameters.Velocity_InUserSpecifiedUnit = objUnitsConversion.convertVelocityFromMetric(_sizingParameters.MaxVelocity_InStandardUnit, _sizingDataFromUserInput.velocityUnit);
                // Calculate_SteamVelocity reads these psi a values for its sonic speed and Mach
                // numbers. The back-pressure rerun in Calculate_Velocities writes P2_Inpsia
                // directly before it re-enters.
                _sizingParameters.P1_Inpsia = objUnitsConversion.convertPressure(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, "psi a");
                _sizingParameters.P2_Inpsia = objUnitsConversion.convertPressure(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, "psi a");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Set parameters based on the data selected from the database
        /// </summary>
        public void SetDataFromDatabase(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase,
                                        ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData)
        {
            try
            {
                // Clears the flow quantity that does not match the database flowType in the
                // current mode. An empty QUnit then marks a mass-flow case and selects W over Q in
                // Calculate_Cv, Calculate_FlowRate, CalculateFlow_Data and
                // Calculate_SteamVelocity. In P1 and P2 modes the unknown pressure is also zeroed.
                // Two-phase input keeps both flows.
                if (_sizingDataFromUserInput.fluidType != "Two Phase")
                {
                    if (_sizingDataFromDatabase.flowType.ToUpper() == "MASS" && _sizingDataFromUserInput.calculationType.ToUpper() == "CV")
                    {
                        _sizingParameters.Q = 0;
                        _sizingParameters.Q_InStandardUnit = 0;
                        _sizingParameters.QUnit = "";
                    }
                    else if (_sizingDataFromDatabase.flowType.ToUpper() == "VOLUME" && _sizingDataFromUserInput.calculationType.ToUpper() == "CV")
                    {
                        _sizingParameters.W = 0;
                        _sizingParameters.W_InStandardUnit = 0;
                        _sizingParameters.WUnit = "";
                    }
                    else if (_sizingDataFromDatabase.flowType.ToUpper() == "MASS" && _sizingDataFromUserInput.calculationType.ToUpper() == "P1")
                    {
                        _sizingParameters.Q = 0;
                        _sizingParameters.Q_InStandardUnit = 0;
                        _sizingParameters.QUnit = "";

                        _sizingParameters.P1 = 0;
                        _sizingParameters.P1_InStandardUnit = 0;
                    }
                    else if (_sizingDataFromDatabase.flowType.ToUpper() == "VOLUME" && _sizingDataFromUserInput.calculationType.ToUpper() == "P1")
                    {
                        _sizingParameters.W = 0;
                        _sizingParameters.W_InStandardUnit = 0;
                        _sizingParameters.WUnit = "";

                        _sizingParameters.P1 = 0;
                        _sizingParameters.P1_InStandardUnit = 0;
                    }
                    else if (_sizingDataFromDatabase.flowType.ToUpper() == "MASS" && _sizingDataFromUserInput.calculationType.ToUpper() == "P2")
                    {
                        _sizingParameters.Q = 0;
                        _sizingParameters.Q_InStandardUnit = 0;
                        _sizingParameters.QUnit = "";

                        _sizingParameters.P2 = 0;
                        _sizingParameters.P2_InStandardUnit = 0;
                    }
                    else if (_sizingDataFromDatabase.flowType.ToUpper() == "VOLUME" && _sizingDataFromUserInput.calculationType.ToUpper() == "P2")
                    {
                        _sizingParameters.W = 0;
                        _sizingParameters.W_InStandardUnit = 0;
                        _sizingParameters.WUnit = "";

                        _sizingParameters.P2 = 0;
                        _sizingParameters.P2_InStandardUnit = 0;
                    }
                    else if (_sizingDataFromDatabase.flowType.ToUpper() == "MASS" && _sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                    {
                        // In FLOW mode both flows are zeroed, but only the unit of the other kind
                        // is blanked. The surviving WUnit or QUnit tells CalculateFlow_Data which
                        // result to produce and in which unit.
                        _sizingParameters.W = 0;
                        _sizingParameters.W_InStandardUnit = 0;
                        _sizingParameters.Q = 0;
                        _sizingParameters.Q_InStandardUnit = 0;
                        _sizingParameters.QUnit = "";
                    }
                    else if (_sizingDataFromDatabase.flowType.ToUpper() == "VOLUME" && _sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                    {
                        _sizingParameters.Q = 0;
                        _sizingParameters.Q_InStandardUnit = 0;
                        _sizingParameters.W = 0;
                        _sizingParameters.W_InStandardUnit = 0;
                        _sizingParameters.WUnit = "";
                    }


                    // With Q at zero, the standard flow rate is W converted to m3/h using 1000 *
                    // Gf as the density; for example, 500 kg/h at Gf 0.5 gives 1 m3/h. Otherwise
                    // the volume flow, already in m3/h, is used.
                    if (_sizingParameters.Q == 0)
                    {
                        _sizingParameters.FlowRate_InStandardUnit = objUnitsConversion.convertFlowRateFromKgh(_sizingParameters.W_InStandardUnit, "m3/h", (1000 * _sizingParameters.Gf));
                    }
                    else
                    {
                        _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.Q_InStandardUnit;
                    }
                }

                // Non-mm sizes go through the database's convertValveSizeToMM; mm sizes are taken
                // as they are. A valve size of 0 falls back to the pipe size.
                if (_sizingDataFromUserInput.valveSizeUnit != "mm")
                {
                    _sizingDataFromDatabase.inletPipeDiameterStandardUnit = objGetGasDataFromDatabase.convertValveSizeToMM(_sizingDataFromUserInput.inletPipeSize);
                    _sizingDataFromDatabase.outletPipeDiameterStandardUnit = objGetGasDataFromDatabase.convertValveSizeToMM(_sizingDataFromUserInput.outletPipeSize);
                    _sizingDataFromDatabase.valveDiameterStandardUnit = objGetGasDataFromDatabase.convertValveSizeToMM(_sizingDataFromUserInput.valveSize == 0 ? _sizingDataFromUserInput.inletPipeSize : _sizingDataFromUserInput.valveSize);
                    _sizingDataFromDatabase.valveDiameterStandardUnit = objGetGasDataFromDatabase.convertValveSizeToMM(_sizingDataFromUserInput.valveSize == 0 ? _sizingDataFromUserInput.outletPipeSize : _sizingDataFromUserInput.valveSize);
                }
                else
                {
                    _sizingDataFromDatabase.inletPipeDiameterStandardUnit = _sizingDataFromUserInput.inletPipeSize;
                    _sizingDataFromDatabase.outletPipeDiameterStandardUnit = _sizingDataFromUserInput.outletPipeSize;
                    _sizingDataFromDatabase.valveDiameterStandardUnit = _sizingDataFromUserInput.valveSize == 0 ? _sizingDataFromUserInput.inletPipeSize : _sizingDataFromUserInput.valveSize;
                }

                // These mm diameters replace the ones from ConvertInputsToSpecificUnits. At this
                // point the valve inlet and outlet share one diameter.
                _sizingParameters.InletPipeDia_InStandardUnit = _sizingDataFromDatabase.inletPipeDiameterStandardUnit;
                _sizingParameters.OutletPipeDia_InStandardUnit = _sizingDataFromDatabase.outletPipeDiameterStandardUnit;
                _sizingParameters.ValveInletDia_InStandardUnit = _sizingDataFromDatabase.valveDiameterStandardUnit;
                _sizingParameters.ValveOutletDia_InStandardUnit = _sizingDataFromDatabase.valveDiameterStandardUnit;
                _sizingParameters.ValveSize_InMM = _sizingDataFromDatabase.valveDiameterStandardUnit;

                // The valve size ID is re-derived from the mm size unless the user picked the
                // OtherValveSize entry, whose ID is kept as it is.
                if (_sizingDataFromUserInput.valveSizeID != clmelvoLinVeriables.OtherValveSize)
                    _sizingDataFromUserInput.valveSizeID = objGetGasDataFromDatabase.GetValveSizeID_FromDatabase(_sizingParameters.ValveSize_InMM, "mm");

                // Pipe and valve diameter IDs are looked up from the sizes in the user's own unit.
                _sizingDataFromDatabase.inletPipeDiameterID = objGetGasDataFromDatabase.GetValveSizeID_FromDatabase(_sizingDataFromUserInput.inletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingDataFromDatabase.outletPipeDiameterID = objGetGasDataFromDatabase.GetValveSizeID_FromDatabase(_sizingDataFromUserInput.outletPipeSize, _sizingDataFromUserInput.valveSizeUnit);

                _sizingDataFromDatabase.valveDiameterID = objGetGasDataFromDatabase.GetValveSizeID_FromDatabase(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                // Valve inlet and outlet diameter IDs are looked up only for a nonzero valve size.
                // A nonzero ID further down replaces the valve diameters with the table's mm
                // values.
                if (_sizingDataFromUserInput.valveSize != 0)
                {
                    _sizingDataFromDatabase.valveInletDiameterID = objGetGasDataFromDatabase.GetValveSizeID_FromDatabase(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                    _sizingDataFromDatabase.valveOutletDiameterID = objGetGasDataFromDatabase.GetValveSizeID_FromDatabase(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                }
                // For non-mm input, the valve size in mm is taken from the table row of the size
                // ID, rather than from a unit conversion.
                if (_sizingDataFromUserInput.valveSizeUnit != "mm")
                    _sizingParameters.ValveSize_InMM = objGetGasDataFromDatabase.GetValveSizeFromID_FromDatabase(_sizingDataFromUserInput.valveSizeID, "mm");

                // Inside diameters come from the pipe size and schedule table.
                _sizingParameters.InletPipeID_IN = objGetGasDataFromDatabase.GetPipeInsideDiameter_FromDatabase(_sizingDataFromUserInput.inletPipeSizeId, _sizingDataFromUserInput.inletPipeScheduleId);
                _sizingParameters.OutletPipeID_IN = objGetGasDataFromDatabase.GetPipeInsideDiameter_FromDatabase(_sizingDataFromUserInput.outletPipeSizeId, _sizingDataFromUserInput.outletPipeScheduleId);
                // When the table has no entry (0), the inside diameter is OD minus two wall
                // thicknesses; for example, 4.5 and 0.237 give 4.026. mm inputs are converted to
                // inches first, and the converted values are written back into the user-input
                // struct.
                if (_sizingParameters.InletPipeID_IN == 0)
                {
                    if (_sizingDataFromUserInput.valveSizeUnit == "mm")
                    {
                        _sizingDataFromUserInput.inletPipeOD = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.inletPipeOD, "mm");
                        _sizingDataFromUserInput.inletPipeWallThickness = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.inletPipeWallThickness, "mm");
                    }
                    _sizingParameters.InletPipeID_IN = _sizingDataFromUserInput.inletPipeOD - (2 * _sizingDataFromUserInput.inletPipeWallThickness);
                }
                if (_sizingParameters.OutletPipeID_IN == 0)
                {
                    if (_sizingDataFromUserInput.valveSizeUnit == "mm")
                    {
                        _sizingDataFromUserInput.outletPipeOD = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.outletPipeOD, "mm");
                        _sizingDataFromUserInput.outletPipeWallThickness = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.outletPipeWallThickness, "mm");
                    }
                    _sizingParameters.OutletPipeID_IN = _sizingDataFromUserInput.outletPipeOD - (2 * _sizingDataFromUserInput.outletPipeWallThickness);
                }

                // A nonzero diameter ID overrides the valve inlet or outlet diameter with the
                // table's mm value for that ID.
                if (_sizingDataFromDatabase.valveInletDiameterID != 0)
                {
                    _sizingParameters.ValveInletDia_InStandardUnit = objGetGasDataFromDatabase.GetValveSizeFromID_FromDatabase(_sizingDataFromDatabase.valveInletDiameterID, "mm");
                }
                if (_sizingDataFromDatabase.valveOutletDiameterID != 0)
                {
                    _sizingParameters.ValveOutletDia_InStandardUnit = objGetGasDataFromDatabase.GetValveSizeFromID_FromDatabase(_sizingDataFromDatabase.valveOutletDiameterID, "mm");
                }

                // A blank valve line becomes the generic 'Initial Calculation' with sizing data
                // code 10000, flow direction 1 and no maximum rated Cv. That label is what makes
                // CalculateSizingParameters fall back to the preliminary FL and the laminar method
                // use Fd 1.
                if (_sizingDataFromUserInput.valveLine.Trim() == "")
                {
                    _sizingDataFromUserInput.valveLine = "Initial Calculation";
                    _sizingDataFromDatabase.sizingDataCodeID = 10000;
                    _sizingDataFromUserInput.flowDirectionID = 1;
                    _sizingDataFromDatabase.maxRatedCv = 0;
                }
                else
                {
                    // Otherwise the code is looked up from the valve line, trim, size,
                    // characteristic, port, slot and seat details, plus the rating and flow
                    // direction held by ValveConfigStore.
                    _sizingDataFromDatabase.sizingDataCodeID = objGetGasDataFromDatabase.GetSizingDataCodeID_FromDatabase(_sizingDataFromUserInput.valveLineID, _sizingDataFromUserInput.trimTypeID, _sizingDataFromUserInput.valveSizeID, _sizingDataFromDatabase.trimCharID, _sizingDataFromDatabase.VPortAngleID, _sizingDataFromDatabase.portTypeID, _sizingDataFromDatabase.valveTypeId, _sizingDataFromDatabase.SlotWidthID, ValveConfigStore.Instance().RatingID, _sizingDataFromDatabase.SeatTypeId, ValveConfigStore.Instance().FlowDirectionID);

                    _sizingDataFromDatabase.ratingClass = objGetGasDataFromDatabase.GetRatingClass_FromDatabase(_sizingDataFromUserInput.ratingID);
                }

                // Resolves the code into the IDs that every later lookup of Cv curve, FL, Fd, Xt,
                // travel, RW and Kc limit uses, so this must run before any Cv pass.
                objGetGasDataFromDatabase.GetSizingDataCodes_FromDatabase(_sizingDataFromDatabase.sizingDataCodeID, ref _sizingDataFromDatabase.cvCurveID, ref _sizingDataFromDatabase.FLDataID, ref _sizingDataFromDatabase.FDDataID, ref _sizingDataFromDatabase.XtDataID, ref _sizingDataFromDatabase.RW, ref _sizingDataFromDatabase.trimTypeID, ref _sizingDataFromDatabase.KcLimitID);

                // The limit is reset to the fraction 0.33 on every call. CalculateSizingParameters
                // multiplies it by VSonic only for its own comparison.
                _sizingParameters.Velocity_Limit = 0.33;
            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "SetDataFromDatabase()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Calculate_UnCorrectedCv
        /// </summary>
        public double Calculate_UnCorrectedCv(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput,
                                                                                 ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase,
                                                                                 ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            double unCorrectedCv = 0;
            try
            {
                // The laminar estimate also refreshes FL, Xt, Fd, Y, IsChoked and the Reynolds
                // number, which the turbulent step and later lookups read.
                unCorrectedCv = Calculate_LaminarCvWithRaynoldsNumber(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);

                _sizingParameters.UnCorrectedCv = unCorrectedCv;
                // When the valve and pipe diameters match in mm (no reducers), the laminar value
                // is final and the flow state is set to 1. Otherwise the turbulent loop refines it
                // with Fp, using the laminar value as its starting Cv.
                if (_sizingParameters.ValveInletDia_InStandardUnit == _sizingParameters.InletPipeDia_InStandardUnit && _sizingParameters.ValveOutletDia_InStandardUnit == _sizingParameters.OutletPipeDia_InStandardUnit)
                {
                    _sizingParameters.FlowStateCondition = 1;
                    return unCorrectedCv;
                }

                //Calculate Turbulant Cv value.
                unCorrectedCv = Calculate_TurbulantCv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, _sizingParameters.UnCorrectedCv);
            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_UnCorrectedCv()";
                clsException.catchErr(exp);
            }
            // On an exception the partial value reached so far is returned, which is 0 if the
            // first call failed.
            return unCorrectedCv;
        }

        /// <summary>
        /// Calculate_Cv
        /// </summary>
        public void Calculate_Cv(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput,
                                                          ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase,
                                                          ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            try
            {
                // The flow unit is QUnit when it is set, otherwise WUnit. Together with
                // densityUnit it picks which Set method derives Mw, Gg, rho1, Z and the standard
                // flow rate.
                string densityUOM = _sizingDataFromUserInput.densityUnit;
                string FlowUOM = ""; double tempCv = 0, newCv = 0;
                if (_sizingParameters.QUnit == "")
                {
                    FlowUOM = _sizingParameters.WUnit;
                }
                else
                {
                    FlowUOM = _sizingParameters.QUnit;
                }

                //Fill default data if required.
                if (_sizingParameters.FL <= 0)
                    _sizingParameters.FL = 0.75;
                // k defaults to 1.4. Fk = k / 1.4 is then 1, so the choked limit becomes X = Xtp.
                if (_sizingParameters.k == 0)
                    _sizingParameters.k = 1.4;
                if (_sizingDataFromDatabase.fluidID != -1 || _sizingDataFromDatabase.fluidID != 41)
                {
                    double temp_mw = 0, temp_k = 0;

                    // Overwrites Pc_InStandardUnit and Tc_InStandardUnit from the fluid's database
                    // row.
                    objGetGasDataFromDatabase.GetGasProperties_FromDatabase(_sizingDataFromDatabase.fluidID, ref _sizingParameters.Pc_InStandardUnit, ref _sizingParameters.Tc_InStandardUnit, ref temp_mw, ref temp_k);
                }

                // The database critical pressure is converted from kPa a to bar a; for example,
                // 4600 becomes 46. The Set methods copy any nonzero value into CustomPc for
                // Calculate_Z.
                _sizingParameters.Pc_InStandardUnit = objUnitsConversion.convertPressureToBarA(_sizingParameters.Pc_InStandardUnit, "kPa a");

                // Steam, including two-phase flow whose gas phase is Steam, takes the steam-table
                // route whatever the density unit. The Mw of 18 set here is replaced by 18.016
                // inside Set5.
                if (_sizingDataFromUserInput.fluidName == "Steam" && _sizingDataFromUserInput.fluidType != "Two Phase" || (_sizingDataFromUserInput.fluidType == "Two Phase" && _sizingParameters.TwoPhaseGasFluidName == "Steam"))
                {
                    _sizingParameters.Mw = 18;
                    CvCalculation_Set5(ref _sizingParameters, _sizingDataFromUserInput.temperatureUnit);
                }
                else if (densityUOM == "kg/m3 1 bar, 0 deg C" || densityUOM == "lb/ft3 1 bar a, 0 C" || densityUOM == "kg/m3 1 bar a, 0 C" || densityUOM == "kg/m3 P1, T1" || densityUOM == "kg/m3 STD" || densityUOM == "kg/m3 IN" || densityUOM == "lb/ft3 STD" || densityUOM == "lb/ft3 IN" || densityUOM == "lb/ft3 14.73 psi a, 60 F" || densityUOM == "lb/ft3 14.7 psi a, 60 F" || densityUOM == "kg/m3 14.7 psi a, 60 F" || densityUOM == "lb/ft3 P1, T1")
                {
                    // Any density-based unit takes Set1, which converts the density to kg/m3 at
                    // inlet conditions.
                    CvCalculation_Set1(ref _sizingParameters, _sizingDataFromUserInput.densityUnit);
                }
                else if (densityUOM == "MW" && (FlowUOM == "lb/h" || FlowUOM == "kg/h" || FlowUOM == "kg/s" || FlowUOM == "t/d" || FlowUOM == "t/h"))
                {
                    // Molecular weight with a mass flow unit: Set2 converts the mass flow to kg/h
                    // with the derived rho1 and Z.
                    CvCalculation_Set2(ref _sizingParameters);
                }
                else if (densityUOM == "MW" && (FlowUOM == "scfh" || FlowUOM == "scfm" || FlowUOM == "acfh" || FlowUOM == "acfm" || FlowUOM == "MM scfd" || FlowUOM == "scfd" || FlowUOM == "m3/h" || FlowUOM == "m3/hr" || FlowUOM == "Nm3/h" || FlowUOM == "Nm3/hr" || FlowUOM == "sm3/h"))
                {
                    // Molecular weight with a volume flow unit: Set3 also handles two-phase input
                    // through W and WUnit.
                    CvCalculation_Set3(ref _sizingParameters, ref _sizingDataFromUserInput);
                }
                else if (densityUOM == "G" && (FlowUOM == "scfh" || FlowUOM == "scfm" || FlowUOM == "acfh" || FlowUOM == "acfm" || FlowUOM == "MM scfd" || FlowUOM == "scfd" || FlowUOM == "m3/h" || FlowUOM == "m3/hr" || FlowUOM == "Nm3/h" || FlowUOM == "Nm3/hr" || FlowUOM == "sm3/h"))
                {
                    // Specific gravity with a volume flow unit. A combination that matches none of
                    // these branches leaves Mw, rho1 and the flow rate as they were.
                    CvCalculation_Set4(ref _sizingParameters);
                }

                // Before the first Cv, Fp is 1 and the reducer-corrected factors equal the plain
                // ones.
                _sizingParameters.Fp = 1;
                _sizingParameters.FLp = _sizingParameters.FL;
                _sizingParameters.Xtp = _sizingParameters.Xt;
                _sizingParameters.X = (_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit) / _sizingParameters.P1_InStandardUnit;
                // X is (P1 - P2) / P1, capped at Fk * Xtp. For example, 10 and 6 bar a give 0.4,
                // which is capped to 0.35 when Fk is 1 and Xtp is 0.35.
                _sizingParameters.Fk = _sizingParameters.k / 1.4;
                if (_sizingParameters.X > (_sizingParameters.Fk * _sizingParameters.Xtp))
                {
                    _sizingParameters.X = _sizingParameters.Fk * _sizingParameters.Xtp;
                }

                //Get flow rateinstandard unit for now to display in errormsgs
                if (_sizingDataFromUserInput.fluidType != "Two Phase")
                {
                    if (_sizingParameters.QUnit == "")
                    {
                        _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.W_InStandardUnit;
                    }
                    else
                    {
                        _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.Q_InStandardUnit;
                    }
                }


                // This first estimate uses the default or custom FL and Xt and Fp 1. For a blank
                // or '.' valve line it is also the final Cv.
                _sizingParameters.UnCorrectedCv = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);

                _sizingParameters.Cv = _sizingParameters.UnCorrectedCv;
                //to prevent looping calcs
                if (_sizingDataFromUserInput.valveLine == "." || _sizingDataFromUserInput.valveLine == "")
                {
                    _sizingParameters.Cv = _sizingParameters.UnCorrectedCv;
                }
                else
                {
                    // For a named valve line, the trial Cv is refined up to 11 times against the
                    // valve's curve. Each pass clamps it to ratedCV, reads travel and Xt at that
                    // Cv, updates Fp/FLp and Xtp/X, recomputes Y and resizes.
                    tempCv = 0;
                    newCv = _sizingParameters.UnCorrectedCv;
                    for (int j = 0; j <= 10; j++)
                    {
                        // The trial Cv is clamped to ratedCV, so travel and Xt are read at most at
                        // the rated point; for example, a required 120 with a rated 100 reads at
                        // 100.
                        if (newCv <= _sizingDataFromUserInput.ratedCV)
                        {
                            tempCv = newCv;
                        }
                        else
                        {
                            tempCv = _sizingDataFromUserInput.ratedCV;
                        }

                        _sizingParameters.PctTravel = objGetGasDataFromDatabase.GetTravel_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, tempCv, _sizingDataFromUserInput.trimType);


                        // With custom FL/Xt, the user's Xt is kept for every pass; otherwise it is
                        // read from the Xt table at the trial Cv.
                        if (!_sizingParameters.IsCustomFl_Xt)
                            _sizingParameters.Xt = objGetGasDataFromDatabase.GetXt_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.XtDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, tempCv, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsXtFromdatabase);
                        if (_sizingParameters.Xt == 0) _sizingParameters.Xt = 0.4;

                        // Fp and FLp depend on the trial Cv through the reducer losses Ki and
                        // KSummation computed earlier.
                        objSizingCommon.Calculate_FpFlp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, tempCv, _sizingParameters.FL, ref _sizingParameters.Fp, ref _sizingParameters.FLp);
                        Calculate_Xtp(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit, tempCv, _sizingParameters.Ki, _sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.FL,
                                                        _sizingParameters.Fm, _sizingParameters.Fp, _sizingParameters.k, _sizingParameters.Xt, ref _sizingParameters.X, ref _sizingParameters.Xtp);
                        // Y uses the corrected Xtp and the X capped inside Calculate_Xtp, so it
                        // always lies between 0.667 and 1.
                        _sizingParameters.Y = Calculate_Y(_sizingParameters.X, _sizingParameters.Xtp, _sizingParameters.k);
                        // Cv is set to the trial value so that the FL, Xt and Fd lookups inside
                        // Calculate_UnCorrectedCv read the curve at this Cv.
                        _sizingParameters.Cv = tempCv;
                        newCv = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);

                        if (!_sizingParameters.IsCustomFl_Xt)
                            _sizingParameters.Xt = objGetGasDataFromDatabase.GetXt_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.XtDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, tempCv, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsXtFromdatabase);

                        if (_sizingParameters.Xt == 0) _sizingParameters.Xt = 0.4;
                        // This is the relative change in percent. Trial 100 against new 100.05
                        // gives 0.05 % and stops; 100 against 102 gives about 1.96 % and runs
                        // another pass.
                        if ((Math.Abs(tempCv - newCv) / newCv) * 100 < 0.1) break;
                    }
                    // The last computed Cv is kept even when all 11 passes end without meeting the
                    // 0.1 % test.
                    _sizingParameters.Cv = newCv;
                }
            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_Cv()";
                clsException.catchErr(exp);
            }
        }


        /// <summary>
        /// Density-based route: derives Mw, converts the density to kg/m3 at inlet conditions and
        /// converts W to kg/h.
        /// </summary>
        private void CvCalculation_Set1(ref Sizing_DataStructures.sizingParameters _sizingParameters, string densityUnit)
        {
            double x2t = 1;
            if (_sizingParameters.W < 0 || _sizingParameters.k < 0 || _sizingParameters.rho < 0)
            {
            }
            try
            {
                // Mw = 0.08314 * rho1 * T / P1 uses the rho1 left from earlier, before the next
                // line replaces it. For example, 11.6 kg/m3 at 300 K and 10 bar a gives 28.93.
                _sizingParameters.Mw = (0.08314 * _sizingParameters.rho1 * _sizingParameters.Temperature_InStandardUnit / _sizingParameters.P1_InStandardUnit);

                _sizingParameters.rho1 = objUnitsConversion.convertDensityToKgM3AtInlet(_sizingParameters.rho, densityUnit, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit);

                // x2t (1) is passed in the slot the other Set methods fill with Z.
                _sizingParameters.W_InStandardUnit = objUnitsConversion.convertGasFlowRateToKgh(_sizingParameters.W, _sizingParameters.WUnit, _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, x2t);

                _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.W_InStandardUnit;

            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "CvCalculation_Set1()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Molecular-weight route for mass flow units. Whichever of molecular weight, specific
        /// gravity or density is flagged first decides how Gg, Mw, rho1 and Z are derived.
        /// </summary>
        private void CvCalculation_Set2(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            if (_sizingParameters.W < 0 || _sizingParameters.k < 0 || _sizingParameters.Mw < 0 || _sizingParameters.Tc < 0 || _sizingParameters.Pc < 0)
            {
            }
            try
            {
                if (_sizingParameters.IsMolecularWeightAvail)
                {
                    _sizingParameters.Gg = _sizingParameters.Mw / airMw;
                    // With a known Mw, Z is not recomputed here. For example, Mw 16.04 gives Gg
                    // 0.5537 and, at 10 bar a, 300 K and Z 1, rho1 ≈ 6.43 kg/m3.
                    _sizingParameters.rho1 = (airMw / 8.314) * ((_sizingParameters.Gg * (_sizingParameters.P1_InStandardUnit * 100)) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));
                }
                else if (_sizingParameters.IsSpecificGravityAvail)
                {
                    // Nonzero database critical values replace CustomPc/CustomTc, which keep their
                    // last values for later calls.
                    if (_sizingParameters.Pc_InStandardUnit != 0) CustomPc = _sizingParameters.Pc_InStandardUnit;
                    if (_sizingParameters.Tc_InStandardUnit != 0) CustomTc = _sizingParameters.Tc_InStandardUnit;

                    _sizingParameters.Z = objCalculateProperties.Calculate_Z(_sizingParameters.Temperature_InStandardUnit, CustomTc, _sizingParameters.P1_InStandardUnit, CustomPc);
                    _sizingParameters.Mw = airMw * _sizingParameters.Gg;
                    _sizingParameters.rho1 = (airMw / 8.314) * ((_sizingParameters.Gg * (_sizingParameters.P1_InStandardUnit * 100)) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));
                }
                else if (_sizingParameters.IsDensityAvail)
                {
                    if (_sizingParameters.Pc_InStandardUnit != 0) CustomPc = _sizingParameters.Pc_InStandardUnit;
                    if (_sizingParameters.Tc_InStandardUnit != 0) CustomTc = _sizingParameters.Tc_InStandardUnit;

                    _sizingParameters.Z = objCalculateProperties.Calculate_Z(_sizingParameters.Temperature_InStandardUnit, CustomTc, _sizingParameters.P1_InStandardUnit, CustomPc);
                    // The density formula is inverted to recover Gg; for example, 11.6 kg/m3 at 10
                    // bar a, 300 K and Z 1 gives Gg ≈ 1.
                    _sizingParameters.Gg = _sizingParameters.rho1 * (8.314 / airMw) * ((_sizingParameters.Z * _sizingParameters.Temperature_InStandardUnit) / (_sizingParameters.P1_InStandardUnit * 100));
                    _sizingParameters.Mw = airMw * _sizingParameters.Gg;
                }

                // The mass flow is converted to kg/h using the density and Z just derived, so this
                // must follow the branches above.
                _sizingParameters.W_InStandardUnit = objUnitsConversion.convertGasFlowRateToKgh(_sizingParameters.W, _sizingParameters.WUnit, _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);

                _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.W_InStandardUnit;

            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "CvCalculation_Set2()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Molecular-weight route for volume flow units. It uses the same three-way derivation of
        /// Gg, Mw, rho1 and Z as Set2, then converts the volume flow.
        /// </summary>
        private void CvCalculation_Set3(ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.sizingDataFromUserInput _sizingUserinput)
        {
            if (_sizingParameters.Q < 0 || _sizingParameters.Mw < 0 || _sizingParameters.Tc < 0 || _sizingParameters.Pc < 0)
            {
            }
            try
            {
                if (_sizingParameters.IsMolecularWeightAvail)
                {
                    _sizingParameters.Gg = (_sizingParameters.Mw / airMw);
                    _sizingParameters.rho1 = (airMw / 8.314) * ((_sizingParameters.Gg * (_sizingParameters.P1_InStandardUnit * 100)) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));
                }
                else if (_sizingParameters.IsSpecificGravityAvail)
                {
                    if (_sizingParameters.Pc_InStandardUnit != 0) CustomPc = _sizingParameters.Pc_InStandardUnit;
                    if (_sizingParameters.Tc_InStandardUnit != 0) CustomTc = _sizingParameters.Tc_InStandardUnit;

                    _sizingParameters.Z = objCalculateProperties.Calculate_Z(_sizingParameters.Temperature_InStandardUnit, CustomTc, _sizingParameters.P1_InStandardUnit, CustomPc);

                    _sizingParameters.Mw = airMw * _sizingParameters.Gg;
                    _sizingParameters.rho1 = (airMw / 8.314) * ((_sizingParameters.Gg * (_sizingParameters.P1_InStandardUnit * 100)) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));
                }
                else if (_sizingParameters.IsDensityAvail)
                {
                    if (_sizingParameters.Pc_InStandardUnit != 0) CustomPc = _sizingParameters.Pc_InStandardUnit;
                    if (_sizingParameters.Tc_InStandardUnit != 0) CustomTc = _sizingParameters.Tc_InStandardUnit;

                    _sizingParameters.Z = objCalculateProperties.Calculate_Z(_sizingParameters.Temperature_InStandardUnit, CustomTc, _sizingParameters.P1_InStandardUnit, CustomPc);
                    _sizingParameters.Gg = _sizingParameters.rho1 * (8.314 / airMw) * ((_sizingParameters.Z * _sizingParameters.Temperature_InStandardUnit) / (_sizingParameters.P1_InStandardUnit * 100));
                    _sizingParameters.Mw = airMw * _sizingParameters.Gg;
                }

                if (_sizingUserinput.fluidType != "Two Phase")
                {
                    // When Q is zero, W is converted with QUnit; the result is stored as the
                    // standard volume-side flow.
                    _sizingParameters.Q_InStandardUnit = objUnitsConversion.convertGasFlowRateToKgh(_sizingParameters.Q == 0 ? _sizingParameters.W : _sizingParameters.Q, _sizingParameters.QUnit, _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
                    _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.Q_InStandardUnit;
                }
                else
                {
                    double convertedT1 = objUnitsConversion.convertTemperatureToDegK(_sizingParameters.T1, _sizingUserinput.temperatureUnit.ToString());
                    double convertedP1 = objUnitsConversion.convertPressureToBarA(_sizingParameters.P1, _sizingUserinput.pressureUnit.ToString());
                    // Two-phase input converts W with WUnit at freshly converted T1 and P1 in
                    // kelvin and bar a.
                    _sizingParameters.Q_InStandardUnit = objUnitsConversion.convertGasFlowRateToKgh(_sizingParameters.W, _sizingParameters.WUnit, _sizingParameters.rho1, convertedT1, convertedP1, _sizingParameters.Z);
                    _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.Q_InStandardUnit;
                }
            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "CvCalculation_Set3()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Specific-gravity route for volume flow units. The converted Q is stored in
        /// W_InStandardUnit and in the standard flow rate.
        /// </summary>
        private void CvCalculation_Set4(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            if (_sizingParameters.Q < 0 || _sizingParameters.Gg < 0)
            {
            }
            try
            {
                if (_sizingParameters.IsMolecularWeightAvail)
                {
                    _sizingParameters.Gg = _sizingParameters.Mw / airMw;
                    _sizingParameters.rho1 = (airMw / 8.314) * ((_sizingParameters.Gg * (_sizingParameters.P1_InStandardUnit * 100)) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));
                }
                else if (_sizingParameters.IsSpecificGravityAvail)
                {
                    if (_sizingParameters.Pc_InStandardUnit != 0) CustomPc = _sizingParameters.Pc_InStandardUnit;
                    if (_sizingParameters.Tc_InStandardUnit != 0) CustomTc = _sizingParameters.Tc_InStandardUnit;

                    _sizingParameters.Z = objCalculateProperties.Calculate_Z(_sizingParameters.Temperature_InStandardUnit, CustomTc, _sizingParameters.P1_InStandardUnit, CustomPc);
                    _sizingParameters.Mw = airMw * _sizingParameters.Gg;
                    _sizingParameters.rho1 = (airMw / 8.314) * ((_sizingParameters.Gg * (_sizingParameters.P1_InStandardUnit * 100)) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));

                }
                else if (_sizingParameters.IsDensityAvail)
                {
                    if (_sizingParameters.Pc_InStandardUnit != 0) CustomPc = _sizingParameters.Pc_InStandardUnit;
                    if (_sizingParameters.Tc_InStandardUnit != 0) CustomTc = _sizingParameters.Tc_InStandardUnit;

                    _sizingParameters.Z = objCalculateProperties.Calculate_Z(_sizingParameters.Temperature_InStandardUnit, CustomTc, _sizingParameters.P1_InStandardUnit, CustomPc);
                    _sizingParameters.Gg = _sizingParameters.rho1 * (8.314 / airMw) * ((_sizingParameters.Z * _sizingParameters.Temperature_InStandardUnit) / (_sizingParameters.P1_InStandardUnit * 100));
                    _sizingParameters.Mw = airMw * _sizingParameters.Gg;
                }

                _sizingParameters.W_InStandardUnit = objUnitsConversion.convertGasFlowRateToKgh(_sizingParameters.Q, _sizingParameters.QUnit, _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
                _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.W_InStandardUnit;
            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "CvCalculation_Set4()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Steam route: resolves T1, steam-table volumes, k, rho1, Z and the mass flow in kg/h.
        /// </summary>
        public void CvCalculation_Set5(ref Sizing_DataStructures.sizingParameters _sizingParameters, string tempUnit)
        {
            double Tsat = 0;
            double Tsuperheat = 0;
            string str_SteamCondition = "";
            double t1 = 0;
            double OutletEnthalpy = 0;
            if (_sizingParameters.W < 0)
            {
            }
            try
            {
                double convertPressure = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P1_InStandardUnit, "MPa a");
                Tsat = clmelvoLinVeriables.TBP(ref convertPressure);
                // A zero T1 means saturated steam. The saturation temperature at P1 (MPa a) is
                // used and written back into T1 in the user's unit.
                if (_sizingParameters.T1 == 0)
                {
                    t1 = Tsat;
                    _sizingParameters.T1 = objUnitsConversion.convertTemperatureFromDegK(t1, tempUnit);
                }
                else
                {
                    t1 = objUnitsConversion.convertTemperatureToDegK(_sizingParameters.T1, tempUnit);
                }

                // Fills V1 and V2 from steam tables at P1 and P2 in bar a and t1 in kelvin.
                SteamPropertyCalculation(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit, t1, out _sizingParameters.V1, out _sizingParameters.V2, out Tsuperheat, out str_SteamCondition, out OutletEnthalpy, _sizingParameters.TwoPhaseGasFluidName, _sizingParameters.TwoPhaseLiqFluidName);

                _sizingParameters.Mw = 18.016;
                _sizingParameters.Gg = _sizingParameters.Mw / airMw;
                // At or below saturation, k is the ratio of the CPBPT and CVBPT values at P1 and
                // T; above saturation it is fixed at 1.315.
                if (_sizingParameters.Temperature_InStandardUnit <= Tsat)
                {
                    _sizingParameters.k = clmelvoLinVeriables.CPBPT(ref convertPressure, ref _sizingParameters.Temperature_InStandardUnit) / clmelvoLinVeriables.CVBPT(ref convertPressure, ref _sizingParameters.Temperature_InStandardUnit);
                }
                else
                {
                    _sizingParameters.k = 1.315;
                }

                // rho1 is the inverse of the specific volume; for example, V1 0.2 gives 5.
                _sizingParameters.rho1 = 1 / _sizingParameters.V1;

                // Unlike Set2 to Set4, these use Pc and Tc rather than their _InStandardUnit
                // versions.
                if (_sizingParameters.Pc != 0) CustomPc = _sizingParameters.Pc;
                if (_sizingParameters.Tc != 0) CustomTc = _sizingParameters.Tc;

                _sizingParameters.Z = objCalculateProperties.Calculate_Z(_sizingParameters.Temperature_InStandardUnit, CustomTc, _sizingParameters.P1_InStandardUnit, CustomPc);

                // When W is zero, Q is converted with WUnit, at t1 rather than
                // Temperature_InStandardUnit.
                _sizingParameters.W_InStandardUnit = objUnitsConversion.convertGasFlowRateToKgh(_sizingParameters.W == 0 ? _sizingParameters.Q : _sizingParameters.W, _sizingParameters.WUnit, _sizingParameters.rho1, t1, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);

                _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.W_InStandardUnit;

            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "CvCalculation_Set5()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Classifies the inlet state against the saturation temperature at P1 and returns
        /// steam-table specific volumes at P1 and P2 and an outlet enthalpy at P2. All outputs
        /// start at zero, so they stay zero on an unmatched state or an exception.
        /// </summary>
        public void SteamPropertyCalculation(double P1, double P2, double T1, out double V1, out double V2, out double Tsuperheat, out string str_SteamCondition, out double OutletEnthalpy, string TwoPhaseGasFluidName, string TwoPhaseLiqFluidName)
        {
            double Tsat = 0;
            V1 = 0;
            V2 = 0;
            Tsuperheat = 0;
            str_SteamCondition = string.Empty;
            OutletEnthalpy = 0;
            if (T1 < 0)
            {
            }
            try
            {
                Tsuperheat = 0;
                double convertPressure_P1 = objUnitsConversion.convertPressureFromBarA(P1, "MPa a");
                double convertPressure_P2 = objUnitsConversion.convertPressureFromBarA(P2, "MPa a");
                Tsat = clmelvoLinVeriables.TBP(ref convertPressure_P1);

                // A 5 K band below saturation counts as saturated. With Tsat 453 K, T1 450 is
                // Saturated, 447 is Liquid, and 460 is Superheated with Tsuperheat 7. T1 exactly 5
                // K below Tsat matches none of the branches, leaving the condition empty.
                if (T1 == Tsat || (T1 > Tsat - 5 && T1 < Tsat))
                { str_SteamCondition = "Saturated"; }
                else if (T1 < Tsat - 5)
                { str_SteamCondition = "Liquid"; }
                else if (T1 > Tsat)
                {
                    str_SteamCondition = "Superheated";
                    Tsuperheat = T1 - Tsat;
                }
                // Both volumes are taken at the inlet temperature. P2 changes but T1 does not.
                if (str_SteamCondition == "Superheated" || str_SteamCondition == "Saturated")
                {
                    V1 = clmelvoLinVeriables.VBPT(ref convertPressure_P1, ref T1);
                    Tsat = T1;
                    V2 = clmelvoLinVeriables.VBPT(ref convertPressure_P2, ref T1);
                    OutletEnthalpy = clmelvoLinVeriables.H2BP(ref convertPressure_P2);
                }
                else if (TwoPhaseGasFluidName == "Steam" && str_SteamCondition == "Liquid")
                {
                    // Liquid inlet gets volumes only when the two-phase gas fluid is Steam;
                    // otherwise V1 and V2 stay 0.
                    V1 = clmelvoLinVeriables.VBPT(ref convertPressure_P1, ref T1);
                    Tsat = T1;
                    V2 = clmelvoLinVeriables.VBPT(ref convertPressure_P2, ref T1);
                    OutletEnthalpy = clmelvoLinVeriables.H2BP(ref convertPressure_P2);
                }
            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "SteamPropertyCalculation()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Calculate_FlowRate
        /// </summary>
        public void Calculate_FlowRate(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput,
                                                          ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase,
                                                          ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            // Same unit choice as Calculate_Cv: QUnit when set, else WUnit.
            string densityUOM = _sizingDataFromUserInput.densityUnit;
            string FlowUOM = "";
            if (_sizingParameters.QUnit == "")
            {
                FlowUOM = _sizingParameters.WUnit;
            }
            else
            {
                FlowUOM = _sizingParameters.QUnit;
            }
            try
            {
                // Steam is matched by name in either case. The remaining branches derive rho1 and
                // Mw from the density unit and flow unit.
                if (_sizingDataFromUserInput.fluidName == "Steam" || _sizingDataFromUserInput.fluidName == "steam")
                {
                    FlowCalculation_Set5(ref _sizingParameters, _sizingDataFromUserInput.temperatureUnit);
                }
                else if ((densityUOM == "kg/m3 1 bar, 0 deg C" || densityUOM == "kg/m3 P1, T1" || densityUOM == "kg/m3 STD" || densityUOM == "kg/m3 IN" || densityUOM == "lb/ft3 STD" || densityUOM == "lb/ft3 IN" || densityUOM == "lb/ft3 14.73 psi a, 60 F" || densityUOM == "lb/ft3 P1, T1") && (FlowUOM == "lb/h" || FlowUOM == "kg/h" || FlowUOM == "kg/s" || FlowUOM == "t/d" || FlowUOM == "t/h"))
                {
                    FlowCalculation_Set1(ref _sizingParameters, densityUOM);
                }
                else if (densityUOM == "MW" && (FlowUOM == "lb/h" || FlowUOM == "kg/h" || FlowUOM == "kg/s" || FlowUOM == "t/d" || FlowUOM == "t/h"))
                {
                    FlowCalculation_Set2(ref _sizingParameters, _sizingDataFromUserInput.temperatureUnit, _sizingDataFromUserInput.pressureUnit);
                }
                else if (densityUOM == "MW" && (FlowUOM == "scfh" || FlowUOM == "scfm" || FlowUOM == "acfh" || FlowUOM == "acfm" || FlowUOM == "MM scfd" || FlowUOM == "m3/h" || FlowUOM == "Nm3/h" || FlowUOM == "sm3/h"))
                {
                    FlowCalculation_Set3(ref _sizingParameters, _sizingDataFromUserInput.temperatureUnit, _sizingDataFromUserInput.pressureUnit);
                }
                else if (densityUOM == "G" && (FlowUOM == "scfh" || FlowUOM == "scfm" || FlowUOM == "acfh" || FlowUOM == "acfm" || FlowUOM == "MM scfd" || FlowUOM == "m3/h" || FlowUOM == "Nm3/h" || FlowUOM == "sm3/h"))
                {
                    FlowCalculation_Set4(ref _sizingParameters);
                }
                // All routes end in CalculateFlow_Data, which computes the flow from the Cv
                // already in the struct.
                CalculateFlow_Data(ref _sizingParameters, ref _sizingDataFromDatabase, ref _sizingDataFromUserInput, _sizingParameters.Cv);
            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_FlowRate()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Density route for mass flow: converts rho to kg/m3 at inlet conditions, then derives Mw
        /// from it.
        /// </summary>
        private void FlowCalculation_Set1(ref Sizing_DataStructures.sizingParameters _sizingParameters, string DensityUOM)
        {
            if (_sizingParameters.k < 0 || _sizingParameters.rho < 0)
            {
            }
            try
            {
                _sizingParameters.rho1 = objUnitsConversion.convertDensityToKgM3AtInlet(_sizingParameters.rho, DensityUOM, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit);
                _sizingParameters.Mw = (0.08314 * _sizingParameters.rho1 * _sizingParameters.T1 / _sizingParameters.P1_InStandardUnit);

            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "FlowCalculation_Set1()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Converts Tc and Pc to kelvin and bar a, then derives Gg and rho1 from Mw.
        /// </summary>
        private void FlowCalculation_Set2(ref Sizing_DataStructures.sizingParameters _sizingParameters, string TemperatureUOM, string PressureUOM)
        {
            if (_sizingParameters.k < 0 || _sizingParameters.Z < 0 || _sizingParameters.Mw < 0 || _sizingParameters.Tc < 0 || _sizingParameters.Pc < 0)
            {
            }
            try
            {
                _sizingParameters.Tc_InStandardUnit = objUnitsConversion.convertTemperatureToDegK(_sizingParameters.Tc, TemperatureUOM);
                _sizingParameters.Pc_InStandardUnit = objUnitsConversion.convertPressureToBarA(_sizingParameters.Pc, PressureUOM);
                _sizingParameters.Gg = _sizingParameters.Mw / airMw;
                _sizingParameters.rho1 = (airMw / 8.314) * ((_sizingParameters.Gg * (_sizingParameters.P1_InStandardUnit * 100)) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));

            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "FlowCalculation_Set2()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Like Set2, but a non-positive P1 uses a fixed factor times Mw / airMw for rho1, and
        /// Q_InStandardUnit is converted to kg/h with that rho1.
        /// </summary>
        private void FlowCalculation_Set3(ref Sizing_DataStructures.sizingParameters _sizingParameters, string TemperatureUOM, string PressureUOM)
        {
            if (_sizingParameters.k < 0 || _sizingParameters.Z < 0 || _sizingParameters.Mw < 0 || _sizingParameters.Tc < 0 || _sizingParameters.Pc < 0)
            {
            }
            try
            {
                _sizingParameters.Tc_InStandardUnit = objUnitsConversion.convertTemperatureToDegK(_sizingParameters.Tc, TemperatureUOM);
                _sizingParameters.Pc_InStandardUnit = objUnitsConversion.convertPressureToBarA(_sizingParameters.Pc, PressureUOM);

                _sizingParameters.Gg = _sizingParameters.Mw / airMw;
                if (_sizingParameters.P1_InStandardUnit > 0)
                {
                    _sizingParameters.rho1 = (airMw / 8.314) * ((_sizingParameters.Gg * (_sizingParameters.P1_InStandardUnit * 100)) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));
                }
                else
                {
                    _sizingParameters.rho1 = 0.07528 * _sizingParameters.Mw / airMw;
                }
                _sizingParameters.Q_InStandardUnit = objUnitsConversion.convertFlowRateToKgh(_sizingParameters.Q_InStandardUnit, _sizingParameters.QUnit, _sizingParameters.rho1);

            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "FlowCalculation_Set3()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Specific-gravity route: Mw and rho1 are derived from Gg at P1, T and Z.
        /// </summary>
        private void FlowCalculation_Set4(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            if (_sizingParameters.k < 0 || _sizingParameters.Z < 0 || _sizingParameters.Gg < 0)
            {
            }
            try
            {
                _sizingParameters.Mw = airMw * _sizingParameters.Gg;
                _sizingParameters.rho1 = (airMw / 8.314) * ((_sizingParameters.Gg * (_sizingParameters.P1_InStandardUnit * 100)) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));

            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "FlowCalculation_Set4()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Steam route for flow mode. It resolves T1 (saturation when zero), takes rho1 from the
        /// steam-table V1, and fixes Mw at 18 and k at 1.3.
        /// </summary>
        private void FlowCalculation_Set5(ref Sizing_DataStructures.sizingParameters _sizingParameters, string TemperatureUOM)
        {
            double convertedPressure_P1 = 0;
            double OutletEnthalpy = 0;
            double Tsat = 0;
            double Tsuperheat = 0;
            string str_SteamCondition = string.Empty;
            double V1 = 0;
            double t1 = 0;
            try
            {
                if (_sizingParameters.T1 == 0)
                {
                    convertedPressure_P1 = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P1_InStandardUnit, "MPa a");
                    Tsat = clmelvoLinVeriables.TBP(ref convertedPressure_P1);
                    t1 = Tsat;
                    _sizingParameters.T1 = objUnitsConversion.convertTemperatureFromDegK(t1, TemperatureUOM);
                }
                else
                {
                    t1 = objUnitsConversion.convertTemperatureToDegK(_sizingParameters.T1, TemperatureUOM);
                }

                // Only V2 is kept in the struct; V1 goes to a local and is used just to form rho1.
                SteamPropertyCalculation(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit, t1, out V1, out _sizingParameters.V2, out Tsuperheat, out str_SteamCondition, out OutletEnthalpy, _sizingParameters.TwoPhaseGasFluidName, _sizingParameters.TwoPhaseLiqFluidName);
                _sizingParameters.rho1 = 1 / V1;
                _sizingParameters.Mw = 18;
                _sizingParameters.k = 1.3;


            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "FlowCalculation_Set5()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Computes the flow through the current Cv, converts it back to the user's unit, and runs
        /// the noise model at that flow.
        /// </summary>
        private void CalculateFlow_Data(ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase,
                                        ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, double CalculatedCv)
        {
            try
            {
                // The flow calculation starts without reducer correction: Fp 1, FLp = FL and Xtp =
                // 0.84 * FL²; for example, FL 0.9 gives 0.6804.
                _sizingParameters.Fp = 1;
                _sizingParameters.FLp = _sizingParameters.FL;
                _sizingParameters.Xtp = 0.84 * Math.Pow(_sizingParameters.FL, 2);
                _sizingParameters.X = (_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit) / _sizingParameters.P1_InStandardUnit;
                CalculatedCv = _sizingParameters.Cv;
                // Travel is read from the valve's curve only when a valve line is named.
                if (_sizingDataFromUserInput.valveLine != "")
                {
                    _sizingParameters.PctTravel = objGetGasDataFromDatabase.GetTravel_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, _sizingParameters.Cv, _sizingDataFromUserInput.trimType);
                }

                // Y is clamped to 0.667..1 inside Calculate_Y, but X itself is not capped here.
                _sizingParameters.Y = Calculate_Y(_sizingParameters.X, _sizingParameters.Xtp, _sizingParameters.k);

                // Mass flow (empty QUnit) is written to W_InStandardUnit, otherwise to
                // Q_InStandardUnit.
                if (_sizingParameters.QUnit == "")
                {
                    Calculate_GasFlowRate(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit, _sizingParameters.k, _sizingParameters.Fp, _sizingParameters.Xtp, _sizingParameters.X, _sizingParameters.Fm, _sizingParameters.Y, _sizingParameters.Cv, _sizingParameters.rho1, ref _sizingParameters.W_InStandardUnit, ref _sizingParameters.FlowStateCondition);
                }
                else
                {
                    Calculate_GasFlowRate(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit, _sizingParameters.k, _sizingParameters.Fp, _sizingParameters.Xtp, _sizingParameters.X, _sizingParameters.Fm, _sizingParameters.Y, _sizingParameters.Cv, _sizingParameters.rho1, ref _sizingParameters.Q_InStandardUnit, ref _sizingParameters.FlowStateCondition);
                }

                // The result is converted back into the user's mass or volume unit, using rho1, T,
                // P1 and Z.
                if (_sizingParameters.QUnit == "")
                {
                    _sizingParameters.W = objUnitsConversion.convertGasFlowRateFromKgh(_sizingParameters.W_InStandardUnit, _sizingParameters.WUnit == "" ? _sizingParameters.QUnit : _sizingParameters.WUnit, _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
                }
                else
                {
                    _sizingParameters.Q = objUnitsConversion.convertGasFlowRateFromKgh(_sizingParameters.Q_InStandardUnit, _sizingParameters.WUnit == "" ? _sizingParameters.QUnit : _sizingParameters.WUnit, _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
                }

                double valveInDiameter = _sizingParameters.InletPipeDia_InStandardUnit / 1000;
                double valveOutDiameter = _sizingParameters.OutletPipeDia_InStandardUnit / 1000;
                double valveInletDiameter = _sizingParameters.ValveInletDia_InStandardUnit / 1000;
                double valveOutletDiameter = _sizingParameters.ValveOutletDia_InStandardUnit / 1000;
                double outPipeWallThick = _sizingParameters.OutletPipeWallThickness_InStandardUnit / 1000;
                double outPipeOD = _sizingParameters.OutletPipeOD_InStandardUnit / 1000;

                // The pascal pressures are refreshed for the noise model from the bar a values.
                _sizingParameters.P1_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.P1_InStandardUnit, "bar a");
                _sizingParameters.P2_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.P2_InStandardUnit, "bar a");

                double pa = objUnitsConversion.convertPressureToPaA(_sizingParameters.Pa, "bar a");
                // An unset ambient pressure defaults to 101325 Pa.
                if (_sizingParameters.Pa == 0)
                    _sizingParameters.Pa = 101325;

                // Whichever flow is nonzero is converted to kg/s as the noise model's mass flow.
                double flowMW = objUnitsConversion.convertGasFlowRateFromKgh(_sizingParameters.W_InStandardUnit == 0 ? _sizingParameters.Q_InStandardUnit : _sizingParameters.W_InStandardUnit, "kg/s", _sizingParameters.rho1, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);

                _sizingParameters.Fd = objGetGasDataFromDatabase.GetFd_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.FDDataID, _sizingDataFromDatabase.cvCurveID,
                                                                            _sizingParameters.Cv, _sizingDataFromUserInput.ratedCV, _sizingDataFromUserInput.valveModelID, _sizingParameters.DeltaP_InStandardUnit / _sizingParameters.P1_InStandardUnit, _sizingDataFromDatabase.cageTypeID, _sizingDataFromUserInput.trimType);

                // The same noise call as in CalculateSizingParameters, here at the solved flow,
                // filling M2, Mo, SL, MseatDia and SLInitial.
                aerodynamicNoise(_sizingParameters.Fp, _sizingParameters.FLp, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.IECTrimTypeID, _sizingDataFromUserInput.valveLine, _sizingDataFromDatabase.RW, (long)_sizingDataFromDatabase.trimTypeID,
                                (long)_sizingDataFromDatabase.cvCurveID, (long)_sizingDataFromDatabase.FDDataID, _sizingDataFromUserInput.flowDirection, _sizingDataFromDatabase.ratingClass, _sizingParameters.rho1, _sizingParameters.rho2,
                                _sizingParameters.FL, pa, _sizingParameters.P1_InPa, _sizingParameters.P2_InPa, flowMW, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.k, _sizingParameters.Mw, outPipeOD,
                                outPipeWallThick, _sizingDataFromUserInput.outletPipeSchedule, _sizingParameters.Cv, _sizingDataFromUserInput.ratedCV, _sizingParameters.ValveSize_InMM, valveInletDiameter, valveOutletDiameter,
                                valveInDiameter, valveOutDiameter, _sizingDataFromUserInput.valveSizeUnit, _sizingDataFromDatabase.insulationID, _sizingDataFromDatabase.thicknessID, out _sizingParameters.M2, out _sizingParameters.Mo,
                                out _sizingParameters.SL, _sizingParameters.SeatRingDia, out _sizingParameters.MseatDia, out _sizingParameters.SLInitial, _sizingParameters.Fd, ref _sizingParameters, ref _sizingDataFromDatabase, ref _sizingDataFromUserInput, null);

                _sizingParameters.rho2 = (airMw / 8.314) * ((_sizingParameters.Gg * (_sizingParameters.P1_InStandardUnit * 100)) / (_sizingParameters.Temperature_InStandardUnit * _sizingParameters.Z));
            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "CalculateFlow_Data()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Computes the flow through a given Cv and sets a flow state flag.
        /// </summary>
        private void Calculate_GasFlowRate(double P1, double P2, double k, double Fp, double Xtp, double Xm, double Fm, double Ym, double Cv, double rho1, ref double W, ref int flowStateFlag)
        {
            double mCriticalDP = 0;
            try
            {
                if (P1 < 0 || P2 < 0 || rho1 < 0 || k < 0 || Fp < 0)
                {
                }
                if (Xtp < 0 || Xm < 0 || Ym < 0 || Cv < 0)
                {
                }

                // W = 27.3 * Cv * Fp * Y * sqrt(X * P1 * rho1). For example, Cv 100, Fp 1, Y 0.8,
                // X 0.3, 10 bar a and 11.6 kg/m3 give 27.3 * 100 * 0.8 * 5.899 ≈ 12,880.
                W = 27.3 * Cv * Fp * Ym * (Math.Sqrt(Xm * P1 * rho1));
                if (Xm < mCriticalDP * Xtp)
                {
                    flowStateFlag = 1;
                }
                else
                {
                    flowStateFlag = 13;
                }
            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_GasFlowRate()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Calculate_P1
        /// </summary>
        public void Calculate_P1(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput,
                                                          ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase,
                                                          ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            // Solves the inlet pressure from Cv, P2 and flow. It converts the flow by density unit
            // and flow unit, then hands over to Calculate_InletPressureGas.
            string s = string.Empty;
            double Gg = 0;
            double rho1 = 0;
            double T1 = 0;
            string fluidName = _sizingDataFromUserInput.fluidName;
            string FlowUOM = _sizingParameters.QUnit == "" ? _sizingParameters.WUnit : _sizingParameters.QUnit;
            string DensityUOM = _sizingDataFromUserInput.densityUnit;
            // T1 is converted to deg C because Calculate_InletPressureGas adds 273 itself.
            T1 = objUnitsConversion.ConvertTemperature(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, "deg C");
            try
            {
                // A known density replaces rho with rho1 and sets Z to 1.
                if (_sizingParameters.IsDensityAvail)
                {
                    _sizingParameters.Z = 1;
                    _sizingParameters.rho = _sizingParameters.rho1;
                }

                _sizingParameters.IsP1Calculate = false;
                if (fluidName == "Steam" || fluidName == "steam")
                {
                    CvCalculation_Set5(ref _sizingParameters, _sizingDataFromUserInput.temperatureUnit);
                    Gg = _sizingParameters.Gg;
                    _sizingParameters.Z = 1;
                    // The local rho1 receives the flow converted by convertGasFlowRateToth and is
                    // passed on as the W argument. The fixed 1.013529 takes the place where
                    // Calculate_P2 passes P1_InStandardUnit, since P1 is the unknown here.
                    rho1 = objUnitsConversion.convertGasFlowRateToth(_sizingParameters.W == 0 ? _sizingParameters.Q : _sizingParameters.W, FlowUOM, Gg, T1, 1.013529, _sizingParameters.Z);
                }
                else if ((DensityUOM == "kg/m3 1 bar, 0 deg C" || DensityUOM == "kg/m3 P1, T1" || DensityUOM == "kg/m3 STD" || DensityUOM == "kg/m3 IN" || DensityUOM == "lb/ft3 STD" || DensityUOM == "lb/ft3 IN" || DensityUOM == "lb/ft3 14.73 psi a, 60 F" || DensityUOM == "lb/ft3 P1, T1") && (FlowUOM == "lb/h" || FlowUOM == "kg/h" || FlowUOM == "kg/s" || FlowUOM == "t/d" || FlowUOM == "t/h"))
                {
                    Gg = objUnitsConversion.convertSpGr(_sizingParameters.rho, DensityUOM, _sizingParameters.Temperature_InStandardUnit, 1.013529);
                    rho1 = objUnitsConversion.convertGasFlowRateToth(_sizingParameters.W == 0 ? _sizingParameters.Q : _sizingParameters.W, FlowUOM, Gg, T1, 1.013529, _sizingParameters.Z);
                }
                else if (DensityUOM == "MW" && (FlowUOM == "lb/h" || FlowUOM == "kg/h" || FlowUOM == "kg/s" || FlowUOM == "t/d" || FlowUOM == "t/h"))
                {
                    Gg = objUnitsConversion.convertSpGr(_sizingParameters.rho, DensityUOM, _sizingParameters.Temperature_InStandardUnit, 1.013529);
                    rho1 = objUnitsConversion.convertGasFlowRateToth(_sizingParameters.W == 0 ? _sizingParameters.Q : _sizingParameters.W, FlowUOM, Gg, T1, 1.013529, _sizingParameters.Z);
                }
                else if (DensityUOM == "MW" && (FlowUOM == "scfh" || FlowUOM == "scfm" || FlowUOM == "MM scfd" || FlowUOM == "Nm3/h" || FlowUOM == "sm3/h"))
                {
                    Gg = objUnitsConversion.convertSpGr(_sizingParameters.rho, DensityUOM, _sizingParameters.Temperature_InStandardUnit, 1.013529);
                    rho1 = objUnitsConversion.convertGasFlowRateToth(_sizingParameters.W == 0 ? _sizingParameters.Q : _sizingParameters.W, FlowUOM, Gg, T1, 1.013529, _sizingParameters.Z);
                }
                else if (DensityUOM == "G" && (FlowUOM == "scfh" || FlowUOM == "scfm" || FlowUOM == "acfh" || FlowUOM == "acfm" || FlowUOM == "MM scfd" || FlowUOM == "m3/h" || FlowUOM == "Nm3/h" || FlowUOM == "sm3/h"))
                {
                    rho1 = objUnitsConversion.convertGasFlowRateToth(_sizingParameters.W == 0 ? _sizingParameters.Q : _sizingParameters.W, FlowUOM, _sizingParameters.Gg, T1, 1.013529, _sizingParameters.Z);
                }
                else
                {
                    // No matching density/flow unit pair sets IsP1Calculate, and the solver then
                    // runs with rho1 and Gg at 0 or from the struct.
                    _sizingParameters.IsP1Calculate = true;
                }

                _sizingParameters.P1 = 0;
                double X2T_FL = 1;
                _sizingParameters.Fp = 1;
                _sizingParameters.FLp = _sizingParameters.FL;
                // Xtp = 0.84 * FL² with Fp 1; for example, FL 0.9 gives 0.6804.
                _sizingParameters.Xtp = 0.84 * Math.Pow(_sizingParameters.FL, 2) * Math.Pow(X2T_FL, 2);
                _sizingParameters.Xtp = _sizingParameters.Xtp / Math.Pow(_sizingParameters.Fp, 2);

                if (_sizingParameters.Z == 0)
                {
                    _sizingParameters.Z = 1;
                }
                // A known specific gravity takes priority over the converted one. If Gg is still
                // 0, the struct's rho1 is used as G.
                if (_sizingParameters.IsSpecificGravityAvail)
                {
                    Gg = _sizingParameters.Gg;
                }
                if (Gg == 0)
                {
                    Gg = _sizingParameters.rho1;
                }
                // The solver returns bar a, which is converted to the user's unit on the next
                // line.
                _sizingParameters.P1_InStandardUnit = Calculate_InletPressureGas(_sizingParameters.Cv, _sizingParameters.P2_InStandardUnit, rho1, T1, _sizingParameters.k, Gg, _sizingParameters.FL, X2T_FL, _sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.OutletPipeDia_InStandardUnit, _sizingParameters.Xtp, _sizingParameters.Fp, _sizingParameters.Z, ref s);

                _sizingParameters.P1 = objUnitsConversion.convertPressure(_sizingParameters.P1_InStandardUnit, "bar a", _sizingDataFromUserInput.pressureUnit);

            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_P1()";
                clsException.catchErr(exp);
            }
        }


        /// <summary>
        /// Solves P1 for a given Cv and P2. The choked inlet pressure P2B is tried first, and if
        /// the flow would not be choked there, the non-choked cubic for P1 is solved in
        /// trigonometric form.
        /// </summary>
        public double Calculate_InletPressureGas(double Cv, double P2, double W, double T1, double K, double G, double FL, double Alpha, double Di, double Do, double Xtp, double Fp, double Z, ref string str_Msg)
        {
            double result = 0;
            double Xm; double P2B;
            double Ym;
            double PVC;
            double A;
            double B;
            double THETA;
            double X1;
            double A1;


            try
            {
                Ym = K / 1.4;
                // P2B is the inlet pressure at which the given Cv passes the flow at the choking
                // limit; (T1 + 273) expects T1 in deg C.
                P2B = (Alpha * 2.94 * W * Math.Pow(((T1 + 273) * Z / (G * Ym * Xtp)), 0.5)) / (Fp * Cv);

                //  ALTERNATE XM CALCULATION
                Xm = (P2B - P2) / P2B;

                // When the ratio implied by P2B exceeds Ym * Xtp, P2B is returned and str_Msg
                // becomes 'critical'. For example, P2B 20 and P2 6 give 0.7, which is above 0.5
                // for Ym 1 and Xtp 0.5.
                if (Xm > Ym * Xtp)
                {
                    str_Msg = "critical";
                    result = P2B;
                }
                else
                {
                    //   calculate p1 by solving cubic equation p1^3 - px * p1^2 + (px * py)^2 =0 

                    PVC = (Alpha * 1.96 * W * Math.Pow(((T1 + 273) * Z / G), 0.5)) / (Fp * Cv);
                    A = 3.0 * Ym * Xtp * PVC / P2;

                    A1 = ((Ym * Xtp - 1.0) * A / 2.0) + (Math.Pow(A, 3) / 27.0);
                    B = Math.Pow((Ym * Xtp + (Math.Pow(A, 2) / 9.0)), 1.5);
                    // THETA is held in degrees, converted with 180 and 3.142, and turned back into
                    // radians inside the cosine below.
                    THETA = 180.0 * Math.Acos((A1 / B)) / 3.142;

                    X1 = 2.0 * Math.Pow(Ym * Xtp + (Math.Pow(A, 2) / 9.0), 0.5) * Math.Cos(3.142 * ((THETA / 3.0) + 240.0) / 180.0) + A / 3.0;

                    // X1² is the pressure-drop ratio, so P1 = P2 / (1 - X1²); for example, X1 0.5
                    // with P2 6 gives 8.
                    result = P2 / (1.0 - Math.Pow(X1, 2));
                }
            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_InletPressureGas()";
                clsException.catchErr(exp);
            }
            return result;
        }

        /// <summary>
        /// Solves P2 for a given Cv and P1. It converts the flow as Calculate_P1 does, but passes
        /// P1_InStandardUnit where Calculate_P1 passes a fixed value.
        /// </summary>
        public void Calculate_P2(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput,
                                                          ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase,
                                                          ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            string s = string.Empty;
            double Gg = 0;
            double rho1 = 0;
            double T1 = 0;
            string fluidName = _sizingDataFromUserInput.fluidName;
            string FlowUOM = _sizingParameters.QUnit == "" ? _sizingParameters.WUnit : _sizingParameters.QUnit;
            string DensityUOM = _sizingDataFromUserInput.densityUnit;
            T1 = objUnitsConversion.ConvertTemperature(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit, "deg C");
            try
            {
                _sizingParameters.Xtp = _sizingParameters.Xtp / Math.Pow(_sizingParameters.Fp, 2);
                if (_sizingParameters.IsDensityAvail)
                {
                    _sizingParameters.Z = 1;
                    _sizingParameters.rho = _sizingParameters.rho1;
                }
                // Steam goes through Set5 first so that Gg and V1 come from steam tables; Z is
                // then forced to 1.
                if (fluidName == "Steam" || fluidName == "steam")
                {
                    CvCalculation_Set5(ref _sizingParameters, _sizingDataFromUserInput.temperatureUnit);
                    Gg = _sizingParameters.Gg;
                    _sizingParameters.Z = 1;
                    rho1 = objUnitsConversion.convertGasFlowRateToth(_sizingParameters.W == 0 ? _sizingParameters.Q : _sizingParameters.W, FlowUOM, Gg, T1, 1.013529, _sizingParameters.Z);
                }
                else if ((DensityUOM == "kg/m3 1 bar, 0 deg C" || DensityUOM == "kg/m3 P1, T1" || DensityUOM == "kg/m3 STD" || DensityUOM == "kg/m3 IN" || DensityUOM == "lb/ft3 STD" || DensityUOM == "lb/ft3 IN" || DensityUOM == "lb/ft3 14.73 psi a, 60 F" || DensityUOM == "lb/ft3 P1, T1") && (FlowUOM == "lb/h" || FlowUOM == "kg/h" || FlowUOM == "kg/s" || FlowUOM == "t/d" || FlowUOM == "t/h"))
                {
                    Gg = objUnitsConversion.convertSpGr(_sizingParameters.rho, DensityUOM, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit);
                    rho1 = objUnitsConversion.convertGasFlowRateToth(_sizingParameters.W == 0 ? _sizingParameters.Q : _sizingParameters.W, FlowUOM, Gg, T1, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
                }
                else if (DensityUOM == "MW" && (FlowUOM == "lb/h" || FlowUOM == "kg/h" || FlowUOM == "kg/s" || FlowUOM == "t/d" || FlowUOM == "t/h"))
                {
                    Gg = objUnitsConversion.convertSpGr(_sizingParameters.rho, DensityUOM, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit);
                    rho1 = objUnitsConversion.convertGasFlowRateToth(_sizingParameters.W == 0 ? _sizingParameters.Q : _sizingParameters.W, FlowUOM, Gg, T1, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
                }
                else if (DensityUOM == "MW" && (FlowUOM == "scfh" || FlowUOM == "scfd" || FlowUOM == "scfm" || FlowUOM == "MM scfd" || FlowUOM == "m3/h" || FlowUOM == "Nm3/h" || FlowUOM == "sm3/h"))
                {
                    Gg = objUnitsConversion.convertSpGr(_sizingParameters.rho, DensityUOM, _sizingParameters.Temperature_InStandardUnit, _sizingParameters.P1_InStandardUnit);
                    rho1 = objUnitsConversion.convertGasFlowRateToth(_sizingParameters.W == 0 ? _sizingParameters.Q : _sizingParameters.W, FlowUOM, Gg, T1, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);
                }
                else if (DensityUOM == "G" && (FlowUOM == "scfh" || FlowUOM == "scfd" || FlowUOM == "scfm" || FlowUOM == "acfh" || FlowUOM == "acfm" || FlowUOM == "MM scfd" || FlowUOM == "m3/h" || FlowUOM == "Nm3/h" || FlowUOM == "sm3/h"))
                    rho1 = objUnitsConversion.convertGasFlowRateToth(_sizingParameters.W == 0 ? _sizingParameters.Q : _sizingParameters.W, FlowUOM, _sizingParameters.Gg, T1, _sizingParameters.P1_InStandardUnit, _sizingParameters.Z);

                // A known specific gravity overrides the Gg derived by the branch above.
                if (_sizingParameters.IsSpecificGravityAvail)
                {
                    Gg = _sizingParameters.Gg;
                }

                double X2T_FL = 1;
                _sizingParameters.Fp = 1;
                _sizingParameters.FLp = _sizingParameters.FL;
                // Xtp is set to 0.84 * FL² with Fp 1, as in Calculate_P1.
                _sizingParameters.Xtp = 0.84 * Math.Pow(_sizingParameters.FL, 2) * Math.Pow(X2T_FL, 2);

                // The solver returns P2 in bar a, which is converted to the user's unit on the
                // next line.
                _sizingParameters.P2_InStandardUnit = Calculate_OutletPressureGas(_sizingParameters.Cv, _sizingParameters.P1_InStandardUnit, rho1, T1, _sizingParameters.k, Gg, _sizingParameters.FL, X2T_FL, _sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.OutletPipeDia_InStandardUnit, _sizingParameters.Xtp, _sizingParameters.Fp, _sizingParameters.Z, s);

                _sizingParameters.P2 = objUnitsConversion.convertPressure(_sizingParameters.P2_InStandardUnit, "bar a", _sizingDataFromUserInput.pressureUnit);

            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_P2()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Solves P2 for a given Cv and P1. It starts from either a choked or a trigonometric first
        /// guess, then adjusts the pressure drop in 1 % steps until the Cv implied by that drop is
        /// within 0.01 of the valve's Cv.
        /// </summary>
        public double Calculate_OutletPressureGas(double Cv, double P1, double W, double T1, double K, double G, double FL, double Alpha, double Di, double Do, double Xtp, double Fp, double Z, string str_Msg)
        {
            double A, B, C, P2B, Ym, THETA, X1, Xm, QCR, YT_Q, YM_Q;
            double OldP2 = 0;
            double q = 0;
            try
            {
                Alpha = 1;
                Ym = K / 1.4;

                // P2B here is the Cv needed at the choking limit for this P1 (the same expression
                // as in Calculate_InletPressureGas, with P1 in place of Cv).
                P2B = (Alpha * 2.94 * W * Math.Pow(((T1 + 273) * Z / (G * Ym * Xtp)), 0.5)) / (Fp * P1);

                // While the given Cv is below that minimum, it is raised in steps of 0.001; for
                // example, 49.995 against 50.0 takes five steps.
                while (true)
                {
                    if (Cv < P2B)
                    {
                        str_Msg = "Valve Cv too small";
                        Cv = Cv + 0.001;
                    }
                    else
                        break;
                }
                // Only exact equality takes the choked start, with OldP2 = P1 * (1 - Ym * Xtp);
                // for example, 10 bar a, Ym 1 and Xtp 0.68 start at 3.2.
                if (Cv == P2B)
                {
                    OldP2 = P1 * (1 - Ym * Xtp);
                    str_Msg = "Critical P2 <";
                    while (true)
                    {
                        QCR = P1 - OldP2;
                        Xm = QCR / P1;

                        YT_Q = G * airMw;
                        YM_Q = 1 - Xm / (3 * Ym * Xtp);
                        A = (W * Math.Pow(((T1 + 273) * Z / (Xm * YT_Q)), 0.5)) / (Fp * P1 * YM_Q * 0.0948);
                        B = A - Cv;
                        if (Math.Abs(B) < 0.01)
                            break;
                        C = QCR + QCR * 0.01 * B / Math.Abs(B);
                        OldP2 = P1 - C;
                    }
                }
                else
                {
                    // The trigonometric first guess. If -3B/C falls outside -1..1, Math.Acos
                    // returns NaN and so does the guess.
                    A = Math.Pow(((T1 + 273) * Z / G), 0.5);

                    B = (Alpha * 1.96 * W * A) / (Fp * P1 * Cv);

                    C = 2.0 * Math.Pow((Ym * Xtp), 0.5);

                    A = -3.0 * B / C;
                    THETA = 180.0 * Math.Acos(A) / 3.142;

                    X1 = 2.0 * Math.Sqrt(Ym * Xtp) * Math.Cos((THETA / 3 + 240) * 3.142 / 180);
                    // The first guess gives P2 = P1 * (1 - X1²); for example, X1 0.5 at 10 bar a
                    // gives 7.5.
                    OldP2 = P1 * (1 - Math.Pow(X1, 2));
                    while (true)
                    {
                        QCR = P1 - OldP2;
                        Xm = QCR / P1;

                        YT_Q = G * 28.97;
                        YM_Q = 1 - Xm / (3.0 * Ym * Xtp);
                        // Cv implied by the current drop Xm, with Y taken as 1 - Xm / (3 * Ym *
                        // Xtp).
                        A = (W * Math.Pow(((T1 + 273) * Z / (Xm * YT_Q)), 0.5)) / (Fp * P1 * YM_Q * 0.0948);
                        B = A - Cv;
                        q = q + 1;
                        Console.Write(q.ToString());

                        // The loop stops when the implied Cv is within 0.01 of the valve Cv, or
                        // after 50,000 passes.
                        if (Math.Abs(B) < 0.01 || q > 50000)
                            break;
                        // When the implied Cv is too high, the drop grows by 1 %, otherwise it
                        // shrinks by 1 %. For example, a drop of 3 bar at P1 10 becomes 3.03,
                        // giving P2 6.97.
                        C = QCR + QCR * 0.01 * B / Math.Abs(B);
                        OldP2 = P1 - C;
                    }
                }
            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_OutletPressureGas()";
                clsException.catchErr(exp);
            }
            // Returns the last P2 reached, in the same unit as P1.
            return OldP2;
        }


        /// <summary>
        /// Outlet pressure from inlet pressure and drop, in whatever unit both share.
        /// CalculateSizingParameters calls it with user-unit values before conversion.
        /// </summary>
        public double Calculate_P2(double P1, double DeltaP)
        {
            return (P1 - DeltaP);
        }

        /// <summary>
        /// Choked pressure drop = P1 * Fk * xt, in P1's unit; for example, 10 bar a, Fk 1 and xt
        /// 0.4 give 4.
        /// </summary>
        public double Calculate_DpChoke(double P1_bar, double Fk, double xt, string PressUnit)
        {
            return P1_bar * Fk * xt;
        }

        /// <summary>
        /// Expansion factor Y = 1 - X / (3 * (k / 1.4) * Xt), clamped to 0.667..1. For example, k
        /// 1.4, Xt 0.5 and X 0.3 give 0.8, while X 0.9 would give 0.4 and is raised to 0.667.
        /// </summary>
        public double Calculate_Y(double X, double Xt, double k)
        {
            if (k == 0 || Xt == 0)
            {
            }
            double Xo = 0;
            double result = 0;
            try
            {
                Xo = k / 1.4;
                result = 1 - (X / (3 * Xo * Xt));
                if (result < 0.667)
                    result = 0.667;
                else if (result > 1)
                    result = 1;
            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_Y()";
                clsException.catchErr(exp);
            }
            return result;
        }

        /// <summary>
        /// Corrects Xt for reducers and caps the pressure ratio X at (k / 1.4) * Xtp. With Ki 0 and
        /// Fp 1, Xtp equals Xt.
        /// </summary>
        public void Calculate_Xtp(double P1, double P2, double Cv, double Ki, double ValveInletDia, double FL, double Fm, double Fp, double k, double Xt, ref double X, ref double Xtp)
        {
            if (ValveInletDia <= 0 || Fp < 0 || P1 < 0)
            {
            }
            try
            {
                // For example, Xt 0.5, Ki 0.5, Cv 100, a 100 mm inlet and Fp 1 give 0.5 * 214000 /
                // (2500 + 214000) ≈ 0.494.
                Xtp = Xt / Math.Pow(Fp, 2) * (0.00214 * (Math.Pow(ValveInletDia, 4)) / ((Xt * Ki * (Math.Pow(Cv, 2))) + 0.00214 * (Math.Pow(ValveInletDia, 4))));
                X = (P1 - P2) / P1;
                // X is written back through ref, so later Y and Cv formulas see the capped ratio.
                if (X > k / 1.4 * Xtp)
                    X = k / 1.4 * Xtp;
            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_Xtp()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// Calculate_LaminarCvWithRaynoldsNumber
        /// </summary>
        public double Calculate_LaminarCvWithRaynoldsNumber(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput,
                                            ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase,
                                            ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            // Computes a turbulent Cv first, then a Reynolds number from it. Below 10,000 it
            // raises the Cv in 30 % steps until it covers the laminar correction. The result is a
            // Cv, held in the local X.
            double viscosityFactor = 0, computedCv = 0;
            double X = 0;
            double FL1 = 0;

            try
            {
                // Viscosity comes from the fluid ID and the temperature in kelvin. The factor
                // divides it by 1000 * Gg, so Gg must be nonzero.
                _sizingParameters.Viscosity = objCalculateProperties.Calculate_GasViscosity(_sizingParameters.Temperature_InStandardUnit, _sizingDataFromDatabase.fluidID);
                viscosityFactor = 0.001 * _sizingParameters.Viscosity / (1000 * _sizingParameters.Gg);
                // FL is looked up at the Cv already in the struct; a 0 result falls back to 0.9.
                _sizingParameters.FL = objGetGasDataFromDatabase.GetFL_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.FLDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, _sizingParameters.Cv, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsFlFromdatabase);
                if (_sizingParameters.FL == 0) _sizingParameters.FL = 0.9;
                // FL1 is 0 on entry, so this copies FL, and FL1 then holds the first lookup's
                // value for the Reynolds number.
                if (FL1 == 0) FL1 = _sizingParameters.FL; else _sizingParameters.FL = FL1;
                if (!_sizingParameters.IsCustomFl_Xt)
                    _sizingParameters.Xt = objGetGasDataFromDatabase.GetXt_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.XtDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, _sizingParameters.Cv, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsXtFromdatabase);
                if (_sizingParameters.Xt == 0) _sizingParameters.Xt = 0.4;

                // Below the choking limit Fk * Xt, Y follows the actual X. At or above it, Y is
                // 0.667 and the limit replaces X. For example, 10000 flow, Y 0.8, X 0.3, 10 bar a
                // and 11.6 kg/m3 give Cv ≈ 77.6; in the choked case with Fk * Xt 0.4 it is ≈ 80.6.
                if (_sizingParameters.X < _sizingParameters.Fk * _sizingParameters.Xt)
                {
                    _sizingParameters.Y = Calculate_Y(_sizingParameters.X, _sizingParameters.Xt, _sizingParameters.k);
                    X = _sizingParameters.FlowRate_InStandardUnit / (N6 * (_sizingParameters.Y) * Math.Sqrt(_sizingParameters.X * _sizingParameters.P1_InStandardUnit * _sizingParameters.rho1));
                    _sizingParameters.IsChoked = false;
                }
                else
                {
                    _sizingParameters.Y = 0.667;
                    X = _sizingParameters.FlowRate_InStandardUnit / (_sizingParameters.Y * N6 * Math.Sqrt((_sizingParameters.Fk * _sizingParameters.Xt) * _sizingParameters.P1_InStandardUnit * _sizingParameters.rho1));
                    _sizingParameters.IsChoked = true;
                }
                computedCv = X;
                bool flag = true;
                // For a blank or initial line, Fd is 1. Otherwise FL, Xt and Fd are read from the
                // curve at the Cv just computed.
                if (_sizingDataFromUserInput.valveLine == "" || _sizingDataFromUserInput.valveLine == "Initial Calculation")
                {
                    _sizingParameters.Fd = 1;
                    FL1 = _sizingParameters.FL;
                }
                else
                {
                    _sizingParameters.FL = objGetGasDataFromDatabase.GetFL_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.FLDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, X, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsFlFromdatabase);
                    if (_sizingParameters.FL == 0) _sizingParameters.FL = 0.9;
                    if (!_sizingParameters.IsCustomFl_Xt)
                        _sizingParameters.Xt = objGetGasDataFromDatabase.GetXt_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.XtDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, X, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsXtFromdatabase);
                    if (_sizingParameters.Xt == 0) _sizingParameters.Xt = 0.4;
                    _sizingParameters.Fd = objGetGasDataFromDatabase.GetFd_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.FDDataID, _sizingDataFromDatabase.cvCurveID, X, _sizingDataFromUserInput.ratedCV, _sizingDataFromUserInput.valveModelID, _sizingParameters.DeltaP_InStandardUnit / _sizingParameters.P1_InStandardUnit, _sizingDataFromDatabase.cageTypeID, _sizingDataFromUserInput.trimType);
                }
                if (FL1 == 0) FL1 = _sizingParameters.FL;
                // The Reynolds number grows with Fd and flow, shrinks with the viscosity factor,
                // and includes a diameter term through N2 and the inlet diameter in mm.
                _sizingParameters.RaynoldsNumber = N4 * _sizingParameters.Fd * (_sizingParameters.FlowRate_InStandardUnit) / (viscosityFactor * Math.Sqrt(FL1 * X)) * Math.Pow((Math.Pow(FL1, 2) * Math.Pow(X, 2) / (N2 * Math.Pow(_sizingParameters.ValveInletDia_InStandardUnit, 4)) + 1d), 0.25);

                double XTb = 0;
                // Only 0 < Re < 10000 triggers the laminar correction. Otherwise the flow state is
                // set to 0 and the turbulent Cv is returned.
                if (_sizingParameters.RaynoldsNumber > 0 && _sizingParameters.RaynoldsNumber < 10000)
                {
                    // The search starts 30 % above the turbulent Cv; for example, 10 becomes 13.
                    X = X * 1.3;
                    double DL = _sizingParameters.ValveInletDia_InStandardUnit;
                    double Xq = 0, Yc = 0, Kd = 0, Fa = 0, Fb = 0;
                    double XT = 0;
                    while (flag)
                    {
                        // The Cv per squared diameter decides which correction family applies;
                        // with N18 equal to 1, the threshold is 0.016.
                        if (X / Math.Pow(DL, 2) > 0.016 * N18)
                        {
                            if (_sizingParameters.RaynoldsNumber >= 10d)
                            {
                                Xq = X / Math.Pow(DL, 2);
                                // In the first family the ratio is capped at 0.047 before forming
                                // Yc = N2 / Xq².
                                if (Xq > 0.047)
                                    Xq = 0.047;
                                Yc = N2 / Math.Pow(Xq, 2);
                                // Re below 10000 makes the logarithm negative, so Fb is below 1.
                                // XT is capped at 1 and the smaller non-zero of the two becomes
                                // XTb.
                                Fb = 1d + 0.33 * Math.Pow(FL1, 0.5) / Math.Pow(Yc, 0.25) * Math.Log10(_sizingParameters.RaynoldsNumber / 10000d);
                                XT = 0.026 / FL1 * Math.Sqrt(Yc * _sizingParameters.RaynoldsNumber);
                                if (XT > 1) XT = 1;
                                XTb = objSizingCommon.MinimumNonZero(XT, Fb);
                            }
                            else if (_sizingParameters.RaynoldsNumber < 10d)
                            {
                                Xq = X / Math.Pow(DL, 2);
                                Yc = N2 / Math.Pow(Xq, 2);
                                XT = 0.026 / FL1 * Math.Sqrt(Yc * _sizingParameters.RaynoldsNumber);
                                if (XT > 1) XT = 1;
                                // Below Re 10 only XT is used.
                                XTb = XT;
                            }
                        }
                        else
                        {
                            if (_sizingParameters.RaynoldsNumber >= 10d)
                            {
                                Xq = X / Math.Pow(DL, 2);
                                // In the second family the correction uses Kd = 1 + N33 *
                                // sqrt(Xq).
                                Kd = 1 + N33 * Math.Pow(Xq, 0.5);
                                Fb = 1 + 0.33 * Math.Pow(FL1, 0.5) / Math.Pow(Kd, 0.25) * Math.Log10(_sizingParameters.RaynoldsNumber / 10000d);
                                XT = 0.026 / FL1 * Math.Sqrt(Kd * _sizingParameters.RaynoldsNumber);
                                if (XT > 1) XT = 1;
                                XTb = objSizingCommon.MinimumNonZero(XT, Fb);
                            }
                            else if (_sizingParameters.RaynoldsNumber < 10d)
                            {
                                Xq = X / Math.Pow(DL, 2);
                                Kd = 1 + N33 * Math.Pow(Xq, 0.5);
                                XT = 0.026 / FL1 * Math.Sqrt(Kd * _sizingParameters.RaynoldsNumber);
                                if (XT > 1) XT = 1;
                                XTb = XT;
                            }
                        }

                        Fa = 0;
                        // Fa is the Cv the correction requires. If XTb stayed at 0.5 with a
                        // turbulent Cv of 10, Fa is 20 and X runs 13, 16.9, 21.97, stopping at
                        // 21.97.
                        Fa = computedCv / XTb;
                        if (Fa > X)
                        {
                            X = X + X * 0.3;
                        }
                        else
                        {
                            flag = false;
                            return X;
                        }
                    }
                }
                else
                {
                    // Flow state 0 is written only on this turbulent exit.
                    _sizingParameters.FlowStateCondition = 0;
                }
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_LaminarCvWithRaynoldsNumber()";
            }
            // Also reached after an exception, returning the Cv reached so far.
            return X;
        }


        /// <summary>
        /// Calculate_TurbulantCv
        /// </summary>
        public double Calculate_TurbulantCv(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput,
                                            ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase,
                                            ref Sizing_DataStructures.sizingParameters _sizingParameters,
                                            double Ci)
        {
            // Refines Cv with the reducer factor Fp, starting from Ci. Fp restarts at 1 on each
            // call.
            double computedCv = 0;

            bool IsTrue = true;
            _sizingParameters.Fp = 1;

            try
            {
                while (IsTrue)
                {
                    // Fp and FLp are recomputed from the current Cv estimate, since reducer losses
                    // depend on Cv.
                    objSizingCommon.Calculate_FpFlp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, Ci, _sizingParameters.FL, ref _sizingParameters.Fp, ref _sizingParameters.FLp);

                    // The choked test here uses Xtp; the laminar method uses Xt. In the choked
                    // case Y is 0.667 and the limit Fk * Xtp replaces X.
                    if (_sizingParameters.X >= _sizingParameters.Fk * _sizingParameters.Xtp)
                    {
                        computedCv = _sizingParameters.FlowRate_InStandardUnit / (0.667 * N6 * _sizingParameters.Fp * Math.Sqrt(_sizingParameters.Fk * _sizingParameters.Xtp * _sizingParameters.P1_InStandardUnit * _sizingParameters.rho1));
                        _sizingParameters.FlowStateCondition = 1;
                    }
                    else
                    {
                        computedCv = _sizingParameters.FlowRate_InStandardUnit / (N6 * _sizingParameters.Fp * _sizingParameters.Y * Math.Sqrt(_sizingParameters.X * _sizingParameters.P1_InStandardUnit * _sizingParameters.rho1));
                        _sizingParameters.FlowStateCondition = 1;
                    }

                    // The loop continues while the new Cv is more than about 1 % above the
                    // previous one. For example, 100 against 103 gives 0.971 and repeats, while
                    // 100 against 100.5 gives 0.995 and returns 100.
                    if (Ci / computedCv < 0.99)
                    {
                        Ci = computedCv;
                    }
                    else
                    {
                        IsTrue = true;
                        return Ci;
                    }
                }
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_TurbulantCv()";
            }
            return computedCv;
        }


        /// <summary>
        /// CalculateAerodynamicNoise
        /// </summary>
        public void aerodynamicNoise(double Fp, double Flp, double lValveModel_ID, double lng_IECTrimStyleID, string str_ValveLine, double RW, long lng_trimType_ID,
                                                                long lng_Cv_Curve_ID, long lng_FD_DATA_ID, string str_flowDirection, string str_ANSIRating,
                                                                double InletDensity, double OutletDensity, double FL, double PaPa, double P1Pa, double P2Pa, double MassFlowRate, double T1,
                                                                double k, double MW, double OutletPipeOD_m, double OutletPipeWallThickness_m, string str_OutletPipeSchedule, double calculatedCv, double ratedCV, double ValveDia,
                                                                double ValveInletDia_m, double ValveOutletDia_m, double InletPipeDia_m, double OutletPipeDia_m, string str_LengthUM, double insulationID, double thicknessID, out double M2, out double Mo,
                                                                out double SL, double SeatRingDia, out double MseatDia, out double SLInitial, double Fd, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, string oldRegime)
        {
            // With the revised flag, the whole calculation is delegated to a new
            // Sizing_Aerodynamic_IEC_2010_11 object. Otherwise the five-regime model below runs,
            // and all outputs start at 0.
            if (_sizingDataFromUserInput.isRevisedNoiseCalculation)
            {
                Sizing_Aerodynamic_IEC_2010_11 objAero_IEC_2010_11 = new Sizing_Aerodynamic_IEC_2010_11();
                objAero_IEC_2010_11.aerodynamicNoise_IEC60534_8_3_Excel(Fp, Flp, str_ValveLine, lValveModel_ID, InletDensity, OutletDensity,
                   FL, PaPa, P1Pa, P2Pa, MassFlowRate, T1, k, MW, OutletPipeOD_m, OutletPipeWallThickness_m, str_OutletPipeSchedule, calculatedCv, ratedCV, ValveDia, ValveInletDia_m, ValveOutletDia_m,
                                                                            OutletPipeDia_m, OutletPipeDia_m, str_LengthUM, insulationID, thicknessID, out M2, out Mo, out SL, SeatRingDia, out MseatDia, out SLInitial, Fd, _sizingDataFromUserInput.valveSizeID, _sizingDataFromUserInput.ratingID,
                                                                            _sizingDataFromDatabase.trimTypeID, _sizingDataFromDatabase.trimCharID, _sizingDataFromUserInput.fluidTypeID, _sizingDataFromDatabase.cageTypeID, _sizingDataFromUserInput.valveModelID,
                                                                            _sizingParameters.T2_StandardUnit, _sizingParameters.VSonic, false, oldRegime, _sizingParameters.Gg, _sizingParameters.Z, _sizingDataFromUserInput.ServiceoCondition.ToString());
            }
            else
            {
                Mo = 0;
                M2 = 0;
                SL = 0;
                MseatDia = 0;
                SLInitial = 0;
                if (InletDensity < 0 || PaPa < 0 || P1Pa < 0 || P2Pa < 0 || T1 < 0 || MassFlowRate < 0)
                {
                }
                if (k < 0 || MW < 0 || OutletPipeOD_m < 0 || OutletPipeWallThickness_m < 0 || calculatedCv < 0)
                {
                }
                if (ratedCV < 0 || ValveDia < 0 || ValveInletDia_m < 0 || ValveOutletDia_m < 0)
                {
                }
                if (InletPipeDia_m < 0 || OutletPipeDia_m < 0)
                {
                }
                double valveInsideDia_m = 0;
                double xfl = 0, xfpl = 0, xcf = 0, xdelp = 0, xfd = 0, xfc = 0, xP1 = 0, xdj = 0;
                double xWa = 0, xPeak = 0, xTvcc = 0, xCvcc = 0, xWms = 0, xMj = 0;
                double xC2 = 0, xLpi = 0, xTL = 0, xUpc = 0, xLpAe1m = 0;
                double xDi = 0, xDo = 0, dv1 = 0, xDj = 0, xSPL_HighMachCorrection = 0;
                try
                {
                    if (string.IsNullOrEmpty(str_ValveLine))
                    {
                        //when reducers are required consider that length for final calc
                        //ie, size of valve inlet and oulet same as reducer inlet and outlet
                        ValveInletDia_m = InletPipeDia_m;
                        ValveOutletDia_m = OutletPipeDia_m;
                    }
                    // Defaults of 0.99 for Fd and 0.25 for RW when they are missing.
                    if (Fd == 0) Fd = 0.99;
                    if (RW == 0) RW = 0.25;

                    // Inside diameter of the outlet pipe in metres; for example, 0.1143 OD with a
                    // 0.00602 wall gives 0.1023.
                    xDi = OutletPipeOD_m - 2.0 * OutletPipeWallThickness_m;
                    xDo = ValveInletDia_m * 1000.0;
                    dv1 = InletDensity;
                    xP1 = P1Pa;

                    // The out values map as Pvc→xfl, Pvcc→xfpl, P2c→xcf, Alpha→xfc, P2b→xdelp and
                    // P2ce→xfd; the branches below compare P2 against them.
                    Calculate_PressureRatios(xP1, P2Pa, Flp, Fp, k, out xfl, out xfpl, out xcf, out xfc, out xdelp, out xfd);

                    // The jet diameter feeds each regime's peak frequency.
                    xdj = Calculate_StdJetDia(Fd, calculatedCv, Flp, Fp);

                    // The regime falls as P2 drops. At 1 MPa, k 1.4 and Flp/Fp 0.9, regime 1 holds
                    // above about 618 kPa, regime 2 down to 528 kPa, regime 3 down to about 360
                    // kPa, regime 4 down to about 53 kPa, and regime 5 below that.
                    if (P2Pa >= xcf)
                    {
                        //regime 1
                        Calculate_Regime1(xP1, T1, k, xfl, dv1, MassFlowRate, xdj, MW, RW, Flp, Fp, out xWa, out xPeak);
                    }
                    else if (xcf > P2Pa && P2Pa >= xfpl)
                    {
                        // Regimes 2 to 4 share the vena contracta temperature, sonic speed,
                        // mechanical stream power and jet Mach number.
                        Calculate_CommonRegime2thru4(xP1, P2Pa, T1, k, MassFlowRate, MW, xfc, out xTvcc, out xCvcc, out xWms, out xMj);
                        //regime 2
                        Calculate_Regime2(xP1, P2Pa, xfpl, xdj, xCvcc, xWms, xMj, Flp, Fp, RW, out xWa, out xPeak);
                    }
                    else if (xfpl > P2Pa && P2Pa >= xdelp)
                    {
                        Calculate_CommonRegime2thru4(xP1, P2Pa, T1, k, MassFlowRate, MW, xfc, out xTvcc, out xCvcc, out xWms, out xMj);
                        //regime 3
                        Calculate_Regime3(xMj, Flp, Fp, xWms, xdj, xCvcc, RW, out xWa, out xPeak);
                    }
                    else if (xdelp > P2Pa && P2Pa >= xfd)
                    {
                        Calculate_CommonRegime2thru4(xP1, P2Pa, T1, k, MassFlowRate, MW, xfc, out xTvcc, out xCvcc, out xWms, out xMj);
                        //regime 4
                        Calculate_Regime4(xMj, Flp, Fp, xWms, xdj, xCvcc, RW, out xWa, out xPeak);
                    }
                    else if (xfd > P2Pa)
                    {
                        //regime 5
                        Calculate_Regime5(T1, Flp, Fp, xdj, k, MW, MassFlowRate, RW, out xWa, out xPeak);
                    }

                    xDj = ValveOutletDia_m;
                    if (xDj == 0) xDj = ValveOutletDia_m;

                    // Sonic speed is computed at T1, the inlet temperature in kelvin.
                    xC2 = Calculate_OutletSonicVelocity(k, T1, MW);

                    // Mach numbers at the valve outlet, the seat ring and the pipe inside
                    // diameter, each capped at 1.
                    Mo = Calculate_MachNo(MassFlowRate, xDj, OutletDensity, xC2);
                    MseatDia = Calculate_MachNo(MassFlowRate, SeatRingDia, OutletDensity, xC2);
                    M2 = Calculate_MachNo(MassFlowRate, xDi, OutletDensity, xC2);

                    //				calculate internal SPL
                    xLpi = Calculate_InternalSPL(xWa, OutletDensity, xC2, xDi);
                    //				calculate transmission loss
                    xTL = Calculate_TransmissionLoss(xC2, OutletDensity, xDi, OutletPipeWallThickness_m, PaPa, xPeak);
                    //				calculate outlet pipe velocity correction factor
                    xUpc = Calculate_PipeVelocityCorrection(MassFlowRate, xDi, OutletDensity, xC2);
                    //				Calculate final SPL for SPL pipe within 1m of valve
                    xLpAe1m = Calculate_SPL(xLpi, xTL, xUpc, xDi, OutletPipeWallThickness_m);
                    // The test passes whenever Mo or M2 exceeds 0.2 for a named valve line. A
                    // non-positive base level gives an SL of 0.
                    if ((Mo > 0.3 || Mo > 0.2 || M2 > 0.3 || M2 > 0.2) && !string.IsNullOrEmpty(str_ValveLine))
                    {
                        if (xLpAe1m > 0)
                        {
                            // valveInsideDia_m is still 0 here, so HighMachCorrection falls back
                            // to xDj. xUpc is passed as its Lg argument.
                            xSPL_HighMachCorrection = HighMachCorrection(valveInsideDia_m, MassFlowRate, OutletDensity, PaPa, OutletPipeOD_m, OutletPipeWallThickness_m, xDj, xC2, xUpc, xLpAe1m);
                        }
                        else
                        {
                            xSPL_HighMachCorrection = 0;
                        }
                        SL = xSPL_HighMachCorrection;
                    }
                    else
                    {
                        SL = xLpAe1m;
                    }
                    // SLInitial keeps the level after any high-Mach correction.
                    SLInitial = SL;
                }
                catch (Exception exp)
                {
                    clsException.catchErr(exp);
                    clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "aerodynamicNoise()";
                }
            }
        }

        /// <summary>
        /// CalculateAerodynamicNoise_MultiStage
        /// </summary>
        public void AerodynamicNoise_MultiStage(double Fp, double Flp, double lValveModel_ID, double lng_IECTrimStyleID, string str_ValveLine, double RW, long lng_trimType_ID,
                                                                   long lng_Cv_Curve_ID, long lng_FD_DATA_ID, string str_flowDirection, string str_ANSIRating,
                                                                   double InletDensity, double OutletDensity, double FL, double PaPa, double P1Pa, double P2Pa, double MassFlowRate, double T1,
                                                                   double k, double MW, double OutletPipeOD_m, double OutletPipeWallThickness_m, string str_OutletPipeSchedule, double calculatedCv, double ratedCV, double ValveDia,
                                                                   double ValveInletDia_m, double ValveOutletDia_m, double InletPipeDia_m, double OutletPipeDia_m, string str_LengthUM, double insulationID, double thicknessID, double ratedCv, out double M2, out double Mo,
                                                                   out double SL, double SeatRingDia, out double MseatDia, out double SLInitial, double Fd)
        {
            // Multi-stage variant of the regime model. It fills Mo, MseatDia and M2 the same way,
            // then recomputes the levels at an equivalent pressure xDe.
            Mo = 0;
            M2 = 0;
            SL = 0;
            MseatDia = 0;
            SLInitial = 0;
            if (InletDensity < 0 || PaPa < 0 || P1Pa < 0 || P2Pa < 0 || T1 < 0 || MassFlowRate < 0)
            {
            }
            if (k < 0 || MW < 0 || OutletPipeOD_m < 0 || OutletPipeWallThickness_m < 0 || calculatedCv < 0)
            {
            }
            if (ratedCV < 0 || ValveDia < 0 || ValveInletDia_m < 0 || ValveOutletDia_m < 0)
            {
            }
            if (InletPipeDia_m < 0 || OutletPipeDia_m < 0)
            {
            }
            double xfl = 0, xfpl = 0, xcf = 0, xfc = 0, xdelp = 0, xfd = 0;
            double xP1 = 0, xdj = 0, xWa = 0, xPeak = 0, xTvcc = 0, xCvcc = 0, xWms = 0, xMj = 0;
            double xC2 = 0, xLpi = 0, xTL = 0, xUpc = 0;
            double xDi = 0, xDo = 0, dv1 = 0, xDj = 0, xDe = 0, xLpe1m = 0, dv2 = 0;
            try
            {
                if (string.IsNullOrEmpty(str_ValveLine))
                {
                    //for Auto SPL, reducer sizes will be used for final sound level calcs.
                    ValveInletDia_m = InletPipeDia_m;
                    ValveOutletDia_m = OutletPipeDia_m;
                }

                xDi = OutletPipeOD_m - 2.0 * OutletPipeWallThickness_m;
                xDo = ValveInletDia_m * 1000.0;
                dv1 = InletDensity;

                xP1 = P1Pa;

                // The regime selection matches the single-stage method.
                Calculate_PressureRatios(xP1, P2Pa, Flp, Fp, k, out xfl, out xfpl, out xcf, out xfc, out xdelp, out xfd);
                if (P2Pa >= xcf)
                {
                    //regime 1
                    Calculate_Regime1(xP1, T1, k, xfl, dv1, MassFlowRate, xdj, MW, RW, Flp, Fp, out xWa, out xPeak);
                }
                else if (xcf > P2Pa && P2Pa >= xfpl)
                {
                    Calculate_CommonRegime2thru4(xP1, P2Pa, T1, k, MassFlowRate, MW, xfc, out xTvcc, out xCvcc, out xWms, out xMj);
                    //regime 2
                    Calculate_Regime2(xP1, P2Pa, xfpl, xdj, xCvcc, xWms, xMj, Flp, Fp, RW, out xWa, out xPeak);
                }
                else if (xfpl > P2Pa && P2Pa >= xdelp)
                {
                    Calculate_CommonRegime2thru4(xP1, P2Pa, T1, k, MassFlowRate, MW, xfc, out xTvcc, out xCvcc, out xWms, out xMj);
                    //regime 3
                    Calculate_Regime3(xMj, Flp, Fp, xWms, xdj, xCvcc, RW, out xWa, out xPeak);
                }
                else if (xdelp > P2Pa && P2Pa >= xfd)
                {
                    Calculate_CommonRegime2thru4(xP1, P2Pa, T1, k, MassFlowRate, MW, xfc, out xTvcc, out xCvcc, out xWms, out xMj);
                    //regime 4
                    Calculate_Regime4(xMj, Flp, Fp, xWms, xdj, xCvcc, RW, out xWa, out xPeak);
                }
                else if (xfd > P2Pa)
                {
                    //regime 5
                    Calculate_Regime5(T1, Flp, Fp, xdj, k, MW, MassFlowRate, RW, out xWa, out xPeak);
                }
                xDj = ValveOutletDia_m;
                if (xDj == 0) xDj = ValveOutletDia_m;
                xC2 = Calculate_OutletSonicVelocity(k, T1, MW);
                Mo = Calculate_MachNo(MassFlowRate, xDj, OutletDensity, xC2);
                MseatDia = Calculate_MachNo(MassFlowRate, SeatRingDia, OutletDensity, xC2);
                M2 = Calculate_MachNo(MassFlowRate, xDi, OutletDensity, xC2);
                xLpi = Calculate_InternalSPL(xWa, OutletDensity, xC2, xDi);
                xTL = Calculate_TransmissionLoss(xC2, OutletDensity, xDi, OutletPipeWallThickness_m, PaPa, xPeak);
                xUpc = Calculate_PipeVelocityCorrection(MassFlowRate, xDi, OutletDensity, xC2);

                // For a pressure ratio of at least 2, xDe combines the scaled inlet pressure with
                // P2. If that reaches 2 * P2, it becomes P1 * Cv / ratedCv.
                if ((P1Pa / P2Pa) >= 2)
                {
                    xDe = Math.Sqrt(Math.Pow((((P1Pa * calculatedCv) / (1155 * ratedCv))), 2) + Math.Pow(P2Pa, 2));
                }
                if (xDe >= 2 * P2Pa)
                {
                    xDe = P1Pa * (calculatedCv / ratedCv);
                }
                // Below ratio 2, xDe = sqrt((Cv/ratedCv)² * (P1² - P2²) + P2²) and the outlet
                // density is scaled by xDe / P1. For example, Cv/rated 0.5, 1 MPa and 0.6 MPa give
                // about 721 kPa.
                if ((P1Pa / P2Pa) < 2)
                {
                    xDe = Math.Sqrt(Math.Pow((calculatedCv / ratedCv), 2) * (Math.Pow(P1Pa, 2) - Math.Pow(P2Pa, 2)) + Math.Pow(P2Pa, 2));
                    dv2 = OutletDensity * (xDe / P1Pa);
                }

                xdj = 0.0046 * Fd * Math.Sqrt(ratedCv * FL);
                xLpi = Calculate_InternalSPL(xWa, dv2, xC2, xDi);
                xTL = Calculate_TransmissionLoss(xC2, dv2, xDi, OutletPipeWallThickness_m, PaPa, xPeak);
                xUpc = Calculate_PipeVelocityCorrection(MassFlowRate, xDi, dv2, xC2);
                xLpe1m = 5 + xLpi + Math.Log10(P1Pa / xDe) + xTL + xUpc;
            }
            catch (Exception exp)
            {
                // Failures here show a message box instead of being logged to ExceptionMessage.
                System.Windows.Forms.MessageBox.Show("AerodynamicNoise_MultiStage" + exp.Message);
            }
        }

        /// <summary>
        /// CalculateHighMachNoSPLCorrection
        /// </summary>
        public double HighMachCorrection(double valveInsideDia_m, double MassFlowRate, double OutletDensity, double PaPa, double OutletPipeOD_m, double OutletPipeWallThickness_m,
                                                                double ValveOutletDia_m, double C2, double Lg, double LpAe1m)
        {
            // Adds a high-Mach contribution to the base level LpAe1m and returns their energy sum.
            double xSPL_HighMachCorrection = 0;
            double xLpi = 0;
            double xW = 0, xV3 = 0, xa = 0, xadp = 0, xAj = 0, xFmp = 0, xFsol = 0, xWj = 0, xSPL = 0;
            double xTL = 0, xd = 0;
            if (valveInsideDia_m < 0 || MassFlowRate < 0 || OutletDensity < 0 || PaPa < 0)
            {
            }
            if (OutletPipeOD_m < 0 || OutletPipeWallThickness_m < 0 || ValveOutletDia_m < 0)
            {
            }
            if (C2 < 0 || Lg < 0 || LpAe1m < 0 || xSPL_HighMachCorrection < 0)
            {
            }
            try
            {
                // A zero inside diameter falls back to the valve outlet diameter.
                if (valveInsideDia_m == 0) valveInsideDia_m = ValveOutletDia_m;


                xa = OutletPipeOD_m - 2 * OutletPipeWallThickness_m;
                xV3 = 4 * MassFlowRate / (Math.PI * OutletDensity * Math.Pow(xa, 2));

                // Jet velocity from pipe velocity and area ratio, capped at the sonic speed C2.
                xAj = xV3 * Math.Pow(xa, 2) / (0.8 * Math.Pow(valveInsideDia_m, 2));
                if (xAj > C2)
                {
                    xAj = C2;
                }

                xadp = 1 - Math.Pow(valveInsideDia_m, 2) / Math.Pow(xa, 2);
                // Stream power uses the jet velocity and the area ratio xadp.
                xWj = MassFlowRate * Math.Pow(xAj, 2) / 2 * (Math.Pow(xadp, 2) + 0.2);
                xd = 0.2 * xAj / valveInsideDia_m;
                xFmp = xAj / C2;
                // Efficiency grows with the cube of the jet Mach number; for example, 0.8 gives
                // 0.000512.
                xFsol = 0.001 * Math.Pow(xFmp, 3);
                xW = xFsol * xWj;
                xLpi = 10 * Math.Log10(3.2 * 1000000000 * xW * OutletDensity * C2 / Math.Pow(xa, 2));

                // Pa is passed as 0, which Calculate_TransmissionLoss turns into 101325.
                xTL = Calculate_TransmissionLoss(C2, OutletDensity, xa, OutletPipeWallThickness_m, 0, xd);
                xSPL = 5 + xLpi + xTL + Lg - 10 * Math.Log10((xa + 2 * OutletPipeWallThickness_m + 2) / xa + 2 * OutletPipeWallThickness_m);
                // Two levels are added as energies; for example, 80 and 80 dB give about 83.0 dB.
                xSPL_HighMachCorrection = 10 * Math.Log10(Math.Pow(10, (LpAe1m / 10)) + Math.Pow(10, (xSPL / 10)));
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "HighMachCorrection()";
            }
            return xSPL_HighMachCorrection;
        }

        /// <summary>
        /// Jet diameter = 0.0046 * Fd * sqrt(Cv * Flp / Fp); for example, Fd 0.99, Cv 100 and
        /// Flp/Fp 0.9 give about 0.0432.
        /// </summary>
        private double Calculate_StdJetDia(double Fd, double calculatedCv, double Flp, double Fp)
        {
            double result = 0;
            if (Fd < 0 || calculatedCv < 0 || Flp < 0 || Fp < 0)
            {
            }
            try
            {
                result = 0.0046 * Fd * Math.Sqrt(calculatedCv * (Flp / Fp));
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_StdJetDia()";
            }
            return result;
        }

        /// <summary>
        /// Derives the regime boundary pressures from P1, Flp/Fp and k. All outputs start at 0, so
        /// an exception leaves the remaining ones at 0.
        /// </summary>
        public void Calculate_PressureRatios(double P1, double P2, double Flp, double Fp, double k, out double Pvc, out double Pvcc, out double P2c, out double Alpha, out double P2b, out double P2ce)
        {
            Pvc = 0; Pvcc = 0; P2c = 0; Alpha = 0;
            P2b = 0; P2ce = 0;
            if (P1 < 0 || P2 < 0 || Flp < 0 || Fp < 0 || k < 0 || Alpha < 0)
            {
            }
            try
            {
                // Vena contracta pressure; a negative result is replaced by P2.
                Pvc = P1 - (P1 - P2) / Math.Pow(Flp / Fp, 2);
                if (Pvc < 0)
                    Pvc = P2;
                // Critical pressure ratio; at k 1.4 it is (0.8333)^3.5 ≈ 0.528 of P1.
                Pvcc = P1 * Math.Pow(2 / (k + 1), k / (k - 1));
                // For example, 1 MPa at Flp/Fp 0.9 gives 1e6 - 0.81 * 471,700 ≈ 618 kPa.
                P2c = P1 - Math.Pow(Flp / Fp, 2) * (P1 - Pvcc);
                // Alpha ≈ 528/618 ≈ 0.855 in that example. Regimes 2 to 4 use it in the jet Mach
                // number.
                Alpha = Pvcc / P2c;
                // About 360 kPa in the example; 1/k^(k/(k-1)) is about 0.308 at k 1.4.
                P2b = P1 / Alpha * Math.Pow(1 / k, k / (k - 1));
                // About 53 kPa in the example, using the fixed factor 22, which Regime 5 also
                // uses.
                P2ce = P1 / (22 * Alpha);
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_PressureRatios()";
            }
        }

        /// <summary>
        /// Regime 1: jet velocity from the isentropic expansion from P1 to Pvc, efficiency from the
        /// jet Mach number, and peak frequency 0.2 * V1 / Dj.
        /// </summary>
        public void Calculate_Regime1(double P1, double T1, double k, double Pvc, double InletDensity, double MassFlowRate, double Dj, double MW, double RW, double Flp, double Fp, out double Wa, out double PeakFrequency)
        {
            double V1 = 0, Wms1 = 0, C1 = 0, C2 = 0, MJ1 = 0, FsolBlade = 0;

            Wa = 0;
            PeakFrequency = 0;
            if (P1 < 0 || T1 < 0 || k < 0 || Pvc < 0 || InletDensity < 0)
            {
            }
            if (Dj < 0 || MW < 0 || Flp < 0 || Fp < 0 || MassFlowRate < 0)
            {
            }
            try
            {
                // k is nudged away from 1 so that k / (k - 1) stays finite.
                if (k == 1) k = 1.000001;

                // For example, 1 MPa, Pvc 0.6 MPa, 11.6 kg/m3 and k 1.4 give V1 ≈ 286 m/s.
                V1 = Math.Sqrt(2 * (k / (k - 1)) * (1 - Math.Pow(Pvc / P1, (k - 1) / k)) * (P1 / InletDensity));
                Wms1 = MassFlowRate * Math.Pow(V1, 2) / 2;
                // C1 holds the temperature at Pvc, and C2 the sonic speed there.
                C1 = T1 * Math.Pow(Pvc / P1, (k - 1) / k);
                C2 = Math.Sqrt(k * 8314 * C1 / MW);
                MJ1 = V1 / C2;

                // Efficiency scales as 1e-4 * MJ^3.6.
                FsolBlade = 0.0001 * Math.Pow(MJ1, 3.6);
                Wa = FsolBlade * RW * Wms1 * Math.Pow(Flp / Fp, 2);

                PeakFrequency = 0.2 * V1 / Dj;
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_Regime1()";
            }
        }

        /// <summary>
        /// Regime 2: the efficiency exponent depends on Flp/Fp. Wa is scaled by the share of the
        /// drop below Pvcc, (P1 - P2) / (P1 - Pvcc).
        /// </summary>
        public void Calculate_Regime2(double P1, double P2, double Pvcc, double Dj, double Cvcc, double Wms, double Mj, double Flp, double Fp, double RW, out double Wa, out double PeakFrequency)
        {
            if (P1 <= P2 || P1 <= Pvcc || P1 < 0 || P2 < 0 || Pvcc < 0)
            {
            }
            if (Dj < 0 || Cvcc < 0 || Wms < 0 || Mj < 0 || Flp < 0 || Fp < 0)
            {
            }

            double fSol = 0;
            Wa = 0;
            PeakFrequency = 0;
            try
            {
                fSol = 0.0001 * Math.Pow(Mj, (6.6 * Math.Pow((Flp / Fp), 2)));
                Wa = fSol * RW * Wms * ((P1 - P2) / (P1 - Pvcc));
                PeakFrequency = 0.2 * Mj * Cvcc / Dj;
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_Regime2()";
            }
        }

        /// <summary>
        /// Regime 3: same efficiency as regime 2, without the drop scaling.
        /// </summary>
        public void Calculate_Regime3(double Mj, double Flp, double Fp, double Wms, double Dj, double Cvcc, double RW, out double Wa, out double PeakFrequency)
        {
            if (Mj < 0 || Flp < 0 || Fp < 0 || Wms < 0 || Dj < 0 || Cvcc < 0)
            {
            }

            double fsol = 0;
            Wa = 0;
            PeakFrequency = 0;
            try
            {
                fsol = 0.0001 * Math.Pow(Mj, (6.6 * Math.Pow((Flp / Fp), 2)));
                Wa = fsol * Wms * RW;
                PeakFrequency = 0.2 * Mj * Cvcc / Dj;
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_Regime3()";
            }
        }

        /// <summary>
        /// Regime 4: efficiency from Mj² and a power of sqrt(2). The peak frequency needs Mj above
        /// 1 for a real square root.
        /// </summary>
        public void Calculate_Regime4(double Mj, double Flp, double Fp, double Wms, double Dj, double Cvcc, double RW, out double Wa, out double PeakFrequency)
        {
            if (Mj < 0 || Flp < 0 || Fp < 0 || Wms < 0 || Dj < 0 || Cvcc < 0)
            {
            }
            double fsol = 0;
            Wa = 0;
            PeakFrequency = 0;
            try
            {
                fsol = 0.0001 * Math.Pow(Mj, 2) / 2 * Math.Pow(Math.Sqrt(2), (6.6 * Math.Pow((Flp / Fp), 2)));
                Wa = fsol * Wms * RW;
                PeakFrequency = 0.35 * Cvcc / (1.25 * Dj * Math.Sqrt(Math.Pow(Mj, 2) - 1));
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_Regime4()";
            }
        }

        /// <summary>
        /// Regime 5: the jet Mach number is fixed by the pressure ratio 22. At k 1.4 it is about
        /// 2.66.
        /// </summary>
        public void Calculate_Regime5(double T1, double Flp, double Fp, double Dj, double k, double MW, double MassFlowRate, double RW, out double Wa, out double PeakFrequency)
        {
            double TVCC1 = 0, Cvcc = 0, MJ = 0, FSOL = 0, WMS1 = 0;
            Wa = 0;
            PeakFrequency = 0;
            if (T1 < 0 || Flp < 0 || Fp < 0 || Dj < 0 || k < 0 || MW < 0 || MassFlowRate < 0)
            {
            }
            try
            {
                TVCC1 = 2 * T1 / (k + 1);
                Cvcc = Math.Sqrt(k * 8314 * TVCC1 / MW);
                WMS1 = MassFlowRate * Math.Pow(Cvcc, 2) / 2;
                MJ = Math.Sqrt(2 / (k - 1) * (Math.Pow(22, (k - 1) / k) - 1));
                FSOL = 0.0001 * Math.Pow(MJ, 2) / 2 * Math.Pow(Math.Sqrt(2), (6.6 * Math.Pow((Flp / Fp), 2)));
                Wa = FSOL * WMS1 * RW; PeakFrequency = 0.35 * Cvcc / (1.25 * Dj * Math.Pow((Math.Pow(MJ, 2) - 1), 0.5));
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_Regime5()";
            }
        }

        /// <summary>
        /// Shared by regimes 2 to 4. For example, 300 K at k 1.4 gives Tvcc 250 K and Cvcc ≈ 317
        /// m/s for molecular weight 28.97.
        /// </summary>
        public void Calculate_CommonRegime2thru4(double P1, double P2, double T1, double k, double MassFlowRate, double MW, double Alpha, out double Tvcc, out double Cvcc, out double Wms, out double Mj)
        {
            Tvcc = 0; Cvcc = 0;
            Wms = 0; Mj = 0;
            if (P1 < 0 || P2 < 0 || T1 < 0 || k < 0 || MassFlowRate < 0)
            {
            }
            if (MW < 0 || Alpha < 0 || k == 1)
            {
            }
            try
            {
                Tvcc = 2 * T1 / (k + 1);
                Cvcc = Math.Sqrt(k * 8314 * Tvcc / MW);
                Wms = MassFlowRate * Math.Pow(Cvcc, 2) / 2;
                // The jet Mach number comes from the ratio P1 / (Alpha * P2).
                Mj = Math.Sqrt(2 / (k - 1) * (Math.Pow(P1 / (Alpha * P2), (k - 1) / k) - 1));
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_CommonRegime2thru4()";
            }
        }

        /// <summary>
        /// Sonic speed sqrt(8314 * k * T / MW); for example, k 1.4, 300 K and 28.97 give ≈ 347 m/s.
        /// </summary>
        public double Calculate_OutletSonicVelocity(double k, double T2, double MW)
        {
            double result = 0;
            if (k < 0 || T2 < 0 || MW < 0)
            {
            }
            try
            {
                result = Math.Pow(((8314 * k * (T2) / MW)), 0.5);
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_OutletSonicVelocity()";
            }
            return result;
        }

        /// <summary>
        /// Mach number 4 * m / (π * D² * ρ * c), capped at 1. For example, 1 kg/s, 0.1 m, 5 kg/m3
        /// and 400 m/s give ≈ 0.064.
        /// </summary>
        public double Calculate_MachNo(double MassFlowRate, double ValveOutletDia_m, double OutletDensity, double C2)
        {
            if (MassFlowRate < 0 || ValveOutletDia_m < 0 || OutletDensity < 0 || C2 < 0)
            {
            }
            double result = 0;
            try
            {
                result = 4 * MassFlowRate / (Math.PI * Math.Pow(ValveOutletDia_m, 2) * OutletDensity * C2);
                if (result > 1) result = 1;
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_MachNo()";
            }
            return result;
        }

        /// <summary>
        /// CalculateVelocities
        /// </summary>
        public void Calculate_Velocities(double W, ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData, bool IsFromOrifice)
        {
            double v1 = 0;

            // The gas constant in ft·lbf/(lbmol·°R); dividing it by Mw gives the specific constant
            // held in the local Mw.
            double rg = 1545.4;

            double T2 = 0;
            double p1 = 0;
            double p2 = 0;
            double Mw = 0;
            double c2 = 0;
            double t2_R = 0;
            double Q2 = 0;
            try
            {
                // t2_R holds the inlet temperature in °R; it is used for the inlet Mach number.
                t2_R = objUnitsConversion.convertTemperatureFromDegK(_sizingParameters.Temperature_InStandardUnit, "deg r");
                p1 = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P1_InStandardUnit, "psi a");
                p2 = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P2_InStandardUnit, "psi a");

                // For example, Mw 28.97 gives ≈ 53.35.
                Mw = rg / _sizingParameters.Mw;
                // rho1 is converted from kg/m3 to lb/ft3 for v1 only; the shared rho1 stays in kg/m3.
                v1 = 1 / objUnitsConversion.convertSpecVolToMetric(_sizingParameters.rho1, "ft3/lb");
                // Outlet specific volume from an isentropic expansion; for example, p1/p2 2 at k
                // 1.4 gives ≈ 1.64 * v1.
                Q2 = v1 * Math.Pow(p1 / p2, 1 / _sizingParameters.k);

                // The ideal-gas temperature at the outlet in °R (psi to psf via 144), converted to
                // kelvin on the next line.
                T2 = 144 * Q2 * p2 / (Mw);
                T2 = objUnitsConversion.convertTemperatureToDegK(T2, "deg r");

                // c2 holds the flow converted to lb/h.
                c2 = objUnitsConversion.convertFlowRateFromKgh(W, "lb/h", _sizingParameters.rho);


                // The same constant turns lb/h, ft3/lb and inches into ft/s for the inlet, outlet
                // and body velocities.
                _sizingParameters.InletVelocity = 3.0557749073643903 * (c2 * v1 / Math.Pow(_sizingParameters.InletPipeDia_InInch, 2)) / 60; //ft/s
                // Under back pressure the outlet velocity is pinned at 0.9 of the VSonic left from
                // the previous pass, because VSonic is recomputed only below.
                if (!_sizingParameters.IsBackPressure)
                {
                    _sizingParameters.OutletVelocity = 3.0557749073643903 * (c2 * Q2 / Math.Pow(_sizingParameters.OutletPipeDia_InInch, 2)) / 60;
                }
                else
                {
                    _sizingParameters.OutletVelocity = _sizingParameters.VSonic * 0.9;
                }

                // Without a valve inlet diameter, the body velocity equals the outlet velocity.
                if (_sizingParameters.ValveInletDia_InInch == 0)
                {
                    _sizingParameters.BodyVelocity = _sizingParameters.OutletVelocity;
                }
                else
                {
                    _sizingParameters.BodyVelocity = 3.0557749073643903 * (c2 * Q2 / Math.Pow(_sizingParameters.ValveInletDia_InInch, 2)) / 60;
                }

                // sqrt(32.17 * k * R * T2) in ft/s; for example, k 1.4, R 53.35 and 540 °R give ≈
                // 1139 ft/s.
                _sizingParameters.VSonic = (60 * Math.Sqrt(32.17 * _sizingParameters.k * Mw * objUnitsConversion.convertTemperatureFromDegK(T2, "deg r"))) / 60;
                _sizingParameters.InletMach = _sizingParameters.InletVelocity / ((60 * Math.Sqrt(32.17 * _sizingParameters.k * Mw * t2_R)) / 60);
                _sizingParameters.BodyMach = _sizingParameters.BodyVelocity / _sizingParameters.VSonic;
                _sizingParameters.OutletMach = _sizingParameters.OutletVelocity / _sizingParameters.VSonic;

                // Above 0.9 of sonic, the outlet volume that would give sonic speed is found and
                // inverted to a new P2.
                if (_sizingParameters.OutletVelocity > 0.9 * _sizingParameters.VSonic)
                {
                    _sizingParameters.IsBackPressure = true;

                    Q2 = 2.827433388230814 * (_sizingParameters.VSonic * 60) * Math.Pow(_sizingParameters.OutletPipeDia_InInch, 2) / (9.6 * c2);
                    // Inverts Q2 = v1 * (p1/p2)^(1/k); for example, Q2/v1 1.64 at k 1.4 gives p2 ≈
                    // p1 / 2.
                    double newP2 = p1 / Math.Pow(Q2 / v1, _sizingParameters.k);
                    double convertPressure1 = objUnitsConversion.convertPressureToBarA(newP2, "psi a");

                    // Reruns only when not called from the orifice path and when the new P2 is
                    // below P1. Because this recursion re-enters Calculate_Velocities, repeated
                    // calls stop when one of these conditions fails or when the rerun's outlet
                    // velocity, 0.9 of the previous sonic speed, is not above 0.9 of the new one.
                    if (!IsFromOrifice && convertPressure1 < _sizingParameters.P1_InStandardUnit && newP2 != -99999)
                    {
                        _sizingParameters.P2_InStandardUnit = objUnitsConversion.convertPressureToBarA(newP2, "psi a");
                        _sizingParameters.P2 = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P2_InStandardUnit, _sizingDataFromUserInput.pressureUnit);
                        _sizingParameters.P2_Inpsia = newP2;
                        _sizingParameters.P2_InPa = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P2_InStandardUnit, "kPa a");

                        CalculateSizingParameters(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData, IsFromOrifice);
                    }
                    else
                    {
                        _sizingParameters.IsBackPressure = false;
                    }
                }
                else
                {
                    _sizingParameters.IsBackPressure = false;
                }
            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_LiquidVelocities()";
                clsException.catchErr(exp);
            }
        }

        /// <summary>
        /// CalculateSteamVelocity
        /// </summary>
        public void Calculate_SteamVelocity(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData, double FlowRate, bool IsFromOrifice)
        {
            //Calculate inlet, body and outlet velocity of the vapor.

            double P1 = _sizingParameters.P1_InStandardUnit;
            // The local pressures and temperature are later overwritten with psi a and °R values.
            double P2 = _sizingParameters.P2_InStandardUnit;
            double Temperature = _sizingParameters.Temperature_InStandardUnit;
            double Q = FlowRate;
            double Gf = _sizingParameters.Gf;
            double InletPipeDia = _sizingParameters.InletPipeDia_InInch;
            double OutletPipeDia = _sizingParameters.OutletPipeDia_InInch;
            double valveSeaDia = _sizingParameters.SeatRingDia;

            double hfg1 = 0;
            double temp = 0;
            double Tsat2 = 0;
            double outletMach = 0;
            double Vg1 = 0;
            double Vg2 = 0;
            try
            {
                temp = Temperature;
                double P2MPa = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P2_InStandardUnit, "MPa a");
                double P1MPa = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P1_InStandardUnit, "MPa a");
                //Calculate Tsat.
                Tsat2 = clmelvoLinVeriables.TBP(ref P2MPa);
                // The value from HBPT at P1 and T1 is carried unchanged to P2 to find T2 and V2.
                hfg1 = clmelvoLinVeriables.HBPT(ref P1MPa, ref temp);
                double hfg2 = hfg1;
                hfg1 = hfg1 * 0.429923;
                _sizingParameters.T2_StandardUnit = clmelvoLinVeriables.TBPH(ref P2MPa, ref hfg2);
                _sizingParameters.T2 = objUnitsConversion.convertTemperatureFromDegK(_sizingParameters.T2_StandardUnit, _sizingDataFromUserInput.temperatureUnit);

                _sizingParameters.V2 = clmelvoLinVeriables.VBPH(ref P2MPa, ref hfg2);

                double W1 = 0;
                double Q2 = 0;
                // Mass flow (empty QUnit) is taken from W via kg/h; otherwise FlowRate is
                // converted. Both end in lb/h.
                if (_sizingParameters.QUnit == "")
                {
                    W1 = objUnitsConversion.convertFlowRateToKgh(_sizingParameters.W, _sizingParameters.WUnit, _sizingParameters.Gf * 1000);
                    Q2 = objUnitsConversion.convertFlowRateFromKgh(W1, "lb/h", 1000);
                }
                else
                {
                    Q2 = objUnitsConversion.convertFlowRateFromKgh(Q, "lb/h", 1000);
                }

                Temperature = objUnitsConversion.convertTemperatureFromDegK(_sizingParameters.Temperature_InStandardUnit, "deg r");

                P1 = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P1_InStandardUnit, "psi a");
                P2 = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P2_InStandardUnit, "psi a");

                //Calculate inlet specific volume.
                Vg1 = objUnitsConversion.convertSpecVolFromMetric(_sizingParameters.V1, "ft3/lb");

                //Calculate outlet specific volume.
                Vg2 = objUnitsConversion.convertSpecVolFromMetric(_sizingParameters.V2, "ft3/lb");
                //Calculate inlet velocity.
                _sizingParameters.InletVelocity = 3.0557749073643903 * (Q2 * Vg1 / Math.Pow(InletPipeDia, 2)) / 60;
                // As in Calculate_Velocities, the pinned outlet velocity uses VSonic from the
                // previous pass.
                if (!_sizingParameters.IsBackPressure)
                {
                    _sizingParameters.OutletVelocity = 3.0557749073643903 * (Q2 * Vg2 / Math.Pow(OutletPipeDia, 2)) / 60;
                }
                else
                {
                    _sizingParameters.OutletVelocity = _sizingParameters.VSonic * 0.9;
                }

                //Calculate sonic velocity.This is the speed a wave travels through the fluid.
                _sizingParameters.VSonic = (4650 * Math.Sqrt(_sizingParameters.P2_Inpsia * Vg2)) / 60;
                // The outlet Mach number uses P2_Inpsia, from ConvertInputsToSpecificUnits or the
                // back-pressure rerun, rather than the local P2.
                outletMach = _sizingParameters.OutletVelocity / _sizingParameters.VSonic;

                if (_sizingParameters.ValveInletDia_InInch == 0)
                {
                    _sizingParameters.BodyVelocity = _sizingParameters.OutletVelocity;
                }
                else
                {
                    _sizingParameters.BodyVelocity = 3.0557749073643903 * (Q2 * Vg2 / Math.Pow(_sizingParameters.ValveInletDia_InInch, 2)) / 60;
                }

                //Calculate Mach number.
                _sizingParameters.InletMach = _sizingParameters.InletVelocity / ((4650 * Math.Sqrt(_sizingParameters.P1_Inpsia * Vg1)) / 60);
                // The Mach numbers are formed in ft/s, before the metric conversion below, so they
                // are unaffected by it.
                _sizingParameters.BodyMach = _sizingParameters.BodyVelocity / ((4650 * Math.Sqrt(_sizingParameters.P2_Inpsia * Vg2)) / 60);
                _sizingParameters.OutletMach = outletMach;

                //Velocities are calculated in ft/s; convert them to m/s if required.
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
        /// CalculateInternalSPL
        /// </summary>
        public double Calculate_InternalSPL(double Wa, double OutletDensity, double C2, double Di)
        {
            double result = 0;
            if (Di < 0)
            {
            }
            try
            {
                // For example, Wa 0.01, 7 kg/m3, 347 m/s and Di 0.2 m give ≈ 122.9 dB.
                result = 10 * Math.Log10(3.2 * 1000000000 * Wa * OutletDensity * C2 / Math.Pow(Di, 2));
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_MachNo()";
            }
            return result;
        }

        /// <summary>
        /// CalculateTransmissionLoss
        /// </summary>
        public double Calculate_TransmissionLoss(double C2, double OutletDensity, double Di, double PipeWallThickness, double Pa, double PeakFrequency)
        {
            if (PipeWallThickness < 0 || OutletDensity < 0 || C2 < 0)
            {
            }
            if (Di < 0 || Pa < 0 || PeakFrequency < 0)
            {
            }
            double result = 0;
            double xD1 = 0;
            double FSw = 0;
            double fC = 0;
            double Lp = 0;
            double xPpp = 0;
            try
            {
                // An unset ambient pressure defaults to 101325 Pa.
                if (Pa == 0) Pa = 101325;
                // Pipe ring frequency and the related cut-off frequencies; for example, Di 0.2 m
                // gives ≈ 7958 Hz, and a 0.01 m wall gives fC ≈ 1297 Hz.
                xD1 = 5000 / (Math.PI * Di);
                FSw = xD1 / 4 * (C2 / 343);
                fC = Math.Sqrt(3) * Math.Pow(343, 2) / (Math.PI * PipeWallThickness * 5000);
                // A power with exponent 0 is 1, so xPpp is (PeakFrequency/FSw)^4 below FSw and 1
                // from FSw upward.
                if (PeakFrequency < FSw)
                {
                    xPpp = Math.Pow((FSw / xD1), (0)) * Math.Pow((PeakFrequency / FSw), 4);
                    if (FSw < fC)
                    {
                        Lp = FSw / fC;
                    }
                    else if (FSw >= fC)
                    {
                        Lp = 1;
                    }
                }
                else if (PeakFrequency >= FSw)
                {
                    if (PeakFrequency < xD1)
                    {
                        xPpp = Math.Pow((PeakFrequency / xD1), (0));
                    }
                    else if (PeakFrequency >= xD1)
                    {
                        xPpp = 1;
                    }
                    if (PeakFrequency < fC)
                    {
                        Lp = PeakFrequency / fC;
                    }
                    else if (PeakFrequency >= fC)
                    {
                        Lp = 1;
                    }
                }
                // The loss is scaled by the ambient pressure relative to 101325 Pa.
                result = 10 * Math.Log10(7.6e-07 * Math.Pow((C2 / (PipeWallThickness * PeakFrequency)), 2) * (xPpp / ((OutletDensity * C2 / (415d * Lp)) + 1)) * (Pa / 101325));
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_TransmissionLoss()";
            }
            return result;
        }

        /// <summary>
        /// CalculatePipeVelVelocityCorrection
        /// </summary>
        public double Calculate_PipeVelocityCorrection(double MassFlowRate, double Di, double OutletDensity, double C2)
        {
            if (MassFlowRate < 0 || Di < 0 || OutletDensity < 0 || C2 < 0)
            {
            }
            double xav3 = 0;
            double result = 0;
            try
            {
                xav3 = 4 * MassFlowRate / (Math.PI * Math.Pow(Di, 2) * OutletDensity * C2);
                // Velocity is capped at 0.85 of sonic before the correction; for example, 0.5
                // gives ≈ 4.8 dB and the cap gives ≈ 13.2 dB.
                if (xav3 > 0.85) xav3 = 0.85;
                result = 16 * Math.Log10(1 / (1 - xav3));
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_PipeVelocityCorrection()";
            }
            return result;
        }

        /// <summary>
        /// CalculateSPL
        /// </summary>
        public double Calculate_SPL(double Lpi, double TL, double Lg, double Di, double OutletPipeWallThickness_m)
        {
            if (Di < 0)
            {
            }
            double Lpe1m = 0;
            double result = 0;
            try
            {
                // Subtracts a 1 m distance term; for example, Di 0.2 and a 0.01 wall give 10 *
                // log10(2.22 / 0.22) ≈ 10.0 dB.
                Lpe1m = 5 + Lpi + TL + Lg;
                result = Lpe1m - 10 * Math.Log10((Di + 2 + 2 * OutletPipeWallThickness_m) / (Di + 2 * OutletPipeWallThickness_m));
            }
            catch (Exception exp)
            {
                clsException.catchErr(exp);
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "Calculate_SPL()";
            }
            return result;
        }

        /// <summary>
        /// ErrorCheck
        /// </summary>
        void ErrorCheck(double BodyMatlId, double RatingId, double TrimType_ID, double Mo, double M2, string str_FluidType, int int_flowStateFlag, string str_trimType, double Cv,
                        double ratedCV, string str_ValveLine, string str_rating, string str_BodyMaterial, double Temperature, double P1, double P2, string str_pressureUM, string str_temperatureUM,
                        double ValveDia, double MaxVelocityDiameter, double SL, double MaxLimitSL, double language, ref bool IsRatedCvLess, ref double ErrorNumber, double ValveInletDia)
        {
            try
            {
                // NaN or infinite Cv counts as 0. Cv is a value parameter, so the rounding only
                // affects the comparison below.
                if (double.IsNaN(Cv) || double.IsInfinity(Cv)) Cv = 0d;
                // Rounding by size: 3.456 → 3.46, 0.0042 → 0.004, 57.34 → 57.3, 1234.6 → 1235.
                if (Cv >= 0 && Cv <= 5)
                {
                    if (Math.Round(Cv, 2) == 0) Cv = Math.Round(Cv, 3);
                    else Cv = Math.Round(Cv, 2);
                }
                else if (Cv > 5 && Cv <= 100) Cv = Math.Round(Cv, 1);
                else if (Cv > 100) Cv = Math.Round(Cv, 0);

                // A zero rated Cv never sets the flag.
                if (ratedCV < Cv && ratedCV > 0)
                {
                    IsRatedCvLess = true;
                }
            }
            catch (Exception exp)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += exp.Message + "  " + "ErrorCheck()";
                clsException.catchErr(exp);
            }
        }
    }
}
