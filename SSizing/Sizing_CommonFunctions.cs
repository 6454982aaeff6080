/*
 * Helpers for valve sizing: a pressure difference, magnitude-based rounding, piping geometry
 * factors, a minimum that skips zeros, and a flashing percentage from library enthalpies.
 * Calculate_FpCoefficients turns pipe and valve diameters into KSummation and Ki, which
 * Calculate_FpFlp then combines with Cv and FL to give Fp and FLp. The methods keep no state
 * between calls beyond the helper objects each instance creates.
 */
using System;
using melvoLin;

namespace SSizing
{
    public class Sizing_CommonFunctions
    {
        #region Declaration

        private Sizing_GetDataFromDatabase objGetLiquidDataFromDatabase;
        private clsGetObjectsClass objClsObject = new clsGetObjectsClass();
        private NISTFluidLibrary objNistFluid = new NISTFluidLibrary();
        private clsUnitsConversion objClsUnitConver = new clsUnitsConversion();

        #endregion
        #region Constructor

        public Sizing_CommonFunctions()
        {
            objGetLiquidDataFromDatabase = objClsObject.clsGetLiquidDataFromDatabase_Instance();
        }
        #endregion

        #region Calulate Delta P

        /// <summary>
        /// Positive when P1 is above P2; both must be in the same unit.
        /// </summary>
        public double Calculate_DeltaP(double P1, double P2)
        {
            return P1 - P2;
        }
        #endregion

        #region Significant Digit
        /// <summary>
        /// This function determines the significant digits to be used for different parameters
        /// </summary>
        /// <param name="InputValue"></param>
        /// <returns></returns>
        public double SignificantDigit(double InputValue)
        {
            // Decimals by band: none above 10000, two in (1000, 10000], three in (0.1, 1000], four
            // in (0.01, 0.1], and six at 0.01 and below, including zero and negatives. So
            // 12345.678 gives 12346 and 2.34567 gives 2.346.
            if (InputValue > 10000)
            {
                InputValue = Math.Round(InputValue, 0);
            }
            else if (InputValue > 1000 && InputValue <= 10000)
            {
                InputValue = Math.Round(InputValue, 2);
            }
            else if (InputValue > 0.1 && InputValue <= 1000)
            {
                InputValue = Math.Round(InputValue, 3);
            }
            else if (InputValue > 0.01 && InputValue <= 0.1)
            {
                InputValue = Math.Round(InputValue, 4);
            }
            else if (InputValue >= 0.01)
            {
                InputValue = Math.Round(InputValue, 6);
            }
            else
            {
                InputValue = Math.Round(InputValue, 6);
            }
            return InputValue;
        }
        #endregion

        #region Calculate FpCoefficient
        // Calculated Fp Coefficients
        /// <summary>
        ///  This function determines the Fp coefficients KSummation and Ki
        /// </summary>
        /// <param name="InletPipeDia_InStandardUnit"></param>
        /// <param name="OutletletPipeDia_InStandardUnit"></param>
        /// <param name="ValveInletDia_InStandardUnit"></param>
        /// <param name="ValveOutletDia_InStandardUnit"></param>
        /// <param name="KSummation"></param>
        /// <param name="Ki"></param>
        public void Calculate_FpCoefficients(double InletPipeDia_InStandardUnit, double OutletletPipeDia_InStandardUnit, double ValveInletDia_InStandardUnit, 
                                                double ValveOutletDia_InStandardUnit, ref double KSummation, ref double Ki)
        {
            double K1 = 0.0;
            double KB1 = 0.0;
            double KB2 = 0.0;
            double KB1P = 0.0;
            // Zeroed first, so a caught exception leaves both outputs at 0.
            KSummation = 0.0;
            Ki = 0.0;

            try
            {
                // Terms apply only where the pipe is wider than the valve. Example: a 4 pipe with
                // a 2 valve on both sides gives K1 0.28125, KB1 0.9375, KB2 0.5625 and KB1P
                // 0.9375.
                if (InletPipeDia_InStandardUnit > ValveInletDia_InStandardUnit)
                {
                    K1 = 0.5 * Math.Pow((1 - Math.Pow(ValveInletDia_InStandardUnit, 2.0) / Math.Pow(InletPipeDia_InStandardUnit, 2.0)), 2);
                    KB1 = 1 - ((Math.Pow((ValveInletDia_InStandardUnit / InletPipeDia_InStandardUnit), 4.0)));
                }
                else
                {
                    K1 = 0.0;
                    KB1 = 0.0;
                }

                if (OutletletPipeDia_InStandardUnit > ValveOutletDia_InStandardUnit)
                {
                    KB2 = Math.Pow((1 - Math.Pow(ValveOutletDia_InStandardUnit, 2.0)
                                      / Math.Pow(OutletletPipeDia_InStandardUnit, 2.0)), 2);
                    KB1P = 1 - ((Math.Pow((ValveOutletDia_InStandardUnit / OutletletPipeDia_InStandardUnit), 4.0)));
                }
                else
                {
                    KB2 = 0.0;
                    KB1P = 0.0;
                }

                // With those numbers, KSummation is 0.84375 and Ki is 1.21875; a valve as wide as
                // its pipes gives 0 for both.
                KSummation = K1 + KB2 + KB1 - KB1P;
                Ki = K1 + KB1;
            }
            catch (Exception ex)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + ex.Message + "  " + "Calculate_FpCoefficients()";
                clsException.catchErr(ex);
            }
        }
        #endregion

