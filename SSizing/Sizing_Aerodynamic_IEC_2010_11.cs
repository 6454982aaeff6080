/*
 * Predicts aerodynamic control-valve noise for gas flow. Pressure ratios select one of five flow
 * regimes. The chosen regime routine turns mass flow into acoustic power Wa and a peak frequency.
 * Pipe-velocity, internal-level and transmission-loss steps then turn that into a 33-band external
 * spectrum, which is energy-summed into one level and corrected for insulation. Four entry points
 * drive the same helpers: single-stage and multistage, each with and without an Excel log. Helpers
 * report failures by appending to the shared ExceptionMessage instead of throwing.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;
using static SSizing.clsExcel;
using System.Windows.Forms;

namespace SSizing
{
    /// <summary>
    /// Every calculation value lives in locals of the entry methods, so one instance can run
    /// several predictions in sequence. The only field that changes per call is excel, which the
    /// Excel variants replace on each run.
    /// </summary>
    public class Sizing_Aerodynamic_IEC_2010_11
    {
        /// <summary>
        /// Only used for GetDBAReduction, which supplies the insulation correction added to the
        /// final level. It is obtained from the factory's liquid-data accessor.
        /// </summary>
        private Sizing_GetDataFromDatabase objGetGasDataFromDatabase;
        /// <summary>
        /// Factory used once in the constructor to obtain the other helper objects. The fields
        /// assigned from it are not replaced afterwards.
        /// </summary>
        private clsGetObjectsClass objObjectClass;
        private clsUnitsConversion objUnitsConversion;
        private Sizing_CalculateThermoDynamicProperties objCalculateProperties;
        private Sizing_CommonFunctions objSizingCommon;
        /// <summary>
        /// Assigned by the Excel variants just before their first ExportData call. Every
        /// ExportData, ExportHeading and ExportArray overload dereferences it, so those writers
        /// only work during an Excel run.
        /// </summary>
        private clsExcelBase excel = null;
        private string[,] arrNoise = new string[15, 3];

        public Sizing_Aerodynamic_IEC_2010_11()
        {
            // The shared variables instance is created first because every catch block in this
            // class appends to its ExceptionMessage, and the Excel single-stage method reads
            // sBrandId from it.
            if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables == null)
                melvoLin.clmelvoLinVeriables.GetclmelvoLinVariablesInstance();
            objObjectClass = new clsGetObjectsClass();
            objGetGasDataFromDatabase = objObjectClass.clsGetLiquidDataFromDatabase_Instance();
            objUnitsConversion = objObjectClass.clsUnitsConversion_Instance();
            objCalculateProperties = objObjectClass.clsPvCalculation_Instance();
            objSizingCommon = objObjectClass.Sizing_CommonFunctions_Instance();
        }

        /// <summary>
        /// Derives the regime boundaries from k and Flp/Fp alone, and X and Pvc from the pressures.
        /// Example with k = 1.4 and Flp/Fp = 0.9: Xvcc = 1 - (2/2.4)^3.5 = 0.4717, Xc = 0.81 *
        /// 0.4717 = 0.3821, Alpha = 0.5283 / 0.6179 = 0.855, XB = 1 - 0.308/0.855 = 0.640 and XCE =
        /// 1 - 1/18.81 = 0.947. With P1 = 1e6 Pa and P2 = 6e5 Pa, X = 0.4.
        /// </summary>
        public void Calculate_PressureRatios(double P1, double P2, double Flp, double Fp, double k,
                                            out double X, out double Pvc, out double Xvcc,
                                            out double Xc, out double Alpha, out double XB, out double XCE)
        {
            // Out parameters must be assigned before return. Starting them at zero means a failure
            // inside the try leaves every value not yet reached at zero.
            X = 0; Pvc = 0; Xvcc = 0; Xc = 0;
            Alpha = 0; XB = 0; XCE = 0;

            if (P1 < 0 || P2 < 0 || Flp < 0 || Fp < 0 || k < 0 || Alpha < 0)
            {
            }

            try
            {
                // X is the pressure drop relative to the inlet pressure. P1 = 0 makes it NaN or
                // infinite, and every regime comparison against NaN is false, so a caller would
                // then select no regime.
                X = (P1 - P2) / P1;
                // X is divided by (Flp/Fp)^2. In the example, Pvc = 1e6 * (1 - 0.4/0.81) = 506 173
                // Pa. When X exceeds (Flp/Fp)^2 the bracket turns negative and Pvc falls back to
                // P2.
                Pvc = P1 * (1 - (X / (Math.Pow(Flp / Fp, 2))));
                if (Pvc < 0)
                    Pvc = P2;

                // Xvcc depends on k alone. k must differ from 1, because k/(k-1) would otherwise
                // be infinite. Calculate_Regime1 nudges k away from 1 for its own use, but this
                // method uses k as given.
                Xvcc = 1 - (Math.Pow((2 / (k + 1)), (k / (k - 1))));

                Xc = (Math.Pow((Flp / Fp), 2)) * Xvcc;

                // Alpha feeds XB, XCE and the jet Mach number in Calculate_CommonRegime2thru4. All
                // three therefore move together when Flp/Fp or k changes.
                Alpha = (1 - Xvcc) / (1 - Xc);

                XB = 1 - (1 / Alpha) * (Math.Pow((1 / k), (k / (k - 1))));

                // The constant 22 also fixes Mj5 in Calculate_Regime5, which ties the Regime V
                // boundary to the Mach number used in that regime.
                XCE = 1 - (1 / (22 * Alpha));
            }
            catch (Exception ex)
            {
                // The error is logged and appended, tagged with the method name, to the shared
                // ExceptionMessage. Outputs assigned before the failure keep their values; the
                // rest stay zero.
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "Calculate_PressureRatios()";
            }
        }

        /// <summary>
        /// Regime I: vena-contracta values come from the bracket 1 - X/(Flp/Fp)^2 raised to (k-1)/k
        /// or its inverse. Cvc is the sound speed there, Mvc the Mach number and Tvc the
        /// temperature. Efficiency Eta1 scales with Mvc cubed, and mechanical power Wm uses the jet
        /// speed Mvc * Cvc. Callers pass Wo = 1e-12, so Wa = 1 W gives Lwi = 120 dB.
        /// </summary>
        public void Calculate_Regime1(double P1, double T1, double k, double X, double Pvc, double InletDensity, double MassFlowRate, double Dj,
                            double MW, double Flp, double Fp, double An, double Stp,
                            out double Wm, out double Tvc, out double Cvc, out double Mvc,
                            out double Eta1, out double PeakFrequency,
                            out double Wa, out double Lwi, double Wo)
        {
            Wa = 0;
            PeakFrequency = 0;
            Lwi = 0;
            Wm = 0;
            Eta1 = 0;
            Tvc = 0;
            Cvc = 0;
            Mvc = 0;

            if (P1 < 0 || T1 < 0 || k < 0 || Pvc < 0 || InletDensity < 0)
            {
            }
            if (Dj < 0 || MW < 0 || Flp < 0 || Fp < 0 || MassFlowRate < 0)
            {
            }
            try
            {
                // k = 1 is replaced by 1.000001 so that 2/(k-1) and (k-1)/k stay finite. The
                // change is local to this call.
                if (k == 1)
                    k = 1.000001;

                // Example with k = 1.4, Flp/Fp = 0.9 and X = 0.3: the bracket is 1 - 0.3/0.81 =
                // 0.6296, and its 0.2857 power is 0.876. So Cvc = sqrt(1.4 * P1/InletDensity *
                // 0.876), in m/s when P1 is in Pa and density in kg/m3.
                Cvc = Math.Sqrt(k * (P1 / InletDensity) * Math.Pow(1 - X / (Math.Pow((Flp / Fp), 2)), (k - 1) / k));    //m/s

                // Uses the same bracket with exponent (1-k)/k. For the example, 0.6296^-0.2857 =
                // 1.141, so Mvc = sqrt(5 * 0.141) = 0.84.
                Mvc = Math.Sqrt((2 / (k - 1)) * (Math.Pow((1 - X / (Math.Pow((Flp / Fp), 2))), (1 - k) / k) - 1));

                Tvc = T1 * Math.Pow(1 - X / Math.Pow((Flp / Fp), 2), ((k - 1) / k));

                // With An = -4.2, Flp/Fp = 0.9 and Mvc = 0.84, Eta1 = 6.31e-5 * 0.81 * 0.593 =
                // 3.03e-5.
                Eta1 = 1 * Math.Pow(10, An) * Math.Pow((Flp / Fp), 2) * Math.Pow(Mvc, 3);

                // Peak frequency is Stp times the jet velocity Mvc * Cvc, divided by Dj. Dj = 0
                // gives infinity, because double division does not throw.
                PeakFrequency = Stp * Mvc * Cvc / Dj;

                // Mechanical stream power is half the mass flow times the square of the jet
                // velocity Mvc * Cvc.
                Wm = MassFlowRate * Math.Pow((Mvc * Cvc), 2) / 2;

                Wa = Eta1 * Wm;

                // Math.Log10 returns negative infinity for Wa = 0 instead of throwing, so the
                // catch does not fire for that case.
                Lwi = 10 * Math.Log10(Wa / Wo);
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "Calculate_Regime1()";
            }
        }

        /// <summary>
        /// Regime II reuses Cvcc, Wms and Mj prepared by Calculate_CommonRegime2thru4. That method
        /// must therefore run first, with the same X and Alpha, before this one is called.
        /// </summary>
        public void Calculate_Regime2(double P1, double P2, double X, double Xvcc, double Dj,
                                        double Cvcc, double Wms, double Mj,
                                        double Flp, double Fp, double An, double Stp,
                                        out double PeakFrequency, out double Wa, out double Lwi, out double Eta2, double Wo)
        {
            if (P1 <= P2 || P1 <= Xvcc || P1 < 0 || P2 < 0 || Xvcc < 0)
            {
            }
            if (Dj < 0 || Cvcc < 0 || Wms < 0 || Mj < 0 || Flp < 0 || Fp < 0)
            {
            }

            Eta2 = 0;
            Wa = 0;
            PeakFrequency = 0;
            Lwi = 0;
            try
            {
                // Example: An = -4.2, X/Xvcc = 0.4/0.4717 = 0.848, Mj = 1.025 and Flp/Fp = 0.9.
                // The exponent is 6.6 * 0.81 = 5.346 and Mj^5.346 = 1.141, so Eta2 = 6.31e-5 *
                // 0.848 * 1.141 = 6.1e-5.
                Eta2 = 1 * Math.Pow(10, An) * (X / Xvcc) * (Math.Pow(Mj, (6.6 * (Math.Pow((Flp / Fp), 2)))));

                // Uses the jet Mach number Mj and the critical sound speed Cvcc, not the
                // vena-contracta values of Regime I.
                PeakFrequency = Stp * Mj * Cvcc / Dj;

                // Wms is the mechanical power from the common step, which depends on Cvcc and mass
                // flow only.
                Wa = Eta2 * Wms;

                Lwi = 10 * Math.Log10(Wa / Wo);
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "Calculate_Regime2()";
            }
        }

        /// <summary>
        /// Same form as Regime II without the X/Xvcc factor, so the two efficiencies coincide at X
        /// = Xvcc. It expects Mj, Wms and Cvcc from Calculate_CommonRegime2thru4.
        /// </summary>
        public void Calculate_Regime3(double Mj, double Flp, double Fp, double Wms, double Dj, double Cvcc,
                                        double An, double Stp,
                                        out double PeakFrequency, double Fl, out
                                        double Wa, out double Lwi, out double Eta3, double Wo)
        {
            if (Mj < 0 || Flp < 0 || Fp < 0 || Wms < 0 || Dj < 0 || Cvcc < 0)
            {
            }
            Eta3 = 0;
            Wa = 0;
            PeakFrequency = 0;
            Lwi = 0;
            try
            {
                // With Mj = 1.2 and Flp/Fp = 0.9, the factor is 1.2^5.346 = 2.65, multiplied by
                // 10^An.
                Eta3 = 1 * Math.Pow(10, An) * Math.Pow(Mj, 6.6 * Math.Pow(Flp / Fp, 2));

                PeakFrequency = Stp * Mj * Cvcc / Dj;

                // Acoustic power is efficiency times the mechanical power Wms passed in by the
                // caller.
                Wa = Eta3 * Wms;

                Lwi = 10 * Math.Log10(Wa / Wo);
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "Calculate_Regime3()";
            }
        }

        /// <summary>
        /// Regime IV replaces Mj^(6.6 (Flp/Fp)^2) with (Mj^2/2) * sqrt(2)^(6.6 (Flp/Fp)^2). Its
        /// peak frequency divides by sqrt(Mj^2 - 1), so Mj must exceed 1 for a finite, real result.
        /// </summary>
        public void Calculate_Regime4(double Mj, double Flp, double Fp, double Wms, double Dj, double Cvcc,
                                        double An, double Stp,
                                        out double PeakFrequency, out double Wa, out double Lwi, out double Eta4, double Wo)
        {
            if (Mj < 0 || Flp < 0 || Fp < 0 || Wms < 0 || Dj < 0 || Cvcc < 0)
            {
            }
            Eta4 = 0;
            Wa = 0;
            PeakFrequency = 0;
            Lwi = 0;
            try
            {
                // Example with Mj = 1.5, Flp/Fp = 0.9 and An = -4.2: Mj^2/2 = 1.125 and
                // sqrt(2)^5.346 = 2^2.673 = 6.38. So Eta4 = 6.31e-5 * 1.125 * 6.38 = 4.53e-4.
                Eta4 = 1 * Math.Pow(10, An) * (Math.Pow(Mj, 2) / 2) * (Math.Pow(Math.Sqrt(2), (6.6 * Math.Pow(Flp / Fp, 2))));

                // With Mj = 1.5 the root is 1.118, giving 1.252 * Stp * Cvcc / Dj. At Mj = 1 the
                // division yields infinity, and below 1 Math.Sqrt returns NaN; neither throws.
                PeakFrequency = 1.4 * Stp * Cvcc / (Dj * Math.Sqrt(Math.Pow(Mj, 2) - 1));

                Wa = Eta4 * Wms;

                Lwi = 10 * Math.Log10(Wa / Wo);
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "Calculate_Regime4()";
            }
        }

        /// <summary>
        /// Regime V computes its own critical values instead of calling
        /// Calculate_CommonRegime2thru4. It fixes the jet Mach number Mj5 from the constant 22, so
        /// Mj5 depends only on k and not on X or Alpha. The efficiency and peak-frequency forms
        /// match Regime IV.
        /// </summary>
        public void Calculate_Regime5(double P1, double T1, double InletDensity, double Flp, double Fp, double Dj, double k,
                                    double MW, double MassFlowRate,
                                    double An, double Stp, out double Wm, out double PeakFrequency, out double Wa, out double Lwi,
                                     out double Eta5, out double Tvcc, out double Cvcc, out double Mj5, double Wo)
        {
            Mj5 = 0; Eta5 = 0; Tvcc = 0; Cvcc = 0;
            Wm = 0; Wa = 0; PeakFrequency = 0; Lwi = 0;

            if (T1 < 0 || Flp < 0 || Fp < 0 || Dj < 0 || k < 0 || MW < 0 || MassFlowRate < 0)
            {
            }

            try
            {
                // For T1 = 300 K and k = 1.4, Tvcc = 250 K.
                Tvcc = 2 * T1 / (k + 1);

                // With k = 1.4 the factor 2k/(k+1) is 1.1667. P1/InletDensity must be positive, or
                // Math.Sqrt returns NaN.
                Cvcc = Math.Sqrt((2 * k / (k + 1)) * (P1 / InletDensity));    //m/s

                Wm = MassFlowRate * Math.Pow(Cvcc, 2) / 2;

                // For k = 1.4: 22^0.2857 = 2.418, so Mj5 = sqrt(5 * 1.418) = 2.663, whatever the
                // pressures.
                Mj5 = (Math.Pow((2 / (k - 1) * (Math.Pow(22, (k - 1) / k) - 1)), .5));

                Eta5 = 1 * Math.Pow(10, An) * (Math.Pow(Mj5, 2) / 2) * (Math.Pow(Math.Sqrt(2), (6.6 * Math.Pow(Flp / Fp, 2))));

                // With k = 1.4, sqrt(2.663^2 - 1) = 2.468, so the peak frequency is 0.567 * Stp *
                // Cvcc / Dj.
                PeakFrequency = 1.4 * Stp * Cvcc / (Dj * Math.Sqrt(Math.Pow(Mj5, 2) - 1));

                Wa = Eta5 * Wm;

                Lwi = 10 * Math.Log10(Wa / Wo);
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "Calculate_Regime5()";
            }
        }

        /// <summary>
        /// Shared set-up for Regimes II to IV. It computes the critical temperature and sound
        /// speed, the mechanical power from Cvcc, and the fully expanded jet Mach number Mj from
        /// Alpha and X. Callers pass these straight into Calculate_Regime2, 3 or 4.
        /// </summary>
        public void Calculate_CommonRegime2thru4(double P1, double P2, double T1, double k, double MassFlowRate, double MW, double X,
                                                    double Alpha, double InletDensity,
                                                    out double Tvcc, out double Cvcc, out double Wm, out double Mj)
        {
            Tvcc = 0; Cvcc = 0; Wm = 0; Mj = 0;

            if (P1 < 0 || P2 < 0 || T1 < 0 || k < 0 || MassFlowRate < 0)
            {
            }
            if (MW < 0 || Alpha < 0 || k == 1)
            {
            }
            try
            {
                Tvcc = 2 * T1 / (k + 1);

                // Same critical sound speed as Calculate_Regime5. P1 / InletDensity must be
                // positive, or Math.Sqrt returns NaN.
                Cvcc = Math.Sqrt((2 * k / (k + 1)) * (P1 / InletDensity));

                // Example: 1 kg/s with Cvcc = 300 m/s gives Wm = 45 000 W.
                Wm = MassFlowRate * Math.Pow(Cvcc, 2) / 2;

                // Example with k = 1.4, Alpha = 0.855 and X = 0.4: 1/(0.855 * 0.6) = 1.949, and
                // raised to 0.2857 that is 1.210. So Mj = sqrt(5 * 0.210) = 1.025. X = 1 or Alpha
                // = 0 divides by zero and gives infinity.
                Mj = Math.Sqrt(2 / (k - 1) * ((Math.Pow((1 / (Alpha * (1 - X))), ((k - 1) / k))) - 1));
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "Calculate_CommonRegime2thru4()";
            }
        }

        /// <summary>
        /// Default jet diameter for trims without a special case. Example: Cv = 100, Fd = 0.1 and
        /// Flp/Fp = 0.9 give 0.00046 * sqrt(90) = 0.00436 m.
        /// </summary>
        private double Calculate_StdJetDia(double Fd, double calculatedCv, double Flp, double Fp)
        {
            double Dj = 0;
            if (Fd < 0 || calculatedCv < 0 || Flp < 0 || Fp < 0)
            {
            }

            try
            {
                Dj = 0.0046 * Fd * Math.Sqrt(calculatedCv * (Flp / Fp));
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "Calculate_StdJetDia()";
            }
            return Dj;
        }

        public double Calculate_OutletSonicVelocity(double k, double T2, double MW)
        {
            double C2 = 0;
            if (k < 0 || T2 < 0 || MW < 0)
            {
            }

            try
            {
                // k = 1.4, T2 = 300 K and MW = 28.97 give sqrt(120 534) = 347.2 m/s. MW = 0 yields
                // infinity rather than an exception.
                C2 = Math.Pow((8314 * k * T2 / MW), 0.5);
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "Calculate_OutletSonicVelocity()";
            }
            return C2;
        }

        /// <summary>
        /// Velocity from mass flow, area and density, 4 m / (pi D^2 rho), divided by C2. Callers
        /// use it for the valve outlet, seat ring and pipe inside diameters. Example: 1 kg/s, D =
        /// 0.1 m, rho = 5 kg/m3 and C2 = 340 m/s give 4 / 53.4 = 0.075. D = 0 gives infinity.
        /// </summary>
        public double Calculate_MachNo(double MassFlowRate, double ValveOutletDia_m, double OutletDensity, double C2)
        {
            if (MassFlowRate < 0 || ValveOutletDia_m < 0 || OutletDensity < 0 || C2 < 0)
            {
            }
            double Mo = 0;
            try
            {
                Mo = 4 * MassFlowRate / (Math.PI * Math.Pow(ValveOutletDia_m, 2) * OutletDensity * C2);
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "Calculate_MachNo()";
            }
            return Mo;
        }

        /// <summary>
        /// Recomputes the pipe Mach number itself rather than taking the caller's capped M2, so the
        /// cap must be applied here as well.
        /// </summary>
        public double Calculate_PipeVelocityCorrection(double MassFlowRate, double Di, double OutletDensity, double C2)
        {
            if (MassFlowRate < 0 || Di < 0 || OutletDensity < 0 || C2 < 0)
            {
            }
            double M2 = 0;
            double Lg = 0;
            try
            {
                M2 = 4 * MassFlowRate / (Math.PI * Math.Pow(Di, 2) * OutletDensity * C2);
                // The cap bounds the correction. M2 = 0.1 gives 16 log10(1/0.9) = 0.73 dB, and any
                // M2 of 0.3 or more gives 16 log10(1/0.7) = 2.48 dB. Without it, M2 = 1 would make
                // the logarithm infinite.
                if (M2 > 0.3)
                    M2 = 0.3;
                Lg = 16 * Math.Log10(1 / (1 - M2));
            }             
            catch (Exception ex)
            {
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "Calculate_PipeVelocityCorrection()";
            }
            return Lg;
        }

        /// <summary>
        /// Adds each band's offset, converts each band to energy with 10^(L/10), sums, and converts
        /// back to decibels. Two bands at 80 dB with all others far lower give about 83.0 dB.
        /// </summary>
        public double Calculate_SPL(double[,] Lpe1m_fi, double[] DeltaLA_fi)
        {
            double LpAe1m = 0; double Total = 0;
            try
            {
                // Fixed 33 iterations, matching the 33 frequencies the callers build. A shorter
                // array raises IndexOutOfRangeException, which the catch absorbs, returning 0.
                for (int i = 0; i < 33; i++)
                {
                    Total += Math.Pow(10, ((Lpe1m_fi[i, 0] + DeltaLA_fi[i]) / 10));
                }
                // Taking the logarithm once, after summing, is what makes this an energy sum
                // rather than an average of levels.
                LpAe1m = 10 * Math.Log10(Total);
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "Calculate_SPL()";
            }
            return LpAe1m;
        }

        /// <summary>
        /// The internal level is 10 log10(3.2e9 * Wa * rho2 * C2 / Di^2) plus the correction Lg.
        /// Example: Wa = 1 W, rho2 = 5, C2 = 340 and Di = 0.2 m give 10 log10(1.36e14) = 141.3 dB
        /// before Lg. Wa = 0 gives negative infinity.
        /// </summary>
        public double Calculate_InternalSPL(double Wa, double OutletDensity, double C2, double Di, double Lg)
        {
            double Lpi = 0;
            if (Di < 0)
            {
            }

            try
            {
                Lpi = 10 * Math.Log10(3200000000.0 * Wa * OutletDensity * C2 / Math.Pow(Di, 2)) + Lg;
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "Calculate_MachNo()";
            }
            return Lpi;
        }


        /// <summary>
        /// Builds the external spectrum from the single internal level Lpi. For each band it shapes
        /// Lpi around PeakFrequency, computes the wall transmission loss TL from Fr, Fo, Fg and the
        /// factors Gx and Gy, then adds TL and a distance term. The ref arrays need as many rows as
        /// fi and are written in column 0. Fr, Fo, Fg and DeltaTL are returned so the Excel
        /// variants can log them.
        /// </summary>
        public void Calculate_ValveInternalSoundPressure_And_TransmissionLoss(
                                                        double C2, double OutletDensity, double Di, double PipeWallThickness, double Pa,
                                                        double PeakFrequency, double ValveOutletDia_m, double Lpi, double[] fi, double Ps, double rhos, double fs,
                                                        ref double Fr, ref double Fo, ref double Fg, ref double DeltaTL,
                                                        ref double[,] Lpi_fi, ref double[,] EtaS_fi, ref double[,] TL_fi, ref double[,] Gx_fi, ref double[,] Gy_fi,
                                                        ref double[,] Lpe1m_fi)
        {
            if (PipeWallThickness < 0 || OutletDensity < 0 || C2 < 0)
            {
            }
            if (Di < 0 || Pa < 0 || PeakFrequency < 0)
            {
            }

            try
            {
                // Pa = 0 becomes 101325, the same value the callers pass as Ps, so the Pa/Ps
                // factor in TL is then 1.
                if (Pa == 0) Pa = 101325;

                // Depends only on the pipe inside diameter: Di = 0.2 m gives Fr = 7958 Hz.
                Fr = 5000 / (Math.PI * Di);

                // With C2 = 343 m/s, Fo is a quarter of Fr: 1989 Hz for the 0.2 m pipe.
                Fo = (Fr / 4) * (C2 / 343);

                // Depends only on wall thickness: 8 mm gives 203 770 / 125.66 = 1622 Hz. Zero
                // thickness makes Fg infinite.
                Fg = (Math.Sqrt(3) * Math.Pow(343, 2)) / (Math.PI * PipeWallThickness * 5000);

                // DeltaTL depends on the valve outlet diameter in metres: 9 below 0.05 m, a cubic
                // from 0.05 to 0.15 m, and 0 above. The cubic gives 8.99 at 0.05 m, 1.54 at 0.10 m
                // and 0.95 at 0.15 m, so the correction drops by about 0.95 dB just past 0.15 m.
                if (ValveOutletDia_m > 0.15)
                {
                    DeltaTL = 0;
                }
                else if (ValveOutletDia_m >= 0.05 && ValveOutletDia_m <= 0.15)
                {
                    DeltaTL = -16660 * Math.Pow(ValveOutletDia_m, 3) + 6370 * Math.Pow(ValveOutletDia_m, 2) - 813 * ValveOutletDia_m + 35.8;
                }
                else if (ValveOutletDia_m < 0.05)
                {
                    DeltaTL = 9;
                }

                for (int i = 0; i < fi.Length; i++)
                {
                    // At fi = PeakFrequency the two brackets are 1.177 and 1.308, so the band sits
                    // 8 + 1.87 = 9.87 dB below Lpi. Above the peak it falls with power 2.5, and
                    // below it with power 1.7.
                    Lpi_fi[i, 0] = Lpi - 8 - 10 * Math.Log10((1 + Math.Pow((fi[i] / (2 * PeakFrequency)), 2.5)) * (1 + Math.Pow((PeakFrequency / (2 * fi[i])), 1.7)));

                    // Gx and Gy are piecewise in fi against Fo, Fr and Fg, and both are capped at
                    // 1. For fi below Fo, Gy uses Fo rather than fi.
                    if (fi[i] < Fo)
                    {
                        // Below Fo, Gx grows with the fourth power of fi, so halving fi divides Gx
                        // by 16.
                        Gx_fi[i, 0] = Math.Pow((Fo / Fr), (2.0 / 3.0)) * (Math.Pow((fi[i] / Fo), 4.0));

                        if (Fo < Fg)
                        {
                            Gy_fi[i, 0] = Fo / Fg;
                        }
                        else if (Fo >= Fg)
                        {
                            Gy_fi[i, 0] = 1;
                        }
                    }
                    else if (fi[i] >= Fo)
                    {
                        if (fi[i] < Fr)
                        {
                            // With Fr = 7958 Hz, fi = 2000 Hz gives Gx = sqrt(0.251) = 0.501.
                            Gx_fi[i, 0] = Math.Pow((fi[i] / Fr), (1.0 / 2.0));
                        }
                        else if (fi[i] >= Fr)
                        {
                            Gx_fi[i, 0] = 1;
                        }
                        if (fi[i] < Fg)
                        {
                            // With Fg = 1622 Hz, fi = 1000 Hz gives Gy = 0.617. Any fi at or above
                            // Fg gives 1.
                            Gy_fi[i, 0] = fi[i] / Fg;
                        }
                        else if (fi[i] >= Fg)
                        {
                            Gy_fi[i, 0] = 1;
                        }
                    }
                    // EtaS falls with the square root of frequency: fs = 1 and fi = 1000 Hz give
                    // sqrt(1e-5) = 0.00316.
                    EtaS_fi[i, 0] = Math.Sqrt(fs / (100 * fi[i]));

                    // TL combines C2, wall thickness, Gx, Gy, outlet density, the fixed wall
                    // density rhos and EtaS. Pa/Ps multiplies the logarithm's argument, so
                    // doubling Pa raises TL by 3.01 dB. DeltaTL is subtracted after the logarithm.
                    TL_fi[i, 0] = 10 * Math.Log10((8.25 * Math.Pow(10, -7) * Math.Pow((C2 / (PipeWallThickness * fi[i])), 2) * (Gx_fi[i, 0] / (((OutletDensity * C2 + 2 * Math.PI * PipeWallThickness * fi[i] * rhos * EtaS_fi[i, 0]) / (415 * Gy_fi[i, 0])) + 1))) * (Pa / Ps)) - DeltaTL;

                    // The subtracted term compares outer diameter plus 2 with the outer diameter.
                    // With Di = 0.2 m and t = 8 mm, 10 log10(2.216/0.216) = 10.1 dB is removed.
                    Lpe1m_fi[i, 0] = Lpi_fi[i, 0] + TL_fi[i, 0] - 10 * Math.Log10((Di + 2 * PipeWallThickness + 2) / (Di + 2 * PipeWallThickness));
                }
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "Calculate_TransmissionLoss()";
            }
        }

        /// <summary>
        /// Same steps as Calculate_ValveInternalSoundPressure_And_TransmissionLoss, plus a second
        /// spectrum LpiR_fi built from LpiR around Fpr. The two spectra are energy-added into
        /// LpiS_fi, which replaces Lpi_fi in Lpe1m_fi. Fpr and LpiR come from
        /// Clause7_HighMachCorrection, which must run first.
        /// </summary>
        public void Clause7_Calculate_ValveInternalSoundPressure_And_TransmissionLoss(
                                                        double C2, double OutletDensity, double Di, double PipeWallThickness, double Pa,
                                                        double PeakFrequency, double Fpr, double ValveOutletDia_m, double Lpi, double[] fi, double Ps, double rhos, double fs,
                                                        ref double Fr, ref double Fo, ref double Fg, ref double DeltaTL,
                                                        ref double[,] Lpi_fi, ref double[,] EtaS_fi, ref double[,] TL_fi, ref double[,] Gx_fi, ref double[,] Gy_fi,
                                                        ref double[,] Lpe1m_fi, double LpiR, ref double[,] LpiR_fi, ref double[,] LpiS_fi)
        {
            if (PipeWallThickness < 0 || OutletDensity < 0 || C2 < 0)
            {
            }
            if (Di < 0 || Pa < 0 || PeakFrequency < 0)
            {
            }

            try
            {
                if (Pa == 0) Pa = 101325;

                Fr = 5000 / (Math.PI * Di);

                Fo = (Fr / 4) * (C2 / 343);

                Fg = (Math.Sqrt(3) * Math.Pow(343, 2)) / (Math.PI * PipeWallThickness * 5000);

                if (ValveOutletDia_m > 0.15)
                {
                    DeltaTL = 0;
                }
                else if (ValveOutletDia_m >= 0.05 && ValveOutletDia_m <= 0.15)
                {
                    DeltaTL = -16660 * Math.Pow(ValveOutletDia_m, 3) + 6370 * Math.Pow(ValveOutletDia_m, 2) - 813 * ValveOutletDia_m + 35.8;
                }
                else if (ValveOutletDia_m < 0.05)
                {
                    DeltaTL = 9;
                }

                for (int i = 0; i < fi.Length; i++)
                {
                    // Shaped exactly like Lpi_fi but centred on Fpr rather than PeakFrequency, so
                    // the added source peaks in a different band.
                    LpiR_fi[i, 0] = LpiR - 8 - 10 * Math.Log10((1 + Math.Pow((fi[i] / (2 * Fpr)), 2.5)) * (1 + Math.Pow((Fpr / (2 * fi[i])), 1.7)));
                    Lpi_fi[i, 0] = Lpi - 8 - 10 * Math.Log10((1 + Math.Pow((fi[i] / (2 * PeakFrequency)), 2.5)) * (1 + Math.Pow((PeakFrequency / (2 * fi[i])), 1.7)));
                    // Energy addition: equal levels give +3.01 dB, and a band 10 dB below the
                    // other adds only 0.41 dB.
                    LpiS_fi[i, 0] = 10 * Math.Log10(Math.Pow(10, (Lpi_fi[i, 0] / 10)) + Math.Pow(10, (LpiR_fi[i, 0] / 10)));

                    if (fi[i] < Fo)
                    {
                        Gx_fi[i, 0] = Math.Pow((Fo / Fr), (2.0 / 3.0)) * (Math.Pow((fi[i] / Fo), 4));

                        if (Fo < Fg)
                        {
                            Gy_fi[i, 0] = Fo / Fg;
                        }
                        else if (Fo >= Fg)
                        {
                            Gy_fi[i, 0] = 1;
                        }
                    }
                    else if (fi[i] >= Fo)
                    {
                        if (fi[i] < Fr)
                        {
                            Gx_fi[i, 0] = Math.Pow((fi[i] / Fr), (1.0 / 2.0));
                        }
                        else if (fi[i] >= Fr)
                        {
                            Gx_fi[i, 0] = 1;
                        }
                        if (fi[i] < Fg)
                        {
                            Gy_fi[i, 0] = fi[i] / Fg;
                        }
                        else if (fi[i] >= Fg)
                        {
                            Gy_fi[i, 0] = 1;
                        }
                    }
                    EtaS_fi[i, 0] = Math.Sqrt(fs / (100 * fi[i]));
                    TL_fi[i, 0] = 10 * Math.Log10((8.25 * Math.Pow(10, -7) * Math.Pow((C2 / (PipeWallThickness * fi[i])), 2) * (Gx_fi[i, 0] / (((OutletDensity * C2 + 2 * Math.PI * PipeWallThickness * fi[i] * rhos * EtaS_fi[i, 0]) / (415 * Gy_fi[i, 0])) + 1))) * (Pa / Ps)) - DeltaTL;
                    // The TL terms match the standard routine, so for the same inputs only the
                    // source spectrum differs between the two paths.
                    Lpe1m_fi[i, 0] = LpiS_fi[i, 0] + TL_fi[i, 0] - 10 * Math.Log10((Di + 2 * PipeWallThickness + 2) / (Di + 2 * PipeWallThickness));
                }
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "Calculate_TransmissionLoss()";
            }
        }

        /// <summary>
        /// Writes a label in column A and a number in column B; used for the frequency list on the
        /// multistage second sheet. Write failures are caught and discarded, so the rest of the log
        /// still runs.
        /// </summary>
        private void ExportData(int iRowIndex, string Calculation, double CalculatedValue)
        {
            try
            {
                excel.worksheet.Cells[iRowIndex, 1] = Calculation;
                excel.worksheet.Cells[iRowIndex, 2] = CalculatedValue;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
            }
        }

        /// <summary>
        /// Writes a heading in column A and merges A:B of that row with a khaki fill and black
        /// borders. Callers pass an empty string to get a filled blank separator row.
        /// </summary>
        public void ExportData(int iRowIndex, string Heading)
        {
            try
            {
                excel.worksheet.Cells[iRowIndex, 1] = Heading;
                Microsoft.Office.Interop.Excel.Range range = null;
                range = excel.worksheet.Range["A" + iRowIndex, "B" + iRowIndex];
                range.Borders.Color = 0;
                range.MergeCells = true;
                range.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.DarkKhaki);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
            }
        }

        /// <summary>
        /// Single-stage noise prediction that also logs each step to a workbook, saved in the
        /// user's Documents folder as ServiceConditionName.xlsx. SL returns the level after
        /// insulation reduction, and SLInitial the level before it, but only when a reduction is
        /// applied.
        /// </summary>
        public void aerodynamicNoise_IEC60534_8_3_Excel(
                                        double Fp, double Flp, string str_ValveLine, double lValveModel_ID,
                                        double InletDensity, double OutletDensity, double FL,
                                        double PaPa, double P1Pa, double P2Pa,
                                        double MassFlowRate, double T1, double k, double MW,
                                        double OutletPipeOD_m, double OutletPipeWallThickness_m, string str_OutletPipeSchedule,
                                        double calculatedCv, double ratedCV, double ValveDia, double ValveInletDia_m, double ValveOutletDia_m,
                                        double InletPipeDia_m, double OutletPipeDia_m, string str_LengthUM, double insulationID, double thicknessID,
                                        out double M2, out double Mo, out double SL,
                                        double SeatRingDia, out double MseatDia, out double SLInitial, double Fd,
                                        double valveSizeID, double ratingID, double trimSizeID, double trimCharID, double fluidTypeID, double cageTypeID, double valveModelID, double T2,
                                        double VSonic, bool IsFromOrifice, string oldRegime, double Gg, Double Z, string ServiceConditionName)
        {
            // Outputs start at zero, so a failure in the try returns zeros for every value not yet
            // computed. The only other trace of such a failure is ExceptionMessage.
            Mo = 0; M2 = 0; SL = 0; MseatDia = 0; SLInitial = 0;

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
            // Every intermediate is a local, so nothing carries over between calls. Locals
            // belonging to regimes that were not chosen stay zero.
            double Di = 0; double U = 0; double b = 0;
            double X = 0; double Pvc = 0; double Xvcc = 0; double Xc = 0; double Alpha = 0; double XB = 0; double XCE = 0;
            double PeakFrequency = 0; double Wa = 0; double Lwi = 0;
            //Regime1 Collections
            double An = 0; double Stp = 0; double Dj = 0;
            double Wm = 0; double Tvc = 0; double Cvc = 0; double Mvc = 0;
            double Eta1 = 0;

            //Regime2 Collections
            double Tvcc = 0; double Cvcc = 0; double Wms = 0; double Mj = 0;
            double Eta2 = 0;

            //Regime5 colections
            double Mj5 = 0; double Eta5 = 0;

            //Clause8.3.2
            double rhos = 8000; int noOfOctaveBandMidGeometricFrequencies = 33;
            // 33 band frequencies from 12.5 Hz to 20 kHz. DeltaLA_fi holds one offset per band in
            // the same order, with 0 at 1000 Hz, and Calculate_SPL pairs the two arrays by index.
            double[] fi = { 12.5, 16, 20, 25, 31.5, 40, 50, 63, 80, 100, 125, 160, 200, 250, 315, 400, 500, 630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000, 6300, 8000, 10000, 12500, 16000, 20000 };
            // Each spectrum is a 33 x 1 array, the shape ExportArray writes to a worksheet column
            // in one call; only column 0 is used.
            double[,] Lpi_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] EtaS_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] TL_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Gx_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Gy_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Lpe1m_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Lpr_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] LprS_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[] DeltaLA_fi = { -63.4, -56.7, -50.5, -44.7, -39.4, -34.6, -30.2, -26.2, -22.5, -19.1, -16.1, -13.4, -10.9, -8.6, -6.6, -4.8, -3.2, -1.9, -0.8, 0, 0.6, 1, 1.2, 1.3, 1.2, 1, 0.5, -0.1, -1.1, -2.5, -4.3, -6.6, -9.3 };
            // Reference power Wo = 1e-12 W, passed to every regime routine for Lwi.
            double Po = Math.Pow(10, -12);
            double Fr = 0; double Fo = 0; double Fg = 0; double DeltaTL = 0;
            string Regime = string.Empty;
            double reduction = 0;
            double valveInsideDia_m = 0;
            double Up = 0; double Ur = 0; double Wmr = 0; double War = 0; double Fpr = 0; double Mr = 0; double Nr = 0; double Lpir = 0;
            // Ps and fs are fixed inputs to the transmission-loss routines; Ps is the divisor of
            // Pa inside TL.
            double Ps = 101325.0; double fs = 1;
            double C2 = 0; double Lg = 0; double Lpi = 0; double LpAe1m = 0;

            try
            {
                // T2 equal to 0 or -99999 triggers an isentropic estimate and a matching outlet
                // density from Gg, P2 and Z. T1 = 300 K, P2/P1 = 0.5 and k = 1.4 give T2 = 300 *
                // 0.820 = 246 K. Otherwise the caller's T2 and OutletDensity are kept.
                if (T2 == 0 || T2 == -99999)
                {
                    T2 = T1 * (Math.Pow((P2Pa / P1Pa), ((k - 1) / k)));
                    OutletDensity = (28.97 / 8.314) * ((Gg * (P2Pa * 0.001) / (T2 * Z)));
                }
                // Orifice runs use fixed An and Stp. Other runs call the helper, which returns
                // -4.2 and 0.19 for every model.
                if (IsFromOrifice)
                {
                    An = -4.8;
                    Stp = 0.2;
                }
                else
                    GetAnAndStpValues_AerodynamicNoise_FromDatabase(valveModelID, ref An, ref Stp);

                // These brand checks run after the orifice and model lookups, so they override
                // both. Brand 101 gets An = -3.6 and brand 102 gets An = -4.2, each with Stp =
                // 0.3.
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sBrandId == "101")
                {
                    An = -3.6;
                    Stp = 0.3;
                }
                if (melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.sBrandId == "102")
                {
                    An = -4.2;
                    Stp = 0.3;
                }

                // Without a valve line, the valve inlet and outlet diameters fall back to the pipe
                // diameters, which then drive Mo and DeltaTL.
                if (string.IsNullOrEmpty(str_ValveLine))
                {
                    ValveInletDia_m = InletPipeDia_m;
                    ValveOutletDia_m = OutletPipeDia_m;
                }
                // Fd = 0 would give Dj = 0 and an infinite peak frequency, so it is treated as 1.
                if (Fd == 0) Fd = 1;

                // Pipe inside diameter: an outside diameter of 0.219 m with 8 mm walls gives 0.203
                // m.
                Di = OutletPipeOD_m - 2 * OutletPipeWallThickness_m;

                double P1 = P1Pa;
                double P2 = P2Pa;

                // The ratios must exist before the log starts, because the header rows export X,
                // Alpha, Pvc and all four boundaries.
                Calculate_PressureRatios(P1, P2, Flp, Fp, k, out X, out Pvc, out Xvcc, out Xc, out Alpha, out XB, out XCE);

                // excel is created only here, after the pressure ratios. If anything before this
                // line fails, the catch runs with whatever excel held, and its inner try absorbs a
                // failing close.
                excel = new clsExcelBase();
                // Each ExportData call pre-increments this counter, so rows appear in call order.
                int iRowIndex = 1;
                ExportData(iRowIndex, "Aerodynamic Noise Calculation IEC 2010_2011");
                ExportData(++iRowIndex, "ValveModel:" + str_ValveLine);
                // The formula strings are written as plain text beside each value; none starts
                // with '=', so Excel does not evaluate them.
                ExportData(++iRowIndex, "Fp", "", Fp);
                ExportData(++iRowIndex, "Flp", "", Flp);
                ExportData(++iRowIndex, "FL", "", FL);
                ExportData(++iRowIndex, "Required Cv", "", calculatedCv);
                ExportData(++iRowIndex, "T2", "T1 * ((P2Pa / P1Pa)^(k - 1) / k)", T2);
                ExportData(++iRowIndex, "Inlet Density", "(28.97 / 8.314) * ((Gg * (p1_pa * 0.001))/ (T2 * Z))", InletDensity);
                ExportData(++iRowIndex, "OutletDensity", "(28.97 / 8.314) * ((Gg * (P2_pa * 0.001))/ (T2 * Z))", OutletDensity);
                ExportData(++iRowIndex, "Fd", "", Fd);
                ExportData(++iRowIndex, "Di", "OutletPipeOD_m - 2 * OutletPipeWallThickness_m", Di);
                ExportData(++iRowIndex, "Alpha", "(1 - Xvcc) / (1 - Xc)", Alpha);
                ExportData(++iRowIndex, "X", "X = (P1 - P2) / P1", X);
                ExportData(++iRowIndex, "Xvcc", "1 - ((2 / (k + 1))^(k / (k - 1)))", Xvcc);
                ExportData(++iRowIndex, "Xc", "((Flp / Fp)^2)) * Xvcc", Xc);
                ExportData(++iRowIndex, "XB", "1 - (1 / Alpha) * ((1 / k)^(k / (k - 1)))", XB);
                ExportData(++iRowIndex, "XCE", "1 - (1 / (22 * Alpha))", XCE);
                ExportData(++iRowIndex, "Pvc", "P1 * (1 - (X / (((Flp / Fp)^2))))", Pvc);
                ExportData(++iRowIndex, "An", "", An);
                ExportData(++iRowIndex, "Stp", "", Stp);

                // Two trim combinations use a fixed factor b inside the root: b = 1 gives Cv *
                // 0.84, b = 3.5 gives 0.69 and b = 4 gives 0.66. Every other trim uses
                // Calculate_StdJetDia. Cv = 100 and Fd = 0.1 give 0.00422 m for b = 1, against
                // 0.00436 m from the standard form with Flp/Fp = 0.9.
                if (lValveModel_ID == 1 && cageTypeID == 102)
                {
                    b = 1.0;
                    Dj = 0.0046 * Fd * Math.Sqrt(calculatedCv * (0.9 - 0.06 * b));
                    ExportData(++iRowIndex, "Dj", "(0.0046 * Fd) * Math.Sqrt(calculatedCv * (0.9 - 0.06 * (lOverd)))", Dj);
                }
                else if (lValveModel_ID == 9 && cageTypeID == 109)
                {
                    if (valveSizeID == 105)
                        b = 3.5;
                    else
                        b = 4;
                    Dj = 0.0046 * Fd * Math.Sqrt(calculatedCv * (0.9 - 0.06 * b));
                    ExportData(++iRowIndex, "Dj", "(0.0046 * Fd) * Math.Sqrt(calculatedCv * (0.9 - 0.06 * (lOverd)))", Dj);
                }
                else
                {
                    Dj = Calculate_StdJetDia(Fd, calculatedCv, Flp, Fp);
                    ExportData(++iRowIndex, "Dj", "(0.0046 * Fd) * Sqrt(calculatedCv * (Flp / Fp))", Dj);
                }

                // X is checked against Xc, Xvcc, XB and XCE in turn, and each upper bound is
                // inclusive. With the example boundaries 0.382, 0.472, 0.640 and 0.947, X = 0.4 is
                // Regime II and X = 0.95 is Regime V. The chosen regime's Wa and PeakFrequency
                // feed all later steps.
                if (X <= Xc)
                {
                    Regime = "Regime I";

                    Calculate_Regime1(P1, T1, k, X, Pvc, InletDensity, MassFlowRate, Dj, MW, Flp, Fp, An, Stp,
                                    out Wm, out Tvc, out Cvc, out Mvc, out Eta1, out PeakFrequency, out Wa, out Lwi, Po);
                    ExportData(++iRowIndex, Regime);
                    ExportData(++iRowIndex, "PeakFrequency", "(Stp * Mvc * Cvc) / Dj", PeakFrequency);
                    ExportData(++iRowIndex, "Wa", "Eta1 * Wm", Wa);
                    ExportData(++iRowIndex, "Wm", "(MassFlowRate * ((Mvc * Cvc), 2)) / 2", Wm);
                    ExportData(++iRowIndex, "Lwi", "10 * Log10(Wa / Wo)", Lwi);
                    ExportData(++iRowIndex, "Tvc", "T1 * ((1 - (X / (((Flp / Fp)^2))))^(k - 1) / k)", Tvc);
                    ExportData(++iRowIndex, "Cvc", "Sqrt(k * (P1 / InletDensity) * ((1 - (X / (((Flp / Fp)^2))))^(k - 1) / k))", Cvc);
                    ExportData(++iRowIndex, "Mvc", "Sqrt((2 / (k - 1)) * (Pow((1 - (X / (((Flp / Fp)^2))))^((1 - k) / k)) - 1))", Mvc);
                }
                else if (Xc < X && X <= Xvcc)
                {
                    Regime = "Regime II";
                    // The common step must precede the regime routine, because Calculate_Regime2
                    // reads the Cvcc, Wms and Mj it produces.
                    Calculate_CommonRegime2thru4(P1, P2, T1, k, MassFlowRate, MW, X, Alpha, InletDensity, out Tvcc, out Cvcc, out Wms, out Mj);
                    Calculate_Regime2(P1, P2, X, Xvcc, Dj, Cvcc, Wms, Mj, Flp, Fp, An, Stp, out PeakFrequency, out Wa, out Lwi, out Eta2, Po);
                    ExportData(++iRowIndex, Regime);
                    ExportData(++iRowIndex, "Tvcc", "(2 * T1) / (k + 1)", Tvcc);
                    ExportData(++iRowIndex, "Cvcc", "Sqrt(((2 * k) / (k + 1)) * (P1 / InletDensity))", Cvcc);
                    ExportData(++iRowIndex, "PeakFrequency", " (Stp * Mj * Cvcc) / Dj", PeakFrequency);
                    ExportData(++iRowIndex, "Wa", "Eta * Wm", Wa);
                    ExportData(++iRowIndex, "Wm", "(MassFlowRate * (Cvcc^ 2)) / 2", Wms);
                    ExportData(++iRowIndex, "Lwi", "10 * Log10(Wa / Wo)", Lwi);
                    ExportData(++iRowIndex, "Wo", "(10^-12)", Po);
                    ExportData(++iRowIndex, "Mj", "Sqrt((2 / (k - 1)) * (((1 / (Alpha * (1 - X)))^((k - 1) / k)) - 1))", Mj);
                }
                else if (Xvcc < X && X <= XB)
                {
                    Regime = "Regime III";
                    Calculate_CommonRegime2thru4(P1, P2, T1, k, MassFlowRate, MW, X, Alpha, InletDensity, out Tvcc, out Cvcc, out Wms, out Mj);
                    // Regime III returns its efficiency into Eta2, so Eta2 holds the efficiency of
                    // whichever of Regimes II to IV ran.
                    Calculate_Regime3(Mj, Flp, Fp, Wms, Dj, Cvcc, An, Stp, out PeakFrequency, FL, out Wa, out Lwi, out Eta2, Po);
                    ExportData(++iRowIndex, Regime);
                    ExportData(++iRowIndex, "Tvcc", "(2 * T1) / (k + 1)", Tvcc);
                    ExportData(++iRowIndex, "Cvcc", "Sqrt(((2 * k) / (k + 1)) * (P1 / InletDensity))", Cvcc);
                    ExportData(++iRowIndex, "PeakFrequency", " (Stp * Mj * Cvcc) / Dj", PeakFrequency);
                    ExportData(++iRowIndex, "Wa", "Eta * Wm", Wa);
                    ExportData(++iRowIndex, "Wm", "(MassFlowRate * (Cvcc^ 2)) / 2", Wms);
                    ExportData(++iRowIndex, "Lwi", "10 * Log10(Wa / Wo)", Lwi);
                    ExportData(++iRowIndex, "Wo", "(10^-12)", Po);
                    ExportData(++iRowIndex, "Mj", "Sqrt((2 / (k - 1)) * (((1 / (Alpha * (1 - X)))^((k - 1) / k)) - 1))", Mj);
                }
                else if (XB < X && X <= XCE)
                {
                    Regime = "Regime IV";
                    Calculate_CommonRegime2thru4(P1, P2, T1, k, MassFlowRate, MW, X, Alpha, InletDensity, out Tvcc, out Cvcc, out Wms, out Mj);
                    Calculate_Regime4(Mj, Flp, Fp, Wms, Dj, Cvcc, An, Stp, out PeakFrequency, out Wa, out Lwi, out Eta2, Po);
                    ExportData(++iRowIndex, Regime);
                    ExportData(++iRowIndex, "Tvcc", "(2 * T1) / (k + 1)", Tvcc);
                    ExportData(++iRowIndex, "Cvcc", "Sqrt(((2 * k) / (k + 1)) * (P1 / InletDensity))", Cvcc);
                    ExportData(++iRowIndex, "PeakFrequency", " (Stp * Mj * Cvcc) / Dj", PeakFrequency);
                    ExportData(++iRowIndex, "Wa", "Eta * Wm", Wa);
                    ExportData(++iRowIndex, "Wm", "(MassFlowRate * (Cvcc^ 2)) / 2", Wms);
                    ExportData(++iRowIndex, "Lwi", "10 * Log10(Wa / Wo)", Lwi);
                    ExportData(++iRowIndex, "Wo", "(10^-12)", Po);
                    ExportData(++iRowIndex, "Mj", "Sqrt((2 / (k - 1)) * (((1 / (Alpha * (1 - X)))^((k - 1) / k)) - 1))", Mj);
                }
                else if (XCE < X)
                {
                    Regime = "Regime V";
                    // Regime V skips the common step. Calculate_Regime5 derives Tvcc, Cvcc and Wm
                    // itself and returns Mj5 instead of Mj.
                    Calculate_Regime5(P1, T1, InletDensity, Flp, Fp, Dj, k, MW, MassFlowRate, An, Stp, out Wm, out PeakFrequency, out Wa, out Lwi,
                                                    out Eta5, out Tvcc, out Cvcc, out Mj5, Po);
                    ExportData(++iRowIndex, Regime);
                    ExportData(++iRowIndex, "Tvcc", "(2 * T1) / (k + 1)", Tvcc);
                    ExportData(++iRowIndex, "Cvcc", "Sqrt(((2 * k) / (k + 1)) * (P1 / InletDensity))", Cvcc);
                    ExportData(++iRowIndex, "PeakFrequency", " (Stp * Mj * Cvcc) / Dj", PeakFrequency);
                    ExportData(++iRowIndex, "Wa", "Eta * Wm", Wa);
                    ExportData(++iRowIndex, "Wm", "(MassFlowRate * (Cvcc^ 2)) / 2", Wm);
                    ExportData(++iRowIndex, "Lwi", "10 * Log10(Wa / Wo)", Lwi);
                    ExportData(++iRowIndex, "Wo", "(10^-12)", Po);
                    ExportData(++iRowIndex, "Mj5", "(((2 / (k - 1)) * (((22^((k - 1) / k)) - 1)))^0.5)", Mj5);
                }
                
                // The valve outlet diameter is the reference for Mo, which is capped at 1 before
                // the high-Mach test.
                U = ValveOutletDia_m;
                if (U == 0) U = ValveOutletDia_m;
                // T2 here may be the isentropic estimate from the top of the method.
                C2 = Calculate_OutletSonicVelocity(k, T2, MW);
                Mo = Calculate_MachNo(MassFlowRate, U, OutletDensity, C2);
                if (Mo > 1)
                    Mo = 1;
                // MseatDia is only returned; it does not enter the level.
                MseatDia = Calculate_MachNo(MassFlowRate, SeatRingDia, OutletDensity, C2);
                // The cap at 0.3 applies to the returned M2. Calculate_PipeVelocityCorrection
                // recomputes and caps its own copy.
                M2 = Calculate_MachNo(MassFlowRate, Di, OutletDensity, C2);

                if (M2 > 0.3)
                    M2 = 0.3;
                Lg = Calculate_PipeVelocityCorrection(MassFlowRate, Di, OutletDensity, C2);

                // Lpi must be computed before the branch, because both spectrum routines use it as
                // the base level.
                Lpi = Calculate_InternalSPL(Wa, OutletDensity, C2, Di, Lg);

                // Above Mo = 0.3, Clause7_HighMachCorrection adds a second source, and the Clause7
                // spectrum routine combines it with the regime source. At or below 0.3, only the
                // regime source is spread over the bands.
                if (Mo > 0.3)
                {
                    double MachLimit = 0;
                    // The helper assigns 0.3 for every model ID. Both branches below run the same
                    // correction, with b = 0.93 and an inside diameter of 0 that the correction
                    // replaces by U.
                    GetMachlimit_AerodynamicNoise_FromDatabase(lValveModel_ID, ref MachLimit);
                    if (MachLimit == 0.2)
                    {
                        Clause7_HighMachCorrection(valveInsideDia_m, MassFlowRate, OutletDensity, PaPa, OutletPipeOD_m, OutletPipeWallThickness_m, U, C2, Lg, LpAe1m, An, Stp, Di, 0.93,
                                                    out Up, out Ur, out Wmr, out War, out Fpr, out Mr, out Nr, out Lpir);
                        Clause7_Calculate_ValveInternalSoundPressure_And_TransmissionLoss(C2, OutletDensity, Di, OutletPipeWallThickness_m, PaPa,
                            PeakFrequency, Fpr, ValveOutletDia_m, Lpi, fi, Ps, rhos, fs, ref Fr, ref Fo, ref Fg, ref DeltaTL,
                            ref Lpi_fi, ref EtaS_fi, ref TL_fi, ref Gx_fi, ref Gy_fi, ref Lpe1m_fi, Lpir, ref Lpr_fi, ref LprS_fi);
                        // The correction values are logged only on the high-Mach path.
                        ExportData(++iRowIndex, "Up", "(4 * MassFlowRate) / (PI * OutletDensity * ((Di^ 2)))", Up);
                        ExportData(++iRowIndex, "Ur", "(Up * ((Di^ 2))) / (b * (valveInsideDia_m^ 2))", Ur);
                        ExportData(++iRowIndex, "Wmr", "((MassFlowRate * Ur^ 2) / 2) * ((1 - (valveInsideDia_m^ 2)) / Di^ 2)^ 2)) + 0.2)", Wmr);
                        ExportData(++iRowIndex, "Fpr", "(Stp * Ur) / valveInsideDia_m", Fpr);
                        ExportData(++iRowIndex, "Mr", "Ur / C2", Mr);
                        ExportData(++iRowIndex, "Nr", "(1* 10^An * Mr^3", Nr);
                        ExportData(++iRowIndex, "War", "Nr * Wmr", War);
                        ExportData(++iRowIndex, "LpiR", "10 * Math.Log10(((3200000000.0) * War * OutletDensity * C2) / (Math.Pow(Di, 2)))+Lg", Lpir);
                    }
                    else if (MachLimit == 0.3)
                    {
                        Clause7_HighMachCorrection(valveInsideDia_m, MassFlowRate, OutletDensity, PaPa, OutletPipeOD_m, OutletPipeWallThickness_m, U, C2, Lg, LpAe1m, An, Stp, Di, 0.93,
                                                    out Up, out Ur, out Wmr, out War, out Fpr, out Mr, out Nr, out Lpir);
                        Clause7_Calculate_ValveInternalSoundPressure_And_TransmissionLoss(C2, OutletDensity, Di, OutletPipeWallThickness_m, PaPa,
                            PeakFrequency, Fpr, ValveOutletDia_m, Lpi, fi, Ps, rhos, fs, ref Fr, ref Fo, ref Fg, ref DeltaTL,
                            ref Lpi_fi, ref EtaS_fi, ref TL_fi, ref Gx_fi, ref Gy_fi, ref Lpe1m_fi, Lpir, ref Lpr_fi, ref LprS_fi);
                        ExportData(++iRowIndex, "Up", "(4 * MassFlowRate) / (PI * OutletDensity * ((Di^ 2)))", Up);
                        ExportData(++iRowIndex, "Ur", "(Up * ((Di^ 2))) / (b * (valveInsideDia_m^ 2))", Ur);
                        ExportData(++iRowIndex, "Wmr", "((MassFlowRate * Ur^ 2) / 2) * ((1 - (valveInsideDia_m^ 2)) / Di^ 2)^ 2)) + 0.2)", Wmr);
                        ExportData(++iRowIndex, "Fpr", "(Stp * Ur) / valveInsideDia_m", Fpr);
                        ExportData(++iRowIndex, "Mr", "Ur / C2", Mr);
                        ExportData(++iRowIndex, "Nr", "(1* 10^An * Mr^3", Nr);
                        ExportData(++iRowIndex, "War", "Nr * Wmr", War);
                        ExportData(++iRowIndex, "LpiR", "10 * Math.Log10(((3200000000.0) * War * OutletDensity * C2) / (Math.Pow(Di, 2)))+Lg", Lpir);
                    }
                }
                else
                {
                    // Runs when Mo is at most 0.3: a single source, no LpiR spectrum.
                    Calculate_ValveInternalSoundPressure_And_TransmissionLoss(C2, OutletDensity, Di, OutletPipeWallThickness_m, PaPa, PeakFrequency,
                        ValveOutletDia_m, Lpi, fi, Ps, rhos, fs, ref Fr, ref Fo, ref Fg, ref DeltaTL,
                        ref Lpi_fi, ref EtaS_fi, ref TL_fi, ref Gx_fi, ref Gy_fi, ref Lpe1m_fi);
                }
                // Energy sum of the 33 external bands plus their offsets; SL starts as this level.
                LpAe1m = Calculate_SPL(Lpe1m_fi, DeltaLA_fi);
                SL = LpAe1m;

                // Orifice runs skip the insulation step entirely. For valves, both IDs must be
                // positive before the database value is fetched and added to SL as it is.
                if (!IsFromOrifice)
                {
                    if (insulationID > 0 && thicknessID > 0)
                    {
                        reduction = objGetGasDataFromDatabase.GetDBAReduction(insulationID, thicknessID);
                        SLInitial = SL;
                        SL = SL + reduction;
                    }
                }

                // These rows log values computed earlier; Fr, Fo, Fg and DeltaTL were filled by
                // ref in the spectrum routine.
                ExportData(++iRowIndex, "C2", "(((8314 * k * T2) / MW)^0.5)", C2);
                ExportData(++iRowIndex, "Mo", "(4 * MassFlowRate) / (PI * ((ValveOutletDia_m)^2) * OutletDensity * C2)", Mo);
                ExportData(++iRowIndex, "M2", "(4 * MassFlowRate) / (PI * ((Di^2)) * OutletDensity * C2)", M2);
                ExportData(++iRowIndex, "Lg", "16 * Log10(1 / (1 - M2))", Lg);
                ExportData(++iRowIndex, "Lpi", "10 *Log10(((3200000000.0) * Wa * OutletDensity * C2) / ((Di^2))) + Lg", Lpi);
                ExportData(++iRowIndex, "Ps", "", Ps);
                ExportData(++iRowIndex, "fs", "", fs);
                ExportData(++iRowIndex, "DeltaTL", "-16660 * (ValveOutletDia_m^3) + 6370 * (ValveOutletDia_m^2) - 813 * ValveOutletDia_m + 35.8", DeltaTL);
                ExportData(++iRowIndex, "Fr", "5000 / (PI * Di)", Fr);
                ExportData(++iRowIndex, "Fo", "(Fr / 4) * (C2 / 343)", Fo);
                ExportData(++iRowIndex, "Fg", "(Sqrt(3) * ((343^2))) / (PI * PipeWallThickness * 5000)", Fg);
                ExportData(++iRowIndex, "rhos", "", rhos);
                ExportData(++iRowIndex, string.Empty);
                ExportData(++iRowIndex, "Predicted Noise Level");
                ExportData(++iRowIndex, "LpAe1m", "10 * Log10(10^((Lpe1m_fi[i, 0] + DeltaLA_fi[i]) / 10))", LpAe1m);
                ExportData(++iRowIndex, "Reduction", "", reduction);
                ExportData(++iRowIndex, "Predicted Noise Level", "", SL);
                // The path is the Personal folder, then ServiceConditionName, then .xlsx. All
                // optional SaveAs arguments are Missing except the access mode.
                excel.workbook.SaveAs(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\" + ServiceConditionName + ".xlsx",
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                excel.workbook.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            }
            catch (Exception ex)
            {
                // Any failure, including one in the Excel writing, is logged to ExceptionMessage.
                // The workbook is then closed unsaved, and the inner empty catch keeps a failed
                // close from escaping.
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "aerodynamicNoise()";
                try
                {
                    excel.workbook.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    excel.DisposeObjects();
                }
                catch (Exception)
                {
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same calculation as aerodynamicNoise_IEC60534_8_3_Excel, but with no log and no brand
        /// override of An and Stp. The insulation rule also differs: for non-orifice runs the
        /// reduction is always fetched and added, and SLInitial is always set.
        /// </summary>
        public void aerodynamicNoise_IEC60534_8_3(
                                        double Fp, double Flp, string str_ValveLine, double lValveModel_ID,
                                        double InletDensity, double OutletDensity, double FL,
                                        double PaPa, double P1Pa, double P2Pa,
                                        double MassFlowRate, double T1, double k, double MW,
                                        double OutletPipeOD_m, double OutletPipeWallThickness_m, string str_OutletPipeSchedule,
                                        double calculatedCv, double ratedCV, double ValveDia, double ValveInletDia_m, double ValveOutletDia_m,
                                        double InletPipeDia_m, double OutletPipeDia_m, string str_LengthUM, double insulationID, double thicknessID,
                                        out double M2, out double Mo, out double SL,
                                        double SeatRingDia, out double MseatDia, out double SLInitial, double Fd,
                                        double valveSizeID, double ratingID, double trimSizeID, double trimCharID, double fluidTypeID, double cageTypeID, double valveModelID, double T2,
                                        double VSonic, bool IsFromOrifice, string oldRegime, double Gg, Double Z, string ServiceConditionName)
        {
            Mo = 0; M2 = 0; SL = 0; MseatDia = 0; SLInitial = 0;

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
            double Di = 0; double U = 0; double b = 0;
            double X = 0; double Pvc = 0; double Xvcc = 0; double Xc = 0; double Alpha = 0; double XB = 0; double XCE = 0;
            double PeakFrequency = 0; double Wa = 0; double Lwi = 0;
            //Regime1 Collections
            double An = 0; double Stp = 0; double Dj = 0;
            double Wm = 0; double Tvc = 0; double Cvc = 0; double Mvc = 0;
            double Eta1 = 0;

            //Regime2 Collections
            double Tvcc = 0; double Cvcc = 0; double Wms = 0; double Mj = 0;
            double Eta2 = 0;

            //Regime5 colections
            double Mj5 = 0; double Eta5 = 0;

            //Clause8.3.2
            double rhos = 8000; int noOfOctaveBandMidGeometricFrequencies = 33;
            double[] fi = { 12.5, 16, 20, 25, 31.5, 40, 50, 63, 80, 100, 125, 160, 200, 250, 315, 400, 500, 630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000, 6300, 8000, 10000, 12500, 16000, 20000 };
            double[,] Lpi_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] EtaS_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] TL_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Gx_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Gy_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Lpe1m_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Lpr_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] LprS_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[] DeltaLA_fi = { -63.4, -56.7, -50.5, -44.7, -39.4, -34.6, -30.2, -26.2, -22.5, -19.1, -16.1, -13.4, -10.9, -8.6, -6.6, -4.8, -3.2, -1.9, -0.8, 0, 0.6, 1, 1.2, 1.3, 1.2, 1, 0.5, -0.1, -1.1, -2.5, -4.3, -6.6, -9.3 };
            double Po = Math.Pow(10, -12);
            double Fr = 0; double Fo = 0; double Fg = 0; double DeltaTL = 0;
            string Regime = string.Empty;
            double reduction = 0;
            double valveInsideDia_m = 0;
            double Up = 0; double Ur = 0; double Wmr = 0; double War = 0; double Fpr = 0; double Mr = 0; double Nr = 0; double Lpir = 0;
            double Ps = 101325.0; double fs = 1;
            double C2 = 0; double Lg = 0; double Lpi = 0; double LpAe1m = 0;

            try
            {
                // Same T2 fallback as the Excel variant: 0 or -99999 recomputes T2 and
                // OutletDensity.
                if (T2 == 0 || T2 == -99999)
                {
                    T2 = T1 * (Math.Pow((P2Pa / P1Pa), ((k - 1) / k)));
                    OutletDensity = (28.97 / 8.314) * ((Gg * (P2Pa * 0.001) / (T2 * Z)));
                }
                if (IsFromOrifice)
                {
                    An = -4.8;
                    Stp = 0.2;
                }
                else
                    GetAnAndStpValues_AerodynamicNoise_FromDatabase(valveModelID, ref An, ref Stp);

                if (string.IsNullOrEmpty(str_ValveLine))
                {
                    ValveInletDia_m = InletPipeDia_m;
                    ValveOutletDia_m = OutletPipeDia_m;
                }
                if (Fd == 0) Fd = 1;

                Di = OutletPipeOD_m - 2 * OutletPipeWallThickness_m;

                double P1 = P1Pa;
                double P2 = P2Pa;

                // Ratios here use the actual inlet pressure; the multistage methods pass Pn
                // instead.
                Calculate_PressureRatios(P1, P2, Flp, Fp, k, out X, out Pvc, out Xvcc, out Xc, out Alpha, out XB, out XCE);

                // Same jet-diameter cases as the Excel variant, with the same b values.
                if (lValveModel_ID == 1 && cageTypeID == 102)
                {
                    b = 1.0;
                    Dj = 0.0046 * Fd * Math.Sqrt(calculatedCv * (0.9 - 0.06 * b));
                }
                else if (lValveModel_ID == 9 && cageTypeID == 109)
                {
                    if (valveSizeID == 105)
                        b = 3.5;
                    else
                        b = 4;
                    Dj = 0.0046 * Fd * Math.Sqrt(calculatedCv * (0.9 - 0.06 * b));
                }
                else
                    Dj = Calculate_StdJetDia(Fd, calculatedCv, Flp, Fp);

                // Same regime chain and boundaries as the Excel variant; only Wa and PeakFrequency
                // are used after it.
                if (X <= Xc)
                {
                    Regime = "Regime I";
                    Calculate_Regime1(P1, T1, k, X, Pvc, InletDensity, MassFlowRate, Dj, MW, Flp, Fp, An, Stp,
                                    out Wm, out Tvc, out Cvc, out Mvc, out Eta1, out PeakFrequency, out Wa, out Lwi, Po);
                }
                else if (Xc < X && X <= Xvcc)
                {
                    Regime = "Regime II";
                    Calculate_CommonRegime2thru4(P1, P2, T1, k, MassFlowRate, MW, X, Alpha, InletDensity, out Tvcc, out Cvcc, out Wms, out Mj);
                    Calculate_Regime2(P1, P2, X, Xvcc, Dj, Cvcc, Wms, Mj, Flp, Fp, An, Stp, out PeakFrequency, out Wa, out Lwi, out Eta2, Po);
                }
                else if (Xvcc < X && X <= XB)
                {
                    Regime = "Regime III";
                    Calculate_CommonRegime2thru4(P1, P2, T1, k, MassFlowRate, MW, X, Alpha, InletDensity, out Tvcc, out Cvcc, out Wms, out Mj);
                    Calculate_Regime3(Mj, Flp, Fp, Wms, Dj, Cvcc, An, Stp, out PeakFrequency, FL, out Wa, out Lwi, out Eta2, Po);
                }
                else if (XB < X && X <= XCE)
                {
                    Regime = "Regime IV";
                    Calculate_CommonRegime2thru4(P1, P2, T1, k, MassFlowRate, MW, X, Alpha, InletDensity, out Tvcc, out Cvcc, out Wms, out Mj);
                    Calculate_Regime4(Mj, Flp, Fp, Wms, Dj, Cvcc, An, Stp, out PeakFrequency, out Wa, out Lwi, out Eta2, Po);
                }
                else if (XCE < X)
                {
                    Regime = "Regime V";
                    Calculate_Regime5(P1, T1, InletDensity, Flp, Fp, Dj, k, MW, MassFlowRate, An, Stp, out Wm, out PeakFrequency, out Wa, out Lwi,
                                                    out Eta5, out Tvcc, out Cvcc, out Mj5, Po);
                }

                U = ValveOutletDia_m;
                if (U == 0) U = ValveOutletDia_m;
                C2 = Calculate_OutletSonicVelocity(k, T2, MW);
                // Mo is capped at 1 here before the 0.3 test. The multistage methods compare an
                // uncapped Mo with 0.2.
                Mo = Calculate_MachNo(MassFlowRate, U, OutletDensity, C2);
                if (Mo > 1)
                    Mo = 1;
                MseatDia = Calculate_MachNo(MassFlowRate, SeatRingDia, OutletDensity, C2);
                M2 = Calculate_MachNo(MassFlowRate, Di, OutletDensity, C2);

                if (M2 > 0.3)
                    M2 = 0.3;
                Lg = Calculate_PipeVelocityCorrection(MassFlowRate, Di, OutletDensity, C2);

                Lpi = Calculate_InternalSPL(Wa, OutletDensity, C2, Di, Lg);

                // High-Mach path when Mo exceeds 0.3. MachLimit from the helper is 0.3, so the
                // second branch runs.
                if (Mo > 0.3)
                {
                    double MachLimit = 0;
                    GetMachlimit_AerodynamicNoise_FromDatabase(lValveModel_ID, ref MachLimit);
                    if (MachLimit == 0.2)
                    {
                        Clause7_HighMachCorrection(valveInsideDia_m, MassFlowRate, OutletDensity, PaPa, OutletPipeOD_m, OutletPipeWallThickness_m, U, C2, Lg, LpAe1m, An, Stp, Di, 0.93,
                                                    out Up, out Ur, out Wmr, out War, out Fpr, out Mr, out Nr, out Lpir);
                        Clause7_Calculate_ValveInternalSoundPressure_And_TransmissionLoss(C2, OutletDensity, Di, OutletPipeWallThickness_m, PaPa,
                            PeakFrequency, Fpr, ValveOutletDia_m, Lpi, fi, Ps, rhos, fs, ref Fr, ref Fo, ref Fg, ref DeltaTL,
                            ref Lpi_fi, ref EtaS_fi, ref TL_fi, ref Gx_fi, ref Gy_fi, ref Lpe1m_fi, Lpir, ref Lpr_fi, ref LprS_fi);
                    }
                    else if (MachLimit == 0.3)
                    {
                        Clause7_HighMachCorrection(valveInsideDia_m, MassFlowRate, OutletDensity, PaPa, OutletPipeOD_m, OutletPipeWallThickness_m, U, C2, Lg, LpAe1m, An, Stp, Di, 0.93,
                                                    out Up, out Ur, out Wmr, out War, out Fpr, out Mr, out Nr, out Lpir);
                        Clause7_Calculate_ValveInternalSoundPressure_And_TransmissionLoss(C2, OutletDensity, Di, OutletPipeWallThickness_m, PaPa,
                            PeakFrequency, Fpr, ValveOutletDia_m, Lpi, fi, Ps, rhos, fs, ref Fr, ref Fo, ref Fg, ref DeltaTL,
                            ref Lpi_fi, ref EtaS_fi, ref TL_fi, ref Gx_fi, ref Gy_fi, ref Lpe1m_fi, Lpir, ref Lpr_fi, ref LprS_fi);
                    }
                }
                else
                {
                    Calculate_ValveInternalSoundPressure_And_TransmissionLoss(C2, OutletDensity, Di, OutletPipeWallThickness_m, PaPa, PeakFrequency,
                        ValveOutletDia_m, Lpi, fi, Ps, rhos, fs, ref Fr, ref Fo, ref Fg, ref DeltaTL,
                        ref Lpi_fi, ref EtaS_fi, ref TL_fi, ref Gx_fi, ref Gy_fi, ref Lpe1m_fi);
                }
                LpAe1m = Calculate_SPL(Lpe1m_fi, DeltaLA_fi);
                SL = LpAe1m;

                // For every non-orifice run the reduction is fetched, even when insulationID or
                // thicknessID is 0. GetDBAReduction's return value alone decides how SL changes.
                if (!IsFromOrifice)
                {
                    reduction = objGetGasDataFromDatabase.GetDBAReduction(insulationID, thicknessID);
                    SLInitial = SL;
                    SL = SL + reduction;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. Outputs keep whatever was assigned before the failure,
                // for example Mo and M2 if the spectrum step failed.
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "aerodynamicNoise()";
            }
            finally
            {
            }
        }

        /// <summary>
        /// c1 and c2 point at the same cell, so range is that single cell, given a khaki fill and
        /// black border. The ref parameters hand the ranges back, letting callers reuse one set of
        /// variables for every column.
        /// </summary>
        void ExportHeading(string Heading, int iRowIndex, int icolIndex, ref Microsoft.Office.Interop.Excel.Range c1, ref Microsoft.Office.Interop.Excel.Range c2, ref Microsoft.Office.Interop.Excel.Range range)
        {
            excel.worksheet.Cells[iRowIndex, icolIndex] = Heading;
            c1 = (Microsoft.Office.Interop.Excel.Range)excel.worksheet.Cells[iRowIndex, icolIndex];
            c2 = (Microsoft.Office.Interop.Excel.Range)excel.worksheet.Cells[iRowIndex, icolIndex];
            range = excel.worksheet.get_Range(c1, c2);
            range.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.DarkKhaki);
            range.Borders.Color = 0;
        }

        /// <summary>
        /// Writes a 2D array into one column from istartRowIndex to iEndRowIndex with a single
        /// set_Value call. A 33 x 1 array fills rows 2 to 34 exactly, which is why callers pass
        /// Length + 1 as the end row.
        /// </summary>
        void ExportArray(double[,] darray, int istartRowIndex, int iEndRowIndex, int icolIndex, ref Microsoft.Office.Interop.Excel.Range c1, ref Microsoft.Office.Interop.Excel.Range c2, ref Microsoft.Office.Interop.Excel.Range range)
        {
            c1 = (Microsoft.Office.Interop.Excel.Range)excel.worksheet.Cells[istartRowIndex, icolIndex];
            c2 = (Microsoft.Office.Interop.Excel.Range)excel.worksheet.Cells[iEndRowIndex, icolIndex];
            range = excel.worksheet.get_Range(c1, c2);
            range.Borders.Color = 0;
            range.set_Value(System.Reflection.Missing.Value, darray);
        }

        /// <summary>
        /// Returns An = -4.2 and Stp = 0.19 whatever the model ID. The rethrowing catch passes any
        /// failure on to the caller unchanged.
        /// </summary>
        void GetAnAndStpValues_AerodynamicNoise_FromDatabase(double valveModelID, ref double An, ref double Stp)
        {
            try
            {
                An = -4.2;
                Stp = 0.19;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// MachLimit is 0.3 for every ID, so the single-stage high-Mach branch always takes its 0.3
        /// case.
        /// </summary>
        void GetMachlimit_AerodynamicNoise_FromDatabase(double valveModelID, ref double MachLimit)
        {
            try
            {
                //All the Valves Mach Value is 0.3
                MachLimit = 0.3;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Main log row: label in column A, formula text in B and value in C. Failures are caught
        /// and discarded.
        /// </summary>
        private void ExportData(int iRowIndex, string Calculation, string Formula, double CalculatedValue)
        {
            try
            {
                excel.worksheet.Cells[iRowIndex, 1] = Calculation;
                excel.worksheet.Cells[iRowIndex, 2] = Formula;
                excel.worksheet.Cells[iRowIndex, 3] = CalculatedValue;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
            }
        }

        /// <summary>
        /// Writes a label and a preformatted value-with-unit string into columns A and B.
        /// </summary>
        private void ExportDataWithUom(int iRowIndex, string ServiceCondition, string CalculatedValueWithUOM)
        {
            try
            {
                excel.worksheet.Cells[iRowIndex, 1] = ServiceCondition;
                excel.worksheet.Cells[iRowIndex, 2] = CalculatedValueWithUOM;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
            }
        }

        /// <summary>
        /// Second noise source for high outlet Mach numbers. Throat velocity Up comes from mass
        /// flow through Di, and the hole velocity Ur scales Up by (Di/d)^2 / b. From Ur follow the
        /// power Wmr, peak frequency Fpr, Mach number Mr and efficiency Nr = 10^An * Mr^3. Lpir has
        /// the same form as Calculate_InternalSPL. Fpr and Lpir feed the Clause7 spectrum routine.
        /// </summary>
        public void Clause7_HighMachCorrection(double valveInsideDia_m, double MassFlowRate, double OutletDensity,
                                                double PaPa, double OutletPipeOD_m, double OutletPipeWallThickness_m,
                                                double ValveOutletDia_m, double C2, double Lg, double LpAe1m,
                                                double An, double Stp, double Di, double b,
                                                out double Up, out double Ur, out double Wmr, out double War, out double Fpr, out double Mr, out double Nr,
                                                out double Lpir)
        {
            double x = 0;
            Up = 0; Ur = 0; Wmr = 0; War = 0; Fpr = 0; Mr = 0; Nr = 0; Lpir = 0;
            try
            {
                // The entry methods in this class pass 0, so d becomes ValveOutletDia_m; the
                // single-stage methods pass U in that slot.
                if (valveInsideDia_m == 0) valveInsideDia_m = ValveOutletDia_m;

                Up = 4 * MassFlowRate / (Math.PI * OutletDensity * Math.Pow(Di, 2));
                // Up is capped at 0.8 C2: with C2 = 340 m/s, anything above 272 m/s becomes 272.
                if (Up > 0.8 * C2)
                {
                    Up = 0.8 * C2;
                }
                // Example: Di = 0.2 m, d = 0.1 m, b = 0.93 and Up = 100 m/s give Ur = 100 * 0.04 /
                // 0.0093 = 430 m/s. The next line caps that at C2.
                Ur = Up * Math.Pow(Di, 2) / (b * Math.Pow(valveInsideDia_m, 2));
                if (Ur > C2)
                    Ur = C2;

                // d = 0.1 m and Di = 0.2 m give x = 0.75, so the factor x^2 + 0.2 in Wmr is
                // 0.7625.
                x = 1 - Math.Pow(valveInsideDia_m, 2) / Math.Pow(Di, 2);
                Wmr = MassFlowRate * Math.Pow(Ur, 2) / 2 * (Math.Pow(x, 2) + 0.2);
                // Fpr divides by d; the ValveOutletDia_m fallback above keeps it finite when d
                // arrives as 0.
                Fpr = Stp * Ur / valveInsideDia_m;
                Mr = Ur / C2;

                // Same cubic efficiency form as Regime I, with Mr in place of Mvc and without the
                // (Flp/Fp)^2 factor.
                Nr = 1 * Math.Pow(10, An) * Math.Pow(Mr, 3);

                War = Nr * Wmr;

                // Same level formula as Calculate_InternalSPL, including the Lg correction,
                // applied to War.
                Lpir = 10 * Math.Log10(3200000000.0 * War * OutletDensity * C2 / Math.Pow(Di, 2)) + Lg;
            }
            catch (Exception ex)
            {
                // Failures are logged and appended to ExceptionMessage. Outputs not yet reached
                // stay zero, so Fpr = 0 then reaches the spectrum routine.
                clsException.catchErr(ex);
                melvoLin.clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  " + "HighMachCorrection()";
            }
        }


        /// <summary>
        /// Multistage variant with a workbook log. The last stage is treated as a single stage with
        /// inlet pressure Pn and density scaled by Pn/P1Pa. After the regime step, the peak
        /// frequency is recomputed from Mjn and Cvc, and the high-Mach path starts above Mo = 0.2.
        /// The log has two sheets: scalar steps, then the band spectra as columns.
        /// </summary>
        public void AerodynamicNoise_MultiStage_IEC60534_8_3_Excel(
                                        double Fp, double Flp, double lValveModel_ID, double lng_IECTrimStyleID, string str_ValveLine, double RW,
                                        long lng_trimType_ID, long lng_Cv_Curve_ID, long lng_FD_DATA_ID, string str_flowDirection, string str_ANSIRating, double InletDensity, double OutletDensity, double FL,
                                        double PaPa, double P1Pa, double P2Pa, double MassFlowRate, double T1, double k, double MW,
                                        double OutletPipeOD_m, double OutletPipeWallThickness_m, string str_OutletPipeSchedule,
                                        double calculatedCv, double ratedCV, double ValveDia, double ValveInletDia_m, double ValveOutletDia_m,
                                        double InletPipeDia_m, double OutletPipeDia_m, string str_LengthUM, double insulationID, double thicknessID, 
                                        out double M2, out double Mo, out double SL, double SeatRingDia, 
                                        out double MseatDia, out double SLInitial, double Fd, double valveSizeID, double trimSizeID, double trimCharID, double fluidTypeID,
                                        double cageTypeID, double ratingID, double T2, double VSonic, double Gg, double Z, string ServiceConditionName)
        {
            #region Step 1: Initialize variables

            // Outputs start at zero. Failures are reported by MessageBox, so a failed run returns
            // zeros for everything not yet computed.
            Mo = 0; M2 = 0; SL = 0; MseatDia = 0; SLInitial = 0;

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

            double Di = 0;
            double X = 0; double Pvc = 0; double Xvcc = 0; double Xc = 0; double Alpha = 0; double XB = 0; double XCE = 0;
            double PeakFrequency = 0; double Lwi = 0;

            //Common 2,3,4
            double Tvcc = 0; double Cvcc = 0; double Wms = 0; double Mj = 0;

            //Regime1:
            double An = 0; double Stp = 0; double Dj = 0;
            double Wm = 0; double Tvc = 0; double Cvc = 0; double Mvc = 0;
            double Eta1 = 0;

            //Regime2:
            double Eta2 = 0;

            //Regime3:
            double Fl = 0;

            //Regime4: Same as Regime 2

            //Regime5: 
            double Mj5 = 0; double Eta5 = 0;

            double Wa_silencer = 0;

            //Clause8.3.2
            double rhos = 8000; int noOfOctaveBandMidGeometricFrequencies = 33;
            double[] fi = { 12.5, 16, 20, 25, 31.5, 40, 50, 63, 80, 100, 125, 160, 200, 250, 315, 400, 500, 630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000, 6300, 8000, 10000, 12500, 16000, 20000 };
            double[,] Lpi_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] EtaS_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] TL_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Gx_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Gy_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Lpe1m_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Lpr_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] LprS_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[] DeltaLA_fi = { -63.4, -56.7, -50.5, -44.7, -39.4, -34.6, -30.2, -26.2, -22.5, -19.1, -16.1, -13.4, -10.9, -8.6, -6.6, -4.8, -3.2, -1.9, -0.8, 0, 0.6, 1, 1.2, 1.3, 1.2, 1, 0.5, -0.1, -1.1, -2.5, -4.3, -6.6, -9.3 };
            double Po = Math.Pow(10, -12);
            double Fr = 0; double Fo = 0; double Fg = 0; double DeltaTL = 0;
            string Regime = string.Empty;

            double valveInsideDia_m = 0;
            double UpSpecificThroatVelocity = 0; double UrSpecificSingleHoleThroatVelocity = 0;
            double Wmr = 0; double War = 0; double Fpr = 0; double Mr = 0; double Nr = 0; double Lpir = 0;
            double Ps = 101325.0; double fs = 1;
            double C2 = 0; double Lg = 0; double Lpi = 0; double LpAe1m = 0;
            #endregion

            // excel is created before the try, so the catch always has this run's workbook to
            // close.
            excel = new clsExcelBase();
            int iRowIndex = 1;
            try
            {
                if (string.IsNullOrEmpty(str_ValveLine))
                {
                    ValveInletDia_m = InletPipeDia_m;
                    ValveOutletDia_m = OutletPipeDia_m;
                }
                #region Step 2 :Calculate Di
                // Pipe inside diameter, used for M2, Lg, Lpi and the transmission loss.
                Di = OutletPipeOD_m - 2 * OutletPipeWallThickness_m;

                #endregion

                #region Step 3: Get Values for An and Stp
                double Fl1, Fl2 = 0, Fl3 = 0, Fl4 = 0, Fl5 = 0;
                if (cageTypeID == 110)
                {
                    
                }

                // Fl is the last-stage flow coefficient Cn, taken as the rated Cv. Every division
                // by Fl below depends on that value.
                Fl = ratedCV;
                // Only T2 = 0 triggers the isentropic estimate here; the single-stage methods also
                // accept -99999.
                if (T2 == 0)
                {
                    T2 = T1 * (Math.Pow((P2Pa / P1Pa), ((k - 1) / k)));
                    OutletDensity = (28.97 / 8.314) * ((Gg * (P2Pa * 0.001) / (T2 * Z)));
                }

                // An and Stp always come from the helper here; there is no orifice or brand
                // override in the multistage path.
                GetAnAndStpValues_AerodynamicNoise_FromDatabase(lValveModel_ID, ref An, ref Stp);
                #endregion

                ExportData(iRowIndex, "Aerodynamic Noise Calculation IEC 2010_2011");
                // The first sheet is named ServiceConditionName plus _Noise Calculations_1; the
                // spectrum sheet later gets _2.
                excel.worksheet.Name = ServiceConditionName + "_Noise Calculations_" + 1;
                ExportData(++iRowIndex, "ValveModel:" + str_ValveLine);
                ExportData(++iRowIndex, "Fp", "", Fp);
                ExportData(++iRowIndex, "Flp", "", Flp);
                ExportData(++iRowIndex, "FL", "", FL);
                ExportData(++iRowIndex, "Required Cv", "", calculatedCv);
                ExportData(++iRowIndex, "T2", "T1 * ((P2Pa / P1Pa)^(k - 1) / k)", T2);
                ExportData(++iRowIndex, "Inlet Density", "(28.97 / 8.314) * ((Gg * (p1_pa * 0.001))/ (T1 * Z))", InletDensity);
                ExportData(++iRowIndex, "OutletDensity", "(28.97 / 8.314) * ((Gg * (P2Pa * 0.001))/ (T2 * Z))", OutletDensity);
                ExportData(++iRowIndex, "Fd", "", Fd);
                ExportData(++iRowIndex, "Cn(Last Stage)", "", Fl);
                ExportData(++iRowIndex, "Di", "OutletPipeOD_m - 2 * OutletPipeWallThickness_m", Di);

                #region Step 4: Multistage value of P1
                double P1 = 0, Pn = 0, d = 0;
                // Pn is the last-stage inlet pressure. For P1/P2 of at least 2, the first form is
                // tried and replaced by P1 * Cv/Fl once it reaches 2 P2. P1 = 1e7 Pa, P2 = 1e6 Pa
                // and Cv/Fl = 0.5 give 4.44e6, which exceeds 2e6, so Pn = 5e6 Pa. Below a ratio of
                // 2, P1 = 1.5e6, P2 = 1e6 and Cv/Fl = 0.5 give 1.146e6 Pa.
                if (P1Pa / P2Pa >= 2)
                {
                    Pn = Math.Sqrt(Math.Pow((P1Pa * calculatedCv) / (1.155 * Fl), 2) + Math.Pow(P2Pa, 2));
                    if (Pn >= (2 * P2Pa))
                    {
                        Pn = P1Pa * (calculatedCv / Fl);
                        ExportData(++iRowIndex, "Pn(pa)", "P1Pa * (calculatedCv / Cn)", Pn);
                    }
                    else
                        ExportData(++iRowIndex, "Pn(pa)", "Sqrt(Math.Pow(((P1Pa * calculatedCv) / (1.155 * Cn)), 2) + Math.Pow(P2Pa, 2))", Pn);
                }
                else if (P1Pa / P2Pa < 2)
                {
                    Pn = Math.Sqrt(Math.Pow((calculatedCv / Fl), 2) * (Math.Pow(P1Pa, 2) - Math.Pow(P2Pa, 2)) + Math.Pow(P2Pa, 2));
                    ExportData(++iRowIndex, "Pn(pa)", "Sqrt(Math.Pow((calculatedCv / Cn), 2) * (Math.Pow(P1Pa, 2) - Math.Pow(P2Pa, 2)) + Math.Pow(P2Pa, 2))", Pn);
                }

                // From here P1 is the last-stage inlet pressure; P1Pa remains for the density
                // scaling.
                P1 = Pn;
                #endregion

                #region Step 5: Getting dimensions
                // The last-stage density is scaled from the inlet density by Pn / P1Pa, for every
                // cage type.
                d = InletDensity * (Pn / P1Pa);

                // The jet diameter uses the last-stage Fl * FL instead of the Cv-based form.
                Dj = 0.0046 * Fd * Math.Sqrt(Fl * FL);
                #endregion

                #region Calculate and export data
                // X is measured across the last stage only: Pn = 5e6 Pa and P2 = 1e6 Pa give X =
                // 0.8, which selects the regime.
                Calculate_PressureRatios(P1, P2Pa, Flp, Fp, k, out X, out Pvc, out Xvcc, out Xc, out Alpha, out XB, out XCE);
                // The last-stage density d is logged before the regime rows that use it.
                ExportData(++iRowIndex, "density multistage(Last Stage Density)", "InletDensity * (PnPa / P1Pa)", d);
                ExportData(++iRowIndex, "An", "", An);
                ExportData(++iRowIndex, "Stp", "", Stp);
                ExportData(++iRowIndex, "Alpha", "(1 - Xvcc) / (1 - Xc)", Alpha);
                ExportData(++iRowIndex, "X", "X = (Pn - P2) / Pn", X);
                ExportData(++iRowIndex, "Xvcc", "1 - ((2 / (k + 1))^(k / (k - 1)))", Xvcc);
                ExportData(++iRowIndex, "Xc", "((Flp / Fp)^2)) * Xvcc", Xc);
                ExportData(++iRowIndex, "XB", "1 - (1 / Alpha) * ((1 / k)^(k / (k - 1)))", XB);
                ExportData(++iRowIndex, "XCE", "1 - (1 / (22 * Alpha))", XCE);
                ExportData(++iRowIndex, "Pvc", "Pn * (1 - (X / (((Flp / Fp)^2))))", Pvc);
                // The formula text written here is the standard one. Dj is actually computed from
                // Fl * FL.
                ExportData(++iRowIndex, "Dj", "(0.0046 * Fd) * Sqrt(calculatedCv * (Flp / Fp))", Dj);

                if (X <= Xc)
                {
                    Regime = "Regime I";

                    // Every regime routine gets d in place of InletDensity, so Cvc and Cvcc follow
                    // the last-stage density.
                    Calculate_Regime1(P1, T1, k, X, Pvc, d, MassFlowRate, Dj, MW, Flp, Fp, An, Stp,
                                        out Wm, out Tvc, out Cvc, out Mvc, out Eta1, out PeakFrequency, out Wa_silencer, out Lwi, Po);
                    ExportData(++iRowIndex, Regime);
                    ExportData(++iRowIndex, "Wa", "Eta1 * Wm", Wa_silencer);
                    ExportData(++iRowIndex, "Wm", "(MassFlowRate * ((Mvc * Cvc), 2)) / 2", Wm);
                    ExportData(++iRowIndex, "Lwi", "10 * Log10(Wa / Wo)", Lwi);
                    ExportData(++iRowIndex, "Tvc", "T1 * ((1 - (X / (((Flp / Fp)^2))))^(k - 1) / k)", Tvc);
                    ExportData(++iRowIndex, "Cvc", "Sqrt(k * (Pn / density_multistage) * ((1 - (X / (((Flp / Fp)^2))))^(k - 1) / k))", Cvc);
                    ExportData(++iRowIndex, "Mvc", "Sqrt((2 / (k - 1)) * (Pow((1 - (X / (((Flp / Fp)^2))))^((1 - k) / k)) - 1))", Mvc);
                }
                else if (Xc < X && X <= Xvcc)
                {
                    Regime = "Regime II";
                    // Same common-then-regime order as in the single-stage methods, with d as the
                    // density and P2Pa as the outlet pressure.
                    Calculate_CommonRegime2thru4(P1, P2Pa, T1, k, MassFlowRate, MW, X, Alpha, d, out Tvcc, out Cvcc, out Wms, out Mj);
                    Calculate_Regime2(P1, P2Pa, X, Xvcc, Dj, Cvcc, Wms, Mj, Flp, Fp, An, Stp, out PeakFrequency, out Wa_silencer, out Lwi, out Eta2, Po);
                    ExportData(++iRowIndex, Regime);
                    ExportData(++iRowIndex, "Tvcc", "(2 * T1) / (k + 1)", Tvcc);
                    ExportData(++iRowIndex, "Cvcc", "Sqrt(((2 * k) / (k + 1)) * (P1 / InletDensity))", Cvcc);
                    ExportData(++iRowIndex, "Wa", "Eta * Wm", Wa_silencer);
                    ExportData(++iRowIndex, "Wm", "(MassFlowRate * (Cvcc^ 2)) / 2", Wms);
                    ExportData(++iRowIndex, "Lwi", "10 * Log10(Wa / Wo)", Lwi);
                    ExportData(++iRowIndex, "Wo", "(10^-12)", Po);
                }
                else if (Xvcc < X && X <= XB)
                {
                    Regime = "Regime III";
                    Calculate_CommonRegime2thru4(P1, P2Pa, T1, k, MassFlowRate, MW, X, Alpha, d, out Tvcc, out Cvcc, out Wms, out Mj);
                    Calculate_Regime3(Mj, Flp, Fp, Wms, Dj, Cvcc, An, Stp, out PeakFrequency, FL, out Wa_silencer, out Lwi, out Eta2, Po);
                    ExportData(++iRowIndex, Regime);
                    ExportData(++iRowIndex, "Tvcc", "(2 * T1) / (k + 1)", Tvcc);
                    ExportData(++iRowIndex, "Cvcc", "Sqrt(((2 * k) / (k + 1)) * (P1 / InletDensity))", Cvcc);
                    ExportData(++iRowIndex, "Wa", "Eta * Wm", Wa_silencer);
                    ExportData(++iRowIndex, "Wm", "(MassFlowRate * (Cvcc^ 2)) / 2", Wms);
                    ExportData(++iRowIndex, "Lwi", "10 * Log10(Wa / Wo)", Lwi);
                    ExportData(++iRowIndex, "Wo", "(10^-12)", Po);
                }
                else if (XB < X && X <= XCE)
                {
                    Regime = "Regime IV";
                    Calculate_CommonRegime2thru4(P1, P2Pa, T1, k, MassFlowRate, MW, X, Alpha, d, out Tvcc, out Cvcc, out Wms, out Mj);
                    Calculate_Regime4(Mj, Flp, Fp, Wms, Dj, Cvcc, An, Stp, out PeakFrequency, out Wa_silencer, out Lwi, out Eta2, Po);
                    ExportData(++iRowIndex, Regime);
                    ExportData(++iRowIndex, "Tvcc", "(2 * T1) / (k + 1)", Tvcc);
                    ExportData(++iRowIndex, "Cvcc", "Sqrt(((2 * k) / (k + 1)) * (P1 / InletDensity))", Cvcc);
                    ExportData(++iRowIndex, "Wa", "Eta * Wm", Wa_silencer);
                    ExportData(++iRowIndex, "Wm", "(MassFlowRate * (Cvcc^ 2)) / 2", Wms);
                    ExportData(++iRowIndex, "Lwi", "10 * Log10(Wa / Wo)", Lwi);
                    ExportData(++iRowIndex, "Wo", "(10^-12)", Po);
                }
                else if (XCE < X)
                {
                    Regime = "Regime V";
                    Calculate_Regime5(P1, T1, d, Flp, Fp, Dj, k, MW, MassFlowRate, An, Stp, out Wm, out PeakFrequency, out Wa_silencer, out Lwi,
                                                        out Eta5, out Tvcc, out Cvcc, out Mj5, Po);
                    ExportData(++iRowIndex, Regime);
                    ExportData(++iRowIndex, "Tvcc", "(2 * T1) / (k + 1)", Tvcc);
                    ExportData(++iRowIndex, "Cvcc", "Sqrt(((2 * k) / (k + 1)) * (P1 / InletDensity))", Cvcc);
                    ExportData(++iRowIndex, "Wa", "Eta * Wm", Wa_silencer);
                    ExportData(++iRowIndex, "Wm", "(MassFlowRate * (Cvcc^ 2)) / 2", Wm);
                    ExportData(++iRowIndex, "Lwi", "10 * Log10(Wa / Wo)", Lwi);
                    ExportData(++iRowIndex, "Wo", "(10^-12)", Po);
                }

                // Cvc is set only by Regime I. For the other regimes it is computed here from Pn
                // and d with the same expression, because the peak frequency below needs it.
                if (Cvc == 0)
                {
                    Cvc = Math.Sqrt(k * (P1 / d) * (Math.Pow(1 - X / (Math.Pow(Flp / Fp, 2)), ((k - 1) / k))));
                    ExportData(++iRowIndex, "Cvc", "Sqrt(k * (Pn / density_multistage) * ((1 - (X / (((Flp / Fp)^2))))^(k - 1) / k))", Cvc);
                }
                // Mjn uses FL^2 in place of (Flp/Fp)^2. X must stay below FL^2; otherwise the base
                // is negative and Math.Pow returns NaN.
                double Mjn = Math.Sqrt(2 / (k - 1) * (Math.Pow((1 - X / (Math.Pow(FL, 2))), ((1 - k) / k)) - 1));
                ExportData(++iRowIndex, "Mjn", "Sqrt((2 / (k - 1)) * (Math.Pow((1 - (X / Math.Pow(FL, 2))), ((1 - k) / k)) - 1))", Mjn);
                // Overwrites the regime's PeakFrequency, so here the spectrum peak always comes
                // from Mjn, Cvc and the Fl-based Dj.
                PeakFrequency = Stp * Mjn * Cvc / Dj;
                ExportData(++iRowIndex, "PeakFrequency", " (Stp * Mjn * Cvc) / Dj", PeakFrequency);
                C2 = Calculate_OutletSonicVelocity(k, T2, MW);
                // Mo is not capped here and is compared directly with 0.2 below.
                Mo = Calculate_MachNo(MassFlowRate, ValveOutletDia_m, OutletDensity, C2);
                MseatDia = Calculate_MachNo(MassFlowRate, SeatRingDia, OutletDensity, C2);
                M2 = Calculate_MachNo(MassFlowRate, Di, OutletDensity, C2);

                // The cap affects only the returned M2; Calculate_PipeVelocityCorrection applies
                // its own.
                if (M2 > 0.3)
                    M2 = 0.3;
                Lg = Calculate_PipeVelocityCorrection(MassFlowRate, Di, OutletDensity, C2);
                Lpi = Calculate_InternalSPL(Wa_silencer, OutletDensity, C2, Di, Lg);

                ExportData(++iRowIndex, "C2", "(((8314 * k * T2) / MW)^0.5)", C2);
                ExportData(++iRowIndex, "Mo", "(4 * MassFlowRate) / (PI * ((ValveOutletDia_m)^2) * OutletDensity * C2)", Mo);
                ExportData(++iRowIndex, "M2", "(4 * MassFlowRate) / (PI * ((Di^2)) * OutletDensity * C2)", M2);
                ExportData(++iRowIndex, "Lg", "16 * Log10(1 / (1 - M2))", Lg);
                ExportData(++iRowIndex, "Lpi", "10 *Log10(((3200000000.0) * Wa * OutletDensity * C2) / ((Di^2))) + Lg", Lpi);
                ExportData(++iRowIndex, "Ps", "", Ps);
                ExportData(++iRowIndex, "fs", "", fs);

                // High-Mach path above Mo = 0.2 with b = 0.93. There is no MachLimit lookup in the
                // multistage methods.
                if (Mo > 0.2)
                {
                    Clause7_HighMachCorrection(valveInsideDia_m, MassFlowRate, OutletDensity, PaPa, OutletPipeOD_m, OutletPipeWallThickness_m,
                                                                    ValveOutletDia_m, C2, Lg, LpAe1m, An, Stp, Di, 0.93,
                                                                    out UpSpecificThroatVelocity, out UrSpecificSingleHoleThroatVelocity, out Wmr, out War, out Fpr, out Mr, out Nr, out Lpir);

                    Clause7_Calculate_ValveInternalSoundPressure_And_TransmissionLoss(C2, OutletDensity, Di, OutletPipeWallThickness_m, PaPa,
                                                                    PeakFrequency, Fpr, ValveOutletDia_m, Lpi, fi, Ps, rhos, fs, ref Fr, ref Fo, ref Fg, ref DeltaTL,
                                                                    ref Lpi_fi, ref EtaS_fi, ref TL_fi, ref Gx_fi, ref Gy_fi, ref Lpe1m_fi, Lpir, ref Lpr_fi, ref LprS_fi);
                    ExportData(++iRowIndex, "Up", "(4 * MassFlowRate) / (PI * OutletDensity * ((Di^ 2)))", UpSpecificThroatVelocity);
                    ExportData(++iRowIndex, "Ur", "(Up * ((Di^ 2))) / (b * (valveInsideDia_m^ 2))", UrSpecificSingleHoleThroatVelocity);
                    ExportData(++iRowIndex, "Wmr", "((MassFlowRate * Ur^ 2) / 2) * ((1 - (valveInsideDia_m^ 2)) / Di^ 2)^ 2)) + 0.2)", Wmr);
                    ExportData(++iRowIndex, "Fpr", "(Stp * Ur) / valveInsideDia_m", Fpr);
                    ExportData(++iRowIndex, "Mr", "Ur / C2", Mr);
                    ExportData(++iRowIndex, "Nr", "(1* 10^An * Mr^3", Nr);
                    ExportData(++iRowIndex, "War", "Nr * Wmr", War);
                    ExportData(++iRowIndex, "LpiR", "10 * Math.Log10(((3200000000.0) * War * OutletDensity * C2) / (Math.Pow(Di, 2)))+Lg", Lpir);
                }
                else
                {
                    Calculate_ValveInternalSoundPressure_And_TransmissionLoss(C2, OutletDensity, Di, OutletPipeWallThickness_m, PaPa, PeakFrequency,
                                                                        ValveOutletDia_m, Lpi, fi, Ps, rhos, fs, ref Fr, ref Fo, ref Fg, ref DeltaTL,
                                                                        ref Lpi_fi, ref EtaS_fi, ref TL_fi, ref Gx_fi, ref Gy_fi, ref Lpe1m_fi);
                }
                LpAe1m = Calculate_SPL(Lpe1m_fi, DeltaLA_fi);
                SL = LpAe1m;

                // The reduction is fetched and added on every run, and SLInitial always holds the
                // level before it.
                double reduction = objGetGasDataFromDatabase.GetDBAReduction(insulationID, thicknessID);
                SLInitial = SL;
                SL = SL + reduction;

                ExportData(++iRowIndex, "DeltaTL", "-16660 * (ValveOutletDia_m^3) + 6370 * (ValveOutletDia_m^2) - 813 * ValveOutletDia_m + 35.8", DeltaTL);
                ExportData(++iRowIndex, "Fr", "5000 / (PI * Di)", Fr);
                ExportData(++iRowIndex, "Fo", "(Fr / 4) * (C2 / 343)", Fo);
                ExportData(++iRowIndex, "Fg", "(Sqrt(3) * ((343^2))) / (PI * PipeWallThickness * 5000)", Fg);
                ExportData(++iRowIndex, "rhos", "", rhos); 
                ExportData(++iRowIndex, string.Empty);
                ExportData(++iRowIndex, "Predicted Noise Level");
                ExportData(++iRowIndex, "LpAe1m", "10 * Log10(10^((Lpe1m_fi[i, 0] + DeltaLA_fi[i]) / 10))", LpAe1m);
                ExportData(++iRowIndex, "Reduction", "", reduction);
                ExportData(++iRowIndex, "Predicted Noise Level", "", SL);
                #endregion

                // Borders go on columns A to C of the first sheet before the new sheet is added,
                // because excel.worksheet is repointed below.
                Microsoft.Office.Interop.Excel.Range range = null;

                range = excel.worksheet.Range["A" + 1, "A" + iRowIndex];
                range.Borders.Color = 0;

                range = excel.worksheet.Range["B" + 1, "B" + iRowIndex];
                range.Borders.Color = 0;

                range = excel.worksheet.Range["C" + 1, "C" + iRowIndex];
                range.Borders.Color = 0;

                int icolIndex = 0; int iColIndent = 1;
                Microsoft.Office.Interop.Excel.Range c1 = null, c2 = null, headingRange = null;
                
                // Adds a sheet after the current last one; the next line makes it the target of
                // all following writes.
                excel.workbook.Sheets.Add(System.Type.Missing, excel.workbook.Sheets[excel.workbook.Sheets.Count], System.Type.Missing, System.Type.Missing);

                excel.worksheet = (Excel.Worksheet)excel.workbook.Sheets[excel.workbook.Sheets.Count];
                excel.worksheet.Name = ServiceConditionName + "_Noise Calculations_" + 2;

                iRowIndex = 1;
                ExportData(iRowIndex, "(fi)");
                // Column A gets labels f(1) to f(33) and column B the frequencies, in rows 2 to
                // 34, lining up with the spectrum rows written next.
                for (icolIndex = 0; icolIndex < fi.Length; icolIndex++)
                {
                    ExportData(++iRowIndex, "f(" + (icolIndex + 1) + ")", fi[icolIndex]);
                }

                range = excel.worksheet.Range["A" + 1, "A" + iRowIndex];
                range.Borders.Color = 0;

                range = excel.worksheet.Range["B" + 1, "B" + iRowIndex];
                range.Borders.Color = 0;

                // Spectrum columns start at D (column 4) and step by 2: Lpi at D, EtaS at F, Gx at
                // H, Gy at J, TL at L, Lpe1m at N, LpiR at P and LpiS at R. Each has a heading in
                // row 1 and values in rows 2 to 34.
                iColIndent += 3;
                ExportHeading("Lpi(fi)", 1, iColIndent, ref c1, ref c2, ref headingRange);
                ExportArray(Lpi_fi, 2, Lpi_fi.Length + 1, iColIndent, ref c1, ref c2, ref headingRange);

                iColIndent += 2;
                ExportHeading("EtaS(fi)", 1, iColIndent, ref c1, ref c2, ref headingRange);
                ExportArray(EtaS_fi, 2, EtaS_fi.Length + 1, iColIndent, ref c1, ref c2, ref headingRange);

                iColIndent += 2;
                ExportHeading("Gx(fi)", 1, iColIndent, ref c1, ref c2, ref headingRange);
                ExportArray(Gx_fi, 2, Gx_fi.Length + 1, iColIndent, ref c1, ref c2, ref headingRange);

                iColIndent += 2;
                ExportHeading("Gy(fi)", 1, iColIndent, ref c1, ref c2, ref headingRange);
                ExportArray(Gy_fi, 2, Gy_fi.Length + 1, iColIndent, ref c1, ref c2, ref headingRange);

                iColIndent += 2;
                ExportHeading("TL(fi)", 1, iColIndent, ref c1, ref c2, ref headingRange);
                ExportArray(TL_fi, 2, TL_fi.Length + 1, iColIndent, ref c1, ref c2, ref headingRange);

                iColIndent += 2;
                ExportHeading("Lpe1m(fi)", 1, iColIndent, ref c1, ref c2, ref headingRange);
                ExportArray(Lpe1m_fi, 2, Lpe1m_fi.Length + 1, iColIndent, ref c1, ref c2, ref headingRange);

                iColIndent += 2;
                ExportHeading("LpiR(fi)", 1, iColIndent, ref c1, ref c2, ref headingRange);
                // Lpr_fi and LprS_fi are filled only on the high-Mach path; otherwise these two
                // columns hold zeros.
                ExportArray(Lpr_fi, 2, Lpi_fi.Length + 1, iColIndent, ref c1, ref c2, ref headingRange);

                iColIndent += 2;
                ExportHeading("LpiS(fi)", 1, iColIndent, ref c1, ref c2, ref headingRange);
                ExportArray(LprS_fi, 2, Lpi_fi.Length + 1, iColIndent, ref c1, ref c2, ref headingRange);

                // Any existing workbook with the same name is deleted first, so SaveAs writes a
                // new file.
                if (File.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\" + ServiceConditionName + ".xlsx"))
                {
                    File.Delete(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\" + ServiceConditionName + ".xlsx");
                }
                excel.workbook.SaveAs(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\" + ServiceConditionName + ".xlsx",
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

                excel.workbook.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                // DoEvents processes pending window messages before the interop objects are
                // released.
                System.Windows.Forms.Application.DoEvents();
                excel.DisposeObjects();
            }
            catch (Exception ex)
            {
                // The message is shown to the user, prefixed with the method tag, instead of being
                // appended to ExceptionMessage. The workbook is closed unsaved and released, and
                // any failure there is ignored.
                System.Windows.Forms.MessageBox.Show("AerodynamicNoise_MultiStage" + ex.Message);
                try
                {
                    excel.workbook.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    excel.DisposeObjects();
                }
                catch (Exception)
                {
                }
            }
        }



        /// <summary>
        /// Same last-stage calculation as AerodynamicNoise_MultiStage_IEC60534_8_3_Excel, step for
        /// step, without the workbook. It uses Pn and d, the Fl-based Dj, the regime chain, the
        /// Mjn-based peak frequency, the 0.2 high-Mach threshold and the unconditional insulation
        /// reduction.
        /// </summary>
        public void AerodynamicNoise_MultiStage_IEC60534_8_3(
                                      double Fp, double Flp, double lValveModel_ID, double lng_IECTrimStyleID, string str_ValveLine, double RW,
                                      long lng_trimType_ID, long lng_Cv_Curve_ID, long lng_FD_DATA_ID, string str_flowDirection, string str_ANSIRating, double InletDensity, double OutletDensity, double FL,
                                      double PaPa, double P1Pa, double P2Pa, double MassFlowRate, double T1, double k, double MW,
                                      double OutletPipeOD_m, double OutletPipeWallThickness_m, string str_OutletPipeSchedule,
                                      double calculatedCv, double ratedCV, double ValveDia, double ValveInletDia_m, double ValveOutletDia_m,
                                      double InletPipeDia_m, double OutletPipeDia_m, string str_LengthUM, double insulationID, double thicknessID, out double M2, out double Mo, out double SL, double SeatRingDia, out double MseatDia, out double SLInitial, double Fd, double valveSizeID, double trimSizeID, double trimCharID, double fluidTypeID,
                                      double cageTypeID, double ratingID, double T2, double VSonic, double Gg, double Z, string ServiceConditionName)
        {
            #region Step 1: Initialize variables

            Mo = 0; M2 = 0; SL = 0; MseatDia = 0; SLInitial = 0;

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
            double Di = 0;
            double X = 0; double Pvc = 0; double Xvcc = 0; double Xc = 0; double Alpha = 0; double XB = 0; double XCE = 0;
            double PeakFrequency = 0; double Lwi = 0;
            //Common 2,3,4
            double Tvcc = 0; double Cvcc = 0; double Wms = 0; double Mj = 0;
            //Regime1:
            double An = 0; double Stp = 0; double Dj = 0; double Fl = 0;
            double Wm = 0; double Tvc = 0; double Cvc = 0; double Mvc = 0;
            double Eta1 = 0;
            //Regime2:
            double Eta2 = 0;
            //Regime4: Same as Regime 2
            //Regime5: 
            double Mj5 = 0; double Eta5 = 0;

            //Clause8.3.2
            double Ps = 101325; double rhos = 8000; double fs = 1; int noOfOctaveBandMidGeometricFrequencies = 33;
            double[] fi = { 12.5, 16, 20, 25, 31.5, 40, 50, 63, 80, 100, 125, 160, 200, 250, 315, 400, 500, 630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000, 6300, 8000, 10000, 12500, 16000, 20000 };
            double[,] Lpi_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] EtaS_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] TL_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Gx_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Gy_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Lpe1m_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] Lpr_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[,] LprS_fi = new double[noOfOctaveBandMidGeometricFrequencies, 1];
            double[] DeltaLA_fi = { -63.4, -56.7, -50.5, -44.7, -39.4, -34.6, -30.2, -26.2, -22.5, -19.1, -16.1, -13.4, -10.9, -8.6, -6.6, -4.8, -3.2, -1.9, -0.8, 0, 0.6, 1, 1.2, 1.3, 1.2, 1, 0.5, -0.1, -1.1, -2.5, -4.3, -6.6, -9.3 };
            double Po = Math.Pow(10, -12);
            double Fr = 0; double Fo = 0; double Fg = 0; double DeltaTL = 0;
            string Regime = string.Empty;

            //Clause 7
            double Wa_silencer = 0;
            double valveInsideDia_m = 0;
            double UpSpecificThroatVelocity = 0; double UrSpecificSingleHoleThroatVelocity = 0;
            double Wmr = 0; double War = 0; double Fpr = 0; double Mr = 0; double Nr = 0; double Lpir = 0;
            double C2 = 0; double Lg = 0; double Lpi = 0; double LpAe1m = 0;
            #endregion
            try
            {

                #region Step 1: Init
                if (string.IsNullOrEmpty(str_ValveLine))
                {
                    ValveInletDia_m = InletPipeDia_m;
                    ValveOutletDia_m = OutletPipeDia_m;
                }
                #endregion
                #region Step 2 :Di
                Di = OutletPipeOD_m - 2 * OutletPipeWallThickness_m;

                #endregion
                #region Step 3: For each Fl value in stage
                double Fl1, Fl2 = 0, Fl3 = 0, Fl4 = 0, Fl5 = 0;
                if (cageTypeID == 110)
                {
                }

                Fl = ratedCV;
                // As in the Excel variant, only T2 = 0 triggers the estimate.
                if (T2 == 0)
                {
                    T2 = T1 * (Math.Pow((P2Pa / P1Pa), ((k - 1) / k)));
                    OutletDensity = (28.97 / 8.314) * ((Gg * (P2Pa * 0.001) / (T2 * Z)));
                }

                GetAnAndStpValues_AerodynamicNoise_FromDatabase(lValveModel_ID, ref An, ref Stp);
                #endregion
                #region Step 4: Multistage value of P1
                double P1 = 0, Pn = 0, d = 0;
                // Edge example: P1 = 1e7 Pa, P2 = 1e6 Pa and Cv/Fl = 0.2 give sqrt(1.7316e6^2 +
                // 1e12) = 1.99962e6. That is just below 2 P2 = 2e6, so the first form is kept
                // instead of P1 * Cv/Fl = 2e6.
                if (P1Pa / P2Pa >= 2)
                {
                    Pn = Math.Sqrt(Math.Pow((P1Pa * calculatedCv) / (1.155 * Fl), 2) + Math.Pow(P2Pa, 2));
                    if (Pn >= (2 * P2Pa))
                    {
                        Pn = P1Pa * (calculatedCv / Fl);
                    }
                }
                else if (P1Pa / P2Pa < 2)
                {
                    Pn = Math.Sqrt(Math.Pow((calculatedCv / Fl), 2) * (Math.Pow(P1Pa, 2) - Math.Pow(P2Pa, 2)) + Math.Pow(P2Pa, 2));
                }
                // P1 is the last-stage inlet pressure from here on.
                P1 = Pn;
                #endregion
                #region Step 5: get sizes
                // With Pn = 5e6 Pa and P1Pa = 1e7 Pa, d is half the inlet density.
                d = InletDensity * (Pn / P1Pa);
                // Fd = 0.1, Fl = 100 and FL = 0.9 give 0.00046 * sqrt(90) = 0.00436 m.
                Dj = 0.0046 * Fd * Math.Sqrt(Fl * FL);
                #endregion
                #region Calculate and export data
                // Ratios use Pn as the inlet pressure, so the regime reflects the last stage only.
                Calculate_PressureRatios(P1, P2Pa, Flp, Fp, k, out X, out Pvc, out Xvcc, out Xc, out Alpha, out XB, out XCE);
                if (X <= Xc)
                {
                    Regime = "Regime I";

                    Calculate_Regime1(P1, T1, k, X, Pvc, d, MassFlowRate, Dj, MW, Flp, Fp, An, Stp,
                                        out Wm, out Tvc, out Cvc, out Mvc, out Eta1, out PeakFrequency, out Wa_silencer, out Lwi, Po);
                }
                else if (Xc < X && X <= Xvcc)
                {
                    Regime = "Regime II";
                    Calculate_CommonRegime2thru4(P1, P2Pa, T1, k, MassFlowRate, MW, X, Alpha, d, out Tvcc, out Cvcc, out Wms, out Mj);
                    Calculate_Regime2(P1, P2Pa, X, Xvcc, Dj, Cvcc, Wms, Mj, Flp, Fp, An, Stp, out PeakFrequency, out Wa_silencer, out Lwi, out Eta2, Po);
                }
                else if (Xvcc < X && X <= XB)
                {
                    Regime = "Regime III";
                    Calculate_CommonRegime2thru4(P1, P2Pa, T1, k, MassFlowRate, MW, X, Alpha, d, out Tvcc, out Cvcc, out Wms, out Mj);
                    Calculate_Regime3(Mj, Flp, Fp, Wms, Dj, Cvcc, An, Stp, out PeakFrequency, FL, out Wa_silencer, out Lwi, out Eta2, Po);
                }
                else if (XB < X && X <= XCE)
                {
                    Regime = "Regime IV";
                    Calculate_CommonRegime2thru4(P1, P2Pa, T1, k, MassFlowRate, MW, X, Alpha, d, out Tvcc, out Cvcc, out Wms, out Mj);
                    Calculate_Regime4(Mj, Flp, Fp, Wms, Dj, Cvcc, An, Stp, out PeakFrequency, out Wa_silencer, out Lwi, out Eta2, Po);
                }
                else if (XCE < X)
                {
                    Regime = "Regime V";
                    Calculate_Regime5(P1, T1, d, Flp, Fp, Dj, k, MW, MassFlowRate, An, Stp, out Wm, out PeakFrequency,
                                                        out Wa_silencer, out Lwi, out Eta5, out Tvcc, out Cvcc, out Mj5, Po);
                }

                // Same Cvc fallback as the Excel variant, for regimes other than I.
                if (Cvc == 0)
                {
                    Cvc = Math.Sqrt(k * (P1 / d) * (Math.Pow(1 - X / (Math.Pow(Flp / Fp, 2)), ((k - 1) / k))));
                }
                // Example with k = 1.4, X = 0.3 and FL = 0.9: 0.6296^-0.2857 = 1.141, so Mjn =
                // sqrt(5 * 0.141) = 0.84.
                double Mjn = Math.Sqrt(2 / (k - 1) * (Math.Pow((1 - X / (Math.Pow(FL, 2))), ((1 - k) / k)) - 1));
                // Replaces the regime's peak frequency before the spectrum step.
                PeakFrequency = Stp * Mjn * Cvc / Dj;
                C2 = Calculate_OutletSonicVelocity(k, T2, MW);
                Mo = Calculate_MachNo(MassFlowRate, ValveOutletDia_m, OutletDensity, C2);
                MseatDia = Calculate_MachNo(MassFlowRate, SeatRingDia, OutletDensity, C2);
                M2 = Calculate_MachNo(MassFlowRate, Di, OutletDensity, C2);
                if (M2 > 0.3)
                    M2 = 0.3;
                Lg = Calculate_PipeVelocityCorrection(MassFlowRate, Di, OutletDensity, C2);
                Lpi = Calculate_InternalSPL(Wa_silencer, OutletDensity, C2, Di, Lg);
                #endregion

                #region Sound pressure and transmission loss
                // Mo above 0.2 selects the high-Mach path with b = 0.93.
                if (Mo > 0.2)
                {
                    Clause7_HighMachCorrection(valveInsideDia_m, MassFlowRate, OutletDensity, PaPa, OutletPipeOD_m, OutletPipeWallThickness_m,
                                                                    ValveOutletDia_m, C2, Lg, LpAe1m, An, Stp, Di, 0.93,
                                                                    out UpSpecificThroatVelocity, out UrSpecificSingleHoleThroatVelocity, out Wmr, out War, out Fpr, out Mr, out Nr, out Lpir);

                    Clause7_Calculate_ValveInternalSoundPressure_And_TransmissionLoss(C2, OutletDensity, Di, OutletPipeWallThickness_m, PaPa,
                                                                    PeakFrequency, Fpr, ValveOutletDia_m, Lpi, fi, Ps, rhos, fs, ref Fr, ref Fo, ref Fg, ref DeltaTL,
                                                                    ref Lpi_fi, ref EtaS_fi, ref TL_fi, ref Gx_fi, ref Gy_fi, ref Lpe1m_fi, Lpir, ref Lpr_fi, ref LprS_fi);
                }
                else
                {
                    Calculate_ValveInternalSoundPressure_And_TransmissionLoss(C2, OutletDensity, Di, OutletPipeWallThickness_m, PaPa, PeakFrequency,
                                                                        ValveOutletDia_m, Lpi, fi, Ps, rhos, fs, ref Fr, ref Fo, ref Fg, ref DeltaTL,
                                                                        ref Lpi_fi, ref EtaS_fi, ref TL_fi, ref Gx_fi, ref Gy_fi, ref Lpe1m_fi);
                }
                // Energy sum of the external bands with their offsets.
                LpAe1m = Calculate_SPL(Lpe1m_fi, DeltaLA_fi);
                SL = LpAe1m;
                #endregion


                // The reduction is added on every run, including when insulationID or thicknessID
                // is 0.
                double reduction = objGetGasDataFromDatabase.GetDBAReduction(insulationID, thicknessID);
                SLInitial = SL;
                SL = SL + reduction;
            }
            catch (Exception ex)
            { System.Windows.Forms.MessageBox.Show("AerodynamicNoise_MultiStage" + ex.Message); }
        }

    }
}
