/*
 * Sizes a control valve for a liquid service. It computes whichever of Cv, flow rate, inlet
 * pressure P1 or outlet pressure P2 the calculation type leaves unknown, then works out noise,
 * velocities and the cavitation, velocity and sound flags. CalculateSizingParameters drives the
 * run: it converts the inputs to bar a, mm, m3/h and kg/h, pulls valve data through the database
 * helper, sets FL, Ff and Kc, and then dispatches on calculationType. The flow, P1 and P2 modes
 * solve their unknown first and then call Calculate_Cv. Calculate_Cv iterates Cv against FL, Fp
 * and FLp, using the Reynolds-number search and the turbulent ISA iteration for each pass. Most
 * methods pass the same ref structs along, chiefly sizingParameters, so each step reads fields
 * that earlier steps wrote and the call order matters.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace SSizing
{
    /// <summary>
    /// This class defines methods required for calculation of sizing and selection parameters for Liquid fluid
    /// </summary>
    public class Sizing_LiquidSizingCalculations
    {
        // private variables for formula 5
        private const double N1 = 0.865;
        /// <summary>
        /// N2, N4 and N33 are read only by the Reynolds-number Cv search. N4 scales the valve
        /// Reynolds number. N2 appears in its diameter term and sets Xt1 when Cv/Di² is above
        /// 0.016. N33 sets Xt1 when Cv/Di² is 0.016 or below. They pair with diameters in mm and
        /// flow in m3/h, which is what that method passes in.
        /// </summary>
        private double N2 = 2.14 * Math.Pow(10, -3);
        private double N4 = 7.6 * Math.Pow(10, -2);
        private double N33 = 5.58 * Math.Pow(10, 1);        
        private const double N18 = 1.0;

        //IEC Fluid Properties Water at Saturation
        private const double Tc = 647.3;  //Kelvin
        private const double Pc =221.2;    //Bara
        private const  double Hc =70.1204;//Hc at saturation
        private const double Vc = 0.00317; //m^3/kg
        /// <summary>
        /// Common helper used for ΔP, the reducer sums KSummation and Ki, the piping factors Fp and
        /// FLp, and MinimumNonZero. It is created per instance, so no state is shared between
        /// calculator objects through it.
        /// </summary>
        private Sizing_CommonFunctions objSizingCommon = new Sizing_CommonFunctions();
        private double deltaPressure = 0;

        /// <summary>
        /// These three fields are filled only by the constructor. If that fails, they stay null,
        /// and every later method that uses them ends in its own catch block.
        /// </summary>
        private Sizing_GetDataFromDatabase objGetLiquidDataFromDatabase;
        private clsGetObjectsClass objObjectClass;
        private clsUnitsConversion objUnitsConversion;

        /// <summary>
        /// Constructor
        /// </summary>
        public Sizing_LiquidSizingCalculations()
        {
            // The database and unit-conversion helpers are obtained through clsGetObjectsClass
            // factory calls rather than constructed here. objObjectClass must be assigned first
            // because the other two come from it.
            try
            {
                objObjectClass = new clsGetObjectsClass();
                objGetLiquidDataFromDatabase = objObjectClass.clsGetLiquidDataFromDatabase_Instance();
                objUnitsConversion = objObjectClass.clsUnitsConversion_Instance();

            }
            catch (Exception Err)
            {
                // Every catch block in this class follows this pattern. It appends the exception
                // text and a method label to the shared ExceptionMessage string and then passes
                // the exception to clsException.catchErr. Messages from several failures in one
                // run therefore pile up in one string.
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Sizing_LiquidSizingCalculations()";
                clsException.catchErr(Err);

            }
        }

        /// <summary>
        /// This function is used to calculate main parameters such as Cv, Flow Rate, Deltap, P1, P2 etc.
        /// </summary>
        /// <param name="_sizingDataFromUserInput"></param>
        /// <param name="_sizingDataFromDatabase"></param>
        /// <param name="_sizingParameters"></param>
        public void CalculateSizingParameters(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData)
        {
            // The sequence below depends on order. ΔP or P2 is filled first in user units, then
            // inputs are converted, database data is loaded, and FL, Ff, ΔPmax and Kc are set.
            // Next the mode-specific solve runs, then the Kc limit, then noise and velocity. Each
            // step reads fields that the previous one wrote.
            try
            {
                // In CV and FLOW modes the user gives P1 and one of P2 or ΔP. The missing one is
                // filled here in the user's own pressure unit, before conversion to bar a.
                // isCalculatePressureDrop is checked first, so if both flags are set, ΔP wins.
                // Example: P1 = 10 and ΔP = 3 with isCalculateOutletPressure set gives P2 = 7.
                if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV" || _sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                {
                    if (_sizingDataFromUserInput.isCalculatePressureDrop)
                    {
                        _sizingParameters.DeltaP = objSizingCommon.Calculate_DeltaP(_sizingParameters.P1, _sizingParameters.P2);
                    }
                    else if (_sizingDataFromUserInput.isCalculateOutletPressure)
                    {
                        _sizingParameters.P2 = Calculate_P2(_sizingParameters.P1, _sizingParameters.DeltaP);
                    }
                }

                // This conversion must run before SetDataFromDatabase. That method reads the
                // Q_InStandardUnit and W_InStandardUnit values produced here and then replaces the
                // diameter fields with sizes taken from the database tables.
                ConvertInputsToSpecificUnits(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData);

                // This loads the sizing data codes, pipe inside diameters and velocity limit. It
                // also turns a blank valveLine into "Initial Calculation", which the FL and
                // Kc_Limit defaults below test for.
                SetDataFromDatabase(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData);

                if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV" || _sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                {
                    // ΔP is recomputed in bar a from the converted pressures. P1 and P2 modes skip
                    // this because their unknown pressure is still zero here and is solved later.
                    _sizingParameters.DeltaP_InStandardUnit = objSizingCommon.Calculate_DeltaP(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit);
                }

                // This runs after SetDataFromDatabase so that the four diameters are the mm sizes
                // from the tables. KSummation and Ki are written into the struct, and every later
                // Calculate_FpFlp call reads them.
                objSizingCommon.Calculate_FpCoefficients(_sizingParameters.InletPipeDia_InStandardUnit, _sizingParameters.OutletPipeDia_InStandardUnit, _sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.ValveOutletDia_InStandardUnit, ref _sizingParameters.KSummation, ref _sizingParameters.Ki);

                // FL falls back to the preliminary default when it is still zero or no real valve
                // line is chosen. A user-supplied custom FL/Xt is left alone. Later database
                // lookups in Calculate_Cv and the Reynolds search can replace it again.
                if ((_sizingParameters.FL == 0.0 || _sizingDataFromUserInput.valveLine == "Initial Calculation") && (!_sizingParameters.IsCustomFl_Xt)) _sizingParameters.FL = _defaultData.defaultPreliminaryFL;
                // Ff is computed from vapour pressure and critical pressure in bar a. Both were
                // converted with vaporPressureUnit.
                _sizingParameters.Ff = Calculate_Ff(_sizingParameters.Pv_InStandardUnit, _sizingParameters.Pc_InStandardUnit);

                if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV" || _sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                {
                    // At this point Fp and FLp may still be zero from a fresh struct. In that case
                    // Calculate_DeltaPMax uses FL² instead of (FLp/Fp)². Example: P1 10, Pv 1, Ff
                    // 0.9, FL 0.9 gives (10 − 0.9) × 0.81 = 7.371 bar.
                    _sizingParameters.DeltaPMax = Calculate_DeltaPMax(_sizingParameters.Ff, _sizingParameters.P1_InStandardUnit, _sizingParameters.Pv_InStandardUnit, _sizingParameters.FL, _sizingParameters.FLp, _sizingParameters.Fp, _sizingDataFromUserInput.pressureUnit);

                }
                if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV" || _sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                {
                    // Kc is ΔP divided by (P1 − Pv), all in bar a. Example: ΔP 4, P1 10, Pv 2
                    // gives Kc 0.5. It is computed only when both pressures are known, so P1 and
                    // P2 modes leave Kc as it was.
                    _sizingParameters.Kc = Calculate_Kc(_sizingParameters.DeltaP_InStandardUnit, _sizingParameters.P1_InStandardUnit, _sizingParameters.Pv_InStandardUnit);
                    // DpCavitation is the ΔP at which Kc would be reached. Example: Kc 0.5, P1 10,
                    // Pv 2 gives 4 bar, with a gauge conversion applied when the user unit ends in
                    // "g".
                    _sizingParameters.DpCavitation = Calculate_DpCavitation(_sizingParameters.Kc, _sizingParameters.P1_InStandardUnit, _sizingParameters.Pv_InStandardUnit, _sizingDataFromUserInput.pressureUnit);
                }

                // Each mode first clears its unknown so stale values from an earlier run cannot
                // leak in. It then solves the unknown and finishes with Calculate_Cv, which
                // recomputes Cv from the solved state.
                if (_sizingDataFromUserInput.calculationType.ToUpper() == "CV")
                {
                    // In CV mode, the flow, P1 and P2 from the inputs are used directly, and
                    // Calculate_Cv produces Cv, flow state and travel.
                    Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters,ref _defaultData);
                }
                else if (_sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                {
                    // FLOW mode keeps the user's Cv in _sizingParameters.Cv as the target.
                    // Calculate_FlowRate scales the flow until the computed Cv matches it.
                    // Calculate_Cv then overwrites Cv with the value recomputed from that flow.
                    _sizingParameters.Q = 0.0;
                    _sizingParameters.Q_InStandardUnit = 0.0;
                    _sizingParameters.W = 0.0;
                    _sizingParameters.W_InStandardUnit = 0.0;
                    _sizingParameters.FlowRate_InStandardUnit = 0.0;
                    Calculate_FlowRate(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, _defaultData);
                    Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData);
                }
                else if (_sizingDataFromUserInput.calculationType.ToUpper() == "P1")
                {
                    // P1 is cleared in all its unit forms because Calculate_PreliminaryP1 rebuilds
                    // P1_InStandardUnit from P2, Pv, flow and Cv. Calculate_P1 then converts it
                    // back to the user unit and to Pa.
                    _sizingParameters.P1 = 0.0;
                    _sizingParameters.P1_InStandardUnit = 0.0;
                    _sizingParameters.P1_InPa = 0.0;
                    _sizingParameters.P1_InPa = 0.0;
                    Calculate_P1(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);
                    Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData);
                }
                else if (_sizingDataFromUserInput.calculationType.ToUpper() == "P2")
                {
                    // P2 is cleared before Calculate_P2, which starts from 0.75 × P1 and adjusts
                    // P2 until the computed Cv is within 1 % of the user's Cv.
                    _sizingParameters.P2 = 0.0;
                    _sizingParameters.P2_InStandardUnit = 0.0;
                    _sizingParameters.P2_InPa = 0.0;
                    _sizingParameters.P2_InPa = 0.0;
                    Calculate_P2(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);
                    Calculate_Cv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData);
                }
                // The Kc limit used for the cavitation flag and the noise branch depends on brand.
                // The first brand uses 0.67·FL², so FL 0.9 gives 0.5427. The second uses 0.5·FL²,
                // so FL 0.9 gives 0.405. Any other brand reads the limit from the database by
                // KcLimitID.
                if (_sizingDataFromUserInput.brandID == (short)melvoLin.clmelvoLinVeriables.e_Brand.Solreria)
                {
                    _sizingParameters.Kc_Limit = 0.67 * (_sizingParameters.FL * _sizingParameters.FL);
                }
                else
                    if (_sizingDataFromUserInput.brandID == (short)melvoLin.clmelvoLinVeriables.e_Brand.Vellatra)
                    {
                        // P1 and P2 go from the user unit to bar a to "psi g" and are rounded to 4
                        // decimals. deltaPressure holds the ceiling of their difference, so for
                        // example 72.52 becomes 73.
                        double P1 = Math.Round(objUnitsConversion.convertPressureFromBarA(objUnitsConversion.convertPressureToBarA(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit), "psi g"), 4);
                        double P2 = Math.Round(objUnitsConversion.convertPressureFromBarA(objUnitsConversion.convertPressureToBarA(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit), "psi g"), 4);
                        deltaPressure = Math.Ceiling(objSizingCommon.Calculate_DeltaP(P1,P2));
                        _sizingParameters.Kc_Limit = 0.5 * (_sizingParameters.FL * _sizingParameters.FL);
                    }
                else _sizingParameters.Kc_Limit = objGetLiquidDataFromDatabase.GetKcLimit_FromDatabase(_sizingDataFromDatabase.KcLimitID);

                // This override runs after the brand formulas. For either of the two brands, a
                // zero limit or an "Initial Calculation" line is replaced by a fixed 0.547 or
                // 0.3844. A preliminary run for those brands therefore ignores the FL-based value.
                if ((_sizingParameters.Kc_Limit == 0.0 || _sizingDataFromUserInput.valveLine == "Initial Calculation") && _sizingDataFromUserInput.brandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Solreria)) _sizingParameters.Kc_Limit = 0.547;
                else if ((_sizingParameters.Kc_Limit == 0.0 || _sizingDataFromUserInput.valveLine == "Initial Calculation") && _sizingDataFromUserInput.brandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Vellatra)) _sizingParameters.Kc_Limit = 0.3844;
                // Noise and velocity come after Kc_Limit on purpose. Both the cavitation flag and
                // the turbulent-or-cavitating choice in the noise routine compare Kc against this
                // limit.
                Calculate_NoiseAndVelocity(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, _defaultData);

                // ErrorCheck sets IsRatedCvLess when the rounded computed Cv exceeds a positive
                // rated Cv. It never resets the flag.
                ErrorCheck(_sizingParameters.Cv, _sizingDataFromUserInput.ratedCV, ref _sizingParameters.IsRatedCvLess);

                //Flow State
                if (_sizingParameters.FlowStateCondition != 0)
                {
                    // A nonzero flow-state code is turned into text from the database in the
                    // user's language. The Reynolds search sets code 0 when it returns early, but
                    // the calls that follow in Calculate_UnCorrectedCv set 1 or 3 afterwards.
                    _sizingDataFromDatabase.flowState = objGetLiquidDataFromDatabase.GetFlowState_FromDatabase(_sizingParameters.FlowStateCondition, _defaultData.languageID);
                }
                else
                {
                    _sizingDataFromDatabase.flowState = "";
                }

                // Any state text other than "NORMAL" raises the limit to 151.51 for m/s, or 500
                // otherwise, and clears the exceed flag. An empty text also takes this path,
                // because "" is not "NORMAL". The check below then re-tests the highest velocity
                // against the raised limit.
                if (_sizingDataFromDatabase.flowState.ToUpper() != "NORMAL")
                {
                    if (_sizingDataFromUserInput.velocityUnit == "m/s") _sizingParameters.Velocity_Limit = 151.51;
                    else _sizingParameters.Velocity_Limit = 500;
                    _sizingParameters.IsVelocityExceed = false;
                }

                // A zero limit disables the check. Example: highest velocity 16 m/s against a
                // limit of 15.15 sets IsVelocityExceed.
                if (_sizingParameters.HighestVelocity > _sizingParameters.Velocity_Limit && _sizingParameters.Velocity_Limit > 0)
                {
                    _sizingParameters.IsVelocityExceed = true;
                }

                //INSTANTIAL VAPORIZATION CHECK - IEC 60534-CVL.                
                double _P1 = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P1_InStandardUnit, "MPa a");
                // The outlet pressure is converted from bar a to MPa a because the shared
                // steam-table functions below take MPa. They are passed by ref.
                double _P2 = objUnitsConversion.convertPressureFromBarA(_sizingParameters.P2_InStandardUnit, "MPa a");
                // HBPT is evaluated at the outlet pressure and the inlet temperature in K. TBPH
                // then takes the outlet pressure and that result, and its output is stored as the
                // outlet temperature T2_StandardUnit.
                double Hb = melvoLin.clmelvoLinVeriables.HBPT(ref _P2, ref _sizingParameters.Temperature_InStandardUnit);
                _sizingParameters.T2_StandardUnit = melvoLin.clmelvoLinVeriables.TBPH(ref _P2, ref Hb);
                
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  CalculateSizingParameters()";
                clsException.catchErr(Err);

            }

        }

        /// <summary>
        /// This function converts user specified inputs into specific unit.
        /// Some of the database parameters are pulled here.
        /// </summary>
        /// <param name="_sizingDataFromUserInput"></param>
        /// <param name="_sizingDataFromDatabase"></param>
        /// <param name="_sizingParameters"></param>
        public void ConvertInputsToSpecificUnits(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData)
        {
            try
            {
                // The valve size goes to mm under both the size and inlet-diameter names.
                // SetDataFromDatabase later replaces both with table sizes.
                _sizingParameters.ValveSize_InMM = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.ValveInletDia_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);

                // When no valve size is given (0.0), the inch diameters of the valve ends fall
                // back to the pipe sizes. Example: valveSize 0 with a 4 in inlet pipe gives
                // ValveInletDia_InInch = 4. These inch values feed the velocity and preliminary P1
                // formulas.
                _sizingParameters.ValveInletDia_InInch = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.valveSize == 0.0 ? _sizingDataFromUserInput.inletPipeSize : _sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.ValveOutletDia_InInch = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.valveSize == 0.0 ? _sizingDataFromUserInput.outletPipeSize : _sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);

                _sizingParameters.InletPipeID_IN = objUnitsConversion.ConvertLengthToInches(_sizingParameters.InletPipeID_IN, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeID_IN = objUnitsConversion.ConvertLengthToInches(_sizingParameters.OutletPipeID_IN, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.InletPipeDia_InInch = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.inletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeDia_InInch = objUnitsConversion.ConvertLengthToInches(_sizingDataFromUserInput.outletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.ValveOutletDia_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                // Pipe sizes, pipe outside diameters and wall thicknesses are all read in
                // valveSizeUnit. There is no separate unit for pipe dimensions, so the user must
                // enter them in the valve size unit.
                _sizingParameters.InletPipeDia_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.inletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeDia_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.outletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.InletPipeOD_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.inletPipeOD, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeOD_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.outletPipeOD, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.InletPipeWallThickness_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.inletPipeWallThickness, _sizingDataFromUserInput.valveSizeUnit);
                _sizingParameters.OutletPipeWallThickness_InStandardUnit = objUnitsConversion.convertLengthToMM(_sizingDataFromUserInput.outletPipeWallThickness, _sizingDataFromUserInput.valveSizeUnit);
                // Pressures are normalised to bar a here. Every Cv, ΔPmax and Kc formula in this
                // class works in bar a, and the noise routines work in Pa derived from it.
                _sizingParameters.P1_InStandardUnit = objUnitsConversion.convertPressureToBarA(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit);

                _sizingParameters.P2_InStandardUnit = objUnitsConversion.convertPressureToBarA(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit);
                // Vapour and critical pressure use their own unit, vaporPressureUnit, not
                // pressureUnit.
                _sizingParameters.Pv_InStandardUnit = objUnitsConversion.convertPressureToBarA(_sizingParameters.Pv, _sizingDataFromUserInput.vaporPressureUnit);
                _sizingParameters.Pc_InStandardUnit = objUnitsConversion.convertPressureToBarA(_sizingParameters.Pc, _sizingDataFromUserInput.vaporPressureUnit);
                // The inlet temperature is stored in K. The steam-table calls at the end of
                // CalculateSizingParameters pass it as such.
                _sizingParameters.Temperature_InStandardUnit = objUnitsConversion.convertTemperatureToDegK(_sizingParameters.T1, _sizingDataFromUserInput.temperatureUnit);
                // The mass flow goes to kg/h, with density passed as Gf × 1000. For example, Gf
                // 0.8 gives 800. W_InKgh keeps this kg/h value, because SetDataFromDatabase may
                // later reuse W_InStandardUnit for m3/h.
                _sizingParameters.W_InStandardUnit = objUnitsConversion.convertFlowRateToKgh(_sizingParameters.W, _sizingParameters.WUnit, _sizingParameters.Gf * 1000);
                _sizingParameters.W_InKgh = _sizingParameters.W_InStandardUnit;
                // The volume flow is converted to m3/h, the unit the N1-based Cv equations expect.
                _sizingParameters.Q_InStandardUnit = objUnitsConversion.convertFlowRatetoM3H(_sizingParameters.Q, _sizingParameters.QUnit);
                // The default maximum liquid velocity is taken to be in the user's velocity unit
                // and is stored in metric. The next lines convert it back for display in the user
                // unit.
                _sizingParameters.MaxVelocity_InStandardUnit = objUnitsConversion.convertVelocityToMetric(_defaultData.defaultMaxLiquidVelocity, _sizingDataFromUserInput.velocityUnit);
                // Pa copies of the absolute pressures feed the hydrodynamic noise routines. Those
                // routines recompute P1 and P2 in Pa themselves, because solving P1 or P2 changes
                // the bar values.
                _sizingParameters.P1_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.P1_InStandardUnit, "bar a");
                _sizingParameters.P2_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.P2_InStandardUnit, "bar a");
                _sizingParameters.Pv_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.Pv_InStandardUnit, "bar a");
                _sizingParameters.Pc_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.Pc_InStandardUnit, "bar a");
                // Velocity convert to user specified unit to velocity limit
                _sizingParameters.Velocity_InUserSpecifiedUnit = objUnitsConversion.convertVelocityFromMetric(_sizingParameters.MaxVelocity_InStandardUnit, _sizingDataFromUserInput.velocityUnit);
                // The psia copies are converted straight from the user's unit, not from the bar a
                // values.
                _sizingParameters.P1_Inpsia = objUnitsConversion.convertPressure(_sizingParameters.P1, _sizingDataFromUserInput.pressureUnit, "psi a");
                _sizingParameters.P2_Inpsia = objUnitsConversion.convertPressure(_sizingParameters.P2, _sizingDataFromUserInput.pressureUnit, "psi a");
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  ConvertInputsToSpecificUnits()";
                clsException.catchErr(Err);

            }
        }

        /// <summary>
        /// Functions gets pipe and body size, Cv-Curve, Fl-Fd, Xt-Data, RW etc. from the database baed on user input data
        /// </summary>
        public void SetDataFromDatabase(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters,ref Sizing_DataStructures.defaultData _defaultData)
        {
            try
            {
                // For each combination of flow type and mode, this clears the flow quantity that
                // is not the input and, in P1 or P2 mode, the unknown pressure. For example, mass
                // flow in CV mode clears Q and QUnit. In FLOW mode both flows are zeroed but only
                // the unused unit is blanked, so the later result is shown in the kept unit.
                // Because WUnit is blanked for volume-flow FLOW runs, Calculate_FlowRate uses an
                // empty WUnit to choose its volumetric path.
                if (_sizingDataFromDatabase.flowType.ToUpper() == "MASS" && _sizingDataFromUserInput.calculationType.ToUpper() == "CV")
                {
                    if (melvoLin.clmelvoLinVeriables.bISPulpChecked)
                    {

                    }
                    else
                    {
                        _sizingParameters.Q = 0.0;
                        _sizingParameters.Q_InStandardUnit = 0.0;
                        _sizingParameters.QUnit = "";
                    }
                }
                else if (_sizingDataFromDatabase.flowType.ToUpper() == "VOLUME" && _sizingDataFromUserInput.calculationType.ToUpper() == "CV")
                {
                    _sizingParameters.W = 0.0;
                    _sizingParameters.W_InStandardUnit = 0.0;
                    _sizingParameters.WUnit = "";
                }
                else if (_sizingDataFromDatabase.flowType.ToUpper() == "MASS" && _sizingDataFromUserInput.calculationType.ToUpper() == "P1")
                {
                    _sizingParameters.Q = 0.0;
                    _sizingParameters.Q_InStandardUnit = 0.0;
                    _sizingParameters.QUnit = "";
                    _sizingParameters.P1 = 0;
                    _sizingParameters.P1_InStandardUnit = 0.0;
                }
                else if (_sizingDataFromDatabase.flowType.ToUpper() == "VOLUME" && _sizingDataFromUserInput.calculationType.ToUpper() == "P1")
                {
                    _sizingParameters.W = 0.0;
                    _sizingParameters.W_InStandardUnit = 0.0;
                    _sizingParameters.WUnit = "";
                    _sizingParameters.P1 = 0;
                    _sizingParameters.P1_InStandardUnit = 0.0;
                }
                else if (_sizingDataFromDatabase.flowType.ToUpper() == "MASS" && _sizingDataFromUserInput.calculationType.ToUpper() == "P2")
                {
                    _sizingParameters.Q = 0.0;
                    _sizingParameters.Q_InStandardUnit = 0.0;
                    _sizingParameters.QUnit = "";
                    _sizingParameters.P2 = 0;
                    _sizingParameters.P2_InStandardUnit = 0.0;
                }
                else if (_sizingDataFromDatabase.flowType.ToUpper() == "VOLUME" && _sizingDataFromUserInput.calculationType.ToUpper() == "P2")
                {
                    _sizingParameters.W = 0.0;
                    _sizingParameters.W_InStandardUnit = 0.0;
                    _sizingParameters.WUnit = "";
                    _sizingParameters.P2 = 0;
                    _sizingParameters.P2_InStandardUnit = 0.0;
                }
                else if (_sizingDataFromDatabase.flowType.ToUpper() == "MASS" && _sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                {
                    _sizingParameters.W = 0.0;
                    _sizingParameters.W_InStandardUnit = 0.0;
                    _sizingParameters.Q = 0.0;
                    _sizingParameters.Q_InStandardUnit = 0.0;
                    _sizingParameters.QUnit = "";
                }
                else if (_sizingDataFromDatabase.flowType.ToUpper() == "VOLUME" && _sizingDataFromUserInput.calculationType.ToUpper() == "FLOW")
                {
                    _sizingParameters.Q = 0.0;
                    _sizingParameters.Q_InStandardUnit = 0.0;
                    _sizingParameters.W = 0.0;
                    _sizingParameters.W_InStandardUnit = 0.0;
                    _sizingParameters.WUnit = "";
                }
                // With no volume flow, the mass flow in kg/h is turned into m3/h using density Gf
                // × 1000. Example: 8000 kg/h at Gf 0.8 gives 10 m3/h. From here on
                // W_InStandardUnit holds that m3/h figure, while W_InKgh keeps the kg/h value.
                if (_sizingParameters.Q == 0)
                {
                    _sizingParameters.FlowRate_InStandardUnit = objUnitsConversion.convertFlowRateFromKgh(_sizingParameters.W_InStandardUnit, "m3/h", 1000 * _sizingParameters.Gf);
                    _sizingParameters.W_InKgh = _sizingParameters.W_InStandardUnit;
                    _sizingParameters.W_InStandardUnit = _sizingParameters.FlowRate_InStandardUnit;
                }
                else
                {
                    _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.Q_InStandardUnit;
                }
                // Non-mm sizes are mapped to mm through the database size table rather than by
                // plain arithmetic. mm sizes are used as entered.
                if (_sizingDataFromUserInput.valveSizeUnit != "mm")
                {
                    _sizingDataFromDatabase.inletPipeDiameterStandardUnit = objGetLiquidDataFromDatabase.convertValveSizeToMM(_sizingDataFromUserInput.inletPipeSize);
                    _sizingDataFromDatabase.outletPipeDiameterStandardUnit = objGetLiquidDataFromDatabase.convertValveSizeToMM(_sizingDataFromUserInput.outletPipeSize);
                    _sizingDataFromDatabase.valveDiameterStandardUnit = objGetLiquidDataFromDatabase.convertValveSizeToMM(_sizingDataFromUserInput.valveSize == 0.0 ? _sizingDataFromUserInput.inletPipeSize : _sizingDataFromUserInput.valveSize);
                    _sizingDataFromDatabase.valveDiameterStandardUnit = objGetLiquidDataFromDatabase.convertValveSizeToMM(_sizingDataFromUserInput.valveSize == 0.0 ? _sizingDataFromUserInput.outletPipeSize : _sizingDataFromUserInput.valveSize);
                }
                else
                {
                    _sizingDataFromDatabase.inletPipeDiameterStandardUnit = _sizingDataFromUserInput.inletPipeSize;
                    _sizingDataFromDatabase.outletPipeDiameterStandardUnit = _sizingDataFromUserInput.outletPipeSize;
                    // A zero valve size falls back to the inlet pipe size, matching the fallback
                    // used for the inch diameters.
                    _sizingDataFromDatabase.valveDiameterStandardUnit = _sizingDataFromUserInput.valveSize == 0.0 ? _sizingDataFromUserInput.inletPipeSize : _sizingDataFromUserInput.valveSize;
                }

                // These table sizes replace the arithmetic conversions made in
                // ConvertInputsToSpecificUnits. Both valve ends get the single valve diameter.
                // That makes the valve-equals-pipe comparisons in Calculate_UnCorrectedCv and the
                // flow-rate methods compare table values with table values.
                _sizingParameters.InletPipeDia_InStandardUnit = _sizingDataFromDatabase.inletPipeDiameterStandardUnit;
                _sizingParameters.OutletPipeDia_InStandardUnit = _sizingDataFromDatabase.outletPipeDiameterStandardUnit;
                _sizingParameters.ValveInletDia_InStandardUnit = _sizingDataFromDatabase.valveDiameterStandardUnit;
                _sizingParameters.ValveOutletDia_InStandardUnit = _sizingDataFromDatabase.valveDiameterStandardUnit;
                _sizingParameters.ValveSize_InMM = _sizingDataFromDatabase.valveDiameterStandardUnit;

                // The valve size ID is re-derived from the mm size unless the user chose the
                // OtherValveSize marker, which keeps its ID.
                if (_sizingDataFromUserInput.valveSizeID != melvoLin.clmelvoLinVeriables.OtherValveSize)
                    _sizingDataFromUserInput.valveSizeID = objGetLiquidDataFromDatabase.GetValveSizeID_FromDatabase(_sizingParameters.ValveSize_InMM, "mm");
                // Pipe and valve size IDs are looked up in the user's unit. The valve-end IDs are
                // set only when a valve size is given, so with valveSize 0 they keep their
                // previous values.
                _sizingDataFromDatabase.inletPipeDiameterID = objGetLiquidDataFromDatabase.GetValveSizeID_FromDatabase(_sizingDataFromUserInput.inletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingDataFromDatabase.outletPipeDiameterID = objGetLiquidDataFromDatabase.GetValveSizeID_FromDatabase(_sizingDataFromUserInput.outletPipeSize, _sizingDataFromUserInput.valveSizeUnit);
                _sizingDataFromDatabase.valveDiameterID = objGetLiquidDataFromDatabase.GetValveSizeID_FromDatabase(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                if (_sizingDataFromUserInput.valveSize != 0.0)
                {
                    _sizingDataFromDatabase.valveInletDiameterID = objGetLiquidDataFromDatabase.GetValveSizeID_FromDatabase(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                    _sizingDataFromDatabase.valveOutletDiameterID = objGetLiquidDataFromDatabase.GetValveSizeID_FromDatabase(_sizingDataFromUserInput.valveSize, _sizingDataFromUserInput.valveSizeUnit);
                }
                // For non-mm input, the mm valve size is read back from the size ID. This is the
                // value the noise routines use as the valve diameter.
                if (_sizingDataFromUserInput.valveSizeUnit != "mm") _sizingParameters.ValveSize_InMM = objGetLiquidDataFromDatabase.GetValveSizeFromID_FromDatabase(_sizingDataFromUserInput.valveSizeID, "mm");
                // Pipe inside diameters come from the pipe size and schedule IDs. A zero result
                // means no table entry was found, and the OD-and-wall fallback below takes over.
                _sizingParameters.InletPipeID_IN = objGetLiquidDataFromDatabase.GetPipeInsideDiameter_FromDatabase(_sizingDataFromUserInput.inletPipeSizeId, _sizingDataFromUserInput.inletPipeScheduleId);
                _sizingParameters.OutletPipeID_IN = objGetLiquidDataFromDatabase.GetPipeInsideDiameter_FromDatabase(_sizingDataFromUserInput.outletPipeSizeId, _sizingDataFromUserInput.outletPipeScheduleId);

                //Standard Inlet Pipe and Outlet Pipe
                if (_sizingParameters.InletPipeID_IN == 0)
                {
                    // The fallback computes ID = OD − 2 × wall in inches, converting mm inputs
                    // first. Example: OD 114.3 mm and wall 6.02 mm give 4.5 − 2 × 0.237 = 4.026
                    // in. The converted inch values are written back into the user-input struct.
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

                // If a valve-end ID was found, the end diameters are refreshed from the size table
                // in mm. Otherwise the valve diameter set above stays.
                if (_sizingDataFromDatabase.valveInletDiameterID != 0)
                {
                    _sizingParameters.ValveInletDia_InStandardUnit = objGetLiquidDataFromDatabase.GetValveSizeFromID_FromDatabase(_sizingDataFromDatabase.valveInletDiameterID, "mm");
                }
                if (_sizingDataFromDatabase.valveOutletDiameterID != 0)
                {
                    _sizingParameters.ValveOutletDia_InStandardUnit = objGetLiquidDataFromDatabase.GetValveSizeFromID_FromDatabase(_sizingDataFromDatabase.valveOutletDiameterID, "mm");
                }

                // A blank or whitespace-only valve line starts a preliminary run. It gets a fixed
                // sizing-data code 10000, flow direction 1 and no rated-Cv limit. Other methods
                // test for the "Initial Calculation" text written here.
                if (_sizingDataFromUserInput.valveLine.Trim() == "")
                {
                    _sizingDataFromUserInput.valveLine = "Initial Calculation";
                    _sizingDataFromDatabase.sizingDataCodeID = 10000;
                    _sizingDataFromUserInput.flowDirectionID = 1;
                    _sizingDataFromDatabase.maxRatedCv = 0;
                }
                else
                {
                    // For a real valve line, the sizing-data code is looked up from the valve
                    // line, trim, size, characteristic, port, valve type, slot, seat, and the
                    // rating and flow direction held in the shared valve configuration store.
                    _sizingDataFromDatabase.sizingDataCodeID = objGetLiquidDataFromDatabase.GetSizingDataCodeID_FromDatabase(_sizingDataFromUserInput.valveLineID, _sizingDataFromUserInput.trimTypeID,
                       _sizingDataFromUserInput.valveSizeID, _sizingDataFromDatabase.trimCharID, _sizingDataFromDatabase.VPortAngleID, _sizingDataFromDatabase.portTypeID,
                                    _sizingDataFromDatabase.valveTypeId, _sizingDataFromDatabase.SlotWidthID, melvoLin.ValveConfigStore.Instance().RatingID, _sizingDataFromDatabase.SeatTypeId, melvoLin.ValveConfigStore.Instance().FlowDirectionID);
                    _sizingDataFromDatabase.ratingClass = objGetLiquidDataFromDatabase.GetRatingClass_FromDatabase(_sizingDataFromUserInput.ratingID);
                }

                //Get RatingClass, CvCurveID, FL/Fd Data ID, Xt Data ID, RW, Trim Type, CvLimit from database based on value line specifications
                objGetLiquidDataFromDatabase.GetSizingDataCodes_FromDatabase(_sizingDataFromDatabase.sizingDataCodeID, ref _sizingDataFromDatabase.cvCurveID, ref _sizingDataFromDatabase.FLDataID,
                                                                ref _sizingDataFromDatabase.FDDataID, ref _sizingDataFromDatabase.XtDataID, ref _sizingDataFromDatabase.RW, ref _sizingDataFromDatabase.trimTypeID, ref _sizingDataFromDatabase.KcLimitID);

                // For a real valve line, a velocity limit already set is kept. A zero limit gets a
                // default: 9.1 m/s or 30 for the second brand on the Fuel_Oil service with valve
                // type 101, and 15.15 m/s or 50 otherwise. A preliminary run always resets the
                // limit to 15.15 or 50.
                if (_sizingDataFromUserInput.valveLine != "Initial Calculation")
                {
                    if (_sizingParameters.Velocity_Limit == 0)
                    {
                        if (_sizingDataFromUserInput.brandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Vellatra)&& melvoLin.ValveConfigStore.Instance().ServiceID == (short)melvoLin.clmelvoLinVeriables.e_ServiceIds.Fuel_Oil &&
                            melvoLin.ValveConfigStore.Instance().SelValveTypeID == 101)
                        {
                            if (_sizingDataFromUserInput.velocityUnit == "m/s") _sizingParameters.Velocity_Limit = 9.1;
                            else _sizingParameters.Velocity_Limit = 30;
                        }

                        else
                        {
                            if (_sizingDataFromUserInput.velocityUnit == "m/s") _sizingParameters.Velocity_Limit = 15.15;
                            else _sizingParameters.Velocity_Limit = 50;
                        }
                    }
                }
                else // Preliminary Calculation
                {
                    if (_sizingDataFromUserInput.velocityUnit == "m/s") _sizingParameters.Velocity_Limit = 15.15;
                    else _sizingParameters.Velocity_Limit = 50;
                }


            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  SetDataFromDatabase()";

                clsException.catchErr(Err);

            }
        }


        /// <summary>
        /// Gets Cv for the current flow and pressures. The Reynolds-number search gives a first
        /// value. If the valve ends equal the pipes, so there are no reducers, that value is final
        /// and only the flow state is set. Otherwise the turbulent ISA iteration refines it with
        /// the piping factors Fp and FLp.
        /// </summary>
        public double Calculate_UnCorrectedCv(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            double Cv = 0.0;

            try
            {
                // The Reynolds search also refreshes FL, DeltaPMax and DeltaP_InStandardUnit. The
                // branches below rely on those fresh values.
                Cv = Calculate_LaminarCvWithRaynoldsNumber(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);
                _sizingParameters.UnCorrectedCv = Cv;

                //IF COV =RED
                if (_sizingParameters.ValveInletDia_InStandardUnit == _sizingParameters.InletPipeDia_InStandardUnit && _sizingParameters.ValveOutletDia_InStandardUnit == _sizingParameters.OutletPipeDia_InStandardUnit)
                {                    //and Dp <= Dpcrit and p3<= pressure
                    // Flashing is tested first: outlet pressure at or below vapour pressure gives
                    // state 3, for example P2 0.5 and Pv 0.6. Both remaining cases, choked and
                    // non-choked, give state 1.
                    if (_sizingParameters.P2_InStandardUnit <= _sizingParameters.Pv_InStandardUnit)
                    {
                        _sizingParameters.FlowStateCondition = 3;
                    }
                    //and Dp > Dpcrit and p3 > pressure
                    else if (_sizingParameters.DeltaP_InStandardUnit > _sizingParameters.DeltaPMax && _sizingParameters.P2_InStandardUnit > _sizingParameters.Pv_InStandardUnit)
                    {
                        _sizingParameters.FlowStateCondition = 1;
                    }
                    //and Dp <= Dpcrit and p3> pressure
                    else if (_sizingParameters.DeltaP_InStandardUnit <= _sizingParameters.DeltaPMax && _sizingParameters.P2_InStandardUnit > _sizingParameters.Pv_InStandardUnit)
                    {
                        _sizingParameters.FlowStateCondition = 1;
                    }
                    // This returns early so the piping correction is skipped when there are no
                    // reducers.
                    return Cv;
                }
                else
                {//For Cov<>RED

                    // The laminar Cv seeds the turbulent iteration. A zero result from it, as
                    // happens when an exception is caught there before a value is set, falls back
                    // to the laminar Cv.
                    Cv = Calculate_TurbulantCvISA(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, _sizingParameters.UnCorrectedCv);                   
                    
                    if (Cv == 0.0)
                    {
                        Cv = _sizingParameters.UnCorrectedCv;
                    }
                }
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Calculate_UnCorrectedCv()";

                clsException.catchErr(Err);
            }
            return Cv;
        }

        /// <summary>
        /// This function calculates CV value based in sizing parameters. Call subroutines if required to modify CV value based on common engineering practices.
        /// 
        /// </summary>
        /// <param name="_sizingDataFromUserInput"></param>
        /// <param name="_sizingDataFromDatabase"></param>
        /// <param name="_sizingParameters"></param>
        /// <param name="_defaultData"></param>
        public void Calculate_Cv(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData)
        {
            try
            {
                double tempCv1, tempCv2;
                // Calculate_UnCorrectedCv also sets the flow state, FL, Fd and DeltaPMax used by
                // the branches below.
                _sizingParameters.UnCorrectedCv = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);
                //Slurry Pulp
                if (melvoLin.clmelvoLinVeriables.bISPulpChecked)
                {
                }

                else
                {
                    _sizingParameters.Cv = _sizingParameters.UnCorrectedCv;
                }
                // Only a "." valve line reaches this branch from CalculateSizingParameters,
                // because SetDataFromDatabase replaces a blank line with "Initial Calculation".
                // That text takes the iterative branch below instead. Here Cv is final at once,
                // and velocity and noise are computed immediately.
                if (_sizingDataFromUserInput.valveLine == "." || _sizingDataFromUserInput.valveLine == "")
                {
                    _sizingParameters.Cv = _sizingParameters.UnCorrectedCv;
                    //Calculate Noise and Velocity
                    Calculate_LiquidVelocities(_sizingParameters.Q_InStandardUnit, _sizingParameters.W_InKgh, _sizingParameters.Gf, _sizingParameters.InletPipeID_IN, _sizingParameters.OutletPipeID_IN, _sizingParameters.SeatRingDia, ref _sizingParameters.InletVelocity, ref _sizingParameters.BodyVelocity, ref _sizingParameters.OutletVelocity, _sizingParameters.P2_InStandardUnit, _sizingDataFromUserInput.velocityUnit, _sizingParameters.ValveInletDia_InInch);
                    // Noise is computed only for states 1, 2, 4, 5 and 6. Flashing (3) and unset
                    // (0) leave Lp unchanged. Cage types 103 to 107 use the multistage noise
                    // routine.
                    switch (_sizingParameters.FlowStateCondition)
                    {
                        case 1:
                        case 2:
                        case 4:
                        case 5:
                        case 6:
                            {
                               if (_sizingDataFromDatabase.cageTypeID >= 103 && _sizingDataFromDatabase.cageTypeID<=107 )
                                    {
                                        _sizingParameters.Lp = Calculate_HydrodynamicNoiseISAMultiStage(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData, _sizingParameters.P2_InPa);
                                    }
                               else
                               {
                                   _sizingParameters.Lp = Calculate_HydrodynamicNoiseISA(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, _sizingParameters.P2_InPa);
                               }
                                break;
                            }
                    }
                }
                else
                {
                    if (melvoLin.clmelvoLinVeriables.bISPulpChecked)
                    {

                        // The pulp branch uses its own Cv formula. ΔP is converted to psi g when
                        // the unit ends in "g", and to psi a when it is "Atm" or ends in "a", and
                        // is rounded to a whole number. A unit with neither ending stays in the
                        // user's unit and is not rounded.
                        double Pressure = _sizingParameters.DeltaP;
                        string str = _sizingDataFromUserInput.pressureUnit;
                        string s = str.Substring(str.Length - 1);
                        if (str == "Atm")
                        {
                            Pressure = objUnitsConversion.convertPressure(Pressure, _sizingDataFromUserInput.pressureUnit, "psi a");
                            Pressure = Math.Round(Pressure, 0);
                        }
                        else if (s == "g")
                        {
                            Pressure = objUnitsConversion.convertPressure(Pressure, _sizingDataFromUserInput.pressureUnit, "psi g");
                            Pressure = Math.Round(Pressure, 0);
                        }
                        else if (s == "a")
                        {
                            Pressure = objUnitsConversion.convertPressure(Pressure, _sizingDataFromUserInput.pressureUnit, "psi a");
                            Pressure = Math.Round(Pressure, 0);
                        }
                        double GF = 0;
                        double FlowRate = 0;
                        if (_sizingDataFromDatabase.flowType == "Mass")
                        {
                            FlowRate = _sizingParameters.W;
                        }
                        else
                        {
                            FlowRate = _sizingParameters.Q;
                        }
                        double.TryParse(Convert.ToString(_sizingParameters.Gf), out GF);
                        // The flow goes from its own unit to kg/h, then to gpm with density Gf ×
                        // 1000, and is rounded. flowType is compared case-sensitively with "Mass"
                        // here, while SetDataFromDatabase uses ToUpper.
                        FlowRate = objUnitsConversion.convertFlowRateFromKgh((objUnitsConversion.convertFlowRateToKgh(FlowRate, (_sizingDataFromDatabase.flowType == "Mass" ? _sizingParameters.WUnit : _sizingParameters.QUnit), GF * 1000)), "gpm", GF * 1000);
                        FlowRate = Math.Round(FlowRate);
                        double Interpolatefactor = melvoLin.clmelvoLinVeriables.pulpInterpolateFactor;

                        // Cv is gpm divided by (factor × √ΔP). Example: 100 gpm, ΔP 25 psi and
                        // factor 1 give Cv = 100 / (1 × 5) = 20.
                        _sizingParameters.Cv = FlowRate / (Interpolatefactor * Math.Sqrt(Pressure));
                        // ΔPmax is refreshed so it matches the FL, Fp and FLp present after the
                        // pulp calculation.
                        _sizingParameters.DeltaPMax = Calculate_DeltaPMax(_sizingParameters.Ff, _sizingParameters.P1_InStandardUnit, _sizingParameters.Pv_InStandardUnit, _sizingParameters.FL, _sizingParameters.FLp, _sizingParameters.Fp, _sizingDataFromUserInput.pressureUnit);
                    }
                    else
                    {
                        // This fixed-point loop runs at most 11 passes (counter 0 to 10). Each
                        // pass looks up FL at the current Cv guess, derives Fp and FLp from it,
                        // and recomputes Cv. The result of the last pass, tempCv2, becomes Cv. An
                        // FL of 0 from the database falls back to 0.75.
                        tempCv1 = _sizingParameters.UnCorrectedCv;
                        tempCv2 = 0.0;
                        int counter = 0;
                        for (counter = 0; counter <= 10; counter++)
                        {
                            if (!_sizingParameters.IsCustomFl_Xt) _sizingParameters.FL = objGetLiquidDataFromDatabase.GetFL_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.FLDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, tempCv1, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsFlFromdatabase);
                            if (_sizingParameters.FL == 0) _sizingParameters.FL = 0.75;
                            objSizingCommon.Calculate_FpFlp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, tempCv1, _sizingParameters.FL, ref _sizingParameters.Fp, ref _sizingParameters.FLp);
                            // The guess must be stored in Cv before the recompute. The Reynolds
                            // search looks up FL at _sizingParameters.Cv, and its database Fd
                            // lookup depends on the same Cv curve.
                            _sizingParameters.Cv = tempCv1;
                            tempCv2 = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);
                            // States 5 and 6 end the iteration at once with the latest recomputed
                            // Cv.
                            if (_sizingParameters.FlowStateCondition == 5 || _sizingParameters.FlowStateCondition == 6)
                            {
                                tempCv1 = tempCv2;
                                break;
                            }
                            if (!_sizingParameters.IsCustomFl_Xt) _sizingParameters.FL = objGetLiquidDataFromDatabase.GetFL_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.FLDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, tempCv1, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsFlFromdatabase);
                            if (_sizingParameters.FL == 0) _sizingParameters.FL = 0.75;
                            tempCv1 = tempCv2;
                        }

                        _sizingParameters.Cv = tempCv2;
                    }

                }

                // Percent travel is read from the Cv curve at the final Cv, for the model, rated
                // Cv and trim type.
                _sizingParameters.PctTravel = objGetLiquidDataFromDatabase.GetTravel_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, _sizingParameters.Cv,
                                                                                                 _sizingDataFromUserInput.trimType);

            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Calculate_Cv()";
                clsException.catchErr(Err);
            }
        }

        /// <summary>
        /// Function calculates FLow Rate parameters are Fp and Flp. Call subroutines if required to modify flow rate parameters based on common engineering practices.
        /// </summary>
        /// <param name="_sizingDataFromUserInput"></param>
        /// <param name="_sizingDataFromDatabase"></param>
        /// <param name="_sizingParameters"></param>
        public void Calculate_FlowRate(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, Sizing_DataStructures.defaultData _defaultData)
        {
            try
            {
                // In this method tempCv1 and tempCv2 hold flow rates, not Cv values: the mass flow
                // and the volume flow respectively.
                double tempCv1, tempCv2;

                //Calculate Correction Factors
                Calculate_PreliminaryFlowRate(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters,ref _defaultData);

                // Calculate_PreliminaryFlowRate on the line above estimates Q and W from the
                // user's Cv in _sizingParameters.Cv and sets the flow state and preliminary noise.
                _sizingParameters.UnCorrectedCv = 0.0;
                //Calculate UnCorrected Cv
                if (_sizingParameters.WUnit == "")
                {
                    tempCv1 = 0;
                    _sizingParameters.W_InStandardUnit = 0.0;
                    tempCv2 = _sizingParameters.Q_InStandardUnit;
                    _sizingParameters.FlowRate_InStandardUnit = tempCv2;
                }
                else
                {
                    tempCv2 = 0;
                    _sizingParameters.Q_InStandardUnit = 0.0;
                    tempCv1 = _sizingParameters.W_InStandardUnit;
                    _sizingParameters.FlowRate_InStandardUnit = tempCv1;
                }
                // This computes Cv for the preliminary flow. The loop below compares it with the
                // user's Cv, which stays in _sizingParameters.Cv throughout this method.
                _sizingParameters.UnCorrectedCv = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);

                _sizingParameters.UnCorrectedCv = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);

                //******Adjust Flow Rate to match user input Cv
                long Counter1 = 0;

                while (!(Math.Abs(_sizingParameters.UnCorrectedCv - _sizingParameters.Cv) < 0.01))
                {
                    // Each pass scales the flow by the ratio of the target Cv to the computed Cv.
                    // It repeats until the two agree within 0.01 Cv, and stops after 2001 passes
                    // or when the computed Cv is 0.
                    if (Counter1 > 2000 || _sizingParameters.UnCorrectedCv == 0)
                    {
                        break;
                    }
                    if (_sizingParameters.WUnit == "")
                    {
                        _sizingParameters.W_InStandardUnit = 0.0;
                        // The ratio target / computed is below 1 when the computed Cv is too high.
                        // Example: computed 52, target 50 gives flow × 50/52.
                        _sizingParameters.Q_InStandardUnit = _sizingParameters.Q_InStandardUnit * (_sizingParameters.Cv / _sizingParameters.UnCorrectedCv);
                        _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.Q_InStandardUnit;
                    }
                    else
                    {
                        _sizingParameters.Q_InStandardUnit = 0.0;
                        _sizingParameters.W_InStandardUnit = _sizingParameters.W_InStandardUnit * (_sizingParameters.Cv / _sizingParameters.UnCorrectedCv);
                        _sizingParameters.FlowRate_InStandardUnit = _sizingParameters.W_InStandardUnit;
                    }
                    _sizingParameters.UnCorrectedCv = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);
                    Counter1 = Counter1 + 1;
                }
                // The converged m3/h flow is converted back to the user's volume unit.
                _sizingParameters.Q = objUnitsConversion.convertFlowRateFromM3H(_sizingParameters.Q_InStandardUnit, _sizingParameters.QUnit);
                // The mass result is built from W_InStandardUnit passed as m3/h. It is converted
                // to kg/h with density Gf × 1000 and then to WUnit, rounding to two decimals
                // before each conversion.
                _sizingParameters.W = objUnitsConversion.convertFlowRateToKgh(Math.Round(_sizingParameters.W_InStandardUnit, 2), "m3/h", _sizingParameters.Gf * 1000);
                _sizingParameters.W = objUnitsConversion.convertFlowRateFromKgh(Math.Round(_sizingParameters.W, 2), _sizingParameters.WUnit, _sizingParameters.Gf * 1000);

            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Calculate_FlowRate()";
                clsException.catchErr(Err);
            }
        }

        /// <summary>
        /// Function calculates P1 level parameters. Call subroutines if required to modify P1 parameters based on common engineering practices.
        /// </summary>
        /// <param name="_sizingDataFromUserInput"></param>
        /// <param name="_sizingDataFromDatabase"></param>
        /// <param name="_sizingParameters"></param>
        public void Calculate_P1(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            try
            {
                // Calculate Correction Factors
                Calculate_PreliminaryP1(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);

                // P1 is not iterated. The closed-form estimate is kept, and this call only
                // refreshes the flow state, FL, Fd and the other fields that depend on it.
                _sizingParameters.UnCorrectedCv = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);

                // FLc is evaluated with the solved P1. It comes out 0 when P2 is at or below Pv.
                _sizingParameters.FLc = Calculate_FLc(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit, _sizingParameters.Pv_InStandardUnit, _sizingParameters.Pc_InStandardUnit);
                // The bar a result is converted back to the user unit and to Pa so the display and
                // noise fields agree with the solved P1.
                _sizingParameters.P1 = objUnitsConversion.convertPressure(_sizingParameters.P1_InStandardUnit, "bar a", _sizingDataFromUserInput.pressureUnit);
                _sizingParameters.P1_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.P1_InStandardUnit, "bar a");
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Calculate_P1()";
                clsException.catchErr(Err);
            }
        }

        /// <summary>
        /// Function calculates P2 level parameters. Call subroutines if required to modify P2 parameters based on common engineering practices.
        /// </summary>
        /// <param name="_sizingDataFromUserInput"></param>
        /// <param name="_sizingDataFromDatabase"></param>
        /// <param name="_sizingParameters"></param>
        public void Calculate_P2(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            try
            {
                long Counter1 = 0;
                // The search starts with P2 at 75 % of P1. Example: P1 10 bar a gives a first P2
                // of 7.5.
                _sizingParameters.P2_InStandardUnit = _sizingParameters.P1_InStandardUnit * 0.75;

                // Each Calculate_UnCorrectedCv call recomputes DeltaP_InStandardUnit from P1 and
                // P2 in bar a. That is why changing P2 alone moves the computed Cv.
                _sizingParameters.UnCorrectedCv = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);

                // The loop runs while the computed Cv differs from the target by more than 1 %.
                // Each pass multiplies P2 by 1.001 when the computed Cv is low, which lowers ΔP
                // and raises it, and by 0.999 when it is high.
                while (Math.Abs(_sizingParameters.UnCorrectedCv - _sizingParameters.Cv) >= (0.01 * _sizingParameters.Cv))
                {
                    // This caps the loop at 2001 passes. Since each pass moves P2 by a fixed 0.1 %
                    // of its value, P2 can at most end about 7.4 times higher (1.001^2001) or at
                    // about 0.135 times the start (0.999^2001).
                    if (Counter1 > 2000)
                    {
                        break;
                    }
                    // The factor |d|/d is +1 or −1, so the step does not depend on the size of the
                    // error. Example: computed 52, target 50 gives 7.5 × 0.999 = 7.4925.
                    _sizingParameters.P2_InStandardUnit = _sizingParameters.P2_InStandardUnit * (1 - 0.001 * (Math.Abs(_sizingParameters.UnCorrectedCv - _sizingParameters.Cv) / (_sizingParameters.UnCorrectedCv - _sizingParameters.Cv)));
                    _sizingParameters.UnCorrectedCv = Calculate_UnCorrectedCv(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters);
                    Counter1 = Counter1 + 1;
                 }

                // FLc and the user-unit and Pa forms of P2 are refreshed from the solved value, as
                // Calculate_P1 does for P1.
                _sizingParameters.FLc = Calculate_FLc(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit, _sizingParameters.Pv_InStandardUnit, _sizingParameters.Pc_InStandardUnit);
                _sizingParameters.P2 = objUnitsConversion.convertPressure(_sizingParameters.P2_InStandardUnit, "bar a", _sizingDataFromUserInput.pressureUnit);
                _sizingParameters.P2_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.P2_InStandardUnit, "bar a");
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Calculate_P2()";
                clsException.catchErr(Err);
            }
        }

        /// <summary>
        /// Function calculates Ff parameters based on implemented standard
        /// </summary>
        /// <param name="Pv">Vapour Pressure specify by user</param>
        /// <param name="Pc">Critical Pressure specify by user</param>
        /// <returns>Ff parameters</returns>
        public double Calculate_Ff(double Pv, double Pc)
        {
            double Ff = 0;
            try
            {
                // Worked example: Pv 2.212 and Pc 221.2 give Pv/Pc = 0.01, √ = 0.1, so Ff = 0.96 −
                // 0.028 = 0.932. Both pressures must be in the same unit. A zero Pc raises no
                // exception with doubles: Pv/0 is infinite, so Ff becomes negative infinity, and
                // 0/0 gives NaN.
                Ff = 0.96 - 0.28 * Math.Sqrt(Pv / Pc);
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Calculate_P2()";
                clsException.catchErr(Err);
            }
            return Ff;
        }

        /// <summary>
        /// Returns FLc = √(ΔP / (P1 − Ff·Pv)), with Ff computed inline from Pv and Pc as in
        /// Calculate_Ff. All pressures must share one absolute unit, which callers pass as bar a.
        /// </summary>
        public double Calculate_FLc(double P1, double P2, double Pv, double Pc)
        {
            double FLc = 0;
            try
            {
                // Flashing, where P2 is at or below Pv, returns 0 before the square root.
                if (Pv >= P2)
                    return 0;
                // Example: P1 10, P2 6, Pv 1, Pc 100 gives Ff 0.932, so 4 / (10 − 0.932) = 0.4411
                // and FLc = 0.664.
                FLc = System.Math.Sqrt((P1 - P2) / (P1 - ((0.96 - 0.28 * System.Math.Sqrt(Pv / Pc)) * Pv)));
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Calculate_FLc()";
                clsException.catchErr(Err);
            }
            return FLc;
        }

        /// <summary>
        /// Function cacluates Flow Rate based on user input parameter. It also calculates preliminary noise, velocity etc.
        /// </summary>
        /// <param name="_sizingDataFromUserInput"></param>
        /// <param name="_sizingDataFromDatabase"></param>
        /// <param name="_sizingParameters"></param>
        public void Calculate_PreliminaryFlowRate(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters,ref Sizing_DataStructures.defaultData _defaultData)
        {
            try
            {
                // Fp and FLp are derived from the user's Cv and the current FL before the flow is
                // estimated, because the reducer branches of the flow formulas use them.
                objSizingCommon.Calculate_FpFlp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, _sizingParameters.Cv, _sizingParameters.FL, ref _sizingParameters.Fp, ref _sizingParameters.FLp);
                //INSTANTIAL VAPORIZATION CHECK - IEC 60534-CVL.
                if (_sizingParameters.P2_InStandardUnit <= _sizingParameters.Pv_InStandardUnit)
                {
                    // Flashing (P2 ≤ Pv) gives state 3 and uses the choked expression based on P1
                    // − Ff·Pv.
                    _sizingParameters.FlowStateCondition = 3;
                    CalculateFlowRate_Flashing(ref _sizingParameters);
                }
                else if (_sizingParameters.DeltaP_InStandardUnit > _sizingParameters.DeltaPMax && _sizingParameters.P2_InStandardUnit > _sizingParameters.Pv_InStandardUnit)
                {
                    // ΔP above ΔPmax is choked flow. The critical helper uses the same expression
                    // as the flashing one, but the state is 1.
                    _sizingParameters.FlowStateCondition = 1;
                    CalculateFlowRate_Critical(ref _sizingParameters);
                }
                else if (_sizingParameters.DeltaP_InStandardUnit <= _sizingParameters.DeltaPMax && _sizingParameters.P2_InStandardUnit > _sizingParameters.Pv_InStandardUnit)
                {
                    _sizingParameters.FlowStateCondition = 1;
                    // ΔP at or below ΔPmax uses the ΔP-based expression. If the conditions hit
                    // none of the three branches, for example with NaN pressures, no flow is set
                    // here.
                    CalculateFlowRate_SubCritical(ref _sizingParameters);
                }

                // Preliminary noise is computed from the estimated flow, choosing the multistage
                // routine for cage types 103 to 107, just as Calculate_Cv does.
                if (_sizingDataFromDatabase.cageTypeID >= 103  && _sizingDataFromDatabase.cageTypeID <= 107 )
                {
                    _sizingParameters.Lp = Calculate_HydrodynamicNoiseISAMultiStage(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData, _sizingParameters.P2_InPa);
                }
                else 
                {
                    _sizingParameters.Lp = Calculate_HydrodynamicNoiseISA(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, _sizingParameters.P2_InPa);
                }

                //Calculate Velocity
                Calculate_LiquidVelocities(_sizingParameters.Q_InStandardUnit, _sizingParameters.W_InKgh, _sizingParameters.Gf, _sizingParameters.InletPipeID_IN,
                    _sizingParameters.OutletPipeID_IN, _sizingParameters.SeatRingDia, ref _sizingParameters.InletVelocity, ref _sizingParameters.BodyVelocity,
                    ref _sizingParameters.OutletVelocity, _sizingParameters.P2_InStandardUnit, _sizingDataFromUserInput.velocityUnit, _sizingParameters.ValveInletDia_InInch);

                // Travel is read at the user's Cv, since in FLOW mode that Cv is the operating
                // point.
                _sizingParameters.PctTravel = objGetLiquidDataFromDatabase.GetTravel_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, _sizingParameters.Cv,
                                                                                                 _sizingDataFromUserInput.trimType);
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Calculate_PreliminaryFlowRate()";
                clsException.catchErr(Err);
            }
        }

        /// <summary>
        /// Function calculates a preliminary inlet pressure P1 from outlet pressure, vapour pressure, flow and Cv.
        /// </summary>
        /// <param name="_sizingDataFromUserInput"></param>
        /// <param name="_sizingDataFromDatabase"></param>
        /// <param name="_sizingParameters"></param>
        public void Calculate_PreliminaryP1(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {

            // All diameters in this method are in inches and pressures in bar a. The coefficients
            // 0.046, 1.16 and 0.032 below are paired with those units.
            double P2 = _sizingParameters.P2_InStandardUnit;
            double Pv = _sizingParameters.Pv_InStandardUnit;
            double Pc = _sizingParameters.Pc_InStandardUnit;
            double valveInletDia = _sizingParameters.ValveInletDia_InInch;
            double valveOutletDia = _sizingParameters.ValveOutletDia_InInch;
            double InletPipeDia = _sizingParameters.InletPipeDia_InInch;
            double OutletPipeDia = _sizingParameters.OutletPipeDia_InInch;
            double Gf = _sizingParameters.Gf;
            double Q = 0;
            double kT1 = 0;
            double kT2 = 0;
            double kT = 0;
            double FlP1 = 0;
            double FlP2 = 0;
            double P1RealGas1 = 0;
            double P1RealGas2 = 0;
            
            try
            {
                // This estimate ignores fitting losses: Fp is set to 1 and FLp to FL. The
                // turbulent ISA iteration in the following Calculate_UnCorrectedCv call recomputes
                // both.
                _sizingParameters.Fp = 1; _sizingParameters.FLp = _sizingParameters.FL;

                //Caculate Flow rate
                if (_sizingParameters.Q_InStandardUnit == 0)
                {
                    Q = (_sizingParameters.W_InKgh * Gf) / 1000;
                }
                else
                {
                    Q = _sizingParameters.Q_InStandardUnit;
                }
                // The pipe diameter is not allowed below the valve diameter, which keeps the
                // diameter ratio at or below 1 in kT1 and FlP1.
                if (InletPipeDia < valveInletDia)
                    InletPipeDia = valveInletDia;
                // Liquids
                kT1 = Math.Pow(1 - 1.5 * Math.Pow(1 - Math.Pow(Math.Pow(valveInletDia, 2) / Math.Pow(InletPipeDia, 2), 2), 2) * Math.Pow(_sizingParameters.Cv / (0.046 * Math.Pow(valveInletDia, 2)), 2), 0.5);
                // FlP1 combines FL with the inlet-reducer term built from the diameter ratio and
                // Cv / (0.046·d²). With equal pipe and valve diameters the reducer term is 0 and
                // FlP1 equals FL.
                FlP1 = Math.Pow((1 / Math.Pow(_sizingParameters.FL, 2)) + (1 - Math.Pow(valveInletDia, 4) / Math.Pow(InletPipeDia, 4)) * Math.Pow(_sizingParameters.Cv / (0.046 * Math.Pow(valveInletDia, 2)), 2), -0.5);
                // FlP2 is a P1 estimate of the form Pv plus the pressure needed to push Q through
                // Cv·FlP1.
                FlP2 = Pv + Gf * Math.Pow((1.16 * Q) / (_sizingParameters.Cv * FlP1), 2);

                // When that estimate is under twice the vapour pressure, the Ff-weighted form
                // Ff·Pv replaces Pv in the same expression.
                if (FlP2 < 2 * Pv)
                {
                    P1RealGas1 = (0.96 - 0.28 * Math.Pow(Pv / Pc, 0.5)) * Pv + Gf * Math.Pow((1.16 * Q) / (_sizingParameters.Cv * FlP1), 2);
                    kT = P1RealGas1;
                }
                else
                {
                    FlP2 = Pv + Gf * Math.Pow((1.16 * Q) / (_sizingParameters.Cv * FlP1), 2);
                    kT = FlP2;
                }
                //Gases or Vapours
                if (P2 > Pv)
                {
                    // When the outlet pressure is above Pv, two more P1 candidates are built from
                    // P2: one from the reducer factor kT1, and one from the viscosity term.
                    kT2 = P2 + Gf * Math.Pow((1.16 * Q) / (_sizingParameters.Cv * kT1), 2);
                    P1RealGas2 = P2 + _sizingParameters.Viscosity * Q * Math.Pow(0.032 / _sizingParameters.Cv, 1.5);

                    // The largest nonzero candidate wins. Example: kT2 8.2, kT 7.9 and P1RealGas2
                    // 5.1 give P1 = 8.2. When P2 ≤ Pv, kT2 is still 0, so the choice reduces to
                    // kT.
                    _sizingParameters.P1_InStandardUnit = MaximumNonZero(kT2, kT, P1RealGas2);
                }
                else
                {
                    _sizingParameters.P1_InStandardUnit = MaximumNonZero(kT2, kT);
                }
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Calculate_PreliminaryP1()";
                clsException.catchErr(Err);
 
            }
        }

        /// <summary>
        /// Function calculates P2 based on user input of P1 and Delta P
        /// </summary>
        /// <param name="P1">P1</param>
        /// <param name="DeltaP">DeltaP</param>
        /// <returns></returns>
        public double Calculate_P2(double P1, double DeltaP)
        {
            // Works in whatever unit P1 and ΔP share; callers pass the user's unit. Example: 10 −
            // 3 = 7.
            return P1 - DeltaP;
        }

        /// <summary>
        /// Function calculates DeltaP Max parameters
        /// </summary>
        /// <param name="Ff">FF</param>
        /// <param name="P1">P1</param>
        /// <param name="Pv">Pv</param>
        /// <param name="FL">FL</param>
        /// <param name="Flp">FL pipe</param>
        /// <param name="Fp">FP</param>
        /// <param name="PressureUnit">PressureUnit</param>
        /// <returns>DeltaP max parameters</returns>
        public double Calculate_DeltaPMax(double Ff, double P1, double Pv, double FL, double Flp, double Fp, string PressureUnit)
        {
            double DeltaPMax = 0;
            // Fp and FLp are used only when both are nonzero. Otherwise the function falls back to
            // FL², as it does before Calculate_FpFlp has run.
            if (Fp != 0 && Flp != 0)
            {
                // Example: P1 10, Pv 1, Ff 0.9, FLp 0.85 and Fp 1 give 9.1 × 0.7225 = 6.575 bar.
                DeltaPMax = (P1 - (Ff * Pv)) * Math.Pow((Flp / Fp), 2);   // Fp is correction factor due to attach of reducers options
            }
            else
            {
                DeltaPMax = (P1 - (Ff * Pv)) * Math.Pow(FL, 2);
            }
            return DeltaPMax;
        }

        public double Calculate_Kc(double DeltaP, double P1, double Pv)
        {
            // No guard is applied. P1 equal to Pv gives an infinite or NaN Kc rather than an
            // exception. Example: ΔP 4, P1 10, Pv 2 gives 0.5.
            return DeltaP / (P1 - Pv);
        }

        public double Calculate_DpCavitation(double Kc, double P1, double Pv, string PressureUnit)
        {
            // For a gauge user unit, both pressures pass through the "bar g" conversion before the
            // product, and the result is converted back through the same unit. Otherwise the bar a
            // values are used as they are.
            if (PressureUnit.EndsWith("g"))
            {
                P1 = objUnitsConversion.convertPressureFromBarA(P1, "bar g");
                Pv = objUnitsConversion.convertPressureFromBarA(Pv, "bar g");
            }
            double DpCavitation = Kc * (P1 - Pv);
            if (PressureUnit.EndsWith("g"))
            {
                DpCavitation = objUnitsConversion.convertPressureToBarA(DpCavitation, "bar g");
            }
            return DpCavitation;
        }

        /// <summary>
        /// Returns the largest nonzero argument, or 0 when every argument is 0 or the list is
        /// empty.
        /// </summary>
        public double MaximumNonZero(params double[] Values)
        {
            double Ans = 0;
            try
            {

                // The sentinel starts the search. Example: (0, 5.2, 3.1) gives 5.2, and (−3, 0)
                // gives −3. A value at or below −99999999 is never picked, and the result then
                // falls back to 0.
                Ans = -99999999;

                foreach (double i in Values)
                {
                    if (i != 0)
                    {
                        if (i > Ans)
                        {
                            Ans = i;
                        }
                    }
                }

                if (Ans == -99999999)
                {
                    Ans = 0;
                }
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  MaximumNonZero()";
                clsException.catchErr(Err);
            }
            return Ans;
        }

        /// <summary>
        /// Starts from the turbulent Cv for the current flow. When the valve Reynolds number is
        /// between 0 and 10000, it raises the Cv guess in 30 % steps until the guess is no longer
        /// below the laminar-corrected value (turbulent Cv / FR), and returns that guess. The
        /// method also writes FL, Fd, DeltaPMax, DeltaP_InStandardUnit, IsChoked and the Reynolds
        /// number into the struct.
        /// </summary>
        public double Calculate_LaminarCvWithRaynoldsNumber(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            double kinematicViscosity = 0.0, tempCv1 = 0.0, tempCv2 = 0.0, raynoldsFL = 0.0;
            try
            {
                // The kinematic viscosity is 0.001 × Viscosity divided by density Gf × 1000.
                // Example: Viscosity 1 and Gf 1 give 1e-6, the scale that N4 in the Reynolds
                // formula works with.
                kinematicViscosity = 0.001 * _sizingParameters.Viscosity / (1000 * _sizingParameters.Gf);
                if (!_sizingParameters.IsCustomFl_Xt) _sizingParameters.FL = objGetLiquidDataFromDatabase.GetFL_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.FLDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, _sizingParameters.Cv, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsFlFromdatabase);
                if (_sizingParameters.FL == 0) _sizingParameters.FL = 0.75;
                if (raynoldsFL == 0.0) raynoldsFL = _sizingParameters.FL;
                else _sizingParameters.FL = raynoldsFL;

                // ΔP is recomputed here from the bar a pressures. Callers that only change P1 or
                // P2, as Calculate_P2 does, rely on this to get a new ΔP.
                _sizingParameters.DeltaPMax = Calculate_DeltaPMax(_sizingParameters.Ff, _sizingParameters.P1_InStandardUnit, _sizingParameters.Pv_InStandardUnit, raynoldsFL, _sizingParameters.FLp, _sizingParameters.Fp, _sizingDataFromUserInput.pressureUnit);
                _sizingParameters.DeltaP_InStandardUnit = objSizingCommon.Calculate_DeltaP(_sizingParameters.P1_InStandardUnit, _sizingParameters.P2_InStandardUnit);
                // The turbulent starting Cv uses ΔP below ΔPmax, or the choked pressure P1 − Ff·Pv
                // with FL otherwise. Example: 10 m3/h, Gf 1, ΔP 4 bar gives 10 / 0.865 × √0.25 =
                // 5.78.
                if (_sizingParameters.DeltaP_InStandardUnit < _sizingParameters.DeltaPMax)
                {
                    _sizingParameters.IsChoked = false;
                    tempCv1 = (_sizingParameters.FlowRate_InStandardUnit / N1) * Math.Sqrt(_sizingParameters.Gf / _sizingParameters.DeltaP_InStandardUnit);
                }
                else
                {
                    _sizingParameters.IsChoked = true;
                    tempCv1 = (_sizingParameters.FlowRate_InStandardUnit / (N1 * _sizingParameters.FL)) * Math.Sqrt(_sizingParameters.Gf / (_sizingParameters.P1_InStandardUnit - (_sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit)));
                }

                // tempCv2 keeps the turbulent Cv for the whole loop, while tempCv1 is the moving
                // guess that the return value comes from.
                tempCv2 = tempCv1;
                bool While2 = true;
                double previousCvRatio = 0.0;

                while (While2 == true)
                {
                    // A preliminary run takes Fd as 1. A real valve line reads FL and Fd at the
                    // current guess, with Fd also depending on ΔP/P1, the cage type and the trim.
                    if (_sizingDataFromUserInput.valveLine == "" || _sizingDataFromUserInput.valveLine == "Initial Calculation")
                    {
                        _sizingParameters.Fd = 1;
                        raynoldsFL = _sizingParameters.FL;
                    }
                    else
                    {
                        if (!_sizingParameters.IsCustomFl_Xt) _sizingParameters.FL = objGetLiquidDataFromDatabase.GetFL_FromDatabase(_sizingDataFromUserInput.valveLine, _sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.FLDataID, _sizingDataFromDatabase.cvCurveID, _sizingDataFromUserInput.ratedCV, tempCv1, _sizingDataFromUserInput.trimType, ref _sizingParameters.IsFlFromdatabase);
                        if (_sizingParameters.FL == 0) _sizingParameters.FL = 0.75;
                        _sizingParameters.Fd = objGetLiquidDataFromDatabase.GetFd_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.FDDataID, _sizingDataFromDatabase.cvCurveID, tempCv1,
                                                                                               _sizingDataFromUserInput.ratedCV, _sizingDataFromUserInput.valveModelID, _sizingParameters.DeltaP_InStandardUnit / _sizingParameters.P1_InStandardUnit, _sizingDataFromDatabase.cageTypeID, _sizingDataFromUserInput.trimType);
                    }
                    if (raynoldsFL == 0) raynoldsFL = _sizingParameters.FL;
                    // Example: Q 10, Fd 1, ν 1e-6, FL 0.9, Cv 5.78 and Di 50 mm give 0.76 / (1e-6
                    // × 2.281) × (1 + 0.00202)^0.25 ≈ 333,400. That is far above 10000, so the
                    // turbulent Cv is returned unchanged.
                    _sizingParameters.RaynoldsNumber = N4 * _sizingParameters.Fd * _sizingParameters.FlowRate_InStandardUnit / (kinematicViscosity * Math.Sqrt(raynoldsFL * tempCv1)) * Math.Pow((Math.Pow(raynoldsFL, 2) * Math.Pow(tempCv1, 2) / (N2 * Math.Pow(_sizingParameters.ValveInletDia_InStandardUnit, 4))) + 1, 0.25);
                    double FR = 0;
                    // Outside the open window 0 < Re < 10000, including a zero or negative Re from
                    // zero flow, the method sets state 0 and returns the current guess.
                    if (_sizingParameters.RaynoldsNumber > 0 && _sizingParameters.RaynoldsNumber < 10000)
                    {
                        // On the first pass in the viscous range the Cv guess is raised 30 % before
                        // FR is evaluated, so the search always starts above the turbulent value.
                        if (tempCv1 == tempCv2) tempCv1 = 1.30 * tempCv1;
                        // Di stays in mm, so the Cv/Di² threshold of 0.016 is in mm². Example: Cv
                        // 50 with Di 50 gives 0.02, which takes the first branch. Re ≥ 10 takes
                        // the smaller nonzero of two FR forms; Re < 10 uses only the 0.026 form,
                        // capped at 1.
                        double Di = _sizingParameters.ValveInletDia_InStandardUnit;
                        double Xt_x = 0;
                        double Xt1 = 0;
                        double FR1 = 0;
                        double FL1 = 0;
                        double FR2 = 0;

                        //Find FR Ratio
                        if (tempCv1 / Math.Pow(Di, 2) > 0.016)
                        {

                            if (_sizingParameters.RaynoldsNumber >= 10)
                            {
                                // In the first branch Xt_x is capped at 0.047 before Xt1 = N2 /
                                // Xt_x². This cap is applied only for Re ≥ 10.
                                Xt_x = tempCv1 / Math.Pow(Di, 2);
                                if (Xt_x > 0.047) Xt_x = 0.047;
                                Xt1 = N2 / Math.Pow(Xt_x, 2);
                                FR2 = 1 + (0.33 * Math.Pow(raynoldsFL, 0.5) / Math.Pow(Xt1, 0.25)) * Math.Log10(_sizingParameters.RaynoldsNumber / 10000);
                                FL1 = 0.026 / raynoldsFL * Math.Pow(Xt1 * _sizingParameters.RaynoldsNumber, 0.5);
                                if (FL1 > 1) FL1 = 1;
                                FR = objSizingCommon.MinimumNonZero(FL1, FR2);

                            }
                            else if (_sizingParameters.RaynoldsNumber < 10)
                            {
                                Xt_x = tempCv1 / Math.Pow(Di, 2);
                                Xt1 = N2 / Math.Pow(Xt_x, 2);
                                FR = 0.026 / raynoldsFL * Math.Pow(Xt1 * _sizingParameters.RaynoldsNumber, 0.5);
                                if (FR > 1) FR = 1;
                            }
                        }
                        else
                        {
                            if (_sizingParameters.RaynoldsNumber >= 10)
                            {
                                Xt_x = tempCv1 / Math.Pow(Di, 2);
                                // In the second branch Xt1 = 1 + N33·√(Cv/Di²). Example: Cv/Di² =
                                // 0.01 gives 1 + 55.8 × 0.1 = 6.58.
                                Xt1 = 1 + N33 * Math.Pow(Xt_x, 0.5);
                                FR2 = 1 + (0.33 * Math.Pow(raynoldsFL, 0.5) / Math.Pow(Xt1, 0.25)) * Math.Log10(_sizingParameters.RaynoldsNumber / 10000);
                                FL1 = 0.026 / raynoldsFL * Math.Pow(Xt1 * _sizingParameters.RaynoldsNumber, 0.5);
                                if (FL1 > 1) FL1 = 1;

                                FR = objSizingCommon.MinimumNonZero(FL1, FR2);
                            }
                            else if (_sizingParameters.RaynoldsNumber < 10)
                            {
                                Xt_x = tempCv1 / Math.Pow(Di, 2);
                                Xt1 = 1 + N33 * Math.Pow(Xt_x, 0.5);
                                FR = 0.026 / raynoldsFL * Math.Pow(Xt1 * _sizingParameters.RaynoldsNumber, 0.5);
                                if (FR > 1) FR = 1;
                            }
                        }

                        // ΔPmax is refreshed after FL may have changed in the lookup above.
                        _sizingParameters.DeltaPMax = Calculate_DeltaPMax(_sizingParameters.Ff, _sizingParameters.P1_InStandardUnit, _sizingParameters.Pv_InStandardUnit, _sizingParameters.FL, _sizingParameters.FLp, _sizingParameters.Fp, _sizingDataFromUserInput.pressureUnit);
                    }
                    else
                    {
                        _sizingParameters.FlowStateCondition = 0;
                        return tempCv1;
                    }

                    double tempCv3 = 0.0;
                    // The laminar-corrected Cv is the turbulent Cv divided by FR. Since FR is
                    // capped at 1 in its capped forms, tempCv3 is usually at or above tempCv2.
                    // Example: turbulent 5 with FR 0.5 gives 10.
                    tempCv3 = tempCv2 / FR;

                    // While the guess is below the corrected value it grows by 30 %. Example: 6.5
                    // becomes 8.45, and the next pass recomputes Re and FR at 8.45. Once the guess
                    // reaches or passes tempCv3, it is returned.
                    if (tempCv3 > tempCv1)
                    {
                        tempCv1 = tempCv1 + tempCv1 * 0.3;

                    }
                    else
                    {
                        While2 = false;
                        return tempCv1;
                    }
                    // The search also stops when the guess exceeds twice the rated Cv, or when
                    // tempCv3/guess is within 1.00001. With a rated Cv of 0 the first test is true
                    // after the first growth step, so such runs stop after one step.
                    if (tempCv1 > 2 * _sizingDataFromUserInput.ratedCV || tempCv3 / tempCv1 < 1.00001)
                    {
                        While2 = false;
                        return tempCv1;
                    }
                    // If the ratio tempCv3/guess grew since the previous pass, the search is
                    // moving away from agreement, and the current guess is returned.
                    if (previousCvRatio > 0 && previousCvRatio < tempCv3 / tempCv1)
                    {
                        While2 = false;
                        return tempCv1;
                    }

                    previousCvRatio = tempCv3 / tempCv1;
                }
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Calculate_LaminarCvWithRaynoldsNumber()";
                clsException.catchErr(Err);
            }
            return tempCv1;
        }
    
        /// <summary>
        /// Function calculates Cv parameters over the ISA standard
        /// </summary>
        /// <param name="tempCv2"></param>
        /// <returns></returns>
        public double Calculate_TurbulantCvISA(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, double tempCv2)
        {
            double tempCv1 = 0.0;
            bool checkIterate = true;
            double existingCv = 0.0;
            double DeltaPMaxFinal = 0.0;
            try
            {
                while (checkIterate == true)
                {
                    // Fp and FLp are evaluated at the smaller of the current Cv and the rated Cv.
                    // With a rated Cv of 0, any positive Cv is replaced by 0 here.
                    if (tempCv2 > _sizingDataFromUserInput.ratedCV)
                        existingCv = _sizingDataFromUserInput.ratedCV;
                    else
                        existingCv = tempCv2;

                    objSizingCommon.Calculate_FpFlp(_sizingParameters.ValveInletDia_InStandardUnit, _sizingParameters.KSummation, _sizingParameters.Ki, existingCv, _sizingParameters.FL, ref _sizingParameters.Fp, ref _sizingParameters.FLp);                    
                    // The choked limit uses (FLp/Fp)², so this is the reducer-corrected form of
                    // Calculate_DeltaPMax.
                    DeltaPMaxFinal = Math.Pow(_sizingParameters.FLp / _sizingParameters.Fp, 2) * (_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit);
                    // Once state 3 is set it is kept for this call, and the choked or non-choked
                    // branches below only set state 1 when it is not 3.
                    if (_sizingParameters.P2_InStandardUnit <= _sizingParameters.Pv_InStandardUnit)
                    {
                        _sizingParameters.FlowStateCondition = 3;                        
                    }

                    // Choked flow uses CvEquation4, with the pressure P1 − Ff·Pv. Otherwise
                    // CvEquation2 uses P1 − P2.
                    if (_sizingParameters.DeltaP_InStandardUnit >= DeltaPMaxFinal)
                    {
                        if(_sizingParameters.FlowStateCondition != 3) _sizingParameters.FlowStateCondition = 1;
                        tempCv1 = CvEquation4(ref _sizingParameters);
                    }
                    else
                    {
                        if (_sizingParameters.FlowStateCondition != 3) _sizingParameters.FlowStateCondition = 1;
                        tempCv1 = CvEquation2(ref _sizingParameters);
                    }

                    // The loop continues while the new Cv is more than about 1 % above the
                    // previous one. Example: 10 → 10.5 gives a ratio of 0.952, so it continues.
                    // Then 10.5 → 10.55 gives 0.995, so it returns 10.5, the value before the last
                    // recompute. A falling Cv ends at once and returns the larger previous value.
                    if ((tempCv2 / tempCv1) < 0.99)
                    {
                        tempCv2 = tempCv1;
                    }
                    else
                    {
                        checkIterate = true;
                        return tempCv2;
                    }
                }
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Calculate_TurbulantCv()";
                clsException.catchErr(Err);
            }
            return tempCv1;
        }
        
        /// <summary>
        /// Function calculates CV based on specifications over ISIS standard
        /// </summary>
        /// <param name="_sizingParameters"></param>
        /// <returns></returns>
        private double CvEquation4(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            double result = 0.0;
            try
            {
                // Volume path: Cv = Q / (N1·FLp) × √(Gf / (P1 − Ff·Pv)). Example: Q 10, FLp 0.9,
                // Gf 1, P1 10, Ff 0.93 and Pv 1 give 12.845 × 0.332 = 4.27.
                if (_sizingParameters.Q_InStandardUnit > 0)
                    result = (_sizingParameters.Q_InStandardUnit / (N1 * _sizingParameters.FLp)) * Math.Sqrt(_sizingParameters.Gf / (_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit));
                // The mass path is evaluated second, so when both flows are positive its result
                // replaces the volume result. It tests W_InStandardUnit but uses W_InKgh, the
                // value kept in kg/h, with constant 27.3 and density Gf × 1000.
                if (_sizingParameters.W_InStandardUnit > 0)
                    result = (_sizingParameters.W_InKgh / (27.3 * _sizingParameters.FLp)) / Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) * _sizingParameters.Gf * 1000);
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  CalculateCv_Critical()";
                clsException.catchErr(Err);
            }
            return result;
        }

        /// <summary>
        /// Function calculates CV based on specifications in ISIS standard
        /// </summary>
        /// <param name="_sizingParameters"></param>
        /// <returns></returns>
        private double CvEquation2(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            double result = 0.0;
            try
            {
                // The non-choked form uses Fp and the full ΔP. Example: Q 10, Fp 1, Gf 1, ΔP 4
                // gives 10 / 0.865 × 0.5 = 5.78.
                if (_sizingParameters.Q_InStandardUnit > 0)
                    result = (_sizingParameters.Q_InStandardUnit / (N1 * _sizingParameters.Fp)) * Math.Sqrt(_sizingParameters.Gf / (_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit));
                // As in CvEquation4, the mass result is computed last and replaces the volume
                // result when both flows are positive.
                if (_sizingParameters.W_InStandardUnit > 0)
                    result = (_sizingParameters.W_InKgh / (27.3 * _sizingParameters.Fp)) / Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit) * _sizingParameters.Gf * 1000);
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  CalculateCv_Critical()";
                clsException.catchErr(Err);
            }
            return result;
        }

        double Calculate_HydrodynamicNoiseISA(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, double tempP2)
        {

            // Lengths here are mm values divided by 1000, giving metres.
            double Di = _sizingParameters.InletPipeDia_InStandardUnit / 1000;
            double OutletOD, Paa;
            double Do = _sizingParameters.OutletPipeDia_InStandardUnit / 1000, tp;

            double Dj = _sizingParameters.ValveInletDia_InStandardUnit / 1000;
            double DjOut = _sizingParameters.ValveOutletDia_InStandardUnit / 1000;

            tp = _sizingParameters.OutletPipeWallThickness_InStandardUnit / 1000;
            OutletOD = _sizingParameters.OutletPipeOD_InStandardUnit / 1000;

            // Pa pressures are rebuilt from the bar a values because the P1 and P2 solvers change
            // those without updating the Pa fields in every step.
            _sizingParameters.P1_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.P1_InStandardUnit, "bar a");
            _sizingParameters.P2_InPa = objUnitsConversion.convertPressureToPaA(_sizingParameters.P2_InStandardUnit, "bar a");
            Paa = objUnitsConversion.convertPressureToPaA(_sizingParameters.Pa, "bar a");

            //NEW SPL CALCULATION FOR IEC 60534-8-4 (2015-09)
            Sizing_Hydrodynamic_IEC_2015_09 objHydrodynamicIEC = new Sizing_Hydrodynamic_IEC_2015_09();
            // LpNewIEC comes from a separate calculator for the newer IEC method. This is the
            // value Calculate_NoiseAndVelocity compares against the maximum sound level. The Lp
            // returned by this method is stored separately.
            _sizingParameters.LpNewIEC = objHydrodynamicIEC.Calculate_HydrodynamicNoiseISA_IEC60534_2015_09(_sizingParameters.W_InKgh, _sizingParameters.Q_InStandardUnit, _sizingParameters.Gf, _sizingParameters.InletDensity, _sizingParameters.rho2,
                                                                                                            _sizingParameters.FL, _sizingParameters.Pv_InPa, _sizingParameters.P1_InPa, _sizingParameters.P2_InPa, OutletOD, tp,
                                                                                                            _sizingParameters.Cv, _sizingDataFromUserInput.ratedCV, _sizingParameters.ValveSize_InMM, Di, Do,
                                                                                                            _sizingDataFromDatabase.insulationID, _sizingDataFromDatabase.thicknessID, _sizingParameters.SeatRingDia, _sizingParameters.Fd,
                                                                                                            _sizingDataFromUserInput.valveSizeID, _sizingDataFromDatabase.valveTypeId, _sizingDataFromUserInput.ServiceoCondition, _sizingDataFromUserInput.ServiceCondName);

            // Every step appends a text line to this log. At the end, the log is written to a text
            // file next to the project file. The early returns below leave the method before that
            // write.
            StringBuilder log = new StringBuilder();
            log.Append("Noise Calculation ServiceConditon " + _sizingDataFromUserInput.ServiceoCondition.ToString() + "\r\n");

            double ro = 0, m = 0, d0 = 0, d = 0, ringFrequency = 0, Xf = 0, deltaP = 0, Lp = 0, Mach = 0, Pf = 0;
            double Uvc = 0, Wmech = 0, nTurb = 0, nCav = 0, wa = 0, nTLo = 0, TLTurb = 0, TLCav = 0, deltaTLfpturb = 0;
            double fp = 0, FR = 0, NSTR = 0, d1 = 0, d0act = 0, tf = 0, Lpi = 0, XFZ = 0;

            //IEC CONSTANTS
            double tau = 0.0046;
            double N34 = 1.17;
            double cL = 1498;
            double c0 = 343;
            double rho0 = 1.293;
            double rW = 0.25;

            try
            {
                // Fd is read at the final Cv with the current ΔP/P1 ratio, cage type and trim, and
                // is written back into the struct.
                _sizingParameters.Fd = objGetLiquidDataFromDatabase.GetFd_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.FDDataID, _sizingDataFromDatabase.cvCurveID, _sizingParameters.Cv, _sizingDataFromUserInput.ratedCV, _sizingDataFromUserInput.valveModelID, _sizingParameters.DeltaP_InStandardUnit / _sizingParameters.P1_InStandardUnit, _sizingDataFromDatabase.cageTypeID, _sizingDataFromUserInput.trimType);
                log.Append("Fd\t-:" + _sizingParameters.Fd + "\r\n");


                // The mass flow is in kg/s, from W_InKgh, or from Q × density when there is no
                // mass flow. Example: 36 m3/h at Gf 1 gives 36 × 1000 / 3600 = 10 kg/s.
                if (_sizingParameters.W_InKgh > 0)
                {

                    m = (_sizingParameters.W_InKgh) / 3600;
                    log.Append("Flow Rate(M) -:\t" + m.ToString() + " Kg/Sec\r\n");
                    log.Append("\t  FlowRate[Kg/Sec]=FlowRate[Kg/h]/3600  \r\n");
                }
                else
                {
                    m = (_sizingParameters.Q_InStandardUnit * _sizingParameters.Gf * 1000) / 3600;
                    log.Append("Flow Rate\t-:" + m.ToString() + "Kg/Sec\r\n");
                    log.Append("\t  FlowRate[Kg/Sec]=FlowRate[m3/h]*Gravitational Force* 1000/3600  \r\n");
                }

                ro = 1000 * _sizingParameters.Gf;
                log.Append("Density=1000*Gf\t-:" + ro + "\r\n");
                // d is the outlet pipe inside diameter in m. Example: OD 114.3 mm and wall 6.02 mm
                // give 0.10226 m.
                d0 = _sizingParameters.OutletPipeOD_InStandardUnit / 1000;
                d = (_sizingParameters.OutletPipeOD_InStandardUnit - 2 * (_sizingParameters.OutletPipeWallThickness_InStandardUnit)) / 1000;
                log.Append("D0=OutletOD[mm]/1000\t-:" + d0.ToString() + "\r\n");
                log.Append("Di=(OutletOD[mm]- 2*OutletWall(mm))/1000\t-:" + d.ToString() + "\r\n");

                // With no outlet OD and wall data, d is 0 or less, and the method returns −1
                // without writing the log.
                if (d <= 0)
                {
                    Lp = -1;
                    log.Append("LPAe-:\t" + Lp.ToString() + "\r\n");

                    return Lp;
                }
                d1 = _sizingParameters.ValveSize_InMM / 1000;
                log.Append("d=ValveSize[mm]/1000\t-:" + d1.ToString() + "\r\n");
                // The seat ring diameter is held in inches and converted to metres. When it is 0,
                // the valve size d1 is used instead, as below.
                d0act = (objUnitsConversion.convertLengthToMM(_sizingParameters.SeatRingDia, "in")) / 1000;
                log.Append("d0=SeatRingDia[mm]/1000\t-:" + d0act.ToString() + "\r\n");
                // d keeps the outlet inside diameter. Everything below, including
                // ringFrequency, uses it.
                tf = _sizingParameters.OutletPipeWallThickness_InStandardUnit / 1000;
                log.Append("tp=OutletWall[mm]/1000\t-:" + tf.ToString() + "\r\n");
                // Example: d 0.10226 m gives 5000 / (π × 0.10226) ≈ 15,564.
                ringFrequency = 5000 / (3.141592653589793 * d);
                log.Append("RingFrequency=\t-:" + ringFrequency.ToString() + "\r\n");
                log.Append("\t  RingFrequncy=Cp(Speed of sound in pipe)/Pi*Di  \r\n");
                deltaP = _sizingParameters.P1_InPa - _sizingParameters.P2_InPa;
                log.Append("DeltaP[Pa]=P1[Pa]-P2[Pa]\t-:" + deltaP.ToString() + " [Pa]\r\n");
                if (_sizingParameters.SeatRingDia == 0)
                    d0act = d1;
                log.Append("If Ring Dia Is 0 Then\t   d0=d \r\n");

                // Xf is the pressure-drop ratio ΔP/(P1 − Pv). It reaches or exceeds 1 when P2 is
                // at or below Pv.
                Xf = deltaP / (_sizingParameters.P1_InPa - _sizingParameters.Pv_InPa);
                log.Append("Xf\t-:" + Xf.ToString() + "\r\n");
                log.Append("\t  Xf(Diff Press Ratio)=DeltaP/(P1-Pv)[Pa]\r\n");

                // Pf is the smaller of the actual ΔP and the choked limit FL²(P1 − Pv). Example:
                // P1 1.0e6, P2 4e5, Pv 1e5 Pa and FL 0.9 give a limit of 7.29e5, so Pf = 6e5 and
                // Xf = 0.667.
                if (_sizingParameters.P1_InPa - _sizingParameters.P2_InPa < (Math.Pow(_sizingParameters.FL, 2) * (_sizingParameters.P1_InPa - _sizingParameters.Pv_InPa)))
                {
                    Pf = _sizingParameters.P1_InPa - _sizingParameters.P2_InPa;
                    log.Append("deltaPc=P1-P2[Pa]\t-:" + Pf.ToString() + " [pa]\r\n");
                }
                else
                {
                    Pf = (Math.Pow(_sizingParameters.FL, 2) * (_sizingParameters.P1_InPa - _sizingParameters.Pv_InPa));
                    log.Append("deltaPc=SqureOf(Fl)*(P1-Pv)[Pa]\t-:" + Pf.ToString() + "  [Pa]\r\n");
                }
                // Despite the name Mach, this is the uncorrected XFZ. Example: Cv 100, FL 0.9 and
                // Fd 0.3 give 0.9 / √(1 + 0.9 × 9.745) = 0.288.
                Mach = 0.9 / (Math.Sqrt(1 + 3 * _sizingParameters.Fd * Math.Sqrt(_sizingParameters.Cv / (1.17 * _sizingParameters.FL))));
                log.Append("UncorrectedXFZ\t-:" + Mach.ToString() + "\r\n");
                log.Append("\t  UncorrectedXFZ=0.9/sqrtOf(1+((3*Fd)*SqrtOf(Cv/1.17*Fl))))\r\n");
                // The pressure correction scales XFZ by (6e5 / P1)^0.125. With P1 1.0e6 Pa the
                // factor is 0.938, so 0.288 becomes 0.270.
                XFZ = Mach * Math.Pow((6 * Math.Pow(10, 5)) / (_sizingParameters.P1_InPa), 0.125);
                log.Append("XFZ\t-:" + XFZ.ToString() + "\r\n");
                log.Append("\t  XFZ=UncorrectedXFZ * (6 * (10)Power-5 / _sizingParameters.P1_InPa)Power-0.125\r\n");

                // Dj is reused here for the jet diameter, replacing the valve-inlet value set at
                // the top.
                Dj = tau * _sizingParameters.Fd * Math.Sqrt(_sizingParameters.Cv * _sizingParameters.FL);
                log.Append("Dj=0.0046*Fd*sqrtOf(Cv*Fl)\t-:" + Dj.ToString() + "\r\n");
                // Example: Pf 6e5 Pa, density 1000 and FL 0.9 give √1200 / 0.9 = 38.49.
                Uvc = (1 / _sizingParameters.FL) * Math.Sqrt((2 * Pf) / (ro));
                log.Append("Uvc=(1/Fl)*sqrtOf((2*DeltaPc)/Density)\t-:" + Uvc.ToString() + "\r\n");
                // With the numbers above and 10 kg/s, Wmech = 10 × 1481.5 × 0.81 / 2 = 6000. That
                // equals m·Pf/ρ.
                Wmech = (m * (Math.Pow((Uvc), 2)) * (Math.Pow(_sizingParameters.FL, 2))) / 2;
                log.Append("Wm=:M*squreof(UVc)*SqureOf(Fl)/2\t-:" + Wmech.ToString() + "\r\n");
                // With Uvc 38.49 this gives 1e-4 × 38.49 / 1498 = 2.57e-6.
                nTurb = 0.0001 * (Uvc / cL);
                log.Append("nTurb=0.001*(Uvc/cL)\t-:" + nTurb.ToString() + "\r\n");

                // nCav is used both in the cavitating acoustic power and in TLCav. When Xf is
                // below XFZ, the term (Xf − XFZ)^1.5 is NaN, and that feeds TLCav, but TLCav is
                // used only when ΔP ≥ XFZ·(P1 − Pv).
                nCav = 0.32 * nTurb * Math.Sqrt(((_sizingParameters.P1_InPa - _sizingParameters.P2_InPa) / Pf) * (1 / XFZ)) * Math.Pow(2.71828182845904, (5 * XFZ)) * Math.Pow(((1 - XFZ) / (1 - Xf)), 0.5) * Math.Pow((Xf / XFZ), 5) * Math.Pow((Xf - XFZ), 1.5);
                log.Append("nCav\t-:" + nCav.ToString() + "\r\n");
                log.Append("\t  nCav=0.32 * nTurb * Math.Sqrt(((P1[Pa] -P2[Pa])/deltaPc)*(1 / XFZ))* Math.Pow(2.71828182845904,(5 * XFZ))*Math.Pow(((1 - XFZ)/(1 - Xf)),0.5)*Math.Pow((Xf / XFZ),5)*Math.Pow((Xf - XFZ),1.5)\r\n");

                // The acoustic power branch is chosen by Kc against Kc_Limit, not by XFZ. That is
                // why CalculateSizingParameters sets the limit before calling noise. A limit of 0
                // or less returns 0 without writing the log.
                if (_sizingParameters.Kc <= _sizingParameters.Kc_Limit && _sizingParameters.Kc_Limit > 0)
                {
                    wa = nTurb * Wmech * rW;
                    log.Append("Turbulant: Wa=(nTurb)*Wm*rW-:\t" + wa.ToString() + "\r\n");
                }
                else if (_sizingParameters.Kc > _sizingParameters.Kc_Limit && _sizingParameters.Kc_Limit > 0)
                {
                    wa = (nTurb + nCav) * Wmech * rW;
                    log.Append("Cavitation: Wa=(nTurb+nCav)*Wm*rW-:\t" + wa.ToString() + "\r\n");
                }
                else
                {
                    Lp = 0;
                    log.Append("Flashing:  LpAe = 0\r\n");
                    return Lp;
                }

                // This term depends on the outlet wall thickness and the inside diameter d, both
                // in metres.
                nTLo = -10 - (Math.Log10((3.9e7 * tf) / (c0 * rho0 * d)) * 10);
                log.Append("TLfr-:\t" + nTLo.ToString() + "\r\n");
                log.Append("\tTLfr=(-10) - (Math.Log10((Cp * Pp * tp) / (Co * Po * Di)) * 10)\r\n");


                // This is the internal sound pressure level, in dB, from acoustic power, density
                // and d².
                Lpi = Math.Log10((3.2 * Math.Pow(10, 9) * wa * ro * cL) / (Math.Pow(d, 2))) * 10;
                log.Append("LpiInitial\t-:" + Lpi.ToString() + "\r\n");
                log.Append("\t  LpiInitial=Math.Log10((3.2 * Math.Pow(10, 9) * Wa * Pfluid * cL) / Math.Pow(Di, 2)) * 10\r\n");


                // NSTR uses the valve size d1 and the seat diameter d0act, both in metres, and the
                // pressure difference P1 − Pv in Pa.
                NSTR = 0.036 * Math.Pow(_sizingParameters.FL, 2) * _sizingParameters.Cv * Math.Pow(_sizingParameters.Fd, 0.75) / (N34 * Math.Pow(XFZ, 1.5) * d1 * d0act) * Math.Pow((1 / (_sizingParameters.P1_InPa - _sizingParameters.Pv_InPa)), 0.57);
                log.Append("NSTR\t-:" + NSTR.ToString() + "\r\n");
                log.Append("\t  NSTR=((0.036*squreOf(FL)*Cv*Math.Pow(_sizingParameters.Fd, 0.75))/N34 * Math.Pow(XFZ, 1.5) * d * d0))*Math.Pow((1/(P1[Pa] -Pv[Pa])), 0.57)\r\n");

                // fp is the turbulent peak frequency. FR on the next line reuses that name for the
                // cavitation peak frequency, which is scaled from fp by Xf and XFZ.
                fp = NSTR * Uvc / Dj;
                log.Append("fpTurb=NSTR * Uvc / Dj\t-:" + fp.ToString() + "\r\n");
                FR = 6 * fp * (Math.Pow(((1 - Xf) / (1 - XFZ)), 2)) * Math.Pow((XFZ / Xf), 2.5);
                log.Append("fpCav\t-:" + FR.ToString() + "\r\n");
                log.Append("\t  fpCav=6*fpTurb*Math.Pow(((1-Xf)/(1-XFZ)),2)*Math.Pow((XFZ/Xf),2.5)\r\n");
                // The correction is smallest near fp equal to ringFrequency. Example: a ratio of 1
                // gives −20·log10(2) = −6.02 dB.
                deltaTLfpturb = Math.Log10((ringFrequency / fp) + (Math.Pow(fp / ringFrequency, 2))) * -20;
                log.Append("deltaTLfpturb\t-:" + deltaTLfpturb.ToString() + "\r\n");
                log.Append("\t  deltaTLfpturb=Math.Log10((ringFrequency / fpTurb) + Math.Pow((fpTurb / ringFrequency), 2)) * (-20)\r\n");

                TLTurb = nTLo + deltaTLfpturb;
                log.Append("TLTurb=TLfr + deltaTLfpturb\t-:" + TLTurb.ToString() + "\r\n");
                // TLCav adds a cavitation term to TLTurb, weighted by nCav's share of the total
                // efficiency.
                TLCav = TLTurb + (Math.Log10(250 * (Math.Pow(FR, 1.5) / Math.Pow(fp, 2)) * (nCav / (nTurb + nCav))) * 10);
                log.Append("TLCav\t  -: " + TLCav.ToString() + "\r\n");
                log.Append("\t  TLCav=TLTurb+(Math.Log10(250*(Math.Pow(fpCav, 1.5) / Math.Pow(fpTurb,2))*(nCav/(nTurb+nCav)))*10)\r\n");


                // The final level is chosen by XFZ. Below XFZ·(P1 − Pv) the turbulent loss is
                // used, otherwise the cavitating loss while Xf < 1. With Xf ≥ 1, Lp stays at its
                // earlier value of 0.
                if (deltaP < (XFZ * (_sizingParameters.P1_InPa - _sizingParameters.Pv_InPa)))
                {
                    // The last term corrects for distance with d in metres. Example: d 0.10226 and
                    // tf 0.00602 give 10·log10(2.1143 / 0.1143) = 12.67 dB subtracted.
                    Lp = Lpi + TLTurb - (10 * Math.Log10(((d + 2 * tf + 2)) / (d + (2 * tf))));
                    log.Append("LpAe\t-:" + Lp.ToString() + "\r\n");
                    log.Append("\t  LpAe=LpiInitial + TLTurb - (10 * Math.Log10((Di + (2 * tp) + 2) / (Di + (2 * tp))))\r\n");

                }
                else if (deltaP >= XFZ * (_sizingParameters.P1_InPa - _sizingParameters.Pv_InPa) && Xf < 1)
                {
                    Lp = Lpi + TLCav - (10 * Math.Log10(((d + 2 * tf + 2) / (d + (2 * tf)))));
                    log.Append("LpAe\t-:" + Lp.ToString() + "\r\n");
                    log.Append("\t  LpAe=LpiInitial+TLCav-(10*Math.Log10((Di+(2*tp)+2)/(Di+(2*tp))))\r\n");
                }

                // LpInitial stores the level before any later adjustments. The multistage routine
                // also stores it before adding the insulation reduction.
                _sizingParameters.LpInitial = Lp;

            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Calculate_HydrodynamicNoise()";
                clsException.catchErr(Err);
            }
            //**** Logger ****//
            string Text = string.Empty;
            // The log file path is the project path with ".ssp" removed and ".txt" added, so
            // "job.ssp" becomes "job.txt". The old content is read and appended after the new log,
            // so the newest entry comes first.
            if (System.IO.File.Exists(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + ".txt"))
            {
                Text = System.IO.File.ReadAllText(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + ".txt");
                System.IO.File.Delete(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + ".txt");
            }
            log.Append(Text);
            // These file calls sit outside the try block. An I/O exception here therefore leaves
            // this method and goes to the caller.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath.Replace(".ssp", "") + ".txt");
            writer.Write(log.ToString());
            writer.Close();
            //**** Logger ****//
            return Lp;
        }

        /// <summary>
        /// Same level calculation as Calculate_HydrodynamicNoiseISA, with three differences: it
        /// writes no log and no LpNewIEC, it chooses the acoustic power by XFZ instead of Kc, and
        /// it adds an insulation reduction read from the database to the returned level.
        /// </summary>
        double Calculate_HydrodynamicNoiseISAMultiStage(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData, double tempP2)
        {

            double Do = 0, d = 0, tp = 0;

            double Dj = 0;

            double Uvc = 0, fp = 0, FR = 0, ringFrequency = 0;
            double TLCav = 0, Lpi = 0, TLTurb = 0;
            double Lp = 0;

            //IEC CONSTANTS
            double tau = 0.0046;
            double N34 = 1.17;
            double cL = 1498;
            double c0 = 343;
            double rho0 = 1.293;
            double rW = 0.25;

            double Mach = 0, Xf = 0, XFZ = 0;
            double Pf = 0;
            double deltaP = 0;
            double M = 0, rp = 0;
            double nTurb = 0, nCav = 0;
            double Wmech = 0, Wa = 0;
            double nTLo = 0, deltaTLfpturb = 0;
            double NSTR = 0;

            try
            {
                // Fd is read at the current Cv and ΔP/P1 and written back into the struct, as in
                // the single-stage routine.
                _sizingParameters.Fd = objGetLiquidDataFromDatabase.GetFd_FromDatabase(_sizingDataFromUserInput.valveModelID, _sizingDataFromDatabase.FDDataID, _sizingDataFromDatabase.cvCurveID,
                                                                                     _sizingParameters.Cv, _sizingDataFromUserInput.ratedCV, _sizingDataFromUserInput.valveModelID,
                                                                                        _sizingParameters.DeltaP_InStandardUnit / _sizingParameters.P1_InStandardUnit, _sizingDataFromDatabase.cageTypeID, _sizingDataFromUserInput.trimType);

                // The mass flow is in kg/s: W_InKgh / 3600, or Q × Gf × 1000 / 3600 when there is
                // no mass flow.
                if (_sizingParameters.W_InKgh > 0)
                {

                    M = (_sizingParameters.W_InKgh) / 3600;
                }
                else
                {
                    M = (_sizingParameters.Q_InStandardUnit * _sizingParameters.Gf * 1000) / 3600;
                }
                rp = 1000 * (_sizingParameters.Gf);

                Do = _sizingParameters.OutletPipeOD_InStandardUnit / 1000;
                d = (_sizingParameters.OutletPipeOD_InStandardUnit - 2 * (_sizingParameters.OutletPipeWallThickness_InStandardUnit)) / 1000;

                // Missing outlet pipe data gives d ≤ 0 and a result of −1.
                if (d <= 0)
                {
                    Lp = -1;
                    return Lp;
                }
                
                double d1 = _sizingParameters.ValveSize_InMM / 1000;               
                double d0 = (objUnitsConversion.convertLengthToMM(_sizingParameters.SeatRingDia, "in")) / 1000;                
                tp = _sizingParameters.OutletPipeWallThickness_InStandardUnit / 1000;                
                // The ring frequency uses Math.PI and the outlet inside diameter
                // held in d.
                ringFrequency = 5000 / (Math.PI * d);
                deltaP = _sizingParameters.P1_InPa - _sizingParameters.P2_InPa;


                // A zero seat ring diameter falls back to the valve size d1 in metres.
                if (_sizingParameters.SeatRingDia == 0)
                    d0 = d1;

                Xf = deltaP / (_sizingParameters.P1_InPa - _sizingParameters.Pv_InPa);

                // Pf is the smaller of the actual ΔP and FL²(P1 − Pv), as in the single-stage
                // routine.
                if (_sizingParameters.P1_InPa - _sizingParameters.P2_InPa < (Math.Pow(_sizingParameters.FL, 2) * (_sizingParameters.P1_InPa - _sizingParameters.Pv_InPa)))
                {
                    Pf = _sizingParameters.P1_InPa - _sizingParameters.P2_InPa;
                }
                else
                {
                    Pf = (Math.Pow(_sizingParameters.FL, 2) * (_sizingParameters.P1_InPa - _sizingParameters.Pv_InPa));
                }

                Mach = 0.9 / (Math.Sqrt(1 + 3 * _sizingParameters.Fd * Math.Sqrt(_sizingParameters.Cv / (1.17 * _sizingParameters.FL))));
                XFZ = Mach * Math.Pow((6 * Math.Pow(10, 5)) / (_sizingParameters.P1_InPa), 0.125);
                Dj = tau * _sizingParameters.Fd * Math.Sqrt(_sizingParameters.Cv * _sizingParameters.FL);
                Uvc = (1 / _sizingParameters.FL) * Math.Sqrt((2 * Pf) / (rp));
                Wmech = (M * Math.Pow(Uvc, 2) * Math.Pow(_sizingParameters.FL, 2)) / 2;
                nTurb = 0.0001 * (Uvc / cL);


                nCav = 0.32 * nTurb * Math.Sqrt(((_sizingParameters.P1_InPa - _sizingParameters.P2_InPa) / Pf) * (1 / XFZ)) * Math.Pow(2.71828182845904, (5 * XFZ)) * Math.Pow(((1 - XFZ) / (1 - Xf)), 0.5) * Math.Pow((Xf / XFZ), 5) * Math.Pow((Xf - XFZ), 1.5);

                // Unlike the single-stage routine, the acoustic power choice here uses XFZ.
                // Turbulent-only applies below XFZ·(P1 − Pv), turbulent plus cavitating applies at
                // or above it while Xf < 1, and Kc_Limit plays no part.
                if (deltaP < (XFZ * (_sizingParameters.P1_InPa - _sizingParameters.Pv_InPa)))
                {
                    Wa = nTurb * Wmech * rW;
                }
                else if (deltaP >= XFZ * (_sizingParameters.P1_InPa - _sizingParameters.Pv_InPa) && Xf < 1)
                {
                    Wa = (nTurb + nCav) * Wmech * rW;
                }
                else
                {
                    // Xf ≥ 1, meaning the outlet is at or below vapour pressure, returns 0.
                    Lp = 0;
                    return Lp;
                }

                nTLo = -10 - (Math.Log10((3.9e7 * tp) / (c0 * rho0 * d)) * 10);
                
                //Calculation Of Lpi
                Lpi = Math.Log10((3.2 * Math.Pow(10, 9) * Wa * rp * cL) / (Math.Pow(d, 2))) * 10;
                //End


                NSTR = 0.036 * Math.Pow(_sizingParameters.FL, 2) * _sizingParameters.Cv * Math.Pow(_sizingParameters.Fd, 0.75) / (N34 * Math.Pow(XFZ, 1.5) * d1 * d0) * Math.Pow((1 / (_sizingParameters.P1_InPa - _sizingParameters.Pv_InPa)), 0.57);
                
                fp = NSTR * Uvc / Dj;
                FR = 6 * fp * (Math.Pow(((1 - Xf) / (1 - XFZ)), 2)) * Math.Pow((XFZ / Xf), 2.5);
                //Calculation deltaTLfpturb
                deltaTLfpturb = Math.Log10((ringFrequency / fp) + (Math.Pow(fp / ringFrequency, 2))) * -20;
                //End

                //Calculation For TLTurb
                TLTurb = nTLo + deltaTLfpturb;
                //End


                //Calculation of TLCav
                TLCav = TLTurb + (Math.Log10(250 * (Math.Pow(FR, 1.5) / Math.Pow(fp, 2)) * (nCav / (nTurb + nCav))) * 10);
                //End

                //Calculation of LpAe
                if (deltaP < (XFZ * (_sizingParameters.P1_InPa - _sizingParameters.Pv_InPa)))
                {
                    Lp = Lpi + TLTurb - (10 * Math.Log10(((d + 2 * tp + 2)) / (d + (2 * tp))));
                }
                else if (deltaP >= XFZ * (_sizingParameters.P1_InPa - _sizingParameters.Pv_InPa) && Xf < 1)
                {
                    Lp = Lpi + TLCav - (10 * Math.Log10(((d + 2 * tp + 2) / (d + (2 * tp)))));
                }
                // The reduction is looked up by insulation and thickness IDs. LpInitial keeps the
                // level before it is added.
                double DBAReduction = objGetLiquidDataFromDatabase.GetDBAReduction(_sizingDataFromDatabase.insulationID, _sizingDataFromDatabase.thicknessID);
                _sizingParameters.LpInitial = Lp;
                Lp = Lp + DBAReduction;
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Calculate_HydrodynamicNoise()";
                clsException.catchErr(Err);
            }
            return Lp;
        }


        /// <summary>
        /// Functions calculates velocity required to be track
        /// </summary>
        /// <param name="Q"></param>
        /// <param name="W"></param>
        /// <param name="Gf"></param>
        /// <param name="InletPipeID_IN"></param>
        /// <param name="OutletPipeID_IN"></param>
        /// <param name="SeatRingDia"></param>
        /// <param name="InletVelocity"></param>
        /// <param name="BodyVelocity"></param>
        /// <param name="OutletVelocity"></param>
        /// <param name="P2"></param>
        /// <param name="velocityUnit"></param>
        /// <param name="ValveInletDia_InInch"></param>
        public void Calculate_LiquidVelocities(double Q, double W, double Gf, double InletPipeID_IN, double OutletPipeID_IN, double SeatRingDia, ref double InletVelocity, ref double BodyVelocity, ref double OutletVelocity, double P2, string velocityUnit, double ValveInletDia_InInch)
        {
            double Av;
            double FlowRate = 0;
            try
            {
                Av = 0.016035 / Gf;
                // Mass flow is preferred when present. Either flow is converted to gpm. With
                // neither flow positive, the flow stays 0 and so do the velocities.
                if (W > 0)
                {
                    FlowRate = objUnitsConversion.convertFlowRateFromKgh(W, "gpm", Gf * 1000);
                }
                else if (Q > 0)
                {
                    FlowRate = objUnitsConversion.convertFlowRateFromM3H(Q, "gpm");
                }
                // Velocity is in ft/s from gpm and the inside diameter in inches. Example: 100 gpm
                // in 4.026 in gives 0.4085 × 100 / 16.21 = 2.52. A zero diameter gives an infinite
                // velocity rather than an exception.
                InletVelocity = 0.4085 * FlowRate / Math.Pow(InletPipeID_IN, 2);
                // Body velocity uses the valve inlet diameter in inches. When that is 0 it falls
                // back to the inlet pipe velocity.
                if (ValveInletDia_InInch == 0)
                {
                    BodyVelocity = InletVelocity;
                }
                else
                {
                    BodyVelocity = 0.4085 * FlowRate / Math.Pow(ValveInletDia_InInch, 2);
                }

                OutletVelocity = 0.4085 * FlowRate / Math.Pow(OutletPipeID_IN, 2);
                // Results are converted only for "m/s". Any other velocity unit receives the ft/s
                // values.
                if (velocityUnit == "m/s")
                {
                    InletVelocity = objUnitsConversion.convertVelocityToMetric(InletVelocity, "ft/s");
                    BodyVelocity = objUnitsConversion.convertVelocityToMetric(BodyVelocity, "ft/s");
                    OutletVelocity = objUnitsConversion.convertVelocityToMetric(OutletVelocity, "ft/s");
                }
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Calculate_LiquidVelocities()";
                clsException.catchErr(Err);
            }
        }

        /// <summary>
        /// Function calculates noise and velocity based on specifications
        /// </summary>        
        /// <param name="_sizingDataFromUserInput"></param>
        /// <param name="_sizingDataFromDatabase"></param>
        /// <param name="_sizingParameters"></param>
        /// <param name="_defaultData"></param>
        void Calculate_NoiseAndVelocity(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, Sizing_DataStructures.defaultData _defaultData)
        {
            try
            {
                double FlowRate = 0.0;
                double PressureDrop = 0.0;
                double Pnew = 0.0;
                double Qnew = 0.0;
                double Qnew2 = 0.0;
                double FlashDownstreamVelocity = 0.0;
                // This call passes the pipe inside diameters in inches, as the other callers do.
                Calculate_LiquidVelocities(_sizingParameters.Q_InStandardUnit, _sizingParameters.W_InKgh, _sizingParameters.Gf, _sizingParameters.InletPipeID_IN, _sizingParameters.OutletPipeID_IN, _sizingParameters.SeatRingDia, ref _sizingParameters.InletVelocity, ref _sizingParameters.BodyVelocity, ref _sizingParameters.OutletVelocity, _sizingParameters.P2_InStandardUnit, _sizingDataFromUserInput.velocityUnit, _sizingParameters.ValveInletDia_InInch);

                // Flashing liquid, state 3, takes the two-phase path. The flow goes to kg/h,
                // FlashingVelocity replaces OutletVelocity, and Lp is set to 0.
                if (_sizingDataFromUserInput.fluidType.ToLower() == "liquid" && _sizingParameters.FlowStateCondition == 3)
                {
                    if (_sizingParameters.Q_InStandardUnit > 0)
                    {
                        // The volume path uses the m3/h value. The mass path uses the user's W and
                        // WUnit rather than W_InKgh.
                        FlowRate = objUnitsConversion.convertFlowRateToKgh(_sizingParameters.Q_InStandardUnit, "m3/h", _sizingParameters.Gf * 1000);
                    }
                    else
                    {
                        FlowRate = objUnitsConversion.convertFlowRateToKgh(_sizingParameters.W, _sizingParameters.WUnit, _sizingParameters.Gf * 1000);
                    }

                    Qnew = Qnew == 0 ? _sizingParameters.ValveInletDia_InStandardUnit : Qnew;
                    FlashingVelocity(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData, FlowRate);
                    if (Pnew > 0 && FlashDownstreamVelocity > 0)
                    {
                        Qnew2 = FlashDownstreamVelocity;
                    }
                    _sizingParameters.Lp = 0;
                }
                else
                {
                    Pnew = 0;
                    // Noise is recomputed here at the final Cv for states 1, 2, 4, 5 and 6. Other
                    // states keep their Lp.
                    switch (_sizingParameters.FlowStateCondition)
                    {
                        case 1:
                        case 2:
                        case 4:
                        case 5:
                        case 6:
                            {
                                if (_sizingDataFromDatabase.cageTypeID >= 103 && _sizingDataFromDatabase.cageTypeID <= 107)
                                {
                                    _sizingParameters.Lp = Calculate_HydrodynamicNoiseISAMultiStage(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, ref _defaultData, _sizingParameters.P2_InPa);
                                }
                                else
                                {
                                    _sizingParameters.Lp = Calculate_HydrodynamicNoiseISA(ref _sizingDataFromUserInput, ref _sizingDataFromDatabase, ref _sizingParameters, _sizingParameters.P2_InPa);
                                }
                                break;
                            }
                    }
                }


                //Setting Cavitation Status
                if (_sizingParameters.Kc > _sizingParameters.Kc_Limit && _sizingParameters.Kc_Limit > 0)
                {
                    // The flag is only ever set true here. Kc at or below the limit, or a limit of
                    // 0, leaves it as it was.
                    _sizingParameters.IsCavitation = true;
                }


                //Setting Highest InstantVelocity
                _sizingParameters.HighestVelocity = _sizingParameters.InletVelocity;
                // The highest velocity is the larger of inlet and outlet. Example: inlet 2.5 and
                // outlet 3.1 give 3.1. Body velocity is not considered.
                if (_sizingParameters.InletVelocity < _sizingParameters.OutletVelocity)
                {
                    _sizingParameters.HighestVelocity = _sizingParameters.OutletVelocity;
                }

                PressureDrop = objUnitsConversion.convertPressureFromBarA(_sizingParameters.DeltaP_InStandardUnit, "psia");

                // A limit still at 0 gets the same defaults as in SetDataFromDatabase: 9.1 m/s or
                // 30 for the second brand on Fuel_Oil with valve type 101, otherwise 15.15 or 50.
                if (_sizingParameters.Velocity_Limit == 0.0)
                {
                    if (_sizingDataFromUserInput.valveLine != "Initial Calculation")
                    {
                        if (_sizingDataFromUserInput.brandID == Convert.ToInt16(melvoLin.clmelvoLinVeriables.e_Brand.Vellatra) && melvoLin.ValveConfigStore.Instance().ServiceID == (short)melvoLin.clmelvoLinVeriables.e_ServiceIds.Fuel_Oil &&
                            melvoLin.ValveConfigStore.Instance().SelValveTypeID == 101)
                        {
                            if (_sizingDataFromUserInput.velocityUnit == "m/s") _sizingParameters.Velocity_Limit = 9.1;
                            else _sizingParameters.Velocity_Limit = 30;
                        }

                        else
                        {
                            if (_sizingDataFromUserInput.velocityUnit == "m/s") _sizingParameters.Velocity_Limit = 15.15;
                            else _sizingParameters.Velocity_Limit = 50;
                        }
                    }
                    else
                    {
                        if (_sizingDataFromUserInput.velocityUnit == "m/s") _sizingParameters.Velocity_Limit = 15.15;
                        else _sizingParameters.Velocity_Limit = 50;
                    }
                }


                // Cavitation raises the limit to 151.51 for m/s, or 500 otherwise, replacing
                // whatever limit was set above.
                if (_sizingParameters.IsCavitation)
                {
                    if (_sizingDataFromUserInput.velocityUnit == "m/s") _sizingParameters.Velocity_Limit = 151.51;
                    else _sizingParameters.Velocity_Limit = 500;
                }

                // The flag is set only when a positive limit is exceeded. It is never cleared
                // here, although CalculateSizingParameters clears it for states other than NORMAL.
                if (_sizingParameters.HighestVelocity > _sizingParameters.Velocity_Limit && _sizingParameters.Velocity_Limit > 0)
                {
                    _sizingParameters.IsVelocityExceed = true;
                }
                // The sound check uses LpNewIEC rounded to whole dB, not Lp. Example: 85.6 rounds
                // to 86 and exceeds a limit of 85, while 85.4 does not.
                if (Math.Round(_sizingParameters.LpNewIEC, 0) > _defaultData.defaultMaxSoundLevel && _defaultData.defaultMaxSoundLevel > 0)
                {
                    _sizingParameters.IsSoundExceed = true;
                }
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Calculate_NoiseAndVelocity()";
                clsException.catchErr(Err);
            }
        }

        private void FlashingVelocity(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingDataFromDatabase _sizingDataFromDatabase, ref Sizing_DataStructures.sizingParameters _sizingParameters, ref Sizing_DataStructures.defaultData _defaultData, double FlowRate)
        {
            // Pressures are in bar a, temperature in K, and the diameters are the pipe inside
            // diameters in inches.
            double p1 = _sizingParameters.P1_InStandardUnit;
            double p2 = _sizingParameters.P2_InStandardUnit;
            double tin = _sizingParameters.Temperature_InStandardUnit;
            double Q = FlowRate;
            double gf = _sizingParameters.Gf;
            double id = _sizingParameters.InletPipeID_IN;
            double od = _sizingParameters.OutletPipeID_IN;
            double id0 = _sizingParameters.SeatRingDia;
            double hf1 = 0;
            double hf2 = 0;
            double hfp2 = 0;
            double vf1 = 0;
            double vg1 = 0;
            double Tin1 = 0;
            double Tsat1 = 0;
            double x = 0;
            double area = 0;
            try
            {
                Tin1 = tin;
                // The shared saturation functions take the outlet pressure in MPa a by ref.
                double p2_MPa = objUnitsConversion.convertPressureFromBarA(p2, "MPa a");
                Tsat1 = melvoLin.clmelvoLinVeriables.TBP(ref p2_MPa);
                // H1BT is evaluated at the inlet temperature. H1BP and H2BP are evaluated at the
                // outlet pressure. Their results set the ratio x below.
                hf1 = melvoLin.clmelvoLinVeriables.H1BT(ref Tin1);
                double H1 = hf1;
                hf2 = melvoLin.clmelvoLinVeriables.H1BP(ref p2_MPa);
                hfp2 = melvoLin.clmelvoLinVeriables.H2BP(ref p2_MPa);

                double hf22 = hfp2;

                double MassFlow1;
                // The flow goes from kg/h to lb/h, to match the ft3/lb specific volumes below.
                MassFlow1 = objUnitsConversion.convertFlowRateFromKgh(Q, "lb/h", 1000);
                // Area comes from the outlet pipe inside diameter in inches. 3.14
                // is used for π, so the result is about 0.05 % low.
                area = 3.14 * (Math.Pow(od / 2, 2));
                // V1BP and V2BP at the outlet pressure are converted to ft3/lb and used as the two
                // specific volumes in the mix.
                vf1 = objUnitsConversion.convertSpecVolFromMetric(melvoLin.clmelvoLinVeriables.V1BP(ref p2_MPa), "ft3/lb");
                Console.Write(" vf2" + vg1.ToString());
                vg1 = objUnitsConversion.convertSpecVolFromMetric(melvoLin.clmelvoLinVeriables.V2BP(ref p2_MPa), "ft3/lb");
                Console.Write(" vg2" + vg1.ToString());
                // x = (hf1 − hf2) / hfp2. An hf1 at or below hf2 gives x ≤ 0, so the mix is
                // weighted fully toward vf1 or beyond.
                x = (hf1 - hf2) / hfp2 * 1;
                double Coefficient = 0.04;
                // The mixed specific volume is (1 − x)·vf1 + x·vg1. Example: x 0.1, vf1 0.017 and
                // vg1 26.8 give 2.695 ft3/lb. The velocity is 0.04 / area × lb/h × that volume.
                _sizingParameters.OutletVelocity = ((Coefficient) / area) * (MassFlow1 * ((1 - x / 1) * vf1 + ((x / 1) * vg1)));

                // As in Calculate_LiquidVelocities, conversion applies only for "m/s", and other
                // units keep ft/s.
                if (_sizingDataFromUserInput.velocityUnit == "m/s")
                {
                    _sizingParameters.OutletVelocity = objUnitsConversion.convertVelocityToMetric(_sizingParameters.OutletVelocity, "ft/s");
                }

            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  Flashing()";
                clsException.catchErr(Err);
            }
        }

        /// <summary>
        /// Function calculates FlowRate is fluid is flashing
        /// </summary>
        /// <param name="_sizingParameters"></param>
        private void CalculateFlowRate_Flashing(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            try
            {
                // Equal inlet pipe and valve inlet diameters mean no reducer, so FL is used.
                // Otherwise FLp is used. Example: Cv 10, FL 0.9, P1 − Ff·Pv = 9.07 and Gf 1 give
                // 0.865 × 0.9 × 10 × 3.012 = 23.4 m3/h.
                if ((_sizingParameters.InletPipeDia_InStandardUnit - _sizingParameters.ValveInletDia_InStandardUnit) == 0)
                {
                    // The mass result is written to W_InStandardUnit using 27.3 and density Gf ×
                    // 1000.
                    _sizingParameters.Q_InStandardUnit = N1 * _sizingParameters.FL * (_sizingParameters.Cv) * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) / _sizingParameters.Gf);
                    _sizingParameters.W_InStandardUnit = 27.3 * _sizingParameters.FL * (_sizingParameters.Cv) * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) * _sizingParameters.Gf * 1000);
                }
                else
                {
                    _sizingParameters.Q_InStandardUnit = N1 * _sizingParameters.FLp * (_sizingParameters.Cv) * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) / _sizingParameters.Gf);
                    _sizingParameters.W_InStandardUnit = 27.3 * _sizingParameters.FLp * (_sizingParameters.Cv) * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) * _sizingParameters.Gf * 1000);
                }
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  CalculateFlowRate_Flashing()";
                clsException.catchErr(Err);
            }
        }

        /// <summary>
        /// Function calculates Flow Rate is fluid is critical
        /// </summary>
        /// <param name="_sizingParameters"></param>
        private void CalculateFlowRate_Critical(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            try
            {
                // The same choked expressions as the flashing case, again using FL without a
                // reducer and FLp with one.
                if ((_sizingParameters.InletPipeDia_InStandardUnit - _sizingParameters.ValveInletDia_InStandardUnit) == 0)
                {
                    _sizingParameters.Q_InStandardUnit = N1 * _sizingParameters.FL * (_sizingParameters.Cv) * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) / _sizingParameters.Gf);
                    _sizingParameters.W_InStandardUnit = 27.3 * _sizingParameters.FL * (_sizingParameters.Cv) * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) * _sizingParameters.Gf * 1000);
                }
                else
                {
                    _sizingParameters.Q_InStandardUnit = N1 * _sizingParameters.FLp * (_sizingParameters.Cv) * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) / _sizingParameters.Gf);
                    _sizingParameters.W_InStandardUnit = 27.3 * _sizingParameters.FLp * (_sizingParameters.Cv) * Math.Sqrt((_sizingParameters.P1_InStandardUnit - _sizingParameters.Ff * _sizingParameters.Pv_InStandardUnit) * _sizingParameters.Gf * 1000);
                }
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  CalculateFlowRate_Critical()";
                clsException.catchErr(Err);
            }
        }

        /// <summary>
        /// Function calculates flow rate if fluid is sub-critical
        /// </summary>
        /// <param name="_sizingParameters"></param>
        private void CalculateFlowRate_SubCritical(ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
            try
            {
                // Non-choked flow uses the full ΔP. Example: Cv 10, ΔP 4, Gf 1 gives 0.865 × 10 ×
                // 2 = 17.3 m3/h. The reducer case multiplies both results by Fp.
                if ((_sizingParameters.InletPipeDia_InStandardUnit - _sizingParameters.ValveInletDia_InStandardUnit) == 0)
                {
                    _sizingParameters.Q_InStandardUnit = N1 * (_sizingParameters.Cv) * Math.Sqrt(_sizingParameters.DeltaP_InStandardUnit / _sizingParameters.Gf);
                    _sizingParameters.W_InStandardUnit = 27.3 * (_sizingParameters.Cv) * Math.Sqrt(_sizingParameters.DeltaP_InStandardUnit * _sizingParameters.Gf * 1000);
                }
                else
                {
                    _sizingParameters.Q_InStandardUnit = N1 * (_sizingParameters.Fp) * (_sizingParameters.Cv) * Math.Sqrt(_sizingParameters.DeltaP_InStandardUnit / _sizingParameters.Gf);
                    _sizingParameters.W_InStandardUnit = 27.3 * (_sizingParameters.Fp) * (_sizingParameters.Cv) * Math.Sqrt(_sizingParameters.DeltaP_InStandardUnit * _sizingParameters.Gf * 1000);
                }
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  CalculateFlowRate_SubCritical()";
                clsException.catchErr(Err);
            }
        }

        /// <summary>
        /// Function performs error check while calculating Cv 
        /// </summary>
        /// <param name="Cv"></param>
        /// <param name="ratedCV"></param>
        /// <param name="IsRatedCvLess"></param>
        private void ErrorCheck(double Cv, double ratedCV, ref bool IsRatedCvLess)
        {
            try
            {
                if (Cv == double.NaN || double.IsInfinity(Cv)) Cv = 0.0;
                // Cv is rounded by size band: 3 decimals when it rounds to 0 at 2 places, 2
                // decimals up to 5, 1 decimal up to 100, whole numbers above. Only the comparison
                // below uses the rounded value. Example: 100.6 rounds to 101, which exceeds a
                // rated Cv of 100.5.
                if (Cv >= 0 && Cv <= 5)
                {
                    if (Math.Round(Cv, 2) == 0) Cv = Math.Round(Cv, 3);
                    else
                        Cv = Math.Round(Cv, 2);
                }
                else if (Cv > 5 && Cv <= 100)
                    Cv = Math.Round(Cv, 1);
                else if (Cv > 100)
                    Cv = Math.Round(Cv, 0);
                // A rated Cv of 0 or less disables the check. The flag is only set true, never
                // cleared here.
                if (ratedCV < Cv && ratedCV > 0)
                {
                    IsRatedCvLess = true;
                }
            }
            catch (Exception Err)
            {
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + Err.Message + "  ErrorCheck()";
                clsException.catchErr(Err);
            }
        }
    }
}