        #region Calculate FpFlp

        /// <summary>
        ///  This function determines the Fp and FLp values
        /// </summary>
        /// <param name="valveInletDia"></param>
        /// <param name="KSummation"></param>
        /// <param name="Ki"></param>
        /// <param name="Cv"></param>
        /// <param name="FL"></param>
        /// <param name="Fp"></param>
        /// <param name="FLp"></param>
        public void Calculate_FpFlp(double valveInletDia, double KSummation, double Ki, double Cv, double FL, ref double Fp, ref double FLp)
        {
            try
            {
                // Both factors scale with (Cv/d²)². KSummation 0 gives Fp 1, and Ki 0 gives FLp
                // equal to FL, so a line-size valve gets no correction.
                Fp = 1 / Math.Sqrt(1 + ((KSummation / 0.00214 * (Math.Pow((Cv / Math.Pow(valveInletDia, 2)), 2)))));
                FLp = FL / Math.Sqrt((1 + (Math.Pow(FL, 2) / 0.00214 * Ki * Math.Pow((Cv / Math.Pow(valveInletDia, 2.0)), 2))));
            }
            catch (Exception ex)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + ex.Message + "  " + "Calculate_FpFlp()";
                clsException.catchErr(ex);
            }
        }
        #endregion
        #region Get Minimum Non Zero value
        /// <summary>
        /// Get the minimum value for the row passed in by the user
        /// </summary>
        /// <param name="Values"></param>
        /// <returns></returns>
        public double MinimumNonZero(params object[] Values)
        {
            double _minimumValue = 0.0;

            try
            {
                // 99999999 marks that nothing was found; negatives count, and an empty list or all
                // zeros gives 0, so (0, 5, 3) gives 3. If an item cannot be converted, the scan
                // stops and the minimum so far, or 99999999, is returned.
                _minimumValue = 99999999;

                // Each argument is converted to a double, so boxed ints and other numeric types
                // are accepted. Zeros are ignored.
                foreach (object item in Values)
                {
                    double value = Convert.ToDouble(item);
                    if (value != 0 && value < _minimumValue)
                        _minimumValue = value;
                }

                if (_minimumValue == 99999999)
                    _minimumValue = 0;

            }
            catch (Exception ex)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage + ex.Message + "  " + "MinimumNonZero()";
                clsException.catchErr(ex);
            }

            return _minimumValue;
        }

        #endregion

        #region Flashing Percent

        public double CalculateFlashingPercent(string fluidName, double temp, string tempUOM, double pressP2, string pressUOM)
        {
            // Temperature goes to deg F and P2 to psi a before the library lookups.
            temp = objClsUnitConver.ConvertTemperature(temp, tempUOM, "deg F");
            pressP2 = objClsUnitConver.convertPressure(pressP2, pressUOM, "psi a");

            double tempVar = 0;

            // Percent = (enthalpy at T − liquid enthalpy at P2) / latent heat at P2 × 100, so 300,
            // 250 and 1000 give 5. Any lookup that does not parse returns 0.
            string EnthalpyValue = objNistFluid.Calculate_Parameters("Enthalpy", fluidName, "Tliq", "E", temp, 0).ToString();

            if (!double.TryParse(EnthalpyValue, out tempVar))
            {
                EnthalpyValue = "0.0";
                return 0;
            }

            tempVar = 0;
            string EnthalpyLiq = objNistFluid.Calculate_Parameters("Enthalpy", fluidName, "Pliq", "E", pressP2, 0).ToString();
            if (!double.TryParse(EnthalpyLiq, out tempVar))
            {
                EnthalpyLiq = "0.0";
                return 0;
            }

            tempVar = 0;
            string latentHeat = objNistFluid.Calculate_Parameters("LatentHeat", fluidName, "P", "E", pressP2, 0).ToString();
            if (!double.TryParse(latentHeat, out tempVar))
            {
                latentHeat = "1.0";
                return 0;
            }

            return ((Convert.ToDouble(EnthalpyValue) - Convert.ToDouble(EnthalpyLiq)) / Convert.ToDouble(latentHeat)) * 100;
        }
        #endregion

        }
}
