/*
 * Works out fluid properties for valve sizing. For liquids it finds vapour pressure, critical
 * pressure, density and viscosity; for gases, molecular weight, specific heat ratio,
 * compressibility and inlet density. Each value comes from the NIST fluid library when
 * clmelvoLinVeriables.bISNISTChecked is set, from correlations fed by constants the database
 * helper returns, or, for fluid ids 38 and 39, from the clmelvoLinVeriables property routines.
 * Inputs are converted to K, bar a or MPa a before use, results return through ref parameters, and
 * Get_GasProperties hands its Z work to Calculate_Z.
 */
using System;
using melvoLin;

namespace SSizing
{
    #region Calculate ThermoDynamic Properties
    public class Sizing_CalculateThermoDynamicProperties
    
    {
        /// <summary>
        /// Supplies acentric factor, critical constants, ZRA, viscosity fit points and gas
        /// constants; the two property methods call closeConnection on it near the end of their
        /// main paths.
        /// </summary>
        private Sizing_GetDataFromDatabase objclsGetLiquidDataFromDatabase;
        private clsUnitsConversion objclsUnitsConversion;
        private clsGetObjectsClass objclsObjectClass = new clsGetObjectsClass();
        private string strSqlQuery = string.Empty;

        #region Constructor

        /// <summary>
        /// Both helpers come from clsGetObjectsClass; if that throws, the failure is only recorded
        /// and the fields stay null.
        /// </summary>
        public Sizing_CalculateThermoDynamicProperties()
        {
            try
            {
                objclsUnitsConversion = objclsObjectClass.clsUnitsConversion_Instance();
                objclsGetLiquidDataFromDatabase = objclsObjectClass.clsGetLiquidDataFromDatabase_Instance();
            }
            catch (Exception ex)
            {
                // Errors here and in the other methods are appended with the method name to the
                // shared ExceptionMessage and then passed to clsException.catchErr.
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + ex.Message + "  " + "Sizing_CalculateThermoDynamicProperties()";
                clsException.catchErr(ex);
            }
        }

        #endregion


        #region Calculate Ambient Parameters

        /// <summary>
        /// Pv and Pc are written as the work proceeds, but Gf and Viscosity are assigned only at
        /// the end. A caught exception therefore leaves the caller's Gf and Viscosity as they were,
        /// while Pv or Pc may already hold a partly converted value. For fluids 38 and 39 the
        /// steam-routine blocks run after the other branches and overwrite Pv and the density
        /// whatever the NIST setting.
        /// </summary>
        public void Calculate_ThermoDynamicProperties(string _fluidName, double _fluidId, string temperatureUnit, string pressureUnit, double _fluidTypeId,
            double P1, double T1, ref double Pv, ref double Pc, ref double Gf, ref double Viscosity, bool isSat)
        {
            NISTFluidLibrary objNISTfunction = new NISTFluidLibrary();

            double _vaporPressure = 0.0;
            // With no NIST setting, a two-phase fluid other than 38 matches no branch, so it gets
            // Viscosity 1.0 and Gf 0 from these starting values.
            double _viscosity = 1.0;
            double _density = 0.0;
            double _tempInDegK = 0.0;
            double finalTemperature = 0.0;

            try
            {
                finalTemperature = objclsUnitsConversion.convertTemperatureToDegK(T1, temperatureUnit);

                double DegCtemperature = objclsUnitsConversion.convertTemperatureFromDegK(finalTemperature, "deg C");

                double Acentric_factor = 0;
                double ReducedT = 0, tau = 0, Tc = 0;

                double cp_CvRatio = 0;
                double lnpr = 0;
                double lnPr = 0;
                // Fluid id 39 skips the acentric-factor lookup, so Acentric_factor, Tc and
                // cp_CvRatio stay 0 and Pc keeps the caller's value; its vapour pressure and
                // density come from the steam-table branches below instead.
                if (_fluidId != 39)
                    objclsGetLiquidDataFromDatabase.GetAcentricFactor_FromDatabase(_fluidId, ref Acentric_factor, ref Pc, ref Tc, ref cp_CvRatio);

                //  Pressure Vapour:  Acentric Factor Method
                double Pv1 = 0;
                // Library vapour pressure at T comes in MPa a and is turned into bar a; an
                // unparseable result becomes 0. The library critical pressure stays in MPa a until
                // the Pc conversion below.
                if (clmelvoLinVeriables.bISNISTChecked)
                {
                    _tempInDegK = objclsUnitsConversion.convertTemperatureToDegK(T1, temperatureUnit);
                    string vp = objNISTfunction.Calculate_Parameters("Vapour Pressure", _fluidName, "TVap", "Molar SI", _tempInDegK, 0.0).ToString();
                    //check for double value
                    if (!double.TryParse(vp, out Pv1))
                        vp = "0.0";
                    Pv = objclsUnitsConversion.convertPressureToBarA(Convert.ToDouble(vp), "MPa a");
                    _vaporPressure = Pv;
                    string pp = objNISTfunction.Pressure(_fluidName, "crit", "molar si").ToString();
                    Pv1 = 0;
                    if (!double.TryParse(pp, out Pv1))
                        pp = "0.0";
                    Pc = Convert.ToDouble(pp);
                }
                else if (_fluidId != 38 && _fluidTypeId != (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
                {
                    // ln(Pv/Pc) = lnPr + acentric factor × tau, with Tr = T/Tc. At Tr = 1, lnPr ≈
                    // 0.000007 and tau ≈ 0.00007, so Pv ≈ Pc. Database Pc is in kPa a, so Pv is
                    // also in kPa a until it is converted to bar a.
                    ReducedT = finalTemperature / Tc;
                    lnPr = 5.92714 - 6.09648 / (ReducedT) - 1.28862 * System.Math.Log(ReducedT) + 0.169347 * Math.Pow((ReducedT), 6.0);
                    tau = 15.2518 - 15.6875 / (ReducedT) - 13.4721 * System.Math.Log(ReducedT) + 0.43577 * Math.Pow((ReducedT), 6.0);

                    lnpr = lnPr + Acentric_factor * tau;

                    _vaporPressure = Math.Exp(lnpr);

                    Pv = _vaporPressure * Pc;

                    Pv = objclsUnitsConversion.convertPressureToBarA(Pv, "kPa a");
                    _vaporPressure = Pv;
                }

                // Fluids 38 and 39 take vapour pressure from PBT at T in K, read as MPa a, with
                // the sentinel -99999 turned into NaN.
                if (_fluidId == 38 || _fluidId == 39)
                {
                    if (clmelvoLinVeriables.PBT(ref finalTemperature) == -99999)
                        Pv = Double.NaN;
                    else
                        Pv = clmelvoLinVeriables.PBT(ref finalTemperature);
                    Pv = objclsUnitsConversion.convertPressureToBarA(Pv, "MPa a");
                    _vaporPressure = Pv;
                }
                //  Pc: Psia
                double _CPressure = 0;
                // Pc is brought to bar a from its source unit: MPa a from the library, kPa a
                // otherwise. _CPressure keeps that bar a value for the density correlation before
                // Pv and Pc are put into the caller's unit.
                if (clmelvoLinVeriables.bISNISTChecked)
                    Pc = objclsUnitsConversion.convertPressureToBarA(Pc, "MPa a");
                else
                    Pc = objclsUnitsConversion.convertPressureToBarA(Pc, "kPa a");
                _CPressure = Pc;
                Pv = objclsUnitsConversion.convertPressureFromBarA(Pv, pressureUnit);
                Pc = objclsUnitsConversion.convertPressureFromBarA(Pc, pressureUnit);

                // Calculation of Density
                if(melvoLin.clmelvoLinVeriables.bISNISTChecked)
                {
                    // Density is the reciprocal of the library volume at T in K and P1 in MPa a,
                    // divided by 1000.
                    double _temperatureDegK = objclsUnitsConversion.convertTemperatureToDegK(T1, temperatureUnit);
                    double _offtakepressureMPa = objclsUnitsConversion.convertPressure(P1, pressureUnit, "MPa a");
                    _density = 1.0 / System.Convert.ToDouble(objNISTfunction.Calculate_Parameters("Volume", _fluidName, "TP", "SI", _temperatureDegK, _offtakepressureMPa))/1000.0;
                }
                else
                {
                    // rho = Pc/(R·Tc) / Zc^(1 + (1 − Tr)^(2/7)), with Pc in Pa and R = 8314, then
                    // multiplied by cp_CvRatio and divided by 1000. ReducedT comes from the
                    // vapour-pressure block, which runs under the same condition.
                    if (_fluidId != 38 && _fluidTypeId != (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
                    {
                        double Zc = 0;
                        double CorrF = 0;
                        double R = 8314, Pcr;
                        
                        // Calc the ZRA
                        Zc = objclsGetLiquidDataFromDatabase.GetZRA_FromDatabase(_fluidId);
                        CorrF = 1 + Math.Pow((1 - ReducedT), 0.2857142857142857);
                        Pcr = objclsUnitsConversion.convertPressureFromBarA(_CPressure, "MPa a");
                        _density = (Pcr * Math.Pow(10, 6)) / (R * Tc) * ((1 / Math.Pow(Zc, (CorrF))));

                        _density = _density * cp_CvRatio;
                        _density = _density / 1000.0;
                    }
                }

                double tb = 0;
                // For fluids 38 and 39, saturation is judged by comparing whole degrees K with the
                // boiling temperature TBP at P1. At saturation, or when isSat is set, the density
                // is the inverse of the VBPX volume; otherwise it comes from DBPT at P1 and T.
                if (_fluidId == 38 || _fluidId == 39)
                {
                    // TBP receives P1 converted to bar a and then MPa a; the same temp_P_tbp goes
                    // on to VBPX or DBPT.
                    Double P_TBP = objclsUnitsConversion.convertPressureToBarA(P1, pressureUnit);
                    double temp_P_tbp = objclsUnitsConversion.convertPressureFromBarA(P_TBP, "MPa a");
                    tb = clmelvoLinVeriables.TBP(ref temp_P_tbp);
                    // For example, T = 453.9 K and tb = 453.2 K both truncate to 453 and count as
                    // saturated; 453.9 and 454.1 do not.
                    if (System.Math.Truncate(finalTemperature) == System.Math.Truncate(tb) || isSat)
                    {
                        Double T = 0;
                        Double DV = 0;
                        DV = clmelvoLinVeriables.VBPX(ref temp_P_tbp, ref T);
                        if (DV == -99999)
                            _density = DV;
                        else
                            _density = (1.0 / DV);
                    }
                    else
                    {
                        _density = clmelvoLinVeriables.DBPT(ref temp_P_tbp, ref finalTemperature);
                    }
                    // Only the exact sentinel -99999 is mapped to NaN; the 1/DV path passes the
                    // sentinel on uninverted.
                    if (_density == -99999)
                        _density = Double.NaN;
                    else
                        _density /= 1000;
                }

                // Library viscosity at T in K and P1 in MPa a; any result that does not parse
                // gives 0, whichever inner branch runs.
                if (clmelvoLinVeriables.bISNISTChecked)
                {
                    Pv1 = 0;
                    double _offtakepressureMPa = objclsUnitsConversion.convertPressure(P1, pressureUnit, "MPa a");
                    _tempInDegK = objclsUnitsConversion.convertTemperatureToDegK(T1, temperatureUnit);
                    string vsc = System.Convert.ToString(objNISTfunction.Calculate_Parameters("Viscosity", _fluidName, "TP", "Molar SI", _tempInDegK, _offtakepressureMPa));
                    if (!double.TryParse(vsc, out Pv1))
                    {
                        if (double.IsInfinity(Pv1) || (double.IsNaN(Pv1)))
                            vsc = "0.0";
                        vsc = "0.0";
                    }
                    _viscosity = Convert.ToDouble(vsc);
                }
                else if (_fluidId != 38 && _fluidTypeId != (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
                {
                    // A·exp(B/T) is fitted through (minValue, minLimit) and (maxValue, maxLimit),
                    // then scaled by 1000. For example, (300, 2) and (400, 1) give B ≈ 831.8 and A
                    // ≈ 0.125, which returns 2 at 300 K and 1 at 400 K.
                    double ConstA = 0;
                    double ConstB = 0;

                    double minValue = 0;
                    double maxValue = 0;
                    double minLimit = 0;
                    double maxLimit = 0;

                    objclsGetLiquidDataFromDatabase.getMinMaxViscosity(_fluidId, ref minValue, ref maxValue, ref minLimit, ref maxLimit);
                    ConstB = minValue * maxValue * Math.Log(minLimit / maxLimit) / (maxValue - minValue);
                    ConstA = minLimit / System.Math.Exp((ConstB / minValue));
                    _viscosity = ConstA * Math.Exp(ConstB / finalTemperature);

                    _viscosity = _viscosity * 1000;
                }

                //----------Viscosity Calc For Any Two Phase----------//
                if (_fluidId == 38)
                {
                    // For fluid 38 outside two-phase, this replaces any library viscosity. A T
                    // above TBP at P1 is capped at TBP rounded to one decimal, so 460 K with TBP
                    // 453.27 K uses 453.3 K. A TBP of -99999 leaves T unchanged.
                    if (_fluidTypeId != (int)clmelvoLinVeriables.e_FluidType.TwoPhase)
                    {
                        double tempP_TBP1 = objclsUnitsConversion.convertPressureToBarA(P1, pressureUnit);
                        double tempP_TBP = objclsUnitsConversion.convertPressureFromBarA(tempP_TBP1, "MPa a");
                        double tempTBP = clmelvoLinVeriables.TBP(ref tempP_TBP);
                        if (finalTemperature > tempTBP && tempTBP != -99999)
                            finalTemperature = System.Math.Round(tempTBP, 1);
                        _viscosity = clmelvoLinVeriables.VNUBPT(ref tempP_TBP, ref finalTemperature);
                        if (_viscosity == -99999)
                        {
                            _viscosity = Double.NaN;
                        }
                    }
                }
                Viscosity = _viscosity;
                Gf = _density;
                objclsGetLiquidDataFromDatabase.closeConnection();

            }
            catch (Exception ex)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + ex.Message + "  " + "Calculate_ThermoDynamicProperties()";
                clsException.catchErr(ex);
            }
        }
        #endregion
        #region Get Gas Properties

        /// <summary>
        /// For Steam that is not two-phase, only Mw = 18 is set and every other ref output keeps
        /// the caller's value. Otherwise constants come from the library, when the NIST setting is
        /// on or the two-phase gas is steam, or from the database, whose Pc is in kPa a and is
        /// turned into bar a.
        /// </summary>
        public void Get_GasProperties(double _FluidID,string _fluidName, string temperatureUnit, string pressureUnit, double P1, double T1, ref double Mw, 
            ref double k, ref double Pc, ref double Z,ref double rho1, ref double Gf, string _FluidType,  string _LiqTwoPhaseFluidName, string _GasTwoPhaseFluidName)
        {
            double _temperatureInDegK = 0.0;
            const double Mwatm = 28.97; //molecular weight of Air(Atm)
            double _criticalTemperature = 0;
            double parsedValue = 0;

            NISTFluidLibrary objNISTfunction = new NISTFluidLibrary();

            try
            {
                if (_fluidName == "Steam" && _FluidType!="Two Phase")
                {
                    Mw = 18;
                }
                else
                {
                    if (clmelvoLinVeriables.bISNISTChecked || ((_FluidType == "Two Phase") && (_GasTwoPhaseFluidName.ToLower() == "steam")))
                    {
                        parsedValue = 0;
                        String criticalValue = objNISTfunction.Pressure(_fluidName, "crit", "molar si").ToString();
                        if (!double.TryParse(criticalValue, out parsedValue))
                            criticalValue = "0.0";
                        Pc = Convert.ToDouble(criticalValue);

                        parsedValue = 0;
                        criticalValue = objNISTfunction.Pressure(_fluidName, "crit", "molar si").ToString();
                        if (!double.TryParse(criticalValue, out parsedValue))
                            criticalValue = "0.0";
                        _criticalTemperature = Convert.ToDouble(criticalValue);

                        Mw = Convert.ToDouble(objNISTfunction.MolarMass(ref _fluidName));//converting to g/mol

                        double _temperatureDegK = objclsUnitsConversion.convertTemperatureToDegK(T1, temperatureUnit);
                        double _offtakepressureMPa = objclsUnitsConversion.convertPressure(P1, pressureUnit, "MPa a");
                        parsedValue = 0;
                        String molarImpulseHeatCap = System.Convert.ToString(objNISTfunction.Calculate_Parameters("IsobaricHeatCapacity_Cp", _fluidName, "TP", "Molar SI", _temperatureDegK, _offtakepressureMPa));
                        // If the library result is not a number, Cp falls back to "1.4" and Cv to
                        // "1", which gives k = 1.4. After a failed TryParse, parsedValue is 0, so the
                        // "0" branches are not reached.
                        if (!double.TryParse(molarImpulseHeatCap, out parsedValue))
                        {
                            if (double.IsInfinity(parsedValue) || (double.IsNaN(parsedValue)))
                                molarImpulseHeatCap = "0";
                            else
                                molarImpulseHeatCap = "1.4";
                        }
                    
                        String molarVolumeHeatCap = System.Convert.ToString(objNISTfunction.Calculate_Parameters("IsochoricHeatCapacity_CV", _fluidName, "TP", "Molar SI", _temperatureDegK, _offtakepressureMPa));
                        if (!double.TryParse(molarVolumeHeatCap, out parsedValue))
                        {
                            if (double.IsInfinity(parsedValue) || (double.IsNaN(parsedValue)))
                                molarVolumeHeatCap = "0";
                            else
                                molarVolumeHeatCap = "1";
                        }
                    
                        String molar_KvalueHeatCap = (Convert.ToDouble(molarImpulseHeatCap) / Convert.ToDouble(molarVolumeHeatCap)).ToString();
                        parsedValue = 0;
                        // When Cp/Cv is infinite or NaN, for example 0/0, k falls back to 1.444.
                        // The next check parses criticalValue, not the ratio.
                        if (double.IsInfinity(Convert.ToDouble(molar_KvalueHeatCap)) || (double.IsNaN(Convert.ToDouble(molar_KvalueHeatCap))))
                            molar_KvalueHeatCap = "1.444";
                        else if (!double.TryParse(criticalValue, out parsedValue))
                            molar_KvalueHeatCap = "0.0";
                        k = Convert.ToDouble(molar_KvalueHeatCap);                     
                    }
                    else
                    {
                        objclsGetLiquidDataFromDatabase.GetGasProperties_FromDatabase(_FluidID, ref Pc, ref _criticalTemperature, ref Mw, ref k);
                        Pc = objclsUnitsConversion.convertPressureToBarA(Pc, "kPa a");
                    }

                    _temperatureInDegK = objclsUnitsConversion.convertTemperatureToDegK(T1, temperatureUnit);//converting to Deg K
                    double _pressureBarA = objclsUnitsConversion.convertPressureToBarA(P1, pressureUnit);

                    // Same source test as above. On the database path Calculate_Z gets Pc already
                    // in bar a, matching _pressureBarA. A library Z that fails to parse or is
                    // infinite or NaN becomes 1.
                    if (melvoLin.clmelvoLinVeriables.bISNISTChecked || (_FluidType=="Two Phase" && _GasTwoPhaseFluidName.ToLower() == "steam"))
                    {
                        double _temperatureDegK = objclsUnitsConversion.convertTemperatureToDegK(T1, temperatureUnit);
                        double _offtakepressureMPa = objclsUnitsConversion.convertPressure(P1, pressureUnit, "MPa a");
                        parsedValue = 0;
                        String tempCF = Convert.ToString(objNISTfunction.Calculate_Parameters("CompressibilityFactor", _fluidName, "TP", "Molar SI", _temperatureDegK, _offtakepressureMPa));
                        if (!double.TryParse(tempCF, out parsedValue))
                            tempCF = "1";
                        if (double.IsInfinity(parsedValue) || (double.IsNaN(parsedValue)))
                            tempCF = "1";

                        Z = Convert.ToDouble(tempCF);
                    }
                    else
                        Z = Calculate_Z(_temperatureInDegK, _criticalTemperature, _pressureBarA, Pc);
                    objclsGetLiquidDataFromDatabase.closeConnection();

                    // Gf is molecular weight over that of air. rho1 = Mw·P/(8.314·T·Z), with P in
                    // kPa, giving kg/m³. Example: Mw 28.97 at 1.01325 bar, 288.15 K and Z 1 gives
                    // Gf 1 and rho1 ≈ 1.225.
                    Gf = Mw / Mwatm;
                    rho1 = (Mwatm / 8.314) * ((Gf * (_pressureBarA * 100)) / (_temperatureInDegK * Z));
                }
            }
            catch (Exception ex)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + ex.Message + "  " + "Get_GasProperties()";
                clsException.catchErr(ex);
            }
        }


        #endregion

        #region Calculate GasViscocity

        /// <summary>
        /// Fits the power law A·T^n through (temp1, vis1) and (temp2, vis2) and scales by 1000. For
        /// example, (300, 0.01) and (600, 0.02) give n = 1, so 450 returns 15. This method has no
        /// catch and does not close the connection.
        /// </summary>
        public double Calculate_GasViscosity(double _workinTemp, double _fluidId)
        {
            double viscosity = 0.0;
            double expon_minValue = 0.0;
            double ConstA = 0.0;
            double ConstB = 0.0;
            double temp1 = 0;
            double temp2 = 0;
            double vis1 = 0;
            double vis2 = 0;            
            objclsGetLiquidDataFromDatabase.getMinMaxViscosity(_fluidId, ref temp1, ref temp2, ref vis1, ref vis2);

            expon_minValue = Math.Log(vis2 / vis1) / Math.Log(temp2 / temp1);
            ConstA = vis1 / Math.Pow(temp1, expon_minValue);
            viscosity = (ConstA) * Math.Pow(_workinTemp, expon_minValue);
            viscosity = viscosity * 1000;
            return viscosity;
        }

        #endregion

        /// <summary>
        /// This function determines the compressibility of the gas
        /// </summary>
        /// <param name="Ti">Temperature of fluid</param>
        /// <param name="Tc">Critical Temperature of fluid</param>
        /// <param name="P">Relief Pressure</param>
        /// <param name="Pc">Critical Pressure</param>
        /// <returns></returns>
        #region Calculate Z

        public double Calculate_Z(double Ti, double Tc, double P, double Pc)
        {
            double F, G, z, z1 = 1, F1, F2, F3, F4, F5, F6, F7, F8;
            double Fprime1;
            double ReducedTemp, ReducedPress;
            double Z = 0;

            try
            {
                // Ti and Tc must share a unit, as must P and Pc.
                ReducedTemp = Ti / Tc;
                ReducedPress = P / Pc;

                //Determining the value of G
                G = (4.934 / (System.Math.Pow(ReducedTemp, 1.5)));

                //Determining the value of F in terms of ReducedTemp and ReducedPress
                F = 0.0867 * (ReducedPress / ReducedTemp);

                //Finding the next Z based on previous Z
                for (int i = 0; i < 2; i++)
                {
                    // Two Newton steps from z1 = 1 on f(z) = 1 + F − z − F·G/(F + z) + F²·G/(F·z +
                    // z²), with F1 = f(z1) and Fprime1 = f′(z1); there is no convergence test.
                    F3 = 1 + F - z1 - (F * G) / (F + z1);
                    F4 = (System.Math.Pow(F, 2.0) * G) / (F * z1 + (System.Math.Pow(z1, 2.0)));
                    F1 = F3 + F4;

                    F5 = (F * G) / (System.Math.Pow(F + z1, 2.0));
                    F6 = System.Math.Pow(F, 2.0);
                    F7 = 2 * z1 + F;
                    F8 = System.Math.Pow((System.Math.Pow(z1, 2.0) + F * z1), 2.0);
                    Fprime1 = F5 - F6 * F7 / F8 - 1;

                    F2 = z1 - F1 / Fprime1;
                    z = F2;
                    z1 = z;
                }
                // Returns the right-hand side evaluated at the last iterate rather than z1 itself.
                // At near-zero pressure F = 0, so f(z) = 1 − z and Z = 1. A caught exception
                // returns 0.
                Z = 1 + F - (F * G) / (F + z1) + (Math.Pow(F, 2.0) * G) / (F * z1 + (Math.Pow(z1, 2.0)));
            }
            catch (Exception ex)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + ex.Message + "  " + "Calculate_Z()";
                clsException.catchErr(ex);
            }
            return Z;
        }
        #endregion
    }
    #endregion
}
